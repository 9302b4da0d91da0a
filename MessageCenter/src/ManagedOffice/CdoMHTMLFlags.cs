/*
 * Flag values: cdoSuppressAll is 31, the sum 1+2+4+8+16 of every single suppress flag.
 */
namespace ManagedOffice
{
	// CDO constants
	public enum CdoMHTMLFlags
	{
		cdoSuppressAll = 31,
		cdoSuppressBGSounds = 2,
		cdoSuppressFrames = 4,
		cdoSuppressImages = 1,
		cdoSuppressNone = 0,
		cdoSuppressObjects = 8,
		cdoSuppressStyleSheets = 16
	}
}
