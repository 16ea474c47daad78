using System;
using log4net;

namespace SelriVel.UI.MailPreview.Logger
{
    /// <summary>
    /// Writes the preview library's errors through log4net, as the program's own logger does.
    /// </summary>
    public class ExceptionLogger
    {
        ILog m_objLogFile;

        public ExceptionLogger(string p_strName)
        {
            m_objLogFile = LogManager.GetLogger("MailPreview " + p_strName);
        }

        public void LogError(String P_ClassName, String P_MethodName, Exception P_ExObj)
        {
            try
            {
                m_objLogFile.Error(P_ClassName + " -> " + P_MethodName + "() : " + P_ExObj.Message);
                m_objLogFile.Error("Stack Strace :: " + P_ExObj.StackTrace);
            }
            catch (Exception)
            {
            }
        }
    }
}
