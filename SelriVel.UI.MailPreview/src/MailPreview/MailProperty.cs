/*
 * Holds the text fields of one mail message (subject, recipients, sender, date, attachment and
 * body) as plain strings, each set to empty by the constructor so none starts null.
 */
namespace MailPreview
{
    class MailProperty
    {
        public string StrSubject;
        public string StrTo;
        public string StrCc;
        public string StrFrom;
        public string StrDate;
        public string StrAttachment;
        public string StrBody;

        public MailProperty()
        {
            StrSubject = string.Empty;
            StrTo = string.Empty;
            StrCc = string.Empty;
            StrFrom = string.Empty;
            StrDate = string.Empty;
            StrAttachment = string.Empty;
            StrBody = string.Empty;

        }
    }
}
