// Stand-in for the List & Label 25 report engine: the enums that Reporting names.
using System;

namespace combit.ListLabel25
{
	public enum LlBoxType { None }

	[Flags]
	public enum LlPrintMode { Printer = 1, PrinterWithPrinterSetup = 2, SetOption = 4, GetOption = 8 }

	public enum LlAutoMasterMode { AsFields }

	[Flags]
	public enum LlDebug { None = 0, Enabled = 1, LogToFile = 2 }

	public enum LlLanguage { English, German }

	public enum LlPreviewControlCloseMode { ReleaseFile, DeleteFile }

	public enum LlButtonState { Enabled }
}
