/*
 * Carries the values read from one EML file in public fields that other code fills in, since
 * nothing here sets them. Eight read-only properties pass on a few of those values; the rest are
 * reached only through the fields.
 */
using System;

namespace SelriVel.Migration.EmlReader
{
    /// <summary>
    /// Holds the properties that ProcessEml reads from one EML file.
    /// </summary>
    public class MailEntity
    {
        /// <summary>
        /// A string that is never filled stays null, so readers of these fields or of the
        /// properties below should allow for null.
        /// </summary>
        public string m_strFolderPath, m_strEmlPath, m_strSubject, m_strEncryptedBy, m_strSignedBy, m_strMailer,
            m_strCharset, m_strBounceAddress, m_strBody, m_strLanguage, m_strFrom, m_strFromAddress, m_strFileDistList,
            m_strHtmlBody, m_strUidl, m_strXmlData, m_strTos, m_strToNames, m_strToAddress, m_strCCs, m_strCCNames,
            m_strCCAddress, m_strBCCs, m_strBCCNames, m_strBCCAddress, m_strAttachmentNames, m_strAttachmentContentTypes,
            m_strRelatedContentIds;
        /// <summary>
        /// Counts default to zero, so an unset count reads the same as an empty list.
        /// </summary>
        public int m_intSize, m_intNumTO, m_intNumReplacePatterns, m_intNumRelatedItems, m_intNumHeaderFields, m_intNumCC,
            m_intNumBcc, m_intNumAttachments, m_intNumAttachedMessages, m_intDecrypted;
        /// <summary>
        /// Arrays stay null until assigned, and nothing here keeps an array in step with its count
        /// field above.
        /// </summary>
        public string[] m_strarryHeaderFieldName, m_strarryTo, m_strarryToAddrs, m_strarryToNames, m_strarrayCC,
            m_strarryCcAddrs, m_strarryCcNames, m_strarrayBcc, m_strarrayBccNames, m_strarryBCcAddrs,
            m_strarryAttachmentFilename, m_strarryAttachedMessageFilename, m_strarryAlternativeContentType,
            m_strarryRelatedContentIDs, m_strarryRelatedContentLocation, m_strarryRelatedContentTypes,
            m_strarryRelatedFilenames;
        public DateTime dtLocalDate, dtEmailDate;

        public string FolderPath
        {
            get { return m_strFolderPath; }
        }

        public string EmlPath
        {
            get { return m_strEmlPath; }
        }

        public string Tos
        {
            get { return m_strTos; }
        }

        public string CCs
        {
            get { return m_strCCs; }
        }

        public string Subject
        {
            get { return m_strSubject; }
        }

        /// <summary>
        /// Returns dtLocalDate, not dtEmailDate, which has no property; an unset date reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime LocalDate
        {
            get { return dtLocalDate; }
        }

        public string FromAddress
        {
            get { return m_strFromAddress; }
        }

        public int NumAttachments
        {
            get { return m_intNumAttachments; }
        }
    }
}
