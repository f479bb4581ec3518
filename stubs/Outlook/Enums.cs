// Stand-in for Microsoft Outlook's object model (Microsoft.Office.Interop.Outlook): the enumerations, with the values the
// program uses.
namespace Microsoft.Office.Interop.Outlook
{
	public enum OlDefaultFolders { olFolderCalendar }
	public enum OlItemType { olAppointmentItem }
	public enum OlUserPropertyType { olText }
	public enum OlImportance { olImportanceLow, olImportanceNormal, olImportanceHigh }
	public enum OlBusyStatus { olTentative, olBusy, olOutOfOffice }
	public enum OlCategoryColor { olCategoryColorNone, olCategoryColorRed, olCategoryColorOrange, olCategoryColorPeach, olCategoryColorYellow,
	                              olCategoryColorGreen, olCategoryColorTeal, olCategoryColorPurple, olCategoryColorMaroon }
}
