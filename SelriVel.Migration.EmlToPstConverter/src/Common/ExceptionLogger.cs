using System;
using System.Collections.Generic;
using log4net;
using log4net.Config;

namespace SelriVel.Migration.EmlToPstConverter.Common
{
    /// <summary>
    /// Static logging front end; every method swallows its own failures so logging can never stop a
    /// conversion.
    /// </summary>
    class ExceptionLogger
    {
        static ILog m_objLogFile;
        
        // To Configure a Log4Net Log File.
        public static void ConfigureLogFile()
        {
            try
            {
                // Reads log4net settings from the application config file; until this runs no
                // appender writes anything.
                XmlConfigurator.Configure();//Configure Log File TO Initialize it
            }            
            catch (Exception ex)
            {
                LogError("ExceptionLogger", "ConfigureLogFile", ex);
            }
        }

        // To Log The Error in Log File.
        public static void LogError(String P_ClassName, String P_MethodName, Exception P_ExObj)
        {
            // An exception here is dropped rather than passed back to LogError, which would
            // recurse.
            try
            {
                // All three levels are written at Error, so one Error threshold in the config
                // shows debug and information lines too.
                m_objLogFile.Error("");//Insert a line after program execution.
                m_objLogFile.Error(P_ClassName + " -> " + P_MethodName + "() : " + P_ExObj.Message);//Insert Error.
                m_objLogFile.Error("Stack Strace :: " + P_ExObj.StackTrace);//Insert Strace.
            }
            catch (Exception)
            {
            }
        }

        // To Log Debug Information in Log File.
        public static void LogDebug(String p_DebugInfo)
        {
            try
            {
                m_objLogFile.Error("Debug -> " + p_DebugInfo);//Insert Error.
            }
            catch (Exception ex)
            {
                LogError("ExceptionLogger", "LogDebug", ex);
            }
        }

        // To Log Information in Log File.
        public static void LogInformation(String p_Info)
        {
            try
            {
                m_objLogFile.Error("Information  :: " + p_Info);//Insert Error.
            }
            catch (Exception ex)
            {
                LogError("ExceptionLogger", "LogInformation", ex);
            }
        }

        static ExceptionLogger()
        {
            // Runs before any member is used, so the logger exists even if ConfigureLogFile is
            // never called.
            m_objLogFile = LogManager.GetLogger("EML To PST Converter");
        }
    }
}
