/*
 * Enumerations for export settings: existing files, zip compression, encryption, attachments, body
 * format, naming, source items, output folder and client version. Six of them carry an
 * EnumDescription text on each member, while EncryptAlgorithm, OlVersion, OutputFolderSelect and
 * the three ExportName enums carry none. No member has an explicit value, so each one numbers from
 * 0 in declaration order, and reordering members changes what any stored integer means.
 */
namespace MessageCenter
{
	using MessageCenter.Helpers;
	/// <summary>
	/// Rewrite is 0, so an unset ActionForExistedFiles value means rewrite the existing file.
	/// </summary>
	public enum ActionForExistedFiles
	{
		[EnumDescription("Rewrite file")]
		Rewrite,
		[EnumDescription("Ask")]
		Ask,
		[EnumDescription("Append with unique index")]
		AppendWithUniqueIndex
	}

	public enum CompressZipMethod
	{
		[EnumDescription("Don't compress")]
		DoNotCompress,
		[EnumDescription("In separated zip archives")]
		InSeparatedArchive,
		[EnumDescription("In one zip archive")]
		AllInOneArchive
	}

	public enum EncryptAlgorithm
	{
		None,
		AES128,
		AES256,
		Twofish128,
		Twofish256
	}

	public enum ExportAttachmentsMode
	{
		[EnumDescription("Don't export")]
		DontExport,
		[EnumDescription("As files")]
		AsFiles
	}

	/// <summary>
	/// DoNotExportBody is 0, so the default ExportFormat exports no body, and ToPrinter is 10.
	/// </summary>
	public enum ExportFormat
	{
		[EnumDescription("Don't export body")]
		DoNotExportBody,
		[EnumDescription("MSG")]
		MSG,
		[EnumDescription("EML")]
		EML,
		[EnumDescription("MHT")]
		MHT,
		[EnumDescription("HTML")]
		HTML,
		[EnumDescription("Text")]
		TXT,
		[EnumDescription("PDF")]
		PDF,
		[EnumDescription("JPG")]
		JPG,
		[EnumDescription("TIFF")]
		TIFF,
		[EnumDescription("GIF")]
		GIF,
		[EnumDescription("To printer")]
		ToPrinter
	}

	public enum ExportNameEmptySelection
	{
		AskName, FillPredeffinedWithIndex
	}

	/// <summary>
	/// AdvancedNameSchema is 1 here but 0 in ExportNameSelect, so casting between the two enums by
	/// integer shifts the meaning.
	/// </summary>
	public enum ExportNameFormat
	{
		AskForEachItem, AdvancedNameSchema, NamingSchemaWizard
	}

	public enum ExportNameSelect
	{
		AdvancedNameSchema, NamingSchemaWizard
	}

	public enum ExportTarget
	{
		[EnumDescription("Selected items")]
		SelectedItems,
		[EnumDescription("Selected folders")]
		SelectedFolders,
		[EnumDescription("Selected folders with subfolders")]
		SelectedFoldersWithSubfolders,
		[EnumDescription("Predefined folder")]
		PredefinedFolder,
		[EnumDescription("Predefined folder with subfolders")]
		PredefinedFolderWithSubfolders
	}

	/// <summary>
	/// Values rise in declaration order, from OL2000 = 0 to OL2007 = 3, so relational comparisons
	/// follow this order.
	/// </summary>
	public enum OlVersion
	{
		OL2000,
		OL2002,
		OL2003,
		OL2007
	}

	public enum OutputFolderSelect
	{
		Ask, Predefined
	}

	/// <summary>
	/// Levels run from None = 0 to High = 4.
	/// </summary>
	public enum ZipCompressLevel
	{
		[EnumDescription("None")]
		None,
		[EnumDescription("Low")]
		Low,
		[EnumDescription("Normal")]
		Normal,
		[EnumDescription("Medium")]
		Medium,
		[EnumDescription("High")]
		High
	}
}
