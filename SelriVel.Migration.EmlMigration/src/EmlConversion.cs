using System;
using SelriVel.Migration.ConvertToPst;
using log4net;

namespace SelriVel.Migration.EmlMigration
{
	/// <summary>
	/// The logger is static and shared by all instances, but each instance owns its own store
	/// session.
	/// </summary>
	public class EmlConversion
	{

		private MainpulatePST m_objManipulatePst;
		public static ILog m_objLogFile;
		private string m_strPstPath;

		/// <summary>
		/// property for getting pst path 
		/// </summary>
		public string PSTPath
		{
			get { return m_strPstPath; }
		}

		/// <summary>
		/// static constructor, creates the logger
		/// </summary>
		static EmlConversion()
		{
			m_objLogFile = LogManager.GetLogger( "EmlConversion" );
		}

		/// <summary>
		/// Default constructor 
		/// </summary>
		public EmlConversion()
		{
			m_objLogFile.Info( "EML MIGRATION DLL" );
			m_objManipulatePst = new MainpulatePST();
		}

		/// <summary>
		/// constructor 
		/// </summary>
		public EmlConversion( string p_rootFolder )
		{
			// A null or empty root folder falls back to the wrapper's default root.
			if ( string.IsNullOrEmpty( p_rootFolder ) )
			{
				m_objManipulatePst = new MainpulatePST();
			}
			else
			{
				m_objManipulatePst = new MainpulatePST( p_rootFolder );
			}
		}

		/// <summary>
		/// initialize pst 
		/// </summary>
		/// <param name="p_strPST">pst path</param>
		/// <param name="p_isUnicode">unicode property</param>
		/// <param name="p_displayName">store name</param>
		/// <param name="p_password">password</param>
		/// <param name="p_encryption">encryption scheme </param>
		/// <param name="p_rootName">root folder name</param>
		public bool IntializePST( string p_strPST, bool p_isUnicode, string p_displayName, object p_password, object p_encryption, 
			string p_rootName)
		{
			bool f_blnRetVal = false;
			int f_iFormat = 1;
			// Exceptions are logged and swallowed, so callers see only a false return, never the
			// cause.
			try
			{
				// The format code passed to LogOnPst is 3 for an ANSI store and 2 for a Unicode one;
				// the initial 1 is never used, because both branches overwrite it.
				if ( !p_isUnicode )
				{
					f_iFormat = 3;
				}
				else
				{
					f_iFormat = 2;
				}
				// The constructors always assign the wrapper, so this guard can only matter if it
				// is cleared elsewhere.
				if ( m_objManipulatePst != null )
				{
					f_blnRetVal = m_objManipulatePst.LogOnPst( p_strPST, f_iFormat, p_displayName, p_password, p_encryption );
					// PSTPath is copied from the wrapper only after logon, so it reads null until
					// IntializePST or InitializeDefaultPST has run.
					m_strPstPath = m_objManipulatePst.PSTPath;
				}
				
			}
			catch ( Exception excep )
			{
				m_objLogFile.Error( " EmlConversion ->IntializePST " + excep.Message );
				m_objLogFile.Error( " StackTrace" + excep.StackTrace );
			}

			return f_blnRetVal;
		}
		/// <summary>
		/// initialize default pst
		/// </summary>
		/// <param name="p_password">password </param>
		public bool InitializeDefaultPST( object p_password)
		{
			bool f_blnRetVal = false;
			if ( m_objManipulatePst != null )
			{
				f_blnRetVal = m_objManipulatePst.LogOnDefaultPST( p_password );
				m_strPstPath = m_objManipulatePst.PSTPath;
			}
			return f_blnRetVal;
		}

		/// <summary>
		/// closing the pst session
		/// </summary>
		public void ClosePST()
		{
			// Unlike the other methods, this has no catch, so a failure while logging off reaches
			// the caller.
			m_objManipulatePst.LogOffSession();
		}

		/// <summary>
		/// convert EML to pst
		/// </summary>
		/// <param name="p_strEmlFile">eml file which to be added to pst </param>
		public bool ConvertEMLToPst( string p_strEmlFile, string p_strPSTPath )
		{
			bool f_blnRetVal = false;
			try
			{
				f_blnRetVal = m_objManipulatePst.AddMailToPST( p_strEmlFile,MainpulatePST.MailExtension.EML,p_strPSTPath );
			}
			catch ( Exception p_exAddMail )
			{
				m_objLogFile.Error( "ConvertToPst class -> ConvertEMLToPst() : " + p_exAddMail.Message );
				m_objLogFile.Error( "Stack Strace :: " + p_exAddMail.StackTrace );
			}
			return f_blnRetVal;
		}

		/// <summary>
		/// convert msg to pst
		/// </summary>
		/// <param name="p_strMSGFile">path of the msg file</param>
		public bool ConvertMSGToPst( string p_strMSGFile, string p_strPSTPath )
		{
			bool f_blnRetVal = false;
			try
			{
				f_blnRetVal = m_objManipulatePst.AddMailToPST( p_strMSGFile, MainpulatePST.MailExtension.MSG,p_strPSTPath );
			}
			catch (Exception p_exAddMail)
			{
				m_objLogFile.Error( "ConvertToPst class -> ConvertMSGToPst() : " + p_exAddMail.Message );
				m_objLogFile.Error( "Stack Strace :: " + p_exAddMail.StackTrace );
			}
			return f_blnRetVal;
		}
	}
}
