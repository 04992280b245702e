/*
 * Wraps a native library, loaded by P/Invoke from C_JSEDLL.dll, that keeps a paper catalog and job
 * settings, and exposes its flat entry points as instance methods and properties. Constructing an
 * instance loads a paper catalog. Job features are then set through the properties or the
 * SetJobFeature calls, and GetJobTicket has the library build a ticket and copies it back as a
 * string. Every extern is static and takes no handle, so all JSE instances drive one process-wide
 * native state, while the cached property values live in each instance. Property setters and
 * GetJobTicket check the native last-error code first and skip their native work while it is
 * nonzero.
 */
namespace  JSEmanaged
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    /// <summary>
    /// Keeps per-instance copies of the values last sent through its properties, while the catalog
    /// and job state live in the native library; each constructor starts a native catalog load.
    /// </summary>
    public class JSE
    {
        // Platform only accepts that DLL is on that path
        private const string JSE_DLL_PATH = "C_JSEDLL.dll";

        // 0 and 1 values to manipulate the paper catlocking system.
        // When catalog lock is activated, all paper events that have
        // as target the current catalog fails.
        public static bool eboolValueFalse = false;
        public static bool eboolValueTrue = true;
        // get the path to look for the dll (only needed when JSE_DLL_PATH doesn't work to call the dll).
        private static string APP_PATH = AppDomain.CurrentDomain.BaseDirectory;

        // <summary>
        // Default initialization method. The system paper catalog
        // is loaded automatically
        // </summary>
        // <remarks> After Constructor
        // </remarks>
        public JSE()
        {
            // Assigning through the property rather than the field runs the setter's last-error
            // check and forwards eJobEmulationPostScript as the job emulation feature; here this
            // happens before the default catalog is initialized on the next line.
            this.EmulationMode = (int)Emulation.eJobEmulationPostScript;
            // Returns nothing, so a failed default-catalog load shows only later through
            // GetLastError or CheckForError.
            JSE_Interface_Init_PaperCatDefault();
        }

        // <summary>
        // Constructor,
        // </summary>
        // <param name="inCatLock">
        // 0 (Off) , 1 (On)
        // Catalog lock the catalog. User can not overwrite user catalog thru modifications, i.e. API's.
        // Some emulations will not allow a lock done thru the control panel
        // </param>
        // <remarks> After Constructor
        // </remarks>
        public JSE(string paperCatFileName, string language, bool inCatLock)
        {
            // The named catalog, language and lock flag are applied before the emulation is set,
            // the reverse of the order in the parameterless constructor; if this call leaves an
            // error code, the EmulationMode setter below skips its native call and caches 0.
            JSE_Interface_Init_PaperCatWithPath(paperCatFileName, language,inCatLock);
            this.EmulationMode = (int)Emulation.eJobEmulationPostScript;
        }

        /// <summary>
        /// Takes no arguments and returns nothing, so callers learn of a failed default-catalog
        /// load only through JSE_Interface_GetLastError.
        /// </summary>
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_Init_PaperCatDefault")]
        private static extern void JSE_Interface_Init_PaperCatDefault();
        /// <summary>
        /// Both strings go out as null-terminated UTF-16 pointers, and the lock flag is marshaled
        /// as a 4-byte Win32 BOOL, so true arrives as 1 and false as 0.
        /// </summary>
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_Init_PaperCatWithPath")]
        private static extern void JSE_Interface_Init_PaperCatWithPath(
            [MarshalAs(UnmanagedType.LPWStr)] string inPaperCatalog,
            [MarshalAs(UnmanagedType.LPWStr)] string inPaperLanguage,
            [MarshalAs(UnmanagedType.Bool)] bool inCatLock);

        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_LoadData")]
        private static extern void JSE_Interface_LoadData(
            [MarshalAs(UnmanagedType.LPWStr)] string inPaperCatalog,
            [MarshalAs(UnmanagedType.LPWStr)] string inPaperLanguage);

        /// <summary>
        /// Sends a string-valued job feature, identified by the integer form of a Feature value, as
        /// a UTF-16 pointer.
        /// </summary>
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_SetJobFeatureString")]
        private static extern void JSE_Interface_SetJobFeatureString(int inFeatureType, [MarshalAs(UnmanagedType.LPWStr)] string inFeatureValue);
        /// <summary>
        /// The C# long is passed as a 64-bit integer; the int values from the property setters are
        /// widened to it implicitly.
        /// </summary>
        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_SetJobFeatureValue")]
        private static extern void JSE_Interface_SetJobFeatureValue(int inFeatureType, long inFeatureValue);
        /// <summary>
        /// Builds the ticket inside the library; GetJobTicket calls it before the size query so
        /// that the size refers to the ticket just built.
        /// </summary>
        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_CreateJobTicket")]
        private static extern void JSE_Interface_CreateJobTicket();
        /// <summary>
        /// Writes the ticket length into the referenced int, which GetJobTicket then uses as its
        /// StringBuilder capacity.
        /// </summary>
        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_GetJobTicketSize")]
        private static extern void JSE_Interface_GetJobTicketSize(ref int ioSize);


        /// <summary>
        /// No CharSet is given, so this StringBuilder is marshaled with the default ANSI charset,
        /// unlike the media getters; the buffer size goes out as a 64-bit long.
        /// </summary>
        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_GetJobTicket")]
        private static extern void JSE_Interface_GetJobTicket(StringBuilder ioBuffer, long inBufferSize);

        /// <summary>
        /// Ends the native session; Close is the only caller.
        /// </summary>
        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_Terminate")]
        private static extern void JSE_Interface_Terminate();

        /// <summary>
        /// Returns the library's current error code, 0 meaning none; the property setters and
        /// GetJobTicket test it before each native write.
        /// </summary>
        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_GetLastError")]
        private static extern int JSE_Interface_GetLastError();

        /// <summary>
        /// Returns the library's current warning code; no method here gates its work on it.
        /// </summary>
        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_GetLastWarning")]
        private static extern int JSE_Interface_GetLastWarning();

        /// <summary>
        /// Only the title is marshaled as an ANSI LPStr, so characters outside the system ANSI code
        /// page cannot reach the library unchanged, unlike the UTF-16 strings of the other entries.
        /// </summary>
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Ansi, EntryPoint = "JSE_Interface_SetJobDocumentTitle")]
        private static extern void JSE_Interface_SetJobDocumentTitle([MarshalAs(UnmanagedType.LPStr)] string inTitle);

        /// <summary>
        /// The wrapper treats the int result as success only when it equals 1; inSize is an
        /// integer, unlike the float width and height of JSE_Interface_AddPaper.
        /// </summary>
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_AddPaperSizeExists")]
        private static extern int JSE_Interface_AddPaperSizeExists(
            [MarshalAs(UnmanagedType.LPWStr)] string inPaperName,
            int inSize,
            [MarshalAs(UnmanagedType.LPWStr)] string inColor,
            int inWeight,
            [MarshalAs(UnmanagedType.LPWStr)] string inType,
            int inMode,
            int inPrecollated,
            int inPunchAllowed);

        /// <summary>
        /// Width and height go as 32-bit floats with an integer unit code; the int result reaches
        /// callers unchanged as the codes listed on AddPaper.
        /// </summary>
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_AddPaper")]
        private static extern int JSE_Interface_AddPaper(
            [MarshalAs(UnmanagedType.LPWStr)] string inPaperName,
            [MarshalAs(UnmanagedType.LPWStr)] string inColor,
            [MarshalAs(UnmanagedType.LPWStr)] string inType,
            float inWidth,
            float inHeight,
            int inUnitOfMeasure,
            int inWeight,
            int inMode,
            int inPrecollated,
            int inPunchAllowed);

        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_UseMedia")]
        private static extern void JSE_Interface_UseMedia(int inMediaType, [MarshalAs(UnmanagedType.LPWStr)] string inMedia);

        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_GetNumOfMedia")]
        private static extern int JSE_Interface_GetNumOfMedia();

        /// <summary>
        /// Writes the media name at inIndex into the StringBuilder as UTF-16 text; the call carries
        /// no buffer length.
        /// </summary>
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_GetMediaName")]
        private static extern void JSE_Interface_GetMediaName(int inIndex, StringBuilder outName);

        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_GetMediaColor")]
        private static extern void JSE_Interface_GetMediaColor(int inIndex, StringBuilder outColor);

        /// <summary>
        /// Returns width and height as display strings, plus a unit code through the ref int, for
        /// the media at inIndex.
        /// </summary>
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_GetDisplaySizeM")]
        private static extern void JSE_Interface_GetDisplaySizeM(int inIndex, StringBuilder outputWidth, StringBuilder outputHeight, ref int outMeasureType);
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_GetMediaType")]
        private static extern void JSE_Interface_GetMediaType(int inIndex, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder outType);

        /// <summary>
        /// The weight comes back through a ref int rather than as a return value.
        /// </summary>
        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_GetMediaWeight")]
        private static extern void JSE_Interface_GetMediaWeight(int inIndex, ref int outWeight);

        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_GetMediaMode")]
        private static extern int JSE_Interface_GetMediaMode(int inIndex);

        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_GetMediaPrecollated")]
        private static extern int JSE_Interface_GetMediaPrecollated(int inIndex);

        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_GetMediaPunchable")]
        private static extern int JSE_Interface_GetMediaPunchable(int inIndex);

        /// <summary>
        /// Besides the width, height and unit of the definition at inIndex, also writes the paper
        /// size name; the int result is handed back by GetPaperDisplaySizeFromDefFile.
        /// </summary>
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_MGetPaperDisplaySizeFromDefFile")]
        private static extern int JSE_Interface_MGetPaperDisplaySizeFromDefFile(
            int inIndex,
            StringBuilder outputWidth,
            StringBuilder outputHeight,
            ref int outMeasureType,
            StringBuilder outPaperSzName);

        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_GetDefinitionIndex")]
        private static extern int JSE_Interface_GetDefinitionIndex(int inIndex);

        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_GetNumberOfDefinitions")]
        private static extern int JSE_Interface_GetNumberOfDefinitions();

        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_GetNumOfWeightAttributes")]
        private static extern int JSE_Interface_GetNumOfWeightAttributes();
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_GetWeightAttribute")]
        private static extern int JSE_Interface_GetWeightAttribute(int inIndex, StringBuilder outWeight);

        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_GetNumOfTypeAttributes")]
        private static extern int JSE_Interface_GetNumOfTypeAttributes();
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_GetTypeAttribute")]
        private static extern int JSE_Interface_GetTypeAttribute(int inIndex, StringBuilder outType);

        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_GetNumOfColorAttributes")]
        private static extern int JSE_Interface_GetNumOfColorAttributes();
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_GetColorAttribute")]
        private static extern int JSE_Interface_GetColorAttribute(int inIndex, StringBuilder outColor);

        /// <summary>
        /// The bool result uses default marshaling as a 4-byte Win32 BOOL, so any nonzero native
        /// value reads as true.
        /// </summary>
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_DeleteAttribute")]
        private static extern bool JSE_Interface_DeleteAttribute(int inAttributeType, [MarshalAs(UnmanagedType.LPWStr)] string inAttribute);

        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_AddAttribute")]
        private static extern bool JSE_Interface_AddAttribute(int inAttributeType, [MarshalAs(UnmanagedType.LPWStr)] string inAttribute);
        /// <summary>
        /// Loads the catalog named by inFileName; LoadCatalogSafe calls it only after checking the
        /// catalog and its two companion files.
        /// </summary>
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_LoadCatalogSafe")]
        private static extern int JSE_Interface_LoadCatalogSafe([MarshalAs(UnmanagedType.LPWStr)] string inFileName);
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_SavePaperDefinitions")]
        private static extern int JSE_Interface_SavePaperDefinitions([MarshalAs(UnmanagedType.LPWStr)] string inFileName);
        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_DeletePaperIndexReferences")]
        private static extern int JSE_Interface_DeletePaperIndexReferences(int inIndex);
        [DllImport(JSE_DLL_PATH, EntryPoint = "JSE_Interface_DeletePaper")]
        private static extern int JSE_Interface_DeletePaper(int inIndex);
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_SaveAttributes")]
        private static extern int JSE_Interface_SaveAttributes([MarshalAs(UnmanagedType.LPWStr)] string inFileName);
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_SaveCatalog")]
        private static extern int JSE_Interface_SaveCatalog([MarshalAs(UnmanagedType.LPWStr)] string inFileName);
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_SaveCatalogSafe")]
        private static extern int JSE_Interface_SaveCatalogSafe([MarshalAs(UnmanagedType.LPWStr)] string inFileName);
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_AddPaperDefinition")]
        private static extern int JSE_Interface_AddPaperDefinition(
            float inWidth,
            float inHeight,
            int uom,
            [MarshalAs(UnmanagedType.LPWStr)] string inPaperName);
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_DeletePaperDefinition")]
        private static extern int JSE_Interface_DeletePaperDefinition(int inIndex);
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_GetDefault")]
        private static extern void JSE_Interface_GetDefault(StringBuilder outName);
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_SetDefaultPaper")]
        private static extern int JSE_Interface_SetDefaultPaper([MarshalAs(UnmanagedType.LPWStr)] string inName);

        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_GetFeatureValue")]
        private static extern void JSE_Interface_GetFeatureValue(
               int inFeatureType,
               int outFeatureValue);
        /// <summary>
        /// Sends a start and end pair for one feature type; SetJobFeatureRangeValue forwards to it
        /// unchanged.
        /// </summary>
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_SetJobFeatureRangeValue")]
        private static extern void JSE_Interface_SetJobFeatureRangeValue(
                       int inFeatureType,
                       int inStart,
                       int inEnd);
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_GetFeatureString")]
        private static extern void JSE_Interface_GetFeatureString(
                       int inFeatureType,
                       string outFeatureString);
        /// <summary>
        /// Applies a page-level feature from inStartPage to inEndPage with the named paper;
        /// SetSlipsFeature fixes the feature mode at 1 and SetInsertsFeature fixes the printing
        /// mode at 0.
        /// </summary>
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_SetPageLevelFeature")]
        private static extern void JSE_Interface_SetPageLevelFeature(
            int inPageFeatureMode,
            int inPagePrintingMode,
            int inStartPage,
            int inEndPage,
            [MarshalAs(UnmanagedType.LPWStr)] string inPaperName);

        /// <summary>
        /// Called by Clear_JSE_Controller_Error; the property setters resume forwarding only once
        /// JSE_Interface_GetLastError returns 0.
        /// </summary>
        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_Clear_JSE_Controller_Error")]
        private static extern void JSE_Interface_Clear_JSE_Controller_Error();

        [DllImport(JSE_DLL_PATH, CharSet = CharSet.Unicode, EntryPoint = "JSE_Interface_Clear_JSE_Controller_Warning")]
        private static extern void JSE_Interface_Clear_JSE_Controller_Warning();

        /// <summary>
        /// Last copy count accepted by the CopyCount setter, or 0 after a set that was refused
        /// because a native error was pending.
        /// </summary>
        private int mvarCopyCount;
        /// <summary>
        /// Last value sent as ePrintingModeSelection, reset to 0 when a set finds an error pending.
        /// </summary>
        private int mvarPlex;
        /// <summary>
        /// Last value forwarded as eDocumentExitSelection, or 0 after a refused set.
        /// </summary>
        private int mvarDoccumentExit;
        /// <summary>
        /// Last value forwarded as eStaplerSelection, or 0 after a refused set.
        /// </summary>
        private int mvarStaple;
        /// <summary>
        /// Last value forwarded as eCollateCheck, or 0 after a refused set.
        /// </summary>
        private int mvarCollate;
        /// <summary>
        /// Last emulation value; both constructors assign it eJobEmulationPostScript, one as its
        /// first step and one as its last.
        /// </summary>
        private int mvarEmulation;
        /// <summary>
        /// Body paper name last forwarded, the empty string after a refused set, and null until the
        /// first set.
        /// </summary>
        private string mvarBodypaper;
        /// <summary>
        /// Title last forwarded through SetTileFor, empty after a refused set, and null before any
        /// set.
        /// </summary>
        private string mvarTilteFor;

        /// <summary>
        /// The getter returns only the cached field and never reads back from the library, so it
        /// can differ from native state after SetJobFeatureString is called directly with
        /// eBodyPaperSelection.
        /// </summary>
        public string BodyPaper
        {
            set
            {
                // A pending native error blocks the write: the field becomes empty and the library
                // is not called, and nothing here clears the error, so later sets are refused as
                // well.
                if (JSE_Interface_GetLastError() == 0)
                {
                    mvarBodypaper = value;
                    JSE_Interface_SetJobFeatureString((int)Feature.eBodyPaperSelection, mvarBodypaper);
                }
                else
                {
                    mvarBodypaper = "";
                }
            }
            get
            {
                return mvarBodypaper;
            }
        } //property
        /// <summary>
        /// Uses the same gate as BodyPaper: with error code 0 the value is cached and sent as
        /// ePrintingModeSelection, otherwise 0 is cached and nothing is sent. For example, setting
        /// 2 while the last error is 5 leaves PlexMode reading 0.
        /// </summary>
        public int PlexMode
        {
            set
            {
                if (JSE_Interface_GetLastError() == 0)
                {
                    mvarPlex = value;
                    JSE_Interface_SetJobFeatureValue((int)Feature.ePrintingModeSelection, mvarPlex);
                }
                else
                {
                    mvarPlex = 0;
                }
            }
            get
            {
                return mvarPlex;
            }
        }
        /// <summary>
        /// Setting 3 with no pending error caches 3 and sends it as eCopyCount, widened to long;
        /// with an error pending, the getter afterwards returns 0 even though 3 was assigned.
        /// </summary>
        public int CopyCount
        {
            set
            {
                if (JSE_Interface_GetLastError() == 0)
                {
                    mvarCopyCount = value;
                    JSE_Interface_SetJobFeatureValue((int)Feature.eCopyCount, mvarCopyCount);
                }
                else
                {
                    mvarCopyCount = 0;
                }
            }
            get
            {
                return mvarCopyCount;
            }
        }

        /// <summary>
        /// Forwards to eDocumentExitSelection under the same last-error gate; the value is not
        /// range-checked here, so anything outside the 0 and 1 noted below reaches the library as
        /// given.
        /// </summary>
        public int DocumentExit
        {
            //0 -Single , 1 -Multiple
            set
            {
                if (JSE_Interface_GetLastError() == 0)
                {
                    mvarDoccumentExit = value;
                    JSE_Interface_SetJobFeatureValue((int)Feature.eDocumentExitSelection, mvarDoccumentExit);
                }
                else
                {
                    mvarDoccumentExit = 0;
                }
            }
            get
            {
                return mvarDoccumentExit;
            }
        } //property

        /// <summary>
        /// Forwards to eStaplerSelection under the last-error gate, with no range check before the
        /// native call.
        /// </summary>
        public int StapleMode
        {
            //0 -Single , 1 -Multiple
            set
            {
                if (JSE_Interface_GetLastError() == 0)
                {
                    mvarStaple = value;
                    JSE_Interface_SetJobFeatureValue((int)Feature.eStaplerSelection, mvarStaple);
                }
                else
                {
                    mvarStaple = 0;
                }
            }
            get
            {
                return mvarStaple;
            }
        } 			//property

        /// <summary>
        /// The int is forwarded as eCollateCheck under the last-error gate, so callers set it as an
        /// integer flag rather than a bool.
        /// </summary>
        public int CollateCkecked
        {
            set
            {
                if (JSE_Interface_GetLastError() == 0)
                {
                    mvarCollate = value;
                    JSE_Interface_SetJobFeatureValue((int)Feature.eCollateCheck, mvarCollate);
                }
                else
                {
                    mvarCollate = 0;
                }
            }
            get
            {
                return mvarCollate;
            }
        } //property

        /// <summary>
        /// Both constructors assign this, so each new instance sends an emulation feature unless an
        /// error is already pending; a refused set leaves the cached value at 0 rather than at
        /// eJobEmulationPostScript.
        /// </summary>
        public int EmulationMode
        {
            set
            {
                if (JSE_Interface_GetLastError() == 0)
                {
                    mvarEmulation = value;
                    JSE_Interface_SetJobFeatureValue((int)Feature.eJobEmulationType, mvarEmulation);

                }
                else
                {
                    mvarEmulation = 0;
                }
            }

            get
            {
                return mvarEmulation;
            }
        } 		//property

        /// <summary>
        /// Read-write property whose setter sends the title through the ANSI entry point
        /// JSE_Interface_SetJobDocumentTitle under the same last-error gate.
        /// </summary>
        public string SetTileFor
        {
            set
            {
                if (JSE_Interface_GetLastError() == 0)
                {
                    mvarTilteFor = value;
                    JSE_Interface_SetJobDocumentTitle(mvarTilteFor);
                }
                else
                {
                    mvarTilteFor = "";
                }
            }
            get
            {
                return mvarTilteFor;
            }
        }//property


        /// <summary>
        /// When the native error code is nonzero, returns an empty string without building a
        /// ticket. Otherwise the order matters: the ticket is built, then its size is read, then a
        /// buffer of that capacity is filled. For example, a reported size of 300 gives a
        /// 300-character buffer and returns the text up to its first null.
        /// </summary>
        public string GetJobTicket()
        {
            if (JSE_Interface_GetLastError() == 0)  //geto JobTicket.  Get function
            {
                int size = 0;
                JSE_Interface_CreateJobTicket();
                // If the size stays 0, the StringBuilder constructor falls back to its default
                // capacity rather than zero.
                JSE_Interface_GetJobTicketSize(ref size);
                StringBuilder sb = new StringBuilder(size);
                // Passing sb.Capacity rather than size keeps the bound equal to the buffer
                // actually allocated, which matters when size was 0.
                JSE_Interface_GetJobTicket(sb, sb.Capacity);
                return sb.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Forwards every argument unchanged; the result is true only when the native code is
        /// exactly 1, so every other code, 0 included, reads as false.
        /// </summary>
        public bool AddPaperSizeExists(string inPaperName,
                                    int inSize,
                                    string inColor,
                                    int inWeight,
                                    string inType,
                                    int inMode,
                                    int inPrecollated,
                                    int inPunchAllowed)
        {
            return JSE_Interface_AddPaperSizeExists(inPaperName, inSize, inColor, inWeight, inType, inMode, inPrecollated, inPunchAllowed) == 1;
        }
        /// <summary>
        /// 0 Sucess
        /// 1 Error: Invalid PaperName
        /// 2 Error: Invalid Color
        /// 3 Error: Invalid Type
        /// 4 Error: Invalid UnitOfMeasure
        /// 5 Error: Invalid Weight
        /// 6 Error: Invalid Mode
        /// 7 Error: Invalid Precollated
        /// 8 Error: Invalid PunchAllowed
        /// </summary>	
        /// <param name="inPaperName"></param>
        /// <param name="inColor"></param>
        /// <param name="inType"></param>
        /// <param name="inWidth"></param>
        /// <param name="inHeight"></param>
        /// <param name="inUnitOfMeasure"></param>
        /// <param name="inWeight"></param>
        /// <param name="inPaperMode"></param>
        /// <param name="inPrecollated"></param>
        /// <param name="inPunchAllowed"></param>
        /// <returns></returns>
        public int AddPaper(string inPaperName,
                                    string inColor,
                                    string inType,
                                    float inWidth,
                                    float inHeight,
                                    int inUnitOfMeasure,
                                    int inWeight,
                                    int inPaperMode,
                                    int inPrecollated,
                                    int inPunchAllowed)
        {
            // Unlike AddPaperSizeExists, this returns the raw code, so 0 means success here, while
            // the int-to-bool wrappers in this class treat 1 as success.
            return JSE_Interface_AddPaper(
                                    inPaperName,
                                    inColor,
                                    inType,
                                    inWidth,
                                    inHeight,
                                    inUnitOfMeasure,
                                    inWeight,
                                    inPaperMode,
                                    inPrecollated,
                                    inPunchAllowed);
        }

        /// <summary>
        /// Returns the native media count, which callers can use as the bound when looping over the
        /// index-based media getters.
        /// </summary>
        public int GetNumOfMedia()
        {
            return JSE_Interface_GetNumOfMedia();
        }

        public void GetMediaName(int inIndex,
                                    out string outName)
        {
            // Each string getter allocates a fresh 1024-character buffer, lets the native call
            // fill it, and copies the text up to the first null into the out parameter; if the
            // library writes nothing, the result is the empty string the buffer started with.
            StringBuilder output = new StringBuilder(1024);
            JSE_Interface_GetMediaName(inIndex, output);
            outName = output.ToString();
        }

        public void GetMediaColor(int inIndex,
                                    out string outColor)
        {
            StringBuilder output = new StringBuilder(1024);
            JSE_Interface_GetMediaColor(inIndex, output);
            outColor = output.ToString();
        }

        /// <summary>
        /// Width and height arrive as text, not numbers, each in its own 1024-character buffer,
        /// while the unit code is written straight into the caller's ref int.
        /// </summary>
        public void GetDisplaySize(int inIndex, ref string outWidth, ref string outHeight, ref int outMeasureType)
        {
            StringBuilder output = new StringBuilder(1024);
            StringBuilder outputAux = new StringBuilder(1024);

            JSE_Interface_GetDisplaySizeM(inIndex, output, outputAux, ref outMeasureType);
            outWidth = output.ToString();
            outHeight = outputAux.ToString();
        }

        public void GetMediaType(int inIndex,
                                    out string outType)
        {
            StringBuilder output = new StringBuilder(1024);
            JSE_Interface_GetMediaType(inIndex, output);
            outType = output.ToString();
        }

        /// <summary>
        /// The caller's variable is passed straight through, so if the native call does not write
        /// it, the caller keeps whatever value it held before.
        /// </summary>
        public void GetMediaWeight(int inIndex, ref int outWeight)
        {
            JSE_Interface_GetMediaWeight(inIndex, ref outWeight);
        }

        /// <summary>
        /// Returns the native integer unchanged, with no conversion to bool.
        /// </summary>
        public int GetMediaMode(int inIndex)
        {
            return JSE_Interface_GetMediaMode(inIndex);
        }

        public int GetMediaPrecollated(int inIndex)
        {
            return JSE_Interface_GetMediaPrecollated(inIndex);
        }

        /// <summary>
        /// Like GetMediaMode and GetMediaPrecollated, returns the raw native int for callers to
        /// interpret.
        /// </summary>
        public int GetMediaPunchable(int inIndex)
        {
            return JSE_Interface_GetMediaPunchable(inIndex);
        }

        /// <summary>
        /// Fills width, height and size name for the definition at inIndex and returns the native
        /// result untouched; the three ref strings are overwritten even when that result reports
        /// failure.
        /// </summary>
        public int GetPaperDisplaySizeFromDefFile(int inIndex,
                                                    ref string outWidth,
                                                    ref string outHeight,
                                                    ref int outMeasureType,
                                                    ref string outPaperSzName)
        {
            StringBuilder outputW = new StringBuilder(1024);
            StringBuilder outputH = new StringBuilder(1024);
            StringBuilder outputS = new StringBuilder(1024);
            int exist = JSE_Interface_MGetPaperDisplaySizeFromDefFile(inIndex, outputW, outputH, ref outMeasureType, outputS);
            outWidth = outputW.ToString();
            outHeight = outputH.ToString();
            outPaperSzName = outputS.ToString();

            return exist;
        }

        public int GetDefinitionIndex(int inIndex)
        {
            return JSE_Interface_GetDefinitionIndex(inIndex);
        }

        public int GetNumberOfDefinitions()
        {
            return JSE_Interface_GetNumberOfDefinitions();
        }

        /// <summary>
        /// Reads the pending native error code, 0 when none; nothing in this class resets it except
        /// Clear_JSE_Controller_Error.
        /// </summary>
        public int GetLastError()
        {
            return JSE_Interface_GetLastError();
        }

        /// <summary>
        /// Reads the pending native warning code; Clear_JSE_Controller_Warning is the only reset
        /// offered here.
        /// </summary>
        public int GetLastWarning()
        {
            return JSE_Interface_GetLastWarning();
        }

        public int GetNumOfWeightAttributes()
        {
            return JSE_Interface_GetNumOfWeightAttributes();
        }

        /// <summary>
        /// Returns the native result together with the attribute text at inIndex; outWeight is
        /// replaced even when the result reports no entry.
        /// </summary>
        public int GetWeightAttribute(int inIndex, ref string outWeight)
        {
            StringBuilder output = new StringBuilder(1024);
            int exist = JSE_Interface_GetWeightAttribute(inIndex, output);
            outWeight = output.ToString();
            return exist;
        }


        public int GetNumOfTypeAttributes()
        {
            return JSE_Interface_GetNumOfTypeAttributes();
        }

        /// <summary>
        /// Follows the same pattern as GetWeightAttribute: a fresh 1024-character buffer, the
        /// native result returned, and outType always overwritten.
        /// </summary>
        public int GetTypeAttribute(int inIndex, ref string outType)
        {
            StringBuilder output = new StringBuilder(1024);
            int exist = JSE_Interface_GetTypeAttribute(inIndex, output);
            outType = output.ToString();
            return exist;
        }


        public int GetNumOfColorAttributes()
        {
            return JSE_Interface_GetNumOfColorAttributes();
        }

        /// <summary>
        /// Follows the same pattern for colors; outColor is replaced whatever the native result.
        /// </summary>
        public int GetColorAttribute(int inIndex, ref string outColor)
        {
            StringBuilder output = new StringBuilder(1024);
            int exist = JSE_Interface_GetColorAttribute(inIndex, output);
            outColor = output.ToString();
            return exist;
        }


        /// <summary>
        /// inAttributeType selects which attribute list is edited, and the native BOOL comes back
        /// directly as the result.
        /// </summary>
        public bool DeleteAttribute(int inAttributeType, string inAttribute)
        {
            return JSE_Interface_DeleteAttribute(inAttributeType, inAttribute);
        }

        /// <summary>
        /// Mirrors DeleteAttribute: the type chooses the list and the string is sent as UTF-16.
        /// </summary>
        public bool AddAttribute(int inAttributeType, string inAttribute)
        {
            return JSE_Interface_AddAttribute(inAttributeType, inAttribute);
        }

        /// <summary>
        /// Derives the two companion file names from inFileName and loads the catalog only when the
        /// catalog and both companions pass IsFileWinCompatible; otherwise loaded stays 0 and the
        /// method returns false without calling the library.
        /// </summary>
        public bool LoadCatalogSafe(string inFileName)
        {
            int loaded = 0;
            // The split uses the platform separator only; with no separator, islash is -1, so the
            // folder becomes "." and the Remove(0, 0) below keeps the whole name.
            int islash = inFileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            string folderName = islash >= 0 ? inFileName.Remove(islash, inFileName.Length - islash) : ".";
            string baseName = inFileName.Remove(0, islash + 1);
            // Only the last dot is stripped, so "a.b.cat" gives the base "a.b", and a name without
            // a dot is kept whole.
            int idot = baseName.LastIndexOf(".");
            if (idot >= 0)
            {
                baseName = baseName.Remove(idot, baseName.Length - idot);
            }
            // For example, "C:\cat\my.cat" gives the folder "C:\cat" and the base "my", so the
            // companions are "C:\cat\my.cat.atr" and "C:\cat\my.def".
            string fileNameAtr = folderName + System.IO.Path.DirectorySeparatorChar + baseName + ".cat.atr";
            string fileNameDef = folderName + System.IO.Path.DirectorySeparatorChar + baseName + ".def";
            if (IsFileWinCompatible(inFileName) == true &&
                IsFileWinCompatible(fileNameAtr) == true &&
                IsFileWinCompatible(fileNameDef) == true)
            {
                loaded = JSE_Interface_LoadCatalogSafe(inFileName);
            }
            // True only for a native result of exactly 1.
            return loaded == 1;
        }

        /// <summary>
        /// Inspects at most the first 1024 bytes. A missing file or a big-endian byte order mark FE
        /// FF gives false, a file with neither UTF-16 mark gives true without further checks, and a
        /// file marked little-endian FF FE is scanned for bare line feeds.
        /// </summary>
        public bool IsFileWinCompatible(string inFileName)
        {
            bool blnFF = true;
            bool blnUnicode = false;

            // Bytes past the end of a shorter file stay zero, so they never match a line feed in
            // the scan.
            byte[] charTest = new byte[1024];
            if (System.IO.File.Exists(inFileName) == true)
            {
                // If opening or reading throws, the exception reaches the caller, including
                // LoadCatalogSafe.
                System.IO.FileStream fileStream = System.IO.File.Open(
                   inFileName,
                   System.IO.FileMode.Open,
                   System.IO.FileAccess.Read);
                fileStream.Read(charTest, 0, 1024);
                fileStream.Close();

                if (charTest[0] == 0xfe &&
                    charTest[1] == 0xff)
                {
                    blnFF = false;
                }
                // Both byte orders mark the file as UTF-16, but the big-endian case has already
                // set blnFF to false, so only the little-endian one reaches the scan.
                if ((charTest[0] == 0xfe &&
                   charTest[1] == 0xff) ||
                   (charTest[0] == 0xff &&
                   charTest[1] == 0xfe))
                {
                    blnUnicode = true;
                }
                if (blnFF == true)
                {
                    if (blnUnicode == true)
                    {
                        // Walks the buffer in two-byte steps, testing the low byte of each UTF-16
                        // unit: a line feed whose previous unit's low byte is not a carriage
                        // return fails the file. For example, FF FE 41 00 0A 00 fails at i = 2,
                        // while FF FE 0D 00 0A 00 passes. At i = 0 the first test sees 0xFF, so
                        // the i - 1 index is never evaluated.
                        for (int i = 0; i < (charTest.Length / 2); i++)
                        {
                            if (charTest[i * 2] == '\n' &&
                                charTest[(i - 1) * 2] != '\r')
                            {
                                blnFF = false;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // A file that does not exist counts as incompatible, so LoadCatalogSafe refuses to
                // load when a companion is missing.
                blnFF = false;
            }
            return blnFF;
        }

        /// <summary>
        /// Apart from this call, nothing in the class resets the native error, so after a failure
        /// the property setters and GetJobTicket keep skipping their native work until it runs.
        /// </summary>
        public void Clear_JSE_Controller_Error()
        {
            JSE_Interface_Clear_JSE_Controller_Error();
        }
        public void Clear_JSE_Controller_Warning()
        {
            JSE_Interface_Clear_JSE_Controller_Warning();
        }

        // <summary>
        // Save in an external file the paper definitions
        // </summary>
        // <param name="inFileName">
        // </param>
        // <returns>
        //      True - If the definitions were saved
        //      False - Could not save them
        // </returns>
        public bool SavePaperDefinitions(string inFileName)
        {
            // This and the save and delete wrappers below map the native int to true only when it
            // equals 1.
            return JSE_Interface_SavePaperDefinitions(inFileName) == 1;
        }

        // <summary>
        // DeletePaperIndexReferences
        // </summary>
        // <param name="inIndex">
        //  index that you need to delete to from the Attribute
        // </param>
        // <returns>
        //      True - If the paper was deleted
        //      False - Could not find it
        // </returns>
        public bool DeletePaperIndexReferences(int inIndex)
        {
            // Forwards inIndex unchanged; any code other than 1 reads as false.
            return JSE_Interface_DeletePaperIndexReferences(inIndex) == 1;
        }

        // <summary>
        // DeletePaper
        // </summary>
        // <param name="inIndex">
        // </param>
        // <returns>
        //      True - If the paper was deleted
        //      False - Could not find it
        // </returns>
        public bool DeletePaper(int inIndex)
        {
            // Forwards inIndex unchanged and reports true only for a native 1.
            return JSE_Interface_DeletePaper(inIndex) == 1;
        }

        // <summary>
        // SaveAttributes
        // </summary>
        // <param name="inFileName">
        // </param>
        // <returns>
        //      True - If the attributes were saved
        //      False - Could not save them
        // </returns>
        public bool SaveAttributes(string inFileName)
        {
            // The file name is sent as UTF-16; true only for a result of 1.
            return JSE_Interface_SaveAttributes(inFileName) == 1;
        }

        // <summary>
        // SaveCatalog
        // </summary>
        // <param name="inFileName">
        // </param>
        // <returns>
        //      True - If the catalog was saved
        //      False - Could not save it
        // </returns>
        public bool SaveCatalog(string inFileName)
        {
            // Same mapping as SaveAttributes: true only when the library returns 1.
            return JSE_Interface_SaveCatalog(inFileName) == 1;
        }

        // <summary>
        // SaveCatalogSafe - Save Paper Definitions, Catalog, And Attribute Files
        // </summary>
        // <param name="inFileName">
        // </param>
        // <returns>
        //      True - If the paper was Saved
        //      False - Could not save it
        // </returns>
        public bool SaveCatalogSafe(string inFileName)
        {
            // One file name is passed, and the library returns 1 on success.
            return JSE_Interface_SaveCatalogSafe(inFileName) == 1;
        }

        // <summary>
        // Adds a new Paper Definition
        // </summary>
        // <param name="width"> width of the paper  
        // </param>
        // <param name="height"> height of the paper  
        // </param>
        // <param name="uom"> 	
        // 0 is equal to 	inches
        // 1 is equal to 	centimeters  
        // 2 is equal to	millimeters  
        // 3 is equal to	points  
        // </param>
        // <param name="inPaperName"> Paper size that you want to add 
        // </param>
        public bool AddPaperDefinition(float inWidth, float inHeight, int uom, string inPaperName)
        {
            // Width and height go as floats together with the unit code; true only for a native
            // result of 1.
            return JSE_Interface_AddPaperDefinition(inWidth, inHeight, uom, inPaperName) == 1;
        }

        // <summary>
        // Deletes a paper definition
        // </summary>
        // <param name="inIndex"> nos es el nombre es el Index de la lista 
        // </param>
        public bool DeletePaperDefinition(int inIndex)
        {
            return JSE_Interface_DeletePaperDefinition(inIndex) == 1;
        }

        /// <summary>
        /// Copies the native default paper name from a 1024-character buffer; no result code is
        /// returned.
        /// </summary>
        public void GetDefault(out string outName)
        {
            StringBuilder output = new StringBuilder(1024);
            JSE_Interface_GetDefault(output);
            outName = output.ToString();
        }

        public bool SetDefaultPaper(string inName)
        {
            // The name is sent as UTF-16; true only for a result of 1.
            return JSE_Interface_SetDefaultPaper(inName) == 1;
        }

        public void SetSlipsFeature(int inPagePrintingMode, int inStartPage, int inEndPage, string inPaperName)
        {
            // Callers set only the printing mode, page range and paper, because the feature mode
            // is fixed.
            int inPageFeatureMode = 1; //1 - Slip
            JSE_Interface_SetPageLevelFeature(inPageFeatureMode,
                                            inPagePrintingMode,
                                            inStartPage,
                                            inEndPage,
                                            inPaperName);
        }

        public void SetInsertsFeature(int inPageFeatureMode,
                                        int inStartPage,
                                        int inEndPage,
                                        string inPaperName)
        {
            // Here the caller chooses the feature mode and the printing mode is always sent as 0,
            // the reverse of SetSlipsFeature.
            JSE_Interface_SetPageLevelFeature(inPageFeatureMode,
                                        0, //Set this to Zzero
                                        inStartPage,
                                        inEndPage,
                                        inPaperName);
        }

        public void SetJobFeatureString(int inFeatureType,
                                        string inFeatureValue)
        {
            // Raw passthroughs for any feature number: unlike the properties, they skip the
            // last-error check and leave the cached fields alone, so a property getter can
            // afterwards report an older value.
            JSE_Interface_SetJobFeatureString(inFeatureType, inFeatureValue);
        }
        public void SetJobFeatureValue(int inFeatureType,
                               long inFeatureValue)
        {
            JSE_Interface_SetJobFeatureValue(inFeatureType, inFeatureValue);
        }
        public void SetJobFeatureRangeValue(int inFeatureType,
                               int inStart,
                               int inEnd)
        {
            JSE_Interface_SetJobFeatureRangeValue(inFeatureType, inStart, inEnd);
        }



        /// <summary>
        /// Returns the same native last-error code as GetLastError.
        /// </summary>
        public int CheckForError()
        {
            return JSE_Interface_GetLastError();
        }

        /// <summary>
        /// Returns the same native warning code as GetLastWarning.
        /// </summary>
        public int CheckForWarning()
        {
            return JSE_Interface_GetLastWarning();
        }


        // <summary>
        //  Terminate and free memory
        // </summary>
        public void Close()
        {
            // Ends the native session shared by every JSE instance in the process, since no handle
            // ties it to this one.
            JSE_Interface_Terminate();
        }
    }
}
