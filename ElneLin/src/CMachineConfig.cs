/*
 * Holds a machine's communication settings as plain string properties, with Version as the only
 * integer, and adds helpers that read and write Windows registry values under HKEY_CURRENT_USER.
 * The field initializers give the values a new object starts with. CMachine derives from this
 * class and fills or saves the same properties through its settings store. The registry helpers
 * fall into three groups: values under fixed VB and VBA Program Settings paths, directories read
 * from the first of four product keys that exists, and one value read and written under an
 * external communications exchange key. The string-returning read helpers catch failures while
 * reading the value and return "" or "0" instead.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms; 

namespace ElneLin
{
    public class CMachineConfig
    {
        /// <summary>
        /// CMachine stamps VERSION on every machine it reads or writes. Stores with Version 0 keep
        /// sendTimeout in milliseconds and later ones keep it in seconds, so changing the meaning
        /// of a stored value calls for raising this number and adding a conversion in
        /// ReadMachineInfo.
        /// </summary>
        public const int VERSION = 2;
        /// <summary>
        /// KEY_SOFTWARE, KEY_VBA, KEY_XEDITOR and KEY_SETTINGS are the path segments that QuickSend
        /// opens one at a time. KEY_HKEY_CURRENT_VBA_MCAMEDITOR spells the same path as a single
        /// string for GetVBMCAMX.
        /// </summary>
        private const string KEY_SOFTWARE = "Software";
        private const string KEY_VBA = "VB and VBA Program Settings";
        private const string KEY_XEDITOR = "MCAMEDITOR";
        private const string KEY_SETTINGS = "Settings";
        private const string KEY_DEF_MACH = "DefaultMachine";
        private const string KEY_MCAMX = "mcamx";
        private const string KEY_CNC_SOFTWARE = "CNC Software, Inc.";
        private const string KEY_MCAMX_VERSION = "Mastercam X6";
        private const string KEY_APP_PATH = "Path";
        private const string KEY_QUICKSEND = "QuickSend";
        /// <summary>
        /// KEY_EXT_COMM_EXCHANGE is the key and KEY_EXT_COMM the value name shared by
        /// GetMachineToRegForX and WriteMachineToRegForX, so the two always address the same
        /// registry value.
        /// </summary>
        private const string KEY_EXT_COMM_EXCHANGE = @"Software\CNC Software, Inc.\External communications exchange";
        private const string KEY_EXT_COMM = "External communication";
        private const string KEY_HKEY_CURRENT_VBA_MCAMEDITOR = @"Software\VB and VBA Program Settings\MCAMEDITOR\Settings";

        /// <summary>
        /// GetMastercamKey tries the four product keys below in this order. The first one that
        /// exists supplies the values named by the Directory, SharedDir and UserDir constants.
        /// </summary>
        private const string KEY_HKEY_CURRENT_USER_X = @"Software\CNC Software, Inc.\Mastercam X6";
        //added for Mastercam For SolidWorks
        private const string KEY_HKEY_CURRENT_USER_X_MCFORSW = @"Software\CNC Software, Inc.\Mastercam X6 For SolidWorks";
        //added for demo
        private const string KEY_HKEY_CURRENT_USER_X_DEMO = @"Software\CNC Software, Inc.\Mastercam X6 Demo";
        //added for Mastercam Design LT
        private const string KEY_HKEY_CURRENT_USER_X_DESIGNLT = @"Software\CNC Software, Inc.\Mastercam X6 Design LT";
        private const string KEY_HKEY_CURRENT_USER_X_DIR = "Directory";
        private const string KEY_HKEY_CURRENT_USER_X_SHARED_DIR = "SharedDir";
        private const string KEY_HKEY_CURRENT_USER_X_USER_DIR = "UserDir";
        /// <summary>
        /// The key under which GetDefaultMachine reads the DefaultMachine value.
        /// </summary>
        private const string KEY_HKEY_CURRENT_VBA_SETTINGS = @"Software\VB and VBA Program Settings\Mastercam X6\Settings";

        /// <summary>
        /// Starts at 0, which ReadMachineInfo treats as the old millisecond format, until a reader
        /// or caller sets it.
        /// </summary>
        private int m_version;
        /// <summary>
        /// These initial values are what a new object carries before anything is loaded: COM1 at
        /// 9600 baud, 7 data bits, even parity and 2 stop bits. They are separate from the defaults
        /// ReadMachineInfo passes for missing keys.
        /// </summary>
        private string m_MachineName = "Default";
        private string m_FileName = "";
        private string m_cncControl = "";
        private string m_Notes = "";
        private string m_Port = "COM1";
        private string m_StopBits = "2";
        private string m_DataBits = "7";
        private string m_Parity = "Even";
        private string m_BaudRate = "9600";
        private string m_FlowControl = "2";
        private string m_EnableDTR = "false";
        private string m_EnableRTS = "false";
        /// <summary>
        /// 17 and 19 are the decimal ASCII codes of DC1 and DC3, the characters used as XON and
        /// XOFF in software flow control.
        /// </summary>
        private string m_XOnChar = "17";
        private string m_XOffChar = "19";
        /// <summary>
        /// Flags are stored as the text "true" or "false", and nothing in this class parses them.
        /// </summary>
        private string m_EnableDTRDSR = "true";
        private string m_EnableRTSCTS = "false";
		
		// Settings for send
		private string m_sendCRLF = "";                               
		private string m_sendStartTrigger = "";                      
		private string m_sendEndTrigger = "";                         
		private string m_sendIgnoreLinesContaining = "";              
		private string m_sendRemoveChars = "";                       
		/// <summary>
		/// Starts at "0" here, while ReadMachineInfo falls back to "" when the key is missing.
		/// </summary>
		private string m_sendBreakAfterReceivingChars = "0";          
		private string m_sendAtStartFeed = "";                       
		private string m_sendAtEndFeed = "";                         
		/// <summary>
		/// Holds seconds once the value has passed through ReadMachineInfo, which converts Version
		/// 0 milliseconds.
		/// </summary>
		private string m_sendTimeout = "0";                   
		private string m_sendDelayEachLine ="0";                     
		private string m_sendRemoveWhitespace = "false";              
		private string m_sendReplaceTabsWithSpaces = "false";         
		private string m_sendWaitForXOn = "false";                 
		
		// Settings for recieve
		private string m_receiveCRLF = "";                            
		private string m_receiveStartTrigger = "";                    
		private string m_receiveEndTrigger = "";                      
		private string m_receiveIgnoreLinesContaining = "";          
		private string m_receiveRemoveChars = "";                    
		private string m_receiveTimeout = "0";                 
		private string m_receiveIgnoreEmptyLines = "false";           
		private string m_receiveSendAtStartOfReception = "";         
		private string m_receiveSendWaitForXOn = "false";  
		private string m_dirSendDefaultDir = "";
		private string m_dirSendDefaultExt = "";
		private string m_dirSendAdditionalExt = "";
		
		private string m_dirReceiveDefaultDir = "";
		private string m_dirReceiveDefaultExt = "";
		private string m_dirReceiveAdditionalExt = "";
 
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public CMachineConfig()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads the QuickSend setting from the registry
        /// </summary>
        /// <returns></returns>
        public string QuickSend()
        {
            // Each level is opened read-only with OpenSubKey, which returns null for a missing
            // key. The next call on that null throws, and the bare catch turns any gap in the path
            // into "0".
            try
            {
                // These are the registry keys we will use

                RegistryKey currentUser = Registry.CurrentUser;

                RegistryKey softwareKey = currentUser.OpenSubKey(KEY_SOFTWARE);

                RegistryKey vbaKey = softwareKey.OpenSubKey(KEY_VBA);

                RegistryKey editorKey = vbaKey.OpenSubKey(KEY_XEDITOR);

                RegistryKey settingsKey = editorKey.OpenSubKey(KEY_SETTINGS);

                // A Settings key with no values at all also yields "0". If the key has other
                // values but no QuickSend, GetValue returns null, ToString throws, and the catch
                // again returns "0".
                if (settingsKey.ValueCount <= 0)
                {
                   return "0";
                }

                // A present value is returned as its text, so a DWORD 1 becomes "1".
                return settingsKey.GetValue(KEY_QUICKSEND).ToString();
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// Gets the mcamx value from the editor settings in the registry
        /// </summary>
        /// <returns></returns>
        public string GetVBMCAMX()
        {
            // These are the registry keys we will use
            RegistryKey subkeyx = Registry.CurrentUser.CreateSubKey(KEY_HKEY_CURRENT_VBA_MCAMEDITOR);
            
            // CreateSubKey above opens the key for writing and creates it if it is missing, so
            // even a read leaves the key in place. That call is outside the try, so registry
            // access errors reach the caller.
            try
            {
                // A missing mcamx value yields the "" default, and a value of another type, such
                // as a DWORD, fails the string cast and the catch also returns "".
                return (string)subkeyx.GetValue(KEY_MCAMX, "");
            }
            catch
            {
                return "";
            }
            finally
            {
                // Runs on every path, including the returns inside try and catch, so the handle
                // opened above is always released.
                subkeyx.Close();
            }
        }

        /// <summary>
        /// Checks which key exists on the current machine so as not to apply the default
        /// </summary>
        /// <returns></returns>
        public RegistryKey GetMastercamKey()
        {
            // Mastercam key becomes null
            RegistryKey mastercamKey = null;

            // Check if mastercam Key exists
            mastercamKey = Registry.CurrentUser.OpenSubKey(KEY_HKEY_CURRENT_USER_X);
            
            // If it is null we will check if the user might be using mastercam for Solidworks
            if (mastercamKey == null)
            {
                // Each fallback is tried only while nothing has been found, so when both the
                // standard key and this one exist, the standard key wins.
                mastercamKey = Registry.CurrentUser.OpenSubKey(KEY_HKEY_CURRENT_USER_X_MCFORSW);
            }
            
            // if it is still null then we check if we are dealing with the demo
            if (mastercamKey == null)
            {
                mastercamKey = Registry.CurrentUser.OpenSubKey(KEY_HKEY_CURRENT_USER_X_DEMO);
            }
            
            // if it is still null then we check if we are dealing with Design LT

            if (mastercamKey == null)
            {
                mastercamKey = Registry.CurrentUser.OpenSubKey(KEY_HKEY_CURRENT_USER_X_DESIGNLT);
            }

            // Returns the first key that opened, read-only, or null when none of the four exists.
            // The caller owns the returned key and must close it, as the directory getters do in
            // their finally blocks.
            return mastercamKey;
        }

        /// <summary>
        /// Gets the user directory for at least all users with non limited accoutns in Windows 2000 
        /// and above
        /// </summary>
        /// <returns></returns>
        public string GetUserDirectory()
        {
                   
            // These are the registry keys we will use
            RegistryKey subkeyx = GetMastercamKey();
            
            // If GetMastercamKey found nothing, subkeyx is null and GetValue throws
            // NullReferenceException, which the catch turns into "". The null check in finally
            // keeps Close from throwing in that case.
            try
            {
                return (string)subkeyx.GetValue(KEY_HKEY_CURRENT_USER_X_USER_DIR, "");
            }
            catch
            {
                return "";
            }
            finally
            {
                if (subkeyx != null)
                    subkeyx.Close();
            }
        }

        /// <summary>
        /// Gets the shared directory
        /// </summary>
        /// <returns></returns>
        public string GetSharedDirectory()
        {
            // These are the registry keys we will use
            RegistryKey subkeyx = GetMastercamKey();

            try
            {
                // Same pattern as GetUserDirectory: no product key, a missing SharedDir value or a
                // non-string value each give "".
                return (string)subkeyx.GetValue(KEY_HKEY_CURRENT_USER_X_SHARED_DIR, "");
            }
            catch
            {
                return "";
            }
            finally
            {
                if (subkeyx != null)
                    subkeyx.Close();
            }
        }

        /// <summary>
        /// Gets the directory of Mastercam so that we can access projects from within Mastercam
        /// </summary>
        /// <returns></returns>
        public string GetMCAMX()
        {
            // These are the registry keys we will use
            RegistryKey subkeyx = GetMastercamKey();

            try
            {
                // Reads the Directory value of whichever product key was found first. With no key
                // or a non-string value the result is "".
                return (string)subkeyx.GetValue(KEY_HKEY_CURRENT_USER_X_DIR, "");
            }
            catch
            {
                return "";
            }
            finally
            {
                if (subkeyx != null)
                    subkeyx.Close();
            }
        }

        /// <summary>
        /// Returns the Application Path
        /// </summary>
        /// <returns></returns>
        public string GetAppPath()
        {
            // StartupPath is the folder that holds the running executable, not the current working
            // directory.
            return System.Windows.Forms.Application.StartupPath;
        }

        /// <summary>
        /// Gets the Default Machine
        /// </summary>
        /// <returns></returns>
        public string GetDefaultMachine()
        {
            // These are the registry keys we will use
            RegistryKey subkeyx = Registry.CurrentUser.CreateSubKey(KEY_HKEY_CURRENT_VBA_SETTINGS);
            
            // As in GetVBMCAMX, the key is created if absent before the read, and only the read is
            // guarded; a missing DefaultMachine value gives "".
            try
            {
                return (string) subkeyx.GetValue(KEY_DEF_MACH, "");
            }
            catch
            {
                return "";
            }
            finally
            {
                subkeyx.Close();
            }
        }

        /// <summary>
        /// Gets the Machine form the registry for External Comm Exchange
        /// </summary>
        /// <returns></returns>
        public string GetMachineToRegForX()
        {
            // These are the registry keys we will use
            RegistryKey subkeyx = Registry.CurrentUser.CreateSubKey(KEY_EXT_COMM_EXCHANGE);
            
            // Reads back the value WriteMachineToRegForX stores. Before anything has been written
            // it returns "", but the key is still created.
            try
            {
                return (string) subkeyx.GetValue(KEY_EXT_COMM, "");
            }
            catch
            {
                return "";
            }
            finally
            {
                subkeyx.Close();
            }
        }

        /// <summary>
        /// Writes the machine into the registry for External Comm Exchange
        /// </summary>
        /// <param name="machine"></param>
        public void WriteMachineToRegForX(string machine)
        {
            // These are the registry keys we will use
            try
            {
                // CreateSubKey makes the key if needed, and SetValue stores machine as a string
                // value, replacing any earlier one.
                RegistryKey subkeyx = Registry.CurrentUser.CreateSubKey(KEY_EXT_COMM_EXCHANGE);
                subkeyx.SetValue(KEY_EXT_COMM, machine);
                subkeyx.Close();
            }
            catch (Exception err)
            {
                // Any failure, including a null machine, which SetValue rejects, is shown in a
                // plain message box and not passed on, so callers cannot tell that the write
                // failed.
                MessageBox.Show(err.Message);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Version is the only non-string property, and CMachine compares it with 0 to pick the
        /// sendTimeout unit.
        /// </summary>
        public int Version
        {
            get {return m_version;}
            set {m_version = value;}
        }

        /// <summary>
        /// This and every property below pass straight through to their fields with no validation.
        /// Any text, including null, is stored as given and written out unchanged by
        /// WriteMachineInfo.
        /// </summary>
        public  string MachineName
        {
            get {return m_MachineName;}
            set {m_MachineName = value;}
        }

        public string FileName
        {
            get {return m_FileName;}
            set {m_FileName = value;}
        }

        public  string Control
        {
            get { return m_cncControl; }
            set { m_cncControl = value; }
        }
        
        public  string Notes
        {
            get { return m_Notes; }
            set { m_Notes = value; }
        }

        public  string Port
        {
            get {return m_Port;}
            set {m_Port = value;}
        }

        public  string StopBits
        {
            get {return m_StopBits;}
            set {m_StopBits = value;}
        }

        public  string DataBits
        {
            get {return m_DataBits;}
            set {m_DataBits = value;}
        }

        public  string Parity
        {
            get {return m_Parity;}
            set {m_Parity = value;}
        }

        public  string BaudRate
        {
            get {return m_BaudRate;}
            set {m_BaudRate = value;}
        }

        public  string FlowControl
        {
            get {return m_FlowControl;}
            set {m_FlowControl = value;}
        }

        public  string EnableDTR
        {
            get {return m_EnableDTR;}
            set {m_EnableDTR = value;}
        }

        public  string EnableRTS
        {
            get {return m_EnableRTS;}
            set {m_EnableRTS = value;}
        }


        public  string XOnChar
        {
            get {return m_XOnChar;}
            set {m_XOnChar = value;}
        }

        public  string XOffChar
        {
            get {return m_XOffChar;}
            set {m_XOffChar = value;}
        }

        public  string EnableRTSCTS
        {
            get {return m_EnableRTSCTS;}
            set {m_EnableRTSCTS = value;}
        }

        public  string EnableDTRDSR
        {
            get {return m_EnableDTRDSR;}
            set {m_EnableDTRDSR = value;}
        }

        public string sendCRLF
	    {
		    get {return m_sendCRLF;}
		    set {m_sendCRLF = value;}
        }

        public string sendStartTrigger
	    {
		    get {return m_sendStartTrigger;}
		    set {m_sendStartTrigger  = value;}
        }

        public string sendEndTrigger
	    {
		    get {return m_sendEndTrigger;}
		    set {m_sendEndTrigger = value;}
        }

        public string sendIgnoreLinesContaining
	    {
		    get {return m_sendIgnoreLinesContaining;}
		    set {m_sendIgnoreLinesContaining = value;}
        }

        public string sendRemoveChars
	    {
		    get {return m_sendRemoveChars;}
		    set {m_sendRemoveChars = value;}
        }

        public string sendBreakAfterReceivingChars
	    {
		    get {return m_sendBreakAfterReceivingChars;}
		    set {m_sendBreakAfterReceivingChars = value;}
        }

        public string sendAtStartFeed
	    {
		    get {return m_sendAtStartFeed;}
		    set {m_sendAtStartFeed = value;}
        }

        public string sendAtEndFeed
	    {
		    get {return m_sendAtEndFeed;}
		    set {m_sendAtEndFeed = value;}
        }

        /// <summary>
        /// For example "2.5" means two and a half seconds for a machine at the current VERSION.
        /// </summary>
        public string sendTimeout
	    {
		    get {return m_sendTimeout;}
		    set {m_sendTimeout = value;}
        }

        public string sendDelayEachLine
	    {
		    get {return m_sendDelayEachLine;}
		    set {m_sendDelayEachLine = value;}
        }

        public string sendRemoveWhitespace
	    {
		    get {return m_sendRemoveWhitespace;}
		    set {m_sendRemoveWhitespace = value;}
        }

        public string sendReplaceTabsWithSpaces
	    {
		    get {return m_sendReplaceTabsWithSpaces;}
		    set {m_sendReplaceTabsWithSpaces = value;}
        }

        public string sendWaitForXOn
	    {
		    get {return m_sendWaitForXOn;}
		    set {m_sendWaitForXOn = value;}
        }

        public string receiveCRLF
	    {
		    get {return m_receiveCRLF;}
		    set {m_receiveCRLF = value;}
        }

        public string receiveStartTrigger
	    {
		    get {return m_receiveStartTrigger;}
		    set {m_receiveStartTrigger = value;}
        }

        public string receiveEndTrigger
	    {
		    get {return m_receiveEndTrigger;}
		    set {m_receiveEndTrigger = value;}
        }

        public string receiveIgnoreLinesContaining
	    {
		    get {return m_receiveIgnoreLinesContaining;}
		    set {m_receiveIgnoreLinesContaining = value;}
        }

        public string receiveRemoveChars
	    {
		    get {return m_receiveRemoveChars;}
		    set {m_receiveRemoveChars = value;}
        }

        /// <summary>
        /// Unlike sendTimeout, this value gets no unit conversion when it is loaded.
        /// </summary>
        public string receiveTimeout
	    {
		    get {return m_receiveTimeout;}
		    set {m_receiveTimeout = value;}
        }

        public string receiveIgnoreEmptyLines
	    {
		    get {return m_receiveIgnoreEmptyLines;}
		    set {m_receiveIgnoreEmptyLines = value;}
        }

        public string receiveSendAtStartOfReception
	    {
		    get {return m_receiveSendAtStartOfReception;}
		    set {m_receiveSendAtStartOfReception = value;}
        }

        public string receiveSendWaitForXOn
	    {
		    get {return m_receiveSendWaitForXOn;}
		    set {m_receiveSendWaitForXOn = value;}
        }
        
        /// <summary>
        /// Send and receive each have a default directory, a default extension and an
        /// additional-extension string, all kept and saved as text.
        /// </summary>
        public string dirSendDefaultDir
	    {
		    get {return m_dirSendDefaultDir;}
		    set {m_dirSendDefaultDir = value;}
        }

        public string dirSendDefaultExt
	    {
		    get {return m_dirSendDefaultExt;}
		    set {m_dirSendDefaultExt = value;}
        }

        public string dirSendAdditionalExt
	    {
		    get {return m_dirSendAdditionalExt;}
		    set {m_dirSendAdditionalExt = value;}
        }

        public string dirReceiveDefaultDir
	    {
		    get {return m_dirReceiveDefaultDir;}
		    set {m_dirReceiveDefaultDir = value;}
        }

        public string dirReceiveDefaultExt
	    {
		    get {return m_dirReceiveDefaultExt;}
		    set {m_dirReceiveDefaultExt = value;}
        }

        public string dirReceiveAdditionalExt
	    {
		    get {return m_dirReceiveAdditionalExt;}
		    set {m_dirReceiveAdditionalExt = value;}
        }

        #endregion
    }
}
