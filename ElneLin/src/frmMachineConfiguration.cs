/*
 * Builds the machine configuration dialog, whose controls edit serial port, send, receive and
 * default-directory settings for one machine. Both constructors follow the same sequence: the
 * designer layout is created, the combos, option set and masked editors are prepared, a machine
 * file may be read and pushed into the controls, then title, string and menu resources are applied
 * and the summary panel is refreshed. They differ only in how the machine file is chosen: the
 * parameterless one always asks for the default, the other takes a path from the caller. Any
 * exception during setup is shown in a message box and an application exit is requested. Dispose
 * releases the designer's component container.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace ElneLin
{
    /// <summary>
    /// Summary description for frmMachineConfiguration.
    /// </summary>
    public partial class frmMachineConfiguration : Form
    {
        private System.Windows.Forms.ImageList imgProjectTree;
        private System.Windows.Forms.ImageList imgLarge;
        private System.Windows.Forms.ImageList imgSmall;
        private System.Windows.Forms.ImageList imgButtons;

        #region MainRegion

        #region Class Members

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel frmMachineConfiguration_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMachineConfiguration_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMachineConfiguration_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMachineConfiguration_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMachineConfiguration_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Button cmdOK;
        private Button cmdExit;
        private Button cmdHelp;
        private Label lblPorts;
        private Label lblStopBits;
        private Label lblParity;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboPorts;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboStopBits;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboParity;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboDataBits;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboBaudRate;
        private Label lblDataBits;
        private Label lblBaud;
        private GroupBox fraAdvancedPortSettings;
        private GroupBox fraFlowControlSettings;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optFlowControlSettings;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtXONCharacter;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtXOFFCharacter;
        private GroupBox fraReceivesettings;
        private Label lblReceiveCRLF;
        private Label lblReceiveStartTrigger;
        private Label lblReceiveOmitLines;
        private Label lblReceiveEndTrigger;
        private Label lblReceiveRemoveCharacters;
        private Label lblReceiveTimeout;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboReceiveCRLF;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboReceiveRemoveCharacters;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtReceiveOmitLines;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtReceiveTimeout;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkReceiveIgnoreEmptyLines;
        private GroupBox fraReceiveAdvancedSettings;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkReceiveSendXon;
        private Label label3;
        private GroupBox fraSendSettings;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSendRemoveWhiteSpace;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSendEndTrigger;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSendStartTrigger;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSendIgnoreLinesContaining;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboSendCRLF;
        private Label lblSendEndTrigger;
        private Label lblSendRemoveChars;
        private Label lblSendIgnoreLinesContaining;
        private Label lblSendStartTrigger;
        private Label lblSendCRLF;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSendReplaceTabsWithSpaces;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSendEndOfFeed;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSendStartOfFeed;
        private Label lblSendAtStartOfFeed;
        private GroupBox fraPortSettings;
        private Label lblPortXONChar;
        private Label lblPortXOFFChar;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSendBreakAfterRecChars;
        private Label lblSendBreakAfterRecChar;
        private Label lblSendAtEndOfFeed;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSendTimeout;
        private Label lblSendTimeout;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSendDelayBeforeEachLine;
        private Label lblSendDelayBeforeEachLine;
        private GroupBox fraSendAdvancedSettings;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSendWaitForXOn;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private GroupBox fraDirDefaultSend;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDefaultSendDir;
        private Label lblDefaultSendDir;
        private Label lblDefaultSendExt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDefaultSendAdditionalExt;
        private Label lblDefaultSendAdditionalExt;
        private Button cmdDefaultSendBrowseDir;
        private GroupBox fraDefaultReceiveDir;
        private Button cmdDefaultReceiveDir;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDefaultReceiveAdditionalExt;
        private Label lblDefaultReceiveAdditionalExt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDefaultReceiveExt;
        private Label lblDefaultReceiveExt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDefaultReceiveDir;
        private Label lblDefaultReceiveDir;
        private Button button1;
        private ErrorProvider errorProvider1;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDefaultSendDefaultExt;
        /// <summary>
        /// Registry path segments kept as separate constants rather than one joined string; the
        /// first is the name of a registry root hive.
        /// </summary>
        private const string KEY_HKEY_LOCAL_MACHINE = "HKEY_LOCAL_MACHINE";
        private const string KEY_SOFTWARE = "SOFTWARE";
        private const string KEY_CNC = "CNC Software, Inc.";
        private const string KEY_MCAMX = "Mastercam X6";
        private const string KEY_MCAMX_ROOT = "MCAMX";
        private const string KEY_X_EDITOR = "CALTATRAEditor";
        private const string KEY_VBS = "VBS";
        private const string DIR_MACHINE = @"COMMON\Editors\mastercam\Machines";
        private System.Windows.Forms.GroupBox fraInfo;
        private System.Windows.Forms.Label lblMachineName;
        private System.Windows.Forms.Label lblControlName;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.Label lblFilename;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMachineFilename;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMachineName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtControlName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtReceiveSendAtStartOfRecpetion;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtReceiveEndTrigger;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtReceiveStartTrigger;
        private System.Windows.Forms.GroupBox fraSummart;
        private System.Windows.Forms.Label lblSummaryBaud;
        private System.Windows.Forms.Label lblSummaryDatabits;
        private System.Windows.Forms.Label lblSummaryPort;
        private System.Windows.Forms.Label lblSummaryStopBits;
        private System.Windows.Forms.Label lblSummaryParity;
        private System.Windows.Forms.Label lblPortSum;
        private System.Windows.Forms.Label lblBaudSum;
        private System.Windows.Forms.Label lblStopSum;
        private System.Windows.Forms.Label lblDataSum;
        private System.Windows.Forms.Label lblParitySum;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboSendRemoveChars;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkRTSState;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDTRState;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optHardwareHandShake;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNotes;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private SciCom.PortController portController1;
        private Label lblVersion;

        #endregion Class Members

        /// <summary>
        /// Name of the help page, initialised to the information property page's topic.
        /// </summary>
        private string m_HelpTopic = "Information_property_page.htm";

        #endregion MainRegion

        #region Class Constructor

        /// <summary>
        /// creates an instance of frmMachineConfiguraton form class
        /// </summary>
        public frmMachineConfiguration()
        {
            // Must run before everything else, because the fields it assigns are null until then
            // and every later step works on those controls.
            InitializeComponent();
            // All steps after layout creation share one guard, so a failure in any of them skips
            // every later step, including the title, resources and summary refresh.
            try
            {
                // These run before any machine is loaded, so values from a loaded machine
                // overwrite the defaults they set, not the other way round.
                InitializeParityCombo();
                InitializeStopBitsCombo();
                InitializePortsCombo();
                InitializeDataBitsCombo();
                InitializeBaudRateCombo();
                InitializeSendCRLFCombo();
                InitializeSendRemoveCharsCombo();
                InitializeReceiveCRLFCombo();
                InitializeReceiveRemoveCharacters();
                InitializeOptionSet();
                InitializeMaskEdits();
                // GetDefaultMachine returns a path relative to the machines folder, or "" when
                // no default is available.
                CMachine oCMchine = new CMachine();
                string strDefaultMachineFilePath = oCMchine.GetDefaultMachine();
                // An empty default means no machine is loaded. The controls then keep the defaults
                // set by the Initialize calls above, and the summary describes those values.
                if (!string.IsNullOrEmpty(strDefaultMachineFilePath))
                {
                    // The default machine is stored relative to the machines folder, so it is
                    // resolved here. Path.Combine joins the parts, e.g. folder Machines and
                    // Mill.cfg give Machines\Mill.cfg, but a rooted second part replaces the
                    // folder entirely.
                    string strMachinePath = getPathToMachines();
                    strMachinePath = Path.Combine(strMachinePath, strDefaultMachineFilePath);
                    // ReadMachineInfo reads the machine data from the resolved path and
                    // LoadMachineInfo receives the result; an exception from either is handled by
                    // the catch below, and the remaining steps are skipped.
                    LoadMachineInfo(oCMchine.ReadMachineInfo(strMachinePath));
                }
                // The caption is taken from the string resources by numeric ID rather than written
                // as a literal.
                this.Text = ElneLin.CReader.ReadResource(1002);
                this.LoadStringResources();
                // DoEvents processes queued window messages at this point, before the summary
                // labels are written.
                this.LoadMenuRes(); Application.DoEvents();
                // Runs last so the summary matches what the controls hold now, whether that came
                // from a loaded machine or from the Initialize defaults.
                UpdateSummary();
            }
            catch (System.Exception ex)
            {
                // Only the exception's message text is shown, not its type or stack trace.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                // Exit asks the message loops to close, but nothing is rethrown, so the
                // constructor still returns and the caller receives a form whose setup stopped at
                // the failing step.
                System.Windows.Forms.Application.Exit();
            }
        }

        /// <summary>
        /// Opens the dialog for a chosen machine; the argument is combined with the machines
        /// folder, and "" and null are handled as the comment below describes.
        /// </summary>
        public frmMachineConfiguration(string machine)
        {
            // Same setup order as the parameterless constructor and for the same reasons; only the
            // way the machine file is chosen differs.
            InitializeComponent();
            try
            {
                InitializeParityCombo();
                InitializeStopBitsCombo();
                InitializePortsCombo();
                InitializeDataBitsCombo();
                InitializeBaudRateCombo();
                InitializeSendCRLFCombo();
                InitializeSendRemoveCharsCombo();
                InitializeReceiveCRLFCombo();
                InitializeReceiveRemoveCharacters();
                InitializeOptionSet();
                InitializeMaskEdits();
                CMachine oCMchine = new CMachine();
                // An empty string means "use the default machine", but null does not: null skips
                // loading, and the form keeps the values the Initialize calls set. The default
                // lookup returns "" when none is recorded, which leads to the same outcome.
                if (machine == "")
                {
                    machine = oCMchine.GetDefaultMachine();
                }
                // Traced: "Lathe.cfg" loads that file from the machines folder; "" loads the
                // recorded default if there is one; "" with no default recorded, or null, loads
                // nothing.
                if (!string.IsNullOrEmpty(machine))
                {
                    // The folder lookup happens only when a file will actually be loaded, so a
                    // null or empty machine never touches it.
                    string strMachinePath = getPathToMachines();
                    strMachinePath = Path.Combine(strMachinePath, machine);
                    LoadMachineInfo(oCMchine.ReadMachineInfo(strMachinePath));
                }
                this.Text = ElneLin.CReader.ReadResource(1002);
                this.LoadStringResources();
                this.LoadMenuRes(); Application.DoEvents();
                // As in the other constructor, this comes after loading so the summary reflects
                // the loaded values or the defaults.
                UpdateSummary();
            }
            catch (System.Exception ex)
            {
                // Same handling as the other constructor: a message, then an exit request, with no
                // rethrow.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                System.Windows.Forms.Application.Exit();
            }
        }

        #endregion Class Constructor

        #region Class Destructor

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // True when called through Dispose(); on the finalizer path (false) other managed
            // objects may already have been finalized, so only the base class cleanup runs.
            if (disposing)
            {
                // components stays null when the designer registered no container-owned
                // components; disposing the container disposes each component added to it.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always reached, so the Form base releases its window handle and child controls even
            // when components was null or disposing was false.
            base.Dispose(disposing);
        }

        #endregion Class Destructor
    }
}
