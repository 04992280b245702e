/*
 * Looks up localized message and label strings from a resource assembly loaded from the
 * application's startup folder. Static initializers run in order: the assembly is loaded first,
 * then one ResourceManager is built for each resource set.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Reflection;

namespace Win_PMA_Utils
{
	public class StrResource
	{
		private static Assembly rsrcAssembly = Assembly.LoadFrom(System.IO.Path.Combine(Application.StartupPath, "Win_PMA_Resources.dll"));
		private static ResourceManager rsmMessage=GetManager(rsrcAssembly, @"\S*.Win_Message\S*.resources");
		private static ResourceManager rsmLabel=GetManager(rsrcAssembly, @"\S*.Win_Label\S*.resources");

		private static ResourceManager GetManager(Assembly asmResources, string sResourcePattern)
		{
			ResourceManager rsm=null;

			String [] sAsmNames = asmResources.GetManifestResourceNames();
			foreach (String sAsmName in sAsmNames)
			{
				if (Regex.IsMatch (sAsmName,sResourcePattern))
				{
					// A name such as A.Win_Message.resources becomes the base name A.Win_Message,
					// the form ResourceManager expects. If several names match, the last one wins;
					// if none match, null is returned.
					String sResource = sAsmName.Remove(sAsmName.IndexOf(".resources"));
					rsm = new ResourceManager(sResource,asmResources);
				}
			}

			return rsm;
		}

		public static String GetMessage(String sName)
		{
			return rsmMessage.GetString(sName);
		}

		public static String GetLabel(String sName)
		{
			return rsmLabel.GetString(sName);
		}
	}
}
