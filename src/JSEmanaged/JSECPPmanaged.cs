/*
 * Declares the integer codes and plain data records the JSEmanaged layer uses to describe a print
 * job ticket: feature identifiers, feature and media values, error and validation codes, and
 * structs for media, PE settings, job features, custom commands and the ticket itself. Public
 * enums are the vocabulary shared with callers, and internal enums repeat many of the same numbers
 * under e-prefixed names for use inside the assembly, though not every pair agrees. The only
 * behavior tied to these types is in StringCategoryVerifier.IsCategory, which maps each
 * JSE_IsCategoryNumType member to a native call. C# allows duplicate enum values, and several
 * enums here give one number to more than one name, so code that compares integers cannot tell
 * those names apart.
 */
using System;

namespace JSEmanaged
{
	/// <summary>
	/// Feature types.
	/// </summary>
	public enum JSE_FeatureTypes{
		/// <summary>
		/// Selections 101 through 118 form one contiguous block covering papers, covers, status and
		/// separator pages, printing mode and finishing devices.
		/// </summary>
		BodyPaperSelection = 101,
		InterleavePaperSelection = 102,
		FrontCoverModeSelection = 103,
		FrontCoverPaperSelection = 104,
		BackCoverModeSelection = 105,
		BackCoverPaperSelection = 106,
		StatusModeSelection = 107,
		StatusPaperSelection = 108,
		SetSeparatorModeSelection = 109,
		SeparatorPaperSelection = 110,
		InserterAvailable = 111,
		PrintingModeSelection = 112,
		JobExitSelection = 113,
		StaplerPositionSelection = 114,
		OffsetStackingSelection = 115,
		TrimmingSelection = 116,
		FolderSelection = 117,
		JogSelection = 118,

		/// <summary>
		/// Job-level settings run from 200 through 233 without gaps.
		/// </summary>
		CopyCountSelection = 200,
		CollateSelection = 201,
		SignatureSheetSelection = 202,
		FinishChapterSelection = 203,
		SignatureEditSelection = 204,
		PrintRangeAllPagesSelection = 205,
		PrintFromToSelection = 206,
		DestinationPrintSelection = 207,
		DestinationStoreSelection = 208,
		DestinationFileNameSelection = 209,
		CreateTIFFSelection = 210,
		CreateTIFFUserIDSelection = 211,
		SpecificPrinterSelection = 212,
		SpecificPrinterNameSelection = 213,
		EmailAddressSelection = 214,
		OperatorMessageSelection = 215,
		DeliveryToSelection = 216,
		ChargeNumberSelection = 217,
		PunchJobSelection = 218,
		PunchFrontCoverSelection = 219,
		PunchBackCoverSelection = 220,
		PunchStatusPageSelection = 221,
		PuhchSeparatorPaperSelection = 222,
		ProofSetSelection = 223,
		UserNameSelection = 224,
		DocumentTitleSelection = 225,
		PreFlightSelection = 226,
		MaxSignatureSizeSelection = 227,
		GRETSelection = 228,
		HalfToneAngleSelection = 229,
		LinePerInchSelection = 230,
		AutoLandscapeSelection = 231,
		OrientationSelection = 232,
		LastPageFirstSelection = 233,

		/// <summary>
		/// The PE block reuses numbers from the block above: 224 is also UserNameSelection, 225
		/// DocumentTitleSelection, 231 AutoLandscapeSelection, 232 OrientationSelection and 233
		/// LastPageFirstSelection. A bare integer from this range therefore needs context to be
		/// read as a PE or a job selection.
		/// </summary>
		PeOutputSelection = 224,
		PeStaplerPositionSelection = 225,
		PeOthersSelection = 231,
		PeSubstituteSelection = 232,
		PeInsertBeforeSelection = 233,
		PeInsertAfterSelection = 234,
		PePlexSelection = 235,
		PeSidesSelection = 236,
		PunchSelection = 237,
		PeSubsetSelection = 238,
		PeTrimSelection = 239,
		PeJogSelection = 240,
		PePageCopyCountSelection = 241,
		/// <summary>
		/// The numbering jumps from 241 to 300 here.
		/// </summary>
		PeChapterSelection = 300,
		PeRotateSelection = 301,
		PageImageShiftSelection = 302,
		/// <summary>
		/// Shares 302 with PageImageShiftSelection, so the two members are equal and a switch
		/// cannot have a case for each.
		/// </summary>
		PageImageLastSelection = 302,


		/// <summary>
		/// The values 1, 3 and 5 match eUseFactorySetting, eUseDefaultSetting and
		/// eCurrentJobSetting in the internal Settings enum, which adds eDividedLineItem as 6.
		/// </summary>
		UseFactorySettingSelection = 1,
		UseDefaultSettingSelection = 3,
		CurrentJobSettingSelection = 5,
		/// <summary>
		/// These six values equal the members of the internal ImagePlacement enum one for one, so a
		/// cast between the two keeps the meaning.
		/// </summary>
		PDFAutoCenterSelection = 1381,
		PDFBinaryImagesSelection = 1382,
		PDFFittoPageSelection = 1383,
		PDFEmitHalftonesSelection = 1384,
		PDFMatchallPaperSelection = 1385,
		PDFCommentsSelection = 1386,
		/// <summary>
		/// Same number as Feature.eJobEmulationType.
		/// </summary>
		JobEmulationSelection = 2000
	};

	/// <summary>
	/// Feature values.
	/// </summary>
	public enum JSE_FeatureValues{
		/// <summary>
		/// Shares -1 with UsePDL further down and with JSE_Namespace.eVirtualBodyPaperEntry.
		/// </summary>
		VirtualBodyPaperEntry = -1,
		FeatureValueNone = 0,

		/// <summary>
		/// Values are grouped by the feature they answer, and the groups overlap: 1 is
		/// CustomCommandNone, CustomCommandAppend, CustomCommandModifyFileYes, PrinterDHV1,
		/// Portrait and more. A value is only meaningful together with the feature it was chosen
		/// for.
		/// </summary>
		CustomCommandNone = 1,
		CustomCommandUserDefined = 2,
		CustomFileUsed = 3,
		CustomCommandBoth = 4,
		/// <summary>
		/// A length, not a choice. It has the same number, 255, as UseJobSetting below.
		/// </summary>
		CustomCommandLength = 255,

		CustomCommandAppend = 1,
		CustomCommandPreAppend = 2,

		
		CustomCommandModifyFileYes = 1,
		CustomCommandModifyFileNo = 2,
		CustomCommandUseOption = 3,
		
		PrinterDHV1 = 1,
		PrinterOther = 2,

		/// <summary>
		/// MaxChapters is a count limit, not a selectable value. UseJobSetting, 255, sits outside
		/// every value range in this enum.
		/// </summary>
		MaxChapters = 1024,
		UseJobSetting = 255,

		FinishOrientationNone = 1,
		FinishOrientation90 = 2,
		FinishOrientation180 = 3,
		FinishOrientation270 = 4,

		PeforceFront = 1,
		PeforceBack = 2,

		Portrait = 1,
		Landscape = 2,
		RotatedLandscape = 3,

		PePostProcessNone = 1,
		PePostProcessFeature1 = 2,
		PePostProcessFeature2 = 3,
		PePostProcessFeature3 = 4,

		/// <summary>
		/// The number in each name is not its value: PePunch7 is 5 and PePunchTo999 is 8. The
		/// values match the internal PunchPatters enum.
		/// </summary>
		PunchNone = 0,
		PePunch0 = 1,
		PePunch2 = 2,
		PePunch3 = 3,
		PePunch4 = 4,
		PePunch7 = 5,
		PePunch24 = 6,
		PePunch100 = 7,
		PePunchTo999 = 8,

		/// <summary>
		/// Unlike the punch members, these values equal the numbers in their names and are not
		/// contiguous: 128, 129, 144, 145.
		/// </summary>
		WireCombPattern128 = 128,
		WireCombPattern129 = 129,
		WireCombPattern144 = 144,
		WireCombPattern145 = 145,

		PeRotate0 = 1,
		PeRotate90 = 2,
		PeRotate180 = 3,
		PeRotate270 = 4,

		CoverModeNone = 1,
		CoverModePrintSide1 = 2,
		CoverModePrintSide2 = 3,
		CoverModePrintBothSides = 4,
		CoverModePrePrintedOrBlank = 5,

		/// <summary>
		/// JobExitWirecomb is 6, the same number as DoccumentExit.eJobExitPuncher and
		/// PeDoccumentExit.ePeOutputPuncher, while JobExitPuncher here is 7. A cast between these
		/// enums therefore changes the device for 6 and 7.
		/// </summary>
		JobExitTop = 1,
		JobExitStapler = 2,
		JobExitStacker = 3,
		JobExitBookletMaker = 4,
		JobExitOtherFinisher = 5,
		JobExitWirecomb = 6,
		JobExitPuncher = 7,

		Rotation_0 = 1,
		Rotation_90 = 2,
		Rotation_180 = 3,
		Rotation_270 = 4,

		/// <summary>
		/// Matches the internal Plex enum value for value, 1 through 6.
		/// </summary>
		PrintingOneSided = 1,
		PrintingFlipLongEdge = 2,               
		PrintingFlipShortEdge = 3,
		PrintingInterleavesBlank = 4,
		PrintingInterleavesPrinted = 5,
		PrintingPamphlets = 6,

		/// <summary>
		/// Matches the internal Staple enum, 1 through 5.
		/// </summary>
		StapleNone = 1,
		StapleTop = 2,
		StapleBottom = 3,
		StapleBoth = 4,
		StapleSaddleStitch = 5,

		/// <summary>
		/// Jog, fold and trim values go on from 6 to 11 after the staple values, but the internal
		/// Jog, Fold and Trim enums each start again at 1. So JogNone, 6, has no cast counterpart
		/// in Jog, whose eJogNone is 1.
		/// </summary>
		JogNone = 6,
		JogAlternate = 7,

		FoldNone = 8,
		FoldSaddle = 9,

		TrimOn = 10,
		TrimOff = 11,

		/// <summary>
		/// Matches the internal Status enum, 1 through 4.
		/// </summary>
		StatusPagesNone = 1,
		StatusPagesError = 2,
		StatusPagesAlways = 3,
		StatusPages1stPage = 4,

		ProofSetCancel = 1,
		ProofSetPrint = 2,
		ProofSetBlock = 3,
		ProofSetHold = 4,

		/// <summary>
		/// JobEmulationJDF, 5, has no member in the internal Emulation enum, which stops at PDF, 4.
		/// </summary>
		JobEmulationPostScript = 1,
		JobEmulationTIFF = 2,
		JobEmulationPCL = 3,
		JobEmulationPDF = 4,
		JobEmulationJDF = 5,

		MediaMoveUp = 1,
		MediaMoveDown = 2,
		UsePDL = -1
	};

	/// <summary>
	/// Category numbers used for string classification.
	/// </summary>
	public enum JSE_IsCategoryNumType{
		/// <summary>
		/// No Category11 exists. In StringCategoryVerifier.IsCategory, None and any cast value
		/// without a case reach the default branch, leave the result at 0 and return false without
		/// calling native code.
		/// </summary>
		None = 0,
		Category1 = 1,
		Category2 = 2,
		Category3 = 3,
		Category4 = 4,
		Category5 = 5,
		Category6 = 6,
		Category7 = 7,
		Category8 = 8,
		Category9 = 9,
		Category10 = 10,
		Category12 = 12,
		Category13 = 13
	};

	/// <summary>
	/// Media's properties (Kye of "Media" section).
	/// </summary>
	public enum JSE_PropertyTypes{
		/// <summary>
		/// Keys of a media entry, numbered 1 through 9.
		/// </summary>
		MediaName = 1,
		MediaColor = 2,
		MediaType = 3,
		MediaWeight = 4,
		MediaSide = 5,
		MediaSize = 6,
		MediaPreCollated = 7,
		MediaPunchable = 8,
		MediaFeedDirection = 9
	};

	/// <summary>
	/// Media's property values. 
	/// </summary>
	public enum JSE_PropertyValues{
		/// <summary>
		/// These attribute numbers differ from the internal MediaAttribute enum: here 4 is
		/// precollated and 5 punchable, there 4 is side type and 5 mode type. The same integer
		/// names a different attribute depending on which enum reads it.
		/// </summary>
		MediaWeightAttribute = 1,
		MediaTypeAttribute = 2,
		MediaColorAttribute = 3,
		MediaPrecollatedAttribute = 4,
		MediaPunchableAttribute = 5,

		/// <summary>
		/// Overlaps are built in: PaperModeNonPreCollated and PaperModeInserter are both 0, and
		/// PaperModePunchable and PaperMode1Sided are both 1. The run from Inserter to Precollated,
		/// 0 through 3, matches the internal PaperMode enum.
		/// </summary>
		PaperModeNonPreCollated = 0,
		PaperModePunchable = 1,
		PaperModeInserter = 0,
		PaperMode1Sided = 1,
		PaperMode2Sided = 2,
		PaperModePrecollated = 3,

		/// <summary>
		/// Feed directions go on from 4, after the paper modes.
		/// </summary>
		PaperFeedDirectionShortEdge = 4,
		PaperFeedDirectionLongEdge = 5,
		/// <summary>
		/// -1 means unknown and 0 means any, both for types and for colors. The positive values
		/// match the implicit numbering of the internal PaperType and PaperColor enums, where Plain
		/// and White are 1.
		/// </summary>
		PaperTypeUnknown = -1,
		PaperTypeAny = 0,
		PaperTypePlain = 1,
		PaperTypeCover = 2,
		PaperTypeColor = 3,
		PaperTypeInsert = 4,
		PaperTypeTab = 5,
		PaperTypeTransparency = 6,

		PaperColorUnknown = -1,
		PaperColorAny = 0,
		PaperColorWhite = 1,
		PaperColorRed = 2,
		PaperColorYellow = 3,
		PaperColorGreen = 4,
		PaperColorBlue = 5,
		PaperColorClear = 6,

		/// <summary>
		/// Measured in PostScript points: 612 by 792 points, at 72 points per inch, is 8.5 by 11
		/// inches.
		/// </summary>
		DefaultPhysicalWidthPSPoint = 612,
		DefaultPhysicalHeightPSPoint = 792,
		DefaultWeight = 75
	};
	
	/// <summary>
	/// Media record.
	/// </summary>
	public struct JSE_MediaRecordType{
		/// <summary>
		/// Names, color and type are free strings. JSE_Namespace declares lengths of 31 and 19 for
		/// them, but this struct does not enforce any limit.
		/// </summary>
		public string mediaName;
		public string mediaColor;
		public string mediaType;
		/// <summary>
		/// The imageable size is kept as float, while the physical size is whole points in the
		/// fields below.
		/// </summary>
		public float mediaImageWidth;
		public float mediaImageHeight;
		public int mediaPhysicalWidthPoints;
		public int mediaPhysicalHeightPoints;
		public int mediaWeight;
		public int mediaMode;
		public int mediaPath;
		public bool mediaImageable;
		/// <summary>
		/// Punchable is a bool, but precollated just below is an int.
		/// </summary>
		public bool mediaPunchable;
		public int mediaPrecollated;
		public int reserved;
	};

	/// <summary>
	/// PE record
	/// </summary>
	public struct JSE_PeRecordType
	{
		/// <summary>
		/// Each PE setting is a pair: a bool saying whether it is set and an int holding its value.
		/// </summary>
		public bool peFold;
		public int peFoldValue;
		public bool peJog;
		public int peJogValue;
		public bool pePostProcess;
		public int pePostProcessValue;
		public bool peStaple;
		public int peStapleValue;
		public bool peOutput;
		public int peOutputValue;
		public bool peTrim;
		public int peTrimValue;
	};


	/// <summary>
	/// Plain value type, so assigning it copies every field. The string fields copy references, but
	/// strings are immutable.
	/// </summary>
	public struct JSE_JobFeatureType {
		public int jobEmulationType;
		public int printerType;
		public int printingMode;
		public int jobExit;
		public int staplerPosition;
		public int orientation;
		public int finishOrientation;
		/// <summary>
		/// Copy count and page range are 64-bit, unlike the int fields around them.
		/// </summary>
		public Int64 copyCount;
		public Int64 printPageFrom;
		public Int64 printPageTo;
		public bool proofSet;
		public int timeOutAction;
		public int waitTime;
		public bool collate;
		public bool offsetStack;
		public bool trimming;
		public bool compileJobOnly;
		
		/// <summary>
		/// Papers are referred to by string, not by embedding a JSE_MediaRecordType.
		/// </summary>
		public string bodyPaper;
		
		public string interleavePaper;
		
		/// <summary>
		/// Modes are stored as int rather than enum, so the struct accepts any integer. Nothing
		/// here limits them to the CoverMode values.
		/// </summary>
		public int frontCoverMode;
		public bool punchFrontCover;
		public string frontCoverPaper;
		
		public int backCoverMode;
		public bool punchBackCover;
		public string backCoverPaper;
		
		public int statusMode;
		public bool punchStatusPaper;
		public string statusPaper;
		
		public bool setSeparator;
		public bool punchSeparatorPaper;
		public string separatorPaper;	
		
		public bool finishChapter;
		/// <summary>
		/// Chapter pages are held as one string, not as a numeric list.
		/// </summary>
		public string chapterPageList;
		
		public string userNameText;
		public string chargeNumberText;
		public string operatorMessageText;
		public string deliverToText;
		public string eMailAddressText;
		
		public bool printCheck;
		public bool saveAs;
		public string saveAsFileNameText;
		public bool specificPrinter;
		public string specificPrinterNameText;

		public bool createTIFF;
		public string createTIFFPath;

		public int pagePerSide;
		public int signaturePages;
		public int sheets;
		public int halftoneAngle;
		public int halftoneFrequency;
		public int punchJob;

		public bool engineGRET;
		
		/// <summary>
		/// Image alignment keeps separate front and back X and Y offsets as floats. The unit is not
		/// stated in this struct.
		/// </summary>
		public bool imageAlign;
		public bool imageAlignMirrorSide1;
		public int imageAlignPaperOrientation;
		public float imageAlignFrontX;
		public float imageAlignFrontY;
		public float imageAlignBackX;
		public float imageAlignBackY;

		/// <summary>
		/// Edge erase keeps four margins for each side, with its own mirror flag and paper
		/// orientation, apart from those of image alignment.
		/// </summary>
		public bool edgeErase;
		public bool edgeEraseMirrorSide1;
		public int edgeErasePaperOrientation;
		public float frontEraseLeftSide;
		public float frontEraseRightSide;
		public float frontEraseTopSide;
		public float frontEraseBottomSide;
		public float backEraseLeftSide;
		public float backEraseRightSide;
		public float backEraseTopSide;
		public float backEraseBottomSide;

		public bool printerServerSpool;

		/// <summary>
		/// PDF options are plain bools here, while the feature ids for PDF handling are the 1381 to
		/// 1386 range in JSE_FeatureTypes.
		/// </summary>
		public bool pdfAutoCenter;
		public bool pdfBinaryOK;
		public bool pdfFitToPage;
		public bool pdfMediaMatchAll;
		public bool pdfPrintAnnotations;
		public bool pdfUsePrintersHalftone;
	};

    // Struct for custom commands
    public struct JSE_CustomCommandType
    {
        public bool withJobStream;
        public int fieldFlag;
        public int insertPosition;
        public int modifyPrintFile;
        /// <summary>
        /// The command is a char array, a reference type, so copies of this struct share one array,
        /// and a change made through one copy shows in the others.
        /// </summary>
        public char[] command;
        public string fileName;
    }

	// Job ticket: job features, media list and exception list
	public struct JSE_JobTicketType {
		/// <summary>
		/// The feature record is embedded by value. Both lists are untyped ArrayLists and are null
		/// in a default-constructed ticket until assigned.
		/// </summary>
		public JSE_JobFeatureType jobRecord;
		public System.Collections.ArrayList mediaList;
		public System.Collections.ArrayList exceptionList;
		
	};
    /// <summary>
    /// Separate record for PDF version and page-order options, kept apart from JSE_JobFeatureType.
    /// </summary>
    public struct JSE_Release1_4Type
    {
        public string       pdfVersion;
        public int          pdfUseOPP;
        public int          puncherPattern;
        public bool         pdfPageLoop;
        public bool         reorderLastPageFirst;
    }
	/// <summary>
	/// Document Exit
	/// </summary>
	internal enum DoccumentExit{
		/// <summary>
		/// Internal document exits, 1 through 6, with the puncher at 6. The public JobExit values
		/// differ at 6 and 7.
		/// </summary>
		eJobExitTop = 1,
		eJobExitStapler = 2,
		eJobExitStacker = 3,
		eJobExitBookletMaker = 4,
		eJobExitOtherFinisher = 5,
		eJobExitPuncher = 6
	};


	/// <summary>
	/// PE Document exit.
	/// </summary>
	internal enum PeDoccumentExit{
		/// <summary>
		/// The PE exit list ends with the wirecomb at 7, after the puncher at 6, the reverse of the
		/// public JobExit order.
		/// </summary>
		ePeOutputTop = 1,
		ePeOutputStapler = 2,
		ePeOutputStacker = 3,
		ePeOutputBookmaker = 4,
		ePeOutputPostprocessor = 5,
		ePeOutputPuncher = 6,
		ePeOutputWirecomb = 7
	};

	/// <summary>
	/// PE Commands.
	/// </summary>
	internal enum PeCommand{
		/// <summary>
		/// PE commands are numbered 0 through 13 without gaps, starting at ePeOthers.
		/// </summary>
		ePeOthers = 0,
		ePeSubstitute = 1,
		ePeSubstituteRange = 2,
		ePeFromFirstToNPage = 3,
		ePeFromNPageToLast = 4,
		ePeInsertBefore = 5,
		ePeInsertAfter = 6,
		ePeRotate = 7,
		ePeShift = 8,
		ePePlex = 9,
		ePeSides = 10,
		ePeChapter = 11,
		ePeSubset = 12,
		ePunch = 13
	};

	/// <summary>
	/// PE Plex.
	/// </summary>
	internal enum PePlex{
		/// <summary>
		/// Distinct from the internal Plex enum: here 1 through 5 cover simplex, tumble, barrel,
		/// short edge and long edge.
		/// </summary>
		ePePlexSimplex = 1,
		ePePlexTumble = 2,
		ePePlexBarrel = 3,
		ePePlexShortedge = 4,
		ePePlexLongedge = 5
	};

	/// <summary>
	/// PE postprocess.
	/// </summary>
	internal enum PeProcess{
		ePePostProcessNone = 1,
		ePePostProcessFeature1 = 2,
		ePePostProcessFeature2 = 3,
		ePePostProcessFeature3 = 4
	};

	/// <summary>
	/// PE rotation.
	/// </summary>
	internal enum PeRotation{
		ePeRotate0 = 1,
		ePeRotate90 = 2,
		ePeRotate180 = 3,
		ePeRotate270 = 4
	};

	/// <summary>
	/// PE staple.
	/// </summary>
	internal enum PeStaple{
		ePeStapleNone = 1,
		ePeStapleTop = 2,
		ePeStapleBottom = 3,
		ePeStapleBoth = 4,
		ePeStapleSaddle = 5
	};


	/// <summary>
	/// Punch patterns.
	/// </summary>
	internal enum PunchPatters{
		/// <summary>
		/// Mirror of the public punch values: 0 for none, then 1 through 8.
		/// </summary>
		ePunchNone = 0,
		ePePunch0 = 1,
		ePePunch2 = 2,
		ePePunch3 = 3,
		ePePunch4 = 4,
		ePePunch7 = 5,
		ePePunch24 = 6,
		ePePunch100 = 7,
		ePePunchTo999 = 8
	};

	/// <summary>
	/// Settings.
	/// </summary>
	internal enum Settings{
		/// <summary>
		/// eDividedLineItem, 6, has no public counterpart among the setting selections.
		/// </summary>
		eUseFactorySetting = 1,
		eUseDefaultSetting = 3,
		eCurrentJobSetting = 5,
		eDividedLineItem = 6
	};

	/// <summary>
	/// peforce.
	/// </summary>
	internal enum Peforce{
		ePeforceFront = 1,
		ePeforceBack = 2
	};

	/// <summary>
	/// Cover mode.
	/// </summary>
	internal enum CoverPlex{
		eCoverModeNone = 1,
		eCoverModePrintSide1 = 2,
		eCoverModePrintSide2 = 3,
		eCoverModePrintBothSides = 4,
		eCoverModePrePrintedOrBlank = 5
	};

	/// <summary>
	/// Finish orientation.
	/// </summary>
	internal enum FinishOrientation{
		eFinishOrientationNone = 1,
		eFinishOrientation90 = 2,
		eFinishOrientation180 = 3,
		eFinishOrientation270 = 4
	};

	/// <summary>
	/// Fold.
	/// </summary>
	internal enum Fold{
		eFoldNone = 1,
		eFoldSaddle = 2
	};

	/// <summary>
	/// PDF image placement.
	/// </summary>
	internal enum ImagePlacement{
		/// <summary>
		/// Same numbers as the PDF members of JSE_FeatureTypes.
		/// </summary>
		ePDFAutoCenter = 1381,
		ePDFBinaryImages = 1382,
		ePDFFittoPage = 1383,
		ePDFEmitHalftones = 1384,
		ePDFMatchallPaper = 1385,
		ePDFComments = 1386
	};

	/// <summary>
	/// Rotate.
	/// </summary>
	internal enum Rotation{
		eRotation_0 = 1,
		eRotation_90 = 2,
		eRotation_180 = 3,
		eRotation_270 = 4
	};

	/// <summary>
	/// Plex.
	/// </summary>
	internal enum Plex{
		ePrintingOneSided = 1,
		ePrintingFlipLongEdge = 2,               
		ePrintingFlipShortEdge = 3,
		ePrintingInterleavesBlank = 4,
		ePrintingInterleavesPrinted = 5,
		ePrintingPamphlets = 6
	};

	/// <summary>
	/// Staple.
	/// </summary>
	internal enum Staple{
		eStapleNone = 1,
		eStapleTop = 2,
		eStapleBottom = 3,
		eStapleBoth = 4,
		eStapleSaddleStitch = 5
	};

	/// <summary>
	/// Jog.
	/// </summary>
	internal enum Jog{
		/// <summary>
		/// Starts at 1, unlike the public JogNone, which is 6.
		/// </summary>
		eJogNone = 1,
		eJogAlternate = 2
	};

	/// <summary>
	/// Trim.
	/// </summary>
	internal enum Trim{
		eTrimOn = 1,
		eTrimOff = 2
	};

	/// <summary>
	/// Status.
	/// </summary>
	internal enum Status{
		eStatusPagesNone = 1,
		eStatusPagesError = 2,
		eStatusPagesAlways = 3,
		eStatusPages1stPage = 4
	};

	/// <summary>
	/// Proof.
	/// </summary>
	internal enum Proof{
		eProofSetCancel = 1,
		eProofSetPrint = 2,
		eProofSetBlock = 3,
		eProofSetHold = 4
	};

	/// <summary>
	/// Emulation.
	/// </summary>
	internal enum Emulation{
		eJobEmulationPostScript = 1,
		eJobEmulationTIFF = 2,
		eJobEmulationPCL = 3,
		eJobEmulationPDF = 4
	};

	/// <summary>
	/// Insert mode.
	/// </summary>
	internal enum InsertMode
	{
		/// <summary>
		/// Same numbers as the first three members of PaperMode.
		/// </summary>
		eMediaInserter = 0,
		eMedia1Sided = 1,
		eMedia2Sided = 2
	};

	/// <summary>
	/// Measure unit.
	/// </summary>
	internal enum MeasureUnit
	{
		/// <summary>
		/// Inch is 1 here but 0 in JSE_Namespace, so the two measure-unit sets cannot be cast into
		/// each other.
		/// </summary>
		eMeasureUnit_Inch = 1,
		eMeasureUnit_MM = 2
	};

	/// <summary>
	/// Media attribute.
	/// </summary>
	internal enum MediaAttribute
	{
		MediaAttributeWeightType = 1,
		MediaAttributePaperType = 2,
		MediaAttributeColorType = 3,
		MediaAttributeSideType = 4,
		MediaAttributeModeType = 5
	};

	/// <summary>
	/// Orientation.
	/// </summary>
	internal enum Orientation
	{
		ePortrait = 1,
		eLandscape = 2,
		eRotatedLandscape = 3
	};

	/// <summary>
	/// Paper mode.
	/// </summary>
	internal enum PaperMode
	{
		/// <summary>
		/// Implicit numbering gives 1Sided 1, 2Sided 2 and Precollated 3.
		/// </summary>
		PaperModeInserter = 0,
		PaperMode1Sided,
		PaperMode2Sided,
		PaperModePrecollated
	};

	/// <summary>
	/// Paper color.
	/// </summary>
	internal enum PaperColor
	{
		/// <summary>
		/// Implicit numbering after Any = 0 gives White 1 through Clear 6, matching the public
		/// paper color values.
		/// </summary>
		PaperColorUnknown = -1,
		PaperColorAny = 0,
		PaperColorWhite,
		PaperColorRed,
		PaperColorYellow,
		PaperColorGreen,
		PaperColorBlue,
		PaperColorClear
	};

	/// <summary>
	/// Paper kind.
	/// </summary>
	internal enum PaperType
	{
		PaperTypeUnknown = -1,
		PaperTypeAny = 0,
		PaperTypePlain,
		PaperTypeCover,
		PaperTypeColor,
		PaperTypeInsert,
		PaperTypeTab,
		PaperTypeTransparency
	};

	/// <summary>
	/// Printer.
	/// </summary>
	internal enum PrinterType
	{
		/// <summary>
		/// ePrinterOther gets 2 by implicit increment.
		/// </summary>
		ePrinterDHV1 = 1 ,
		ePrinterOther 
	};


	/// <summary>
	/// OS type.
	/// </summary>
	internal enum OS
	{
		/// <summary>
		/// Also declared in JSE_Namespace with the same values, 1 through 4.
		/// </summary>
		WindowOS = 1 ,
		MacOS,
		UnixOS,
		LinuxOS
	};

	/// <summary>
	/// Custom command
	/// </summary>
	internal enum CustomCommand
	{
		/// <summary>
		/// The middle members take 2, 3 and 4 by implicit increment. eCustomCommandLength is set
		/// apart at 255.
		/// </summary>
		eCustomCommandNone = 1,
		eCustomCommandUserDefined,
		eCustomFileUsed,
		eCustomCommandBoth,
		eCustomCommandLength = 255
	};

	/// <summary>
	/// Custom commnad append
	/// </summary>
	internal enum CustomCommandAppend
	{
		eCustomCommandAppend = 1,
		eCustomCommandPreAppend
	};
	
	/// <summary>
	/// Custom command modify
	/// </summary>
	internal enum CustomCommandModify
	{
		eCustomCommandModifyFileYes = 1,
		eCustomCommandModifyFileNo,
		eCustomCommandUseOption
	};


    // Return results type
    public enum JSE_ReturnResult {
        /// <summary>
        /// Failure is -1 and Success is 0, the same number as JSE_Error.NoError.
        /// </summary>
        Failure = -1,
	    Success  =  0
    };

	// Error types
	public enum JSE_Error 
	{
		/// <summary>
		/// All codes except NoError are negative. inProgress, -999, marks an unfinished operation,
		/// general errors are in the -1000 range and media-file errors in the -2000 range.
		/// </summary>
		NoError = 0,

		inProgress = -999,

		NonSupportedPrinter				= -1000,
		JSE_ValidationFileError			= -1001,
		NoJSE_PreferenceReference		= -1002,
		NoJSE_JobTicketReference		= -1003,
		NoJSE_MediaReference			= -1004,
		NoJSE_ValidationReference		= -1005,
		eBufferSizeOverflow				= -1006,
		IndexOutOfBound					= -1007,
		JobTicket_Service_Off			= -1008,
		ValidationFileError				= -1009,
		PageCollectionReference			= -1010,

		MediaDefinitionError			= -2000,
		MediaFileReadError				= -2001,
		MediaFileContentError			= -2002,
		MediaFileNameError				= -2003,
		MediaFileOpenError				= -2004,
		MediaFileWriteError				= -2005,
		MediaFileLanguageError			= -2006,
		MediaFileSeparatorError			= -2007,
		MediaFileLineDescriptionError	= -2008,
		MediaFileInvalidCharacterError	= -2009,
		MediaFilePaperNotFoundError		= -2010,
		MediaFileLockError				= -2011

	};

	/// <summary>
	/// Indices 0 through 52 name the validated controls. eJSE_LastControlEntry, 53, comes after
	/// them and equals the number of entries before it.
	/// </summary>
	public enum JSE_Validation 
	{
		eJSE_BodyPaperSelection				= 0,
		eJSE_PrintModeSelection				= 1,
		eJSE_PrintProofSetCheck				= 2,
		eJSE_CollateCheck					= 3,
		eJSE_InterleavePaperSelection		= 4,
		eJSE_FrontCoverSelection			= 5,
		eJSE_FrontCoverPaperSelection		= 6,
		eJSE_BackCoverSelection				= 7,
		eJSE_BackCoverPaperSelection		= 8,
		eJSE_DocumentExitSelection			= 9,
		eJSE_StaplerSelection				= 10,
		eJSE_OffsetStackingCheck			= 11,
		eJSE_PrintCheck						= 12,
		eJSE_SaveAsCheck					= 13,
		eJSE_SpecificPrintCheck				= 14,
		eJSE_StatusModeSelection			= 15,
		eJSE_StatusPaperSelection			= 16,
		eJSE_SetSeparatorSelection			= 17,
		eJSE_SeparatorPaperSelection		= 18,
		eJSE_PaperExceptionSelection		= 19,  
		eJSE_FinishChapterCheck				= 20,
		eJSE_SignaturePagesEdit				= 21,
		eJSE_TrimmingCheck					= 22,
		eJSE_PaperExceptionPageEdit			= 23,
		eJSE_PunchJobTypeCheck				= 24,
		eJSE_PePaperSelection				= 25,
		eJSE_PunchFrontCoverTypeCheck		= 26,
		eJSE_PunchBackCoverTypeCheck		= 27,
		eJSE_CopiesEdit						= 28,
		eJSE_DeliverToEdit					= 29,
		eJSE_EMailAddressEdit				= 30,
		eJSE_FinishingDeviceSelection		= 31,
		eJSE_FinishingOrientationSelection	= 32,
		eJSE_OperatorMessageEdit			= 33,
		eJSE_PagesPerSideSelection			= 34,
		eJSE_PamphletSheetsEdit				= 35,
		eJSE_SpecificPrinterEdit			= 36,
		eJSE_SaveAsNameEdit					= 37,
		eJSE_SendFileWithCheck				= 38,
		eJSE_SendFileWithEdit				= 39,
		eJSE_SetSeparatorsCheck				= 40,
		eJSE_InserterAvailableCheck			= 41,
		eJSE_PaperExceptionTypeSelection	= 42,
		eJSE_CreateTiffCheck				= 43,
		eJSE_PCLPaperSupply					= 44,
		eJSE_CurrentPePageType				= 45,
		eJSE_PeSideType						= 46,
		eJSE_PePlexType						= 47,
		eJSE_PeOutputType					= 48,
		eJSE_PeStapleType					= 49,
		eJSE_PeTrimType						= 50,
		eJSE_PeStackingType					= 51,
		eJSE_PePunchType					= 52,
		eJSE_LastControlEntry				= 53 

	};

	public enum JSE_ValidationError 
	{
		/// <summary>
		/// 0x3E89 is used three times, by FeatureInvalid, Media1SidedInvldWithSideSelct and
		/// FeatureSelectedSideNotSupportedByMode, so these three cannot be told apart by value.
		/// </summary>
		FeatureInvalid						= 0x3E89,
		BookMkrNoTrnsprntType				= 0x3E82,
		BookMkrNo1SidedMode					= 0x3EF2,
		BookMkrInvldSizeCombo				= 0x3EF6,
		BookMkrNoIntrlvMode					= 0x3EF8,
		StplrSizeLimit						= 0x3E8B,
		StplrInvldSizeCombo					= 0x3E80,
		BinderInvldSizeCombo				= 0x3F0C,
		BinderSizeLimit						= 0x3F0D,
		PuncherSizeLimit					= 0x3F06,
		Media1SidedInvldWithPrintMode		= 0x3E84,
		MediaNonPunchable					= 0x3F07,
		MediaNonInsertable					= 0x3EFD,
		Media1SidedInvldWithSideSelct		= 0x3E89,
		ModePmphltInvldSizeCombo			= 0x3E91,
		ModeIntleavBodySizeMismatch			= 0x3EEE,

		FeatureTrimOptionNotSelectable				= 0x3E98,
		FeatureSelectedTrimOptionNotSupportedByDevice = 0x3E99,
		FeatureJogOptionNotSelectable				= 0x3E97,
		FeatureSelectedJogOptionNotSupportedByDevice = 0x3E96,
		FeatureSelectedSideNotSupportedByMode		= 0x3E89,

	};

	/// <summary>
	/// Feature.
	/// </summary>
	internal enum Feature{
		/// <summary>
		/// Feature indices run from 0x000 to 0x030. The last three members are limits and ids, not
		/// indices, so they sit far outside that run.
		/// </summary>
		eCopyCount							= 0x000,
		eBodyPaperSelection					= 0x001,
		ePrintingModeSelection				= 0x002,
		ePrintProofSetCheck					= 0x003,
		eCollateCheck						= 0x004,
		eInterleavePaperSelection			= 0x005,
		eFrontCoverSelection				= 0x006,
		eFrontCoverPaperSelection			= 0x007,
		eBackCoverSelection					= 0x008,
		eBackCoverPaperSelection			= 0x009,
		eDocumentExitSelection				= 0x00a,
		eStaplerSelection					= 0x00b,
		eOffsetStackingCheck				= 0x00c,
		ePrintCheck							= 0x00d,
		eSaveAsCheck						= 0x00e,
		eSpecificPrintCheck					= 0x00f,
		eStatusModeSelection				= 0x010,
		eStatusPaperSelection				= 0x011,
		eSetSeparatorSelection				= 0x012,
		eSeparatorPaperSelection			= 0x013,
		eMaxSignatureSheets					= 0x014,
		eFinishChapterCheck					= 0x015,
		eSignaturePagesEdit					= 0x016,
		eTrimmingCheck						= 0x017,
		ePaperExceptionPageEdit				= 0x018,
		eAutoLandscapeRotateCheck			= 0x019,
		eOrientationSelection				= 0x01A,
		eEmailAddressSelection				= 0x01B,
		eOperatorMessageSelection			= 0x01C,
		eDeliveryToSelection				= 0x01D,
		eChargeNumberSelection				= 0x01E,
		ePrinterSelection					= 0x01F,
		eSaveFileNameSelection				= 0x020,
		eSpecificPrinterSelection			= 0x021,
		eCreateTIFFSelection				= 0x022,
		ePunchJobSelection					= 0x023,
		ePunchFrontCover					= 0x024,
		ePunchBackCover						= 0x025,
		ePunchStatusPage					= 0x026,
		ePuhchSeparatorPaper				= 0x027,
		eUserName							= 0x028,
		eMaxSignatureSize					= 0x029,
		ePrintRange							= 0x02A,
		eHalfToneAngle						= 0x02B,
		eLinePerInch						= 0x02C,
		eDocumentTitle						= 0x02D,
		eGRET								= 0x02E,
		ePreFlight							= 0x02F,
		eInserterAvailable					= 0x030,
		eMaxChapters						= 1024,
		eUseJobSetting						= 255,
		eJobEmulationType					= 2000
	};

	/// <summary>
	/// Feature namespace.
	/// </summary>
	public enum JSE_Namespace
	{
		/// <summary>
		/// Several unrelated groups share one enum and overlap by value: PrinterDHV1 and WindowOS
		/// are both 1, and UnixOS equals JDFCommandSet at 3.
		/// </summary>
		eVirtualBodyPaperEntry  = -1,
		PrinterDHV1 = 1 ,
		NexPressCommandSet,
		JDFCommandSet,
		IPPCommandSet,
		XRXCommandSet,
		OtherCommandSet,	

		eMaxChapters		= 1024,
		eUseJobSetting		= 255,
		/// <summary>
		/// Length limits: 31 for paper and printer names, 19 for paper color and type.
		/// </summary>
		ePaperNameLength    = 31,
		ePaperColorLength   = 19,
		ePaperTypeLength    = 19,
		eSpecificPrinterNameLength  = 31,

		WindowOS			= 1 ,
		MacOS,
		UnixOS,
		LinuxOS,

		/// <summary>
		/// Measure units restart at 0 and count up to 2 for points. eMeasureUnit_Inch therefore
		/// equals 0, and eMeasureUnit_MM equals PrinterDHV1 and WindowOS at 1.
		/// </summary>
		eMeasureUnit_Inch	= 0,
		eMeasureUnit_MM,
		eMeasureUnit_Point
	};

} // end of namespace JSEmanaged
