/*
 * Named integer constants: four length limits and one entry value of -1.
 */
namespace JSEmanaged
{
	enum VariableLength
	{
		ePaperNameLength = 31,
		ePaperColorLength = 19,
		ePaperTypeLength = 19,
		eSpecificPrinterNameLength = 31,
	}

	enum VirtualBodyPaperEntry
	{
		eVirtualBodyPaperEntry = -1,
	}
}
