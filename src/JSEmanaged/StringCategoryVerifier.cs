using System;
using System.Runtime.InteropServices;

namespace JSEmanaged
{
	/// <summary>
	/// Classify string using category assigned by admin east.
	/// </summary>
	public class StringCategoryVerifier
	{
		/// <summary>
		/// JSE.dll path.
		/// </summary>
		private const string JSE_DLL_PATH = "C_JSEDLL.dll";

		/// <summary>
		/// Native function
		/// </summary>
		/// <param name="param">target string</param>
		/// <param name="len">length of string</param>
		/// <returns>Classification result.0: Not category, 1: Category</returns>
		[DllImport( JSE_DLL_PATH , CharSet = CharSet.Unicode)]
		private static extern int JSE_Interface_IsCategory1( string param, int len );

		/// <summary>
		/// Native function
		/// </summary>
		/// <param name="param">target string</param>
		/// <param name="len">length of string</param>
		/// <returns>Classification result.0: Not category, 1: Category</returns>
		[DllImport( JSE_DLL_PATH , CharSet = CharSet.Unicode)]
		private static extern int JSE_Interface_IsCategory2( string param, int len );

		/// <summary>
		/// Native function
		/// </summary>
		/// <param name="param">target string</param>
		/// <param name="len">length of string</param>
		/// <returns>Classification result.0: Not category, 1: Category</returns>
		[DllImport( JSE_DLL_PATH , CharSet = CharSet.Unicode)]
		private static extern int JSE_Interface_IsCategory3( string param, int len );

		/// <summary>
		/// Native function
		/// </summary>
		/// <param name="param">target string</param>
		/// <param name="len">length of string</param>
		/// <returns>Classification result.0: Not category, 1: Category</returns>
		[DllImport( JSE_DLL_PATH , CharSet = CharSet.Unicode)]
		private static extern int JSE_Interface_IsCategory4( string param, int len );

		/// <summary>
		/// Native function
		/// </summary>
		/// <param name="param">target string</param>
		/// <param name="len">length of string</param>
		/// <returns>Classification result.0: Not category, 1: Category</returns>
		[DllImport( JSE_DLL_PATH , CharSet = CharSet.Unicode)]
		private static extern int JSE_Interface_IsCategory5( string param, int len );

		/// <summary>
		/// Native function
		/// </summary>
		/// <param name="param">target string</param>
		/// <param name="len">length of string</param>
		/// <returns>Classification result.0: Not category, 1: Category</returns>
		[DllImport( JSE_DLL_PATH , CharSet = CharSet.Unicode)]
		private static extern int JSE_Interface_IsCategory6( string param, int len );
		/// <summary>
		/// Native function
		/// </summary>
		/// <param name="param">target string</param>
		/// <param name="len">length of string</param>
		/// <returns>Classification result.0: Not category, 1: Category</returns>
		[DllImport( JSE_DLL_PATH , CharSet = CharSet.Unicode)]
		private static extern int JSE_Interface_IsCategory7( string param, int len );
		/// <summary>
		/// Native function
		/// </summary>
		/// <param name="param">target string</param>
		/// <param name="len">length of string</param>
		/// <returns>Classification result.0: Not category, 1: Category</returns>
		[DllImport( JSE_DLL_PATH , CharSet = CharSet.Unicode)]
		private static extern int JSE_Interface_IsCategory8( string param, int len );
		/// <summary>
		/// Native function
		/// </summary>
		/// <param name="param">target string</param>
		/// <param name="len">length of string</param>
		/// <returns>Classification result.0: Not category, 1: Category</returns>
		[DllImport( JSE_DLL_PATH , CharSet = CharSet.Unicode)]
		private static extern int JSE_Interface_IsCategory9( string param, int len );
		/// <summary>
		/// Native function
		/// </summary>
		/// <param name="param">target string</param>
		/// <param name="len">length of string</param>
		/// <returns>Classification result.0: Not category, 1: Category</returns>
		[DllImport( JSE_DLL_PATH , CharSet = CharSet.Unicode)]
		private static extern int JSE_Interface_IsCategory10( string param, int len );
		/// <summary>
		/// Native function
		/// </summary>
		/// <param name="param">target string</param>
		/// <param name="len">length of string</param>
		/// <returns>Classification result.0: Not category, 1: Category</returns>
		[DllImport( JSE_DLL_PATH , CharSet = CharSet.Unicode)]
		private static extern int JSE_Interface_IsCategory12( string param, int len );
		/// <summary>
		/// Native function
		/// </summary>
		/// <param name="param">target string</param>
		/// <param name="len">length of string</param>
		/// <returns>Classification result.0: Not category, 1: Category</returns>
		[DllImport( JSE_DLL_PATH , CharSet = CharSet.Unicode)]
		private static extern int JSE_Interface_IsCategory13( string param, int len );

		/// <summary>
		/// Classify string using category assigned by admin east.
		/// </summary>
		/// <param name="param">target string</param>
		/// <param name="len">length of string</param>
		/// <param name="categoryNum">category number</param>
		/// <returns>Classification result.(true: Category. false: Not category)</returns>
		public static bool IsCategory( string param, int len, JSE_IsCategoryNumType categoryNum )
		{
			// Starting at 0 makes an unmatched category read as "not category" rather than leaving
			// the result undefined.
			int isCategoryResult = 0;
			// Each category calls its own native export, so a new category needs both a DllImport
			// and a case here. Enum values with no case fall to default, skip native code entirely
			// and yield false. The DLL is only loaded on the first call that reaches a case. If it
			// cannot be found, that call throws DllNotFoundException, and a missing export throws
			// EntryPointNotFoundException.
			switch( categoryNum )
			{
				case JSE_IsCategoryNumType.Category1 :
					// param is marshaled as a UTF-16 string because of CharSet.Unicode, and a null
					// param is passed through as a null pointer without any check here. len is
					// forwarded unchanged and is never compared with param.Length, so the caller
					// must keep the two consistent.
					isCategoryResult = JSE_Interface_IsCategory1( param, len );
					break;
				case JSE_IsCategoryNumType.Category2 :
					isCategoryResult = JSE_Interface_IsCategory2( param, len );
					break;
				case JSE_IsCategoryNumType.Category3 :
					isCategoryResult = JSE_Interface_IsCategory3( param, len );
					break;
				case JSE_IsCategoryNumType.Category4 :
					isCategoryResult = JSE_Interface_IsCategory4( param, len );
					break;
				case JSE_IsCategoryNumType.Category5 :
					isCategoryResult = JSE_Interface_IsCategory5( param, len );
					break;
				case JSE_IsCategoryNumType.Category6 :
					isCategoryResult = JSE_Interface_IsCategory6( param, len );
					break;
				case JSE_IsCategoryNumType.Category7 :
					isCategoryResult = JSE_Interface_IsCategory7( param, len );
					break;
				case JSE_IsCategoryNumType.Category8 :
					isCategoryResult = JSE_Interface_IsCategory8( param, len );
					break;
				case JSE_IsCategoryNumType.Category9 :
					isCategoryResult = JSE_Interface_IsCategory9( param, len );
					break;
				case JSE_IsCategoryNumType.Category10 :
					isCategoryResult = JSE_Interface_IsCategory10( param, len );
					break;
				case JSE_IsCategoryNumType.Category12 :
					isCategoryResult = JSE_Interface_IsCategory12( param, len );
					break;
				case JSE_IsCategoryNumType.Category13 :
					isCategoryResult = JSE_Interface_IsCategory13( param, len );
					break;
				default:
					break;
			}
			// Only an exact 1 counts as a match. Any other native return value, such as 2 or -1,
			// is reported as false, so a native error cannot be told apart from "not category".
			if( isCategoryResult == 1 )
			{
				return true;
			}
			else
			{
				return false;
			}

		}
		
		private static string APP_PATH = AppDomain.CurrentDomain.BaseDirectory;
		
		

	}
}
