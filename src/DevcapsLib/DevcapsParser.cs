/*
 * Reads and writes a manufacturing-capabilities XML document with XmlSerializer, mapping its
 * elements onto the classes and structs below. Parse opens a reader on the given path or URL,
 * deserializes the whole document and closes the reader even when deserialization throws. Write
 * does the reverse through a UTF-8 writer. The MediumList holds Medium and SystemMediumDefaults
 * elements together under their shared base type.
 */
namespace DevcapsLib
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Text;
    using System.Xml;

    public class DevcapsParser
    {
        static public ManufacturingCapabilities Parse(string urlDevcap)
        {
            ManufacturingCapabilities mc = null;

            XmlSerializer ser = new XmlSerializer(typeof(ManufacturingCapabilities));
            XmlTextReader reader = null;
            try
            {
                reader = new XmlTextReader(urlDevcap);
                // With no resolver, the reader does not fetch external DTDs or entities that the
                // document references.
                reader.XmlResolver = null;

                // Malformed XML or unknown enum text makes this throw; the exception propagates
                // after the finally block closes the reader.
                mc = (ManufacturingCapabilities)ser.Deserialize(reader);

            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return mc;
        }
        static public void Write(ManufacturingCapabilities mc, string urlDest)
        {
            XmlTextWriter writer = null;
            XmlSerializer ser = new XmlSerializer(typeof(ManufacturingCapabilities));
            try
            {
                // This writer creates the destination file, replacing any existing one.
                writer = new XmlTextWriter(urlDest, Encoding.UTF8);

                ser.Serialize(writer, mc);
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }                
            }
        }
    }
    public class ManufacturingCapabilities
    {
        public DevcapsLib.PrinterList PrinterList;
        /// <summary>
        /// Each XmlArrayItem maps an element name to a MediumBase subtype, so any new subtype needs
        /// its own entry here to round-trip.
        /// </summary>
        [XmlArray(ElementName = "MediumList"), XmlArrayItem(typeof(DevcapsLib.Medium), ElementName = "Medium"), XmlArrayItem(typeof(DevcapsLib.SystemMediumDefaults), ElementName = "SystemMediumDefaults")]
        public List<MediumBase> MediumList;
    }

    public class PrinterList
    {
        public Printer[] PrinterDefaults;
    }
    public class Printer
    {
        public PrinterPlatform PrinterPlatform;
    }
    public class MediumBase
    {
        public SystemMedium SystemMedium;
    }

    public class SystemMediumDefaults : MediumBase
    {
    }

    public class Medium : MediumBase
    {
        public string Name;
    }

    public struct PrinterPlatform
    {
        [XmlAttribute("Enum")]
        public PrinterPlatformEnum Enum;
    }
	public enum PrinterPlatformEnum {
		/// <summary>
		/// Attribute text must equal this name exactly; any other value fails deserialization.
		/// </summary>
		[XmlEnumAttribute(Name="NexPress_M700")]
		NexPress_M700,
	}

    public struct SubstrateType
    {
        [XmlAttribute("Enum")]
        public string Enum;
    }

    public struct SurfaceType
    {
        [XmlAttribute("Enum")]
        public string Enum;
    }

    public struct SubstrateColor
    {
        [System.Xml.Serialization.XmlAttribute("Enum")]
        public string Enum;
    }


        public class SystemMedium
    {
        public string Comment;
        public SubstrateType SubstrateType;
        public SurfaceType SurfaceType;
        public SubstrateColor SubstrateColor;
        public BoundedMediumData BoundedMediumData;
    }
    /// <summary>
    /// The nullable members stay null when the document has no matching element.
    /// </summary>
    public struct BoundedMediumData {
        public decimal? Length;
        public decimal? Width;
        public string SubstrateSizeName;

        public int? MediumWeight;
        public int? Thickness;
        public int? Creep;
    }
}	// namespace DevcapsLib
