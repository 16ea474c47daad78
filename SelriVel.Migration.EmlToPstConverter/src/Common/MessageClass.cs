/*
 * Holds the fixed texts the program shows: the company name, the window title, the first status
 * line, the question asked before the save window closes, and the about box text and version.
 */
namespace SelriVel.Migration.EmlToPstConverter.Common
{
    /// <summary>
    /// The texts that the program shows.
    /// </summary>
    class MessageClass
    {
        public const string COMPANY = "SelriVel";
        public const string APPTITLE = "SelriVel EML to PST Converter";
        public const string INITIAL_STATUS = "Click Open to choose a folder of EML files.";
        public const string OkMessage = "Do you want to close the save window?";
        public const string AboutUS = "SelriVel EML to PST Converter moves EML mail into Outlook PST files.";
        public const string AboutUSVer = "Version 1.0";
    }
}
