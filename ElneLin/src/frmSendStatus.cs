/*
 * Sends a program text file to a machine over a serial port, one line at a time, using settings
 * read from a machine XML file chosen in a combo box. Construction fills the machine list, sets
 * each control's text from its resource ID, reads the chosen machine file, opens and configures
 * the port, and loads the program's lines into m_buffer; it then closes the port again. A Send
 * click rereads the machine file, reopens the port through SetStartState, and runs SendToMachine,
 * which writes an optional start feed, the filtered lines and an optional end feed. SetEndState
 * then resets the controls and closes the port, and the dialog closes. The flags bSending,
 * m_CancelSend and m_DelayTime are shared between the send loop, the Stop button and the delay
 * timer. This works because Delay and the send loop pump messages while a send is running. Port
 * events redraw the control-line images and turn serial errors into messages that end the
 * transfer.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Timers;
using System.Threading;
using System.Resources;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinEditors;

using XMLSettings;

namespace ElneLin
{
    /// <summary>
    /// A fixed-size, top-most dialog that owns one port controller and one program buffer. Its
    /// controls are enabled in one of two layouts, idle or sending, set by SetEndState and
    /// SetStartState.
    /// </summary>
    public class frmSendStatus : Form
    {
        #region Controls
        private System.Windows.Forms.GroupBox fraTransferStatus;
        private System.Windows.Forms.GroupBox fraControlLines;
        private System.Windows.Forms.Label lblDataSetReady;
        private System.Windows.Forms.Label lblClearToSend;
        private System.Windows.Forms.Label lblCD;
        private System.Windows.Forms.Label lblMachine;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.Label lblBytesSent;
        private System.Windows.Forms.Label lblLinesSent;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox CD;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox DSR;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ERROR;
        /// <summary>
        /// The serial port component. The designer sets 9600 baud, 8 data bits, no parity, one stop
        /// bit and all flow control off; InitPortController overwrites these from the machine file
        /// each time it runs.
        /// </summary>
        private SciCom.PortController portController1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox CTS;
        private Infragistics.Win.Misc.UltraButton cmdClose;
        private Infragistics.Win.Misc.UltraButton cmdStop;
        private System.Windows.Forms.Label lblTheMachineTQ;
        private System.Windows.Forms.Label labelFileNameTQ;
        private System.Windows.Forms.Label labelBytesUsedTQ;
        private System.Windows.Forms.Label labelLinesSentTQ;
        private System.Windows.Forms.Label labelStatusTQ;
        private System.Windows.Forms.Label lblStatus;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox fraHandShake;
        private System.Windows.Forms.Label lblXONXOFF;
        private System.Windows.Forms.Label lblRTSCTS;
        private System.Windows.Forms.Label lblDRTDSR;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox XONXOFF;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox RTSCTS;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox DTRDSR;
        private Infragistics.Win.Misc.UltraButton cmdSend;
        private System.Windows.Forms.Label lblAVI;
        /// <summary>
        /// This timer is not created inside components, so the Dispose override does not release
        /// it.
        /// </summary>
        internal System.Timers.Timer Timer1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox RTS;
        private System.Windows.Forms.Label lblRTS;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox DTR;
        private System.Windows.Forms.Label lblDTR;
        private Infragistics.Win.Misc.UltraButton cmdPause;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar prgSendProgress;
        /// <summary>
        /// Lists the machine XML file names found in the machines folder; its Text is joined to
        /// that folder to find the file that UpdateMachineSelection reads.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboMachine;
        private System.Windows.Forms.Button cmdSetup;
        private System.Windows.Forms.Label lblBytes;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Holds the full program path. InitTooltips uses it as the tooltip for the short file name
        /// label.
        /// </summary>
        private System.Windows.Forms.Label lblHiddenPath;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Drives Delay: its Tick clears m_DelayTime, which ends Delay's message loop.
        /// </summary>
        private System.Windows.Forms.Timer tmrDelayTimer;
        /// <summary>
        /// CurrentPortStatus uses images 0 and 1 for on and off, InitPortController sets image 5 on
        /// ERROR, and portController1_OnError sets image 4.
        /// </summary>
        private System.Windows.Forms.ImageList imgStatus;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ImageList imgButtons;
        private System.Windows.Forms.Button cmdHelp;
        /// <summary>
        /// The program file is loaded into this box as plain text so that its Lines property can
        /// split it into the array that is sent.
        /// </summary>
        private System.Windows.Forms.RichTextBox txtBuffer;
        #endregion
        #region Variables
        /// <summary>
        /// The machine settings from the last file read by UpdateMachineSelection. It is null until
        /// a file has been read, and InitPortController and SendToMachine dereference it without
        /// checking.
        /// </summary>
        private CMachine thisParams = null;
        /// <summary>
        /// True from a successful SetStartState until the next SetEndState; cmdStop_Click asks for
        /// confirmation only while it is set.
        /// </summary>
        private bool bSending = false;
        /// <summary>
        /// Set by a Stop confirmation or by a transfer-complete event, read by the send loop before
        /// each line and by cmdSend_Click to choose the final message.
        /// </summary>
        private bool m_CancelSend = false;

        /// <summary>
        /// Full path of the program file; if no file exists there, no lines are loaded.
        /// </summary>
        public string m_thisProgram = "";
        /// <summary>
        /// Machine file name given to the two-argument constructor; only its file-name part is
        /// matched against the list.
        /// </summary>
        public string m_thisMachine = "";
        /// <summary>
        /// True while Delay is spinning; cleared by tmrDelayTimer_Tick or by SetEndState.
        /// </summary>
        private bool m_DelayTime = false;

        /// <summary>
        /// Set to true by InitPortController when the ports cannot be listed or the port cannot be
        /// opened; this class only writes it.
        /// </summary>
        public bool shutDown = false;

        /// <summary>
        /// The program lines that SendToMachine walks through; stays null when the program file was
        /// not found.
        /// </summary>
        private string[] m_buffer;
        #endregion
        #region Constructors

        /// <summary>
        /// Sets up the dialog for one program file and one machine file. Failures during setup show
        /// the exception text and ask the application to exit, and the finally block still runs.
        /// </summary>
        public frmSendStatus(string thisProgram, string thisMachine)
        {
            // Must come first, because every later step reads or writes the designer-created
            // controls.
            InitializeComponent();

            InitializeBackgoundWorker();

            // These fields are assigned before LoadAllMachines, which reads m_thisMachine to pick
            // the initial entry.
            m_thisProgram = thisProgram;
            m_thisMachine = thisMachine;

            try
            {
                // The combo must be filled and a machine selected before UpdateMachineSelection
                // reads cboMachine.Text.
                LoadAllMachines();
                // Control texts come from the resource IDs stored in each control's Tag, so this
                // overwrites whatever text the designer resources applied.
                LoadStringResources();
                // DoEvents lets the form process pending messages before the machine file is read
                // and the port is opened.
                Application.DoEvents();

                // Reads the selected machine file and opens and configures the port, so the
                // control-line images show the current state of the port.
                UpdateMachineSelection();

                // The constructor takes the program file path and the machine file name. A machine
                // file that is not in the list falls back to the first entry.
                labelStatusTQ.Text = CReader.ReadResource((int)RES_ID.STOPPED);

                // When the file is missing, m_buffer stays null and the file name and path labels
                // keep their designer values.
                if (File.Exists(m_thisProgram))
                {
                    txtBuffer.LoadFile(m_thisProgram, RichTextBoxStreamType.PlainText);
                    // Lines splits the loaded text at its line breaks. For example, a file holding
                    // "G0 X0", a line break, then "M30" gives two entries.
                    m_buffer = txtBuffer.Lines;

                    labelFileNameTQ.Text = Path.GetFileName(thisProgram);
                    // This path is read once by InitTooltips below, so it has to be set first.
                    lblHiddenPath.Text = thisProgram;
                }

                // With KeyPreview on, the form receives F1 in frmSendStatus_KeyDown even while a
                // child control has focus.
                this.KeyPreview = true;

                InitTooltips();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                // Application.Exit asks the message loops to end but does not leave this
                // constructor, so the finally block below still runs.
                Application.Exit();
            }
            finally
            {
                // This always runs, even after a failed setup. It closes the port that
                // UpdateMachineSelection opened, so a send has to reopen it through SetStartState.
                SetEndState(false);
            }
        }
        /// <summary>
        /// Behaves like the two-argument constructor but leaves m_thisMachine empty, so
        /// LoadAllMachines selects the first machine in the list.
        /// </summary>
        public frmSendStatus(string thisProgram)
        {
            InitializeComponent();

            InitializeBackgoundWorker();

            m_thisProgram = thisProgram;

            try
            {
                LoadAllMachines();
                LoadStringResources();
                Application.DoEvents();

                UpdateMachineSelection();

                labelStatusTQ.Text = CReader.ReadResource((int)RES_ID.STOPPED);

                if (File.Exists(m_thisProgram))
                {
                    txtBuffer.LoadFile(m_thisProgram, RichTextBoxStreamType.PlainText);
                    m_buffer = txtBuffer.Lines;

                    labelFileNameTQ.Text = Path.GetFileName(thisProgram);
                    lblHiddenPath.Text = thisProgram;
                }

                this.KeyPreview = true;

                InitTooltips();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                Application.Exit();
            }
            finally
            {
                // Closes the port opened by UpdateMachineSelection and puts the controls in their
                // idle layout.
                SetEndState(false);
            }
        }

        // Backgound Worker Methods
        void InitializeBackgoundWorker()
        {
            
        }

        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the image lists, the tooltips and the delay timer created with it,
            // so they are disposed here; the port controller, Timer1 and the help provider were
            // not added to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSendStatus));
            this.fraTransferStatus = new System.Windows.Forms.GroupBox();
            this.lblBytes = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdSetup = new System.Windows.Forms.Button();
            this.imgStatus = new System.Windows.Forms.ImageList(this.components);
            this.cboMachine = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.prgSendProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.lblAVI = new System.Windows.Forms.Label();
            this.fraHandShake = new System.Windows.Forms.GroupBox();
            this.XONXOFF = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.RTSCTS = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.DTRDSR = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblXONXOFF = new System.Windows.Forms.Label();
            this.lblRTSCTS = new System.Windows.Forms.Label();
            this.lblDRTDSR = new System.Windows.Forms.Label();
            this.labelStatusTQ = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.labelLinesSentTQ = new System.Windows.Forms.Label();
            this.labelBytesUsedTQ = new System.Windows.Forms.Label();
            this.labelFileNameTQ = new System.Windows.Forms.Label();
            this.lblTheMachineTQ = new System.Windows.Forms.Label();
            this.lblLinesSent = new System.Windows.Forms.Label();
            this.lblBytesSent = new System.Windows.Forms.Label();
            this.lblFile = new System.Windows.Forms.Label();
            this.lblMachine = new System.Windows.Forms.Label();
            this.fraControlLines = new System.Windows.Forms.GroupBox();
            this.DTR = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblDTR = new System.Windows.Forms.Label();
            this.RTS = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblRTS = new System.Windows.Forms.Label();
            this.ERROR = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.DSR = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.CTS = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.CD = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblDataSetReady = new System.Windows.Forms.Label();
            this.lblClearToSend = new System.Windows.Forms.Label();
            this.lblCD = new System.Windows.Forms.Label();
            this.portController1 = new SciCom.PortController();
            this.cmdClose = new Infragistics.Win.Misc.UltraButton();
            this.cmdStop = new Infragistics.Win.Misc.UltraButton();
            this.cmdSend = new Infragistics.Win.Misc.UltraButton();
            this.Timer1 = new System.Timers.Timer();
            this.cmdPause = new Infragistics.Win.Misc.UltraButton();
            this.lblHiddenPath = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdHelp = new System.Windows.Forms.Button();
            this.imgButtons = new System.Windows.Forms.ImageList(this.components);
            this.tmrDelayTimer = new System.Windows.Forms.Timer(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.txtBuffer = new System.Windows.Forms.RichTextBox();
            this.fraTransferStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMachine)).BeginInit();
            this.fraHandShake.SuspendLayout();
            this.fraControlLines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Timer1)).BeginInit();
            this.SuspendLayout();
            // 
            // fraTransferStatus
            // 
            this.fraTransferStatus.Controls.Add(this.lblBytes);
            this.fraTransferStatus.Controls.Add(this.label2);
            this.fraTransferStatus.Controls.Add(this.cmdSetup);
            this.fraTransferStatus.Controls.Add(this.cboMachine);
            this.fraTransferStatus.Controls.Add(this.prgSendProgress);
            this.fraTransferStatus.Controls.Add(this.lblAVI);
            this.fraTransferStatus.Controls.Add(this.fraHandShake);
            this.fraTransferStatus.Controls.Add(this.labelStatusTQ);
            this.fraTransferStatus.Controls.Add(this.lblStatus);
            this.fraTransferStatus.Controls.Add(this.labelLinesSentTQ);
            this.fraTransferStatus.Controls.Add(this.labelBytesUsedTQ);
            this.fraTransferStatus.Controls.Add(this.labelFileNameTQ);
            this.fraTransferStatus.Controls.Add(this.lblTheMachineTQ);
            this.fraTransferStatus.Controls.Add(this.lblLinesSent);
            this.fraTransferStatus.Controls.Add(this.lblBytesSent);
            this.fraTransferStatus.Controls.Add(this.lblFile);
            this.fraTransferStatus.Controls.Add(this.lblMachine);
            this.fraTransferStatus.Controls.Add(this.fraControlLines);
            resources.ApplyResources(this.fraTransferStatus, "fraTransferStatus");
            this.fraTransferStatus.Name = "fraTransferStatus";
            this.helpProvider1.SetShowHelp(this.fraTransferStatus, ((bool)(resources.GetObject("fraTransferStatus.ShowHelp"))));
            this.fraTransferStatus.TabStop = false;
            this.fraTransferStatus.Tag = "1111";
            // 
            // lblBytes
            // 
            this.lblBytes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblBytes, "lblBytes");
            this.lblBytes.Name = "lblBytes";
            this.helpProvider1.SetShowHelp(this.lblBytes, ((bool)(resources.GetObject("lblBytes.ShowHelp"))));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.helpProvider1.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            this.label2.Tag = "1123";
            // 
            // cmdSetup
            // 
            resources.ApplyResources(this.cmdSetup, "cmdSetup");
            this.cmdSetup.ImageList = this.imgStatus;
            this.cmdSetup.Name = "cmdSetup";
            this.helpProvider1.SetShowHelp(this.cmdSetup, ((bool)(resources.GetObject("cmdSetup.ShowHelp"))));
            this.cmdSetup.Click += new System.EventHandler(this.cmdSetup_Click);
            // 
            // imgStatus
            // 
            this.imgStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgStatus.ImageStream")));
            this.imgStatus.TransparentColor = System.Drawing.Color.Silver;
            this.imgStatus.Images.SetKeyName(0, "");
            this.imgStatus.Images.SetKeyName(1, "");
            this.imgStatus.Images.SetKeyName(2, "");
            this.imgStatus.Images.SetKeyName(3, "");
            this.imgStatus.Images.SetKeyName(4, "");
            this.imgStatus.Images.SetKeyName(5, "");
            // 
            // cboMachine
            // 
            resources.ApplyResources(this.cboMachine, "cboMachine");
            this.cboMachine.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.cboMachine.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cboMachine.Name = "cboMachine";
            this.helpProvider1.SetShowHelp(this.cboMachine, ((bool)(resources.GetObject("cboMachine.ShowHelp"))));
            this.cboMachine.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            // 
            // prgSendProgress
            // 
            this.prgSendProgress.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.prgSendProgress.FlatMode = true;
            resources.ApplyResources(this.prgSendProgress, "prgSendProgress");
            this.prgSendProgress.Name = "prgSendProgress";
            this.helpProvider1.SetShowHelp(this.prgSendProgress, ((bool)(resources.GetObject("prgSendProgress.ShowHelp"))));
            // 
            // lblAVI
            // 
            resources.ApplyResources(this.lblAVI, "lblAVI");
            this.lblAVI.Name = "lblAVI";
            this.helpProvider1.SetShowHelp(this.lblAVI, ((bool)(resources.GetObject("lblAVI.ShowHelp"))));
            this.lblAVI.Tag = "1125";
            // 
            // fraHandShake
            // 
            this.fraHandShake.Controls.Add(this.XONXOFF);
            this.fraHandShake.Controls.Add(this.RTSCTS);
            this.fraHandShake.Controls.Add(this.DTRDSR);
            this.fraHandShake.Controls.Add(this.lblXONXOFF);
            this.fraHandShake.Controls.Add(this.lblRTSCTS);
            this.fraHandShake.Controls.Add(this.lblDRTDSR);
            resources.ApplyResources(this.fraHandShake, "fraHandShake");
            this.fraHandShake.Name = "fraHandShake";
            this.helpProvider1.SetShowHelp(this.fraHandShake, ((bool)(resources.GetObject("fraHandShake.ShowHelp"))));
            this.fraHandShake.TabStop = false;
            this.fraHandShake.Tag = "1113";
            // 
            // XONXOFF
            // 
            this.XONXOFF.BorderShadowColor = System.Drawing.Color.Empty;
            this.XONXOFF.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.XONXOFF, "XONXOFF");
            this.XONXOFF.Name = "XONXOFF";
            this.helpProvider1.SetShowHelp(this.XONXOFF, ((bool)(resources.GetObject("XONXOFF.ShowHelp"))));
            this.XONXOFF.Click += new System.EventHandler(this.XONXOFF_Click);
            // 
            // RTSCTS
            // 
            this.RTSCTS.BorderShadowColor = System.Drawing.Color.Empty;
            this.RTSCTS.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.RTSCTS, "RTSCTS");
            this.RTSCTS.Name = "RTSCTS";
            this.helpProvider1.SetShowHelp(this.RTSCTS, ((bool)(resources.GetObject("RTSCTS.ShowHelp"))));
            this.RTSCTS.Click += new System.EventHandler(this.RTSCTS_Click);
            // 
            // DTRDSR
            // 
            this.DTRDSR.BorderShadowColor = System.Drawing.Color.Empty;
            this.DTRDSR.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.DTRDSR, "DTRDSR");
            this.DTRDSR.Name = "DTRDSR";
            this.helpProvider1.SetShowHelp(this.DTRDSR, ((bool)(resources.GetObject("DTRDSR.ShowHelp"))));
            this.DTRDSR.Click += new System.EventHandler(this.DTRDSR_Click);
            // 
            // lblXONXOFF
            // 
            resources.ApplyResources(this.lblXONXOFF, "lblXONXOFF");
            this.lblXONXOFF.Name = "lblXONXOFF";
            this.helpProvider1.SetShowHelp(this.lblXONXOFF, ((bool)(resources.GetObject("lblXONXOFF.ShowHelp"))));
            this.lblXONXOFF.Tag = "1119";
            // 
            // lblRTSCTS
            // 
            resources.ApplyResources(this.lblRTSCTS, "lblRTSCTS");
            this.lblRTSCTS.Name = "lblRTSCTS";
            this.helpProvider1.SetShowHelp(this.lblRTSCTS, ((bool)(resources.GetObject("lblRTSCTS.ShowHelp"))));
            this.lblRTSCTS.Tag = "1063";
            // 
            // lblDRTDSR
            // 
            resources.ApplyResources(this.lblDRTDSR, "lblDRTDSR");
            this.lblDRTDSR.Name = "lblDRTDSR";
            this.helpProvider1.SetShowHelp(this.lblDRTDSR, ((bool)(resources.GetObject("lblDRTDSR.ShowHelp"))));
            this.lblDRTDSR.Tag = "1064";
            // 
            // labelStatusTQ
            // 
            this.labelStatusTQ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelStatusTQ, "labelStatusTQ");
            this.labelStatusTQ.Name = "labelStatusTQ";
            this.helpProvider1.SetShowHelp(this.labelStatusTQ, ((bool)(resources.GetObject("labelStatusTQ.ShowHelp"))));
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            this.helpProvider1.SetShowHelp(this.lblStatus, ((bool)(resources.GetObject("lblStatus.ShowHelp"))));
            this.lblStatus.Tag = "1124";
            // 
            // labelLinesSentTQ
            // 
            this.labelLinesSentTQ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelLinesSentTQ, "labelLinesSentTQ");
            this.labelLinesSentTQ.Name = "labelLinesSentTQ";
            this.helpProvider1.SetShowHelp(this.labelLinesSentTQ, ((bool)(resources.GetObject("labelLinesSentTQ.ShowHelp"))));
            // 
            // labelBytesUsedTQ
            // 
            this.labelBytesUsedTQ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelBytesUsedTQ, "labelBytesUsedTQ");
            this.labelBytesUsedTQ.Name = "labelBytesUsedTQ";
            this.helpProvider1.SetShowHelp(this.labelBytesUsedTQ, ((bool)(resources.GetObject("labelBytesUsedTQ.ShowHelp"))));
            // 
            // labelFileNameTQ
            // 
            this.labelFileNameTQ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelFileNameTQ, "labelFileNameTQ");
            this.labelFileNameTQ.Name = "labelFileNameTQ";
            this.helpProvider1.SetShowHelp(this.labelFileNameTQ, ((bool)(resources.GetObject("labelFileNameTQ.ShowHelp"))));
            this.labelFileNameTQ.MouseHover += new System.EventHandler(this.labelFileNameTQ_MouseHover);
            // 
            // lblTheMachineTQ
            // 
            this.lblTheMachineTQ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblTheMachineTQ, "lblTheMachineTQ");
            this.lblTheMachineTQ.Name = "lblTheMachineTQ";
            this.helpProvider1.SetShowHelp(this.lblTheMachineTQ, ((bool)(resources.GetObject("lblTheMachineTQ.ShowHelp"))));
            // 
            // lblLinesSent
            // 
            resources.ApplyResources(this.lblLinesSent, "lblLinesSent");
            this.lblLinesSent.Name = "lblLinesSent";
            this.helpProvider1.SetShowHelp(this.lblLinesSent, ((bool)(resources.GetObject("lblLinesSent.ShowHelp"))));
            this.lblLinesSent.Tag = "1122";
            // 
            // lblBytesSent
            // 
            resources.ApplyResources(this.lblBytesSent, "lblBytesSent");
            this.lblBytesSent.Name = "lblBytesSent";
            this.helpProvider1.SetShowHelp(this.lblBytesSent, ((bool)(resources.GetObject("lblBytesSent.ShowHelp"))));
            // 
            // lblFile
            // 
            resources.ApplyResources(this.lblFile, "lblFile");
            this.lblFile.Name = "lblFile";
            this.helpProvider1.SetShowHelp(this.lblFile, ((bool)(resources.GetObject("lblFile.ShowHelp"))));
            this.lblFile.Tag = "1121";
            // 
            // lblMachine
            // 
            resources.ApplyResources(this.lblMachine, "lblMachine");
            this.lblMachine.Name = "lblMachine";
            this.helpProvider1.SetShowHelp(this.lblMachine, ((bool)(resources.GetObject("lblMachine.ShowHelp"))));
            this.lblMachine.Tag = "1120";
            // 
            // fraControlLines
            // 
            this.fraControlLines.Controls.Add(this.DTR);
            this.fraControlLines.Controls.Add(this.lblDTR);
            this.fraControlLines.Controls.Add(this.RTS);
            this.fraControlLines.Controls.Add(this.lblRTS);
            this.fraControlLines.Controls.Add(this.ERROR);
            this.fraControlLines.Controls.Add(this.DSR);
            this.fraControlLines.Controls.Add(this.CTS);
            this.fraControlLines.Controls.Add(this.CD);
            this.fraControlLines.Controls.Add(this.label4);
            this.fraControlLines.Controls.Add(this.lblDataSetReady);
            this.fraControlLines.Controls.Add(this.lblClearToSend);
            this.fraControlLines.Controls.Add(this.lblCD);
            resources.ApplyResources(this.fraControlLines, "fraControlLines");
            this.fraControlLines.Name = "fraControlLines";
            this.helpProvider1.SetShowHelp(this.fraControlLines, ((bool)(resources.GetObject("fraControlLines.ShowHelp"))));
            this.fraControlLines.TabStop = false;
            this.fraControlLines.Tag = "1112";
            // 
            // DTR
            // 
            this.DTR.BorderShadowColor = System.Drawing.Color.Empty;
            this.DTR.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.DTR, "DTR");
            this.DTR.Name = "DTR";
            this.helpProvider1.SetShowHelp(this.DTR, ((bool)(resources.GetObject("DTR.ShowHelp"))));
            this.DTR.Click += new System.EventHandler(this.DTR_Click);
            // 
            // lblDTR
            // 
            resources.ApplyResources(this.lblDTR, "lblDTR");
            this.lblDTR.Name = "lblDTR";
            this.helpProvider1.SetShowHelp(this.lblDTR, ((bool)(resources.GetObject("lblDTR.ShowHelp"))));
            this.lblDTR.Tag = "1118";
            // 
            // RTS
            // 
            this.RTS.BorderShadowColor = System.Drawing.Color.Empty;
            this.RTS.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.RTS, "RTS");
            this.RTS.Name = "RTS";
            this.helpProvider1.SetShowHelp(this.RTS, ((bool)(resources.GetObject("RTS.ShowHelp"))));
            this.RTS.Click += new System.EventHandler(this.RTS_Click);
            // 
            // lblRTS
            // 
            resources.ApplyResources(this.lblRTS, "lblRTS");
            this.lblRTS.Name = "lblRTS";
            this.helpProvider1.SetShowHelp(this.lblRTS, ((bool)(resources.GetObject("lblRTS.ShowHelp"))));
            this.lblRTS.Tag = "1117";
            // 
            // ERROR
            // 
            this.ERROR.BorderShadowColor = System.Drawing.Color.Empty;
            this.ERROR.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.ERROR, "ERROR");
            this.ERROR.Name = "ERROR";
            this.helpProvider1.SetShowHelp(this.ERROR, ((bool)(resources.GetObject("ERROR.ShowHelp"))));
            // 
            // DSR
            // 
            this.DSR.BorderShadowColor = System.Drawing.Color.Empty;
            this.DSR.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.DSR, "DSR");
            this.DSR.Name = "DSR";
            this.helpProvider1.SetShowHelp(this.DSR, ((bool)(resources.GetObject("DSR.ShowHelp"))));
            this.DSR.Click += new System.EventHandler(this.DSR_Click);
            // 
            // CTS
            // 
            this.CTS.BorderShadowColor = System.Drawing.Color.Empty;
            this.CTS.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.CTS, "CTS");
            this.CTS.Name = "CTS";
            this.helpProvider1.SetShowHelp(this.CTS, ((bool)(resources.GetObject("CTS.ShowHelp"))));
            this.CTS.Click += new System.EventHandler(this.CTS_Click);
            // 
            // CD
            // 
            this.CD.BorderShadowColor = System.Drawing.Color.Empty;
            this.CD.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.CD, "CD");
            this.CD.Name = "CD";
            this.helpProvider1.SetShowHelp(this.CD, ((bool)(resources.GetObject("CD.ShowHelp"))));
            this.CD.Click += new System.EventHandler(this.CD_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.helpProvider1.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            this.label4.Tag = "1102";
            // 
            // lblDataSetReady
            // 
            resources.ApplyResources(this.lblDataSetReady, "lblDataSetReady");
            this.lblDataSetReady.Name = "lblDataSetReady";
            this.helpProvider1.SetShowHelp(this.lblDataSetReady, ((bool)(resources.GetObject("lblDataSetReady.ShowHelp"))));
            this.lblDataSetReady.Tag = "1116";
            // 
            // lblClearToSend
            // 
            resources.ApplyResources(this.lblClearToSend, "lblClearToSend");
            this.lblClearToSend.Name = "lblClearToSend";
            this.helpProvider1.SetShowHelp(this.lblClearToSend, ((bool)(resources.GetObject("lblClearToSend.ShowHelp"))));
            this.lblClearToSend.Tag = "1115";
            // 
            // lblCD
            // 
            resources.ApplyResources(this.lblCD, "lblCD");
            this.lblCD.Name = "lblCD";
            this.helpProvider1.SetShowHelp(this.lblCD, ((bool)(resources.GetObject("lblCD.ShowHelp"))));
            this.lblCD.Tag = "1114";
            // 
            // portController1
            // 
            this.portController1.BaudRate = 9600;
            this.portController1.Break = false;
            this.portController1.DataBits = ((short)(8));
            this.portController1.Dtr = false;
            this.portController1.DtrDsr = false;
            this.portController1.EnableReadOnEventChar = false;
            this.portController1.EventChar = '\0';
            this.portController1.ForceBeginInvokeEventFiring = false;
            this.portController1.Parity = SciCom.PortController.ParityValue.None;
            this.portController1.ReceiveBufferSize = ((short)(8192));
            this.portController1.Rts = false;
            this.portController1.RtsCts = false;
            this.portController1.StopBits = SciCom.PortController.StopBitsValue.One;
            this.portController1.TraceOutput = false;
            this.portController1.TransmitBufferSize = ((short)(8192));
            this.portController1.XoffByte = ((byte)(0));
            this.portController1.XonByte = ((byte)(0));
            this.portController1.XonXoff = false;
            this.portController1.OnFileTransferComplete += new SciCom.PortController.FileTransferCompleteEventHandler(this.portController1_OnFileTransferComplete);
            this.portController1.OnDsrToggle += new SciCom.PortController.ControlLineEventHandler(this.portController1_OnDsrToggle);
            this.portController1.OnCdToggle += new SciCom.PortController.ControlLineEventHandler(this.portController1_OnCdToggle);
            this.portController1.OnDataReceived += new System.EventHandler(this.portController1_OnDataReceived);
            this.portController1.OnError += new System.EventHandler(this.portController1_OnError);
            this.portController1.OnFileTransferStatusUpdate += new SciCom.PortController.FileTransferStatusEventHandler(this.portController1_OnFileTransferStatusUpdate);
            this.portController1.OnTQEmpty += new System.EventHandler(this.portController1_OnTQEmpty);
            this.portController1.OnCtsToggle += new SciCom.PortController.ControlLineEventHandler(this.portController1_OnCtsToggle);
            // 
            // cmdClose
            // 
            this.cmdClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            resources.ApplyResources(this.cmdClose, "cmdClose");
            this.cmdClose.Name = "cmdClose";
            this.helpProvider1.SetShowHelp(this.cmdClose, ((bool)(resources.GetObject("cmdClose.ShowHelp"))));
            this.cmdClose.Tag = "1129";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdStop
            // 
            this.cmdStop.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            resources.ApplyResources(this.cmdStop, "cmdStop");
            this.cmdStop.Name = "cmdStop";
            this.helpProvider1.SetShowHelp(this.cmdStop, ((bool)(resources.GetObject("cmdStop.ShowHelp"))));
            this.cmdStop.Tag = "1126";
            this.cmdStop.Click += new System.EventHandler(this.cmdStop_Click);
            // 
            // cmdSend
            // 
            this.cmdSend.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            resources.ApplyResources(this.cmdSend, "cmdSend");
            this.cmdSend.Name = "cmdSend";
            this.helpProvider1.SetShowHelp(this.cmdSend, ((bool)(resources.GetObject("cmdSend.ShowHelp"))));
            this.cmdSend.Tag = "1128";
            this.cmdSend.Click += new System.EventHandler(this.cmdSend_Click);
            // 
            // Timer1
            // 
            this.Timer1.SynchronizingObject = this;
            this.Timer1.Elapsed += new System.Timers.ElapsedEventHandler(this.Timer1_Elapsed);
            // 
            // cmdPause
            // 
            this.cmdPause.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            resources.ApplyResources(this.cmdPause, "cmdPause");
            this.cmdPause.Name = "cmdPause";
            this.helpProvider1.SetShowHelp(this.cmdPause, ((bool)(resources.GetObject("cmdPause.ShowHelp"))));
            this.cmdPause.Tag = "1127";
            this.cmdPause.Click += new System.EventHandler(this.cmdPause_Click);
            // 
            // lblHiddenPath
            // 
            resources.ApplyResources(this.lblHiddenPath, "lblHiddenPath");
            this.lblHiddenPath.Name = "lblHiddenPath";
            this.helpProvider1.SetShowHelp(this.lblHiddenPath, ((bool)(resources.GetObject("lblHiddenPath.ShowHelp"))));
            // 
            // cmdHelp
            // 
            resources.ApplyResources(this.cmdHelp, "cmdHelp");
            this.cmdHelp.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHelp.ForeColor = System.Drawing.SystemColors.Control;
            this.cmdHelp.ImageList = this.imgButtons;
            this.cmdHelp.Name = "cmdHelp";
            this.helpProvider1.SetShowHelp(this.cmdHelp, ((bool)(resources.GetObject("cmdHelp.ShowHelp"))));
            this.cmdHelp.UseVisualStyleBackColor = false;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // imgButtons
            // 
            this.imgButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButtons.ImageStream")));
            this.imgButtons.TransparentColor = System.Drawing.Color.Silver;
            this.imgButtons.Images.SetKeyName(0, "");
            this.imgButtons.Images.SetKeyName(1, "");
            this.imgButtons.Images.SetKeyName(2, "");
            this.imgButtons.Images.SetKeyName(3, "");
            this.imgButtons.Images.SetKeyName(4, "");
            this.imgButtons.Images.SetKeyName(5, "");
            this.imgButtons.Images.SetKeyName(6, "");
            this.imgButtons.Images.SetKeyName(7, "");
            // 
            // tmrDelayTimer
            // 
            this.tmrDelayTimer.Tick += new System.EventHandler(this.tmrDelayTimer_Tick);
            // 
            // txtBuffer
            // 
            this.txtBuffer.DetectUrls = false;
            resources.ApplyResources(this.txtBuffer, "txtBuffer");
            this.txtBuffer.Name = "txtBuffer";
            // 
            // frmSendStatus
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.txtBuffer);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.lblHiddenPath);
            this.Controls.Add(this.cmdPause);
            this.Controls.Add(this.cmdSend);
            this.Controls.Add(this.cmdStop);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.fraTransferStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmSendStatus";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmSendStatus_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSendStatus_Closing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmSendStatus_KeyPress);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmSendStatus_HelpRequested);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSendStatus_KeyDown);
            this.fraTransferStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboMachine)).EndInit();
            this.fraHandShake.ResumeLayout(false);
            this.fraControlLines.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Timer1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Waits the given number of seconds without blocking the UI: 3 gives an interval of 3000
        /// ms. The loop spins on DoEvents until tmrDelayTimer_Tick or SetEndState clears
        /// m_DelayTime.
        /// </summary>
        private void Delay(int delay) 
        {
            try
            {
                // The timer is started before its interval is set. If the interval assignment
                // throws, m_DelayTime is never set, and the empty catch returns at once without
                // waiting.
                this.tmrDelayTimer.Enabled = true;
                this.tmrDelayTimer.Interval = delay * 1000;
                this.m_DelayTime = true;

                // Because messages are pumped here, Stop, Close and port events can all run in the
                // middle of a send.
                while (this.m_DelayTime)
                {
                    // This is a busy loop: it keeps one CPU core busy for the whole delay while
                    // handling window messages.
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            catch 
            { 
            }
        }

        /// <summary>
        /// The tooltip text is taken once from lblHiddenPath. It stays empty when the program file
        /// was not found at construction.
        /// </summary>
        private void InitTooltips()
        {
            // This local tooltip hides the toolTip1 field. It is created with components, so it is
            // released when the form is disposed.
            System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip(this.components);

            // The tip stays up for 3000 ms and appears after the mouse has rested for 500 ms.
            toolTip1.AutoPopDelay = 3000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.labelFileNameTQ, this.lblHiddenPath.Text);
            toolTip1.Active = true;
        }

        /// <summary>
        /// Each Tag holds a numeric resource ID. A non-numeric Tag makes Convert.ToInt32 throw, and
        /// the constructor's catch exits the application.
        /// </summary>
        private void LoadStringResources()
        {
            foreach (System.Windows.Forms.Control ctrl in this.Controls)
            {
                //Load the form's controls

                if (ctrl.Tag != null)
                {
                    // A Tag such as "1120" becomes the resource ID 1120, and the text stored under
                    // that ID replaces the control's Text.
                    int ResID = Convert.ToInt32(ctrl.Tag.ToString());
                    ctrl.Text = CReader.ReadResource(ResID);
                }
                // Only three levels are localized: the form, its group boxes, and group boxes
                // inside those. The type test is an exact name match, so subclasses are skipped.
                if (ctrl.GetType().Name == "GroupBox")
                {
                    //Load the groupbox's controls
                    foreach (System.Windows.Forms.Control childCtrl in ctrl.Controls)
                    {
                        if (childCtrl.Tag != null)
                        {
                            int ResID = Convert.ToInt32(childCtrl.Tag.ToString());
                            childCtrl.Text = CReader.ReadResource(ResID);
                        }

                        if (childCtrl.GetType().Name == "GroupBox")
                        {
                            foreach (System.Windows.Forms.Control tmpCtrl in childCtrl.Controls)
                            {
                                if (tmpCtrl.Tag != null)
                                {
                                    int ResID = Convert.ToInt32(tmpCtrl.Tag.ToString());
                                    tmpCtrl.Text = CReader.ReadResource(ResID);
                                }
                            }
                        }
                    }
                }
            }
            // The caption comes from a fixed resource ID, because the form itself has no Tag.
            this.Text = CReader.ReadResource((int)RES_ID.TRANSFERSTATUS);
        }

        /// <summary>
        /// Fills the machine combo from the machines folder and selects the requested, default or
        /// first machine. Any exception leaves the first entry selected when one exists.
        /// </summary>
        private void LoadAllMachines()
        {
            try
            {
                string homeDir = getPathToMachines();

                // If the folder is missing, the list is not cleared or filled, and the selection
                // step below still runs against it.
                if (Directory.Exists(homeDir))
                {
                    DirectoryInfo d = new DirectoryInfo(homeDir);

                    cboMachine.Items.Clear();
                    foreach (FileInfo fi in d.GetFiles("*.xml"))
                    {
                        // fi.Name is already a bare file name, so GetFileName leaves it unchanged.
                        // Because the designer sorts the list in ascending order, index 0 is the
                        // first name in sort order.
                        cboMachine.Items.Add(Path.GetFileName(fi.Name));
                    }
                }
                {
                    // This block runs whether or not the folder existed.
                    string selectedMachine = null;
                    // m_thisMachine starts as an empty string, not null. The default-machine
                    // lookup is used only when a caller sets it to null.
                    if (m_thisMachine != null)
                    {
                        selectedMachine = Path.GetFileName(m_thisMachine);
                    }
                    else
                    {
                        CMachine m = new CMachine();
                        selectedMachine = m.GetDefaultMachine();
                    }
                    if (string.IsNullOrEmpty(selectedMachine))
                    {
                        cboMachine.SelectedIndex = 0;
                    }
                    else
                    {
                        // A name that is not in the list falls back to the first machine.
                        int i = cboMachine.FindString(selectedMachine);
                        // -1 means no entry matched the requested name.
                        if (i != -1)
                        {
                            cboMachine.SelectedIndex = i;

                        }
                        else
                        {
                            cboMachine.SelectedIndex = 0;
                        }

                    }
                }
            }
            catch (Exception)
            {
                // With no machine files there is nothing to select.
                if (cboMachine.Items.Count > 0)
                    cboMachine.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Appends a trailing backslash only when one is missing, so "C:\a" becomes "C:\a\" and
        /// "C:\a\" is returned unchanged.
        /// </summary>
        public string AddBackSlash(string instring)
        {
            // A null argument throws here, because EndsWith is called on it.
            if (instring.EndsWith("\\"))
            {
                return instring;
            }
            else
            {
                return (instring + "\\");
            }
        }
        
        /// <summary>
        /// Empty combo text returns without reading anything, and thisParams keeps its previous
        /// value, which is null before the first load. A valid file is read and the port is opened
        /// and configured.
        /// </summary>
        private void UpdateMachineSelection() 
        {
            // Reads the machine file named by the combo and opens the port with its settings.
            // Errors, including parse failures thrown by InitPortController outside its own try,
            // are shown in a message box and leave thisParams as it was.
            try
            {
                string homeDir = getPathToMachines();
                string thisMachine = cboMachine.Text;
                if (thisMachine.Length == 0)
                {
                    return;
                }
                // Only the file name is kept in the combo, so the folder is joined back on. For
                // example, "Mill.xml" becomes "<machines folder>\Mill.xml".
                thisMachine =  Path.Combine(homeDir,thisMachine);
                if (File.Exists(thisMachine))
                {
                    CMachine m = new CMachine();
                    // thisParams is replaced only when the file exists, so a missing file keeps
                    // the previous machine's settings.
                    thisParams = m.ReadMachineInfo(thisMachine);

                    // The result is ignored here; InitPortController has already shown its own
                    // message box on failure.
                    InitPortController();

                }
                else
                {
                    MessageBox.Show(this, CReader.ReadResource(1106) + " " + cboMachine.Text + " does not exist",
                        CReader.ReadResource(1106), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception e)
            { 
                MessageBox.Show(this, e.Message, "Function -> UpdateMachineSelection()");
            }
        }

        /// <summary>
        /// Returns the controls to the idle layout, then always releases any delay, closes the port
        /// and clears bSending.
        /// </summary>
        private void SetEndState(bool Break)
        {
            // Resets the counters, hides the progress bar and animation label, enables Send and
            // Close and disables Stop and Pause. The Break argument does not change what happens.
            try
            {
                labelLinesSentTQ.Text = "0";
                labelBytesUsedTQ.Text = "0";
                lblAVI.Visible = false;
                prgSendProgress.Minimum = 0;
                prgSendProgress.Value = 0;
                prgSendProgress.Visible = false;
                cmdStop.Enabled = false;
                cmdSend.Enabled = true;
                cmdClose.Enabled = true;
                cmdPause.Enabled = false;
                labelStatusTQ.Text = CReader.ReadResource((int)RES_ID.STOPPED);
                lblBytes.Text = "0";
            }
            catch
            {
            }
            finally
            {
                // Clearing the flag releases any Delay loop still spinning, so the send loop can
                // notice a cancel.
                this.m_DelayTime = false;
                if (this.tmrDelayTimer.Enabled)
                {
                    this.tmrDelayTimer.Enabled = false;
                }
                // Pumping messages here lets a Delay loop that sees m_DelayTime cleared unwind
                // before the port is closed.
                Application.DoEvents();
                // The port is closed on every end state, including the one at construction.
                ClosePort();
                // bSending is cleared last, after the port is closed, so a Stop click during this
                // method still counts as mid-transfer.
                bSending = false;
            }
        }

        /// <summary>
        /// Opens the configured port if it is not open yet, then applies every serial setting from
        /// thisParams. It returns false after showing a message box when the port cannot be found
        /// or opened; Parse failures in the settings part throw to the caller.
        /// </summary>
        private bool InitPortController()
        {
            Boolean bResult = false;

            try
            {
                // If the port is already open, no port lookup is done, and control goes straight
                // to applying the settings.
                if (!portController1.IsOpen)
                {
                    try
                    {
                        // A null list is treated as "no ports".
                        StringCollection ports = portController1.SystemPorts;
                        if (ports == null)
                        {
                            string MsgNotFound = CReader.ReadResource((int)RES_ID.COMMPORTNOTFOUND);
                            MessageBox.Show(this, MsgNotFound, CReader.ReadResource((int)RES_ID.MCCOMMERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // shutDown is set only when no port can be listed or opening fails,
                            // not when the configured port is simply missing from the list.
                            shutDown = true;
                            return false;
                        }
                        foreach (string port in ports)
                        {
                            // The names are compared after trimming and lowercasing, so a
                            // configured " com3" matches "COM3". Open still receives the
                            // configured name untrimmed.
                            if (port.Trim().ToLower() == this.thisParams.Port.Trim().ToLower())
                            {
                                portController1.Open(this.thisParams.Port);
                                bResult = true;
                                break;
                            }
                        }

                        if (!bResult)
                        {
                            MessageBox.Show(this, CReader.ReadResource((int)RES_ID.COMMPORTNOTFOUND), CReader.ReadResource((int)RES_ID.MCCOMMERROR), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                           
                            // Here shutDown stays false, unlike the null-list case above.
                            return false;
                        }
                    }
                    catch (Exception e)
                    {
                        // The library's exception text is matched exactly after lowercasing, so
                        // every case label must be all lower case and worded word for word.
                        String Msg = e.Message.ToLower();
                        switch (Msg)
                        {
                            case "port is already open.":
                                break;
                            // When the ports cannot be listed, the configured port is opened
                            // directly without checking it against any list.
                            case "unable to enumerate system ports.  you may still be able to open a port directly using the open() method.":
                                portController1.Open(this.thisParams.Port);
                                break;
                            case "could not open port.  this may be because the port does not exist or is already in use.":
                                string MsgNotFounded = CReader.ReadResource((int)RES_ID.COMMPORTNOTHERE);
                                MessageBox.Show(this, MsgNotFounded, CReader.ReadResource((int)RES_ID.MCCOMMERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                shutDown = true;
                                return false;
                            default:
                                MessageBox.Show(this, " InitPortController " + e.Message, CReader.ReadResource((int)RES_ID.MCCOMMERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                shutDown = true;
                                return false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // This outer handler never sets shutDown, whatever the message.
                String M = e.Message.ToLower();
                switch (M)
                {
                    case "port is already open.":
                        break;
                    case "could not open port. this may be because the port does not exist or it is already in use.":
                        string MsgNotFounded = CReader.ReadResource((int)RES_ID.COMMPORTNOTHERE);
                        MessageBox.Show(this, MsgNotFounded, "frmSendStatus.InitPortController()", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return false;
                    default:
                        MessageBox.Show(this, e.Message, "InitPortController", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return false;
                }
            }

            // The settings below are applied whether the port was just opened or was already open.
            // This lets a changed machine file take effect on the open port.
            portController1.BaudRate = int.Parse(this.thisParams.BaudRate);
            portController1.DataBits = short.Parse(this.thisParams.DataBits);
            // XonXoff defaults to on. A FlowControl value outside "0" to "3" leaves it on, with
            // RTS/CTS and DTR/DSR unchanged.
            portController1.XonXoff = true;
            switch (thisParams.FlowControl)
            {
                // "0" means no flow control. RTS and DTR are only ever raised here, never lowered,
                // so a line raised for an earlier machine stays up.
                case "0":
                    portController1.RtsCts = false;
                    portController1.DtrDsr = false;
                    portController1.XonXoff = false;
                    // bool.Parse accepts only "True" or "False" in any letter case, with
                    // surrounding white space, and throws on anything else, such as "1".
                    if (bool.Parse(thisParams.EnableRTS))
                        portController1.Rts = true;
                    if (bool.Parse(thisParams.EnableDTR))
                        portController1.Dtr = true;
                    break;

                case "1":
                    portController1.RtsCts = false;
                    portController1.DtrDsr = false;
                    portController1.XonXoff = true;
                    if (bool.Parse(thisParams.EnableRTS))
                        portController1.Rts = true;
                    if (bool.Parse(thisParams.EnableDTR))
                        portController1.Dtr = true;
                    break;

                // "2" selects hardware flow control: RTS/CTS when EnableRTSCTS is true, otherwise
                // DTR/DSR. "3" is the same plus XON/XOFF.
                case "2":
                    // For example, EnableRTSCTS "False" with FlowControl "2" turns on DTR/DSR and
                    // turns off both RTS/CTS and XON/XOFF.
                    if (bool.Parse(thisParams.EnableRTSCTS))
                    {
                        portController1.RtsCts = true;
                        portController1.DtrDsr = false;
                    }
                    else
                    {
                        portController1.RtsCts = false;
                        portController1.DtrDsr = true;
                    }
                    portController1.XonXoff = false;
                    break;

                case "3":
                    if (bool.Parse(thisParams.EnableRTSCTS))
                    {
                        portController1.RtsCts = true;
                        portController1.DtrDsr = false;
                    }
                    else
                    {
                        portController1.RtsCts = false;
                        portController1.DtrDsr = true;
                    }
                    portController1.XonXoff = true;
                    break;
            }

            // An unrecognised StopBits or Parity string keeps the controller's current value,
            // which is either the designer default or the previous machine's setting.
            switch (thisParams.StopBits)
            {
                case "1":
                    portController1.StopBits = SciCom.PortController.StopBitsValue.One;
                    break;
                case "1.5":
                    portController1.StopBits = SciCom.PortController.StopBitsValue.OnePointFive;
                    break;
                case "2":
                    portController1.StopBits = SciCom.PortController.StopBitsValue.Two;
                    break;
            }

            // The backslash is stripped and the rest is parsed as a decimal byte, so "\12" gives
            // 12. Byte.Parse throws on text outside 0 to 255.
            portController1.XoffByte = Byte.Parse(thisParams.XOffChar.Replace(@"\", ""));
            portController1.XonByte = Byte.Parse(thisParams.XOnChar.Replace(@"\", ""));

            switch (thisParams.Parity)
            {
                case "None":
                    portController1.Parity = SciCom.PortController.ParityValue.None;
                    break;
                case "Odd":
                    portController1.Parity = SciCom.PortController.ParityValue.Odd;
                    break;
                case "Even":
                    portController1.Parity = SciCom.PortController.ParityValue.Even;
                    break;
                case "Mark":
                    portController1.Parity = SciCom.PortController.ParityValue.Mark;
                    break;
                case "Space":
                    portController1.Parity = SciCom.PortController.ParityValue.Space;
                    break;
            }

            // The images are refreshed after all settings are applied, so the mode images match
            // the new flow-control choice.
            this.CurrentPortStatus();

            // Shows the controller's count of bytes used in its transmit queue at setup time.
            labelBytesUsedTQ.Text = portController1.BytesUsedTQ.ToString();

            // Image 5 is shown after a successful setup, and portController1_OnError switches it
            // to image 4.
            ERROR.Image = imgStatus.Images[5];

            return true;
        }

        /// <summary>
        /// Image 0 marks a line or mode as on and image 1 as off. Nothing is updated while the port
        /// is closed.
        /// </summary>
        private void CurrentPortStatus()
        {
            if (portController1.IsOpen)
            {

                // Cd, Cts and Dsr are read from the port, while Rts, Dtr and the three mode flags
                // show what InitPortController last set.
                CD.Image = this.portController1.Cd ? imgStatus.Images[0] : imgStatus.Images[1];
                RTS.Image = this.portController1.Rts ? imgStatus.Images[0] : imgStatus.Images[1];
                DTR.Image = this.portController1.Dtr ? imgStatus.Images[0] : imgStatus.Images[1];
                CTS.Image = this.portController1.Cts ? imgStatus.Images[0] : imgStatus.Images[1];
                DSR.Image = this.portController1.Dsr ? imgStatus.Images[0] : imgStatus.Images[1];
                DTRDSR.Image = this.portController1.DtrDsr ? imgStatus.Images[0] : imgStatus.Images[1];
                RTSCTS.Image = this.portController1.RtsCts ? imgStatus.Images[0] : imgStatus.Images[1];
                XONXOFF.Image = this.portController1.XonXoff ? imgStatus.Images[0] : imgStatus.Images[1];
            }
        }

        /// <summary>
        /// The transmit queue is cleared before closing. Errors while closing are swallowed so that
        /// SetEndState always completes.
        /// </summary>
        private void ClosePort()
        {
            try
            {
                if (portController1.IsOpen)
                {
                    // Pending window messages are handled before and after clearing the queue, and
                    // then the port is closed.
                    Application.DoEvents();
                    portController1.ClearTQ();
                    Application.DoEvents();
                    portController1.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The send controls are switched on only after InitPortController succeeds. On failure
        /// nothing changes and false is returned.
        /// </summary>
        private bool SetStartState()
        {
            try
            {
                // InitPortController can throw from its settings step; that is reported by the
                // catch below as a failed start.
                if (InitPortController())
                {
                    cmdStop.Enabled = true;
                    cmdSend.Enabled = false;
                    cmdClose.Enabled = false;
                    prgSendProgress.Minimum = 0;
                    prgSendProgress.Value = 0;
                    prgSendProgress.Visible = true;
                    lblBytes.Text = "0";
                    lblAVI.Visible = true;
                    lblAVI.Invalidate();
                    labelStatusTQ.Text = CReader.ReadResource((int)RES_ID.WAITING);
                    bSending = true;
                    // The cancel flag is cleared only here, so a cancel from an earlier run does
                    // not carry into a new send.
                    m_CancelSend = false;
                    return true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message, "frmSendStatus.SetStartState", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Reached when InitPortController returned false; it has already shown the reason.
            return false;
        }

        /// <summary>
        /// Writes the start feed, the program lines and the end feed through the open port. Returns
        /// false when cancelled or when an exception is caught. Returns true otherwise, including
        /// after an end-trigger stop or a write that timed out and set bGiveup.
        /// </summary>
        private bool SendToMachine()
        {
            bool bGiveup = false;
            // bytesWritten is the count that Write returns for each call. totalBytes adds these
            // counts and is shown on lblBytes. totalBytesUsed adds the string lengths passed to
            // Write.
            int bytesWritten;
            bool bIgnore = false;
            string EOL = "";

            long totalBytes = 0;
            long totalBytesUsed = 0;
            // This is the array loaded at construction, so edits in txtBuffer after loading are
            // not sent.
            string[] allLines = m_buffer;
            prgSendProgress.Minimum = 0;
            // An empty sendCRLF and the value "Auto" both leave EOL empty, so lines then go out
            // with no terminator appended. Otherwise the escapes are turned into real characters:
            // "\13\10" becomes "\r\n", a two-character EOL.
            bool bSendCRLF = (thisParams.sendCRLF.Length > 0);
            if (bSendCRLF && thisParams.sendCRLF != "Auto")
            {
                EOL = thisParams.sendCRLF.Replace(@"\13", "\r");
                EOL = EOL.Replace(@"\10", "\n");
            }

            // A machine file with Version above 0 stores sendTimeout in milliseconds. Older files
            // store seconds. For example, "5" in a version 0 file gives 5000 ms, and "5" in a
            // newer file gives 5 ms.
            int sendTimeout = 0;
            if (thisParams.Version > 0)
            {
                sendTimeout = int.Parse(thisParams.sendTimeout);
            }
            else
            {
                sendTimeout = int.Parse(thisParams.sendTimeout) * 1000;
            }

            try
            {

                // The start feed goes out before the first line, with the same EOL appended. For
                // example, feed "%" with EOL "\r\n" writes 3 characters.
                if (thisParams.sendAtStartFeed.Length > 0)
                {
                    // The zero test reads the raw setting, not the converted sendTimeout. With 0
                    // the write is passed -1 here, and the last program line gets a fixed 5000 ms
                    // instead.
                    if (int.Parse(thisParams.sendTimeout) == 0)
                    {
                        if (portController1.IsOpen)
                        {
                            // The length argument counts characters, which matches the byte count
                            // only when each character is sent as one byte.
                            bytesWritten = portController1.Write(thisParams.sendAtStartFeed + EOL, thisParams.sendAtStartFeed.Length + EOL.Length, -1);
                            // This is an assignment rather than "+=" because this is the first
                            // write of the transfer.
                            totalBytesUsed = thisParams.sendAtStartFeed.Length + EOL.Length;
                            totalBytes += bytesWritten;
                        }
                    }
                    else
                    {
                        if (portController1.IsOpen)
                        {
                            bytesWritten = portController1.Write(thisParams.sendAtStartFeed + EOL, thisParams.sendAtStartFeed.Length + EOL.Length,
                                sendTimeout);
                            totalBytesUsed = thisParams.sendAtStartFeed.Length + EOL.Length;
                            totalBytes += bytesWritten;
                        }
                    }
                }

                // This total counts every line, including empty, skipped and ignored ones, so it
                // works both as the progress maximum and as the "last line" test.
                long totalLines = allLines.Length;

                // An empty trigger string turns that trigger off. With no start trigger, every
                // non-empty line is eligible from the first line on.
                bool bStartTrigger = (thisParams.sendStartTrigger.Length > 0);
                bool bEndTrigger = (thisParams.sendEndTrigger.Length > 0);
                bool bTransmitLine = false;

                prgSendProgress.Maximum = (Int32)totalLines;
                prgSendProgress.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
                int count = 0;
                string tmpStr = "";
                // The cancel flag is only checked here, between lines. A Stop click is handled
                // during the DoEvents calls below, so it takes effect at the start of the next
                // line.
                foreach (string tmpLine in allLines)
                {
                    if (this.m_CancelSend)
                    {
                        return false;
                    }

                    // count advances for every line of the file, including skipped and ignored
                    // ones. The lines-sent label therefore shows the position in the file, not how
                    // many lines went out.
                    count++;
                    tmpStr = tmpLine;

                    // Empty lines bypass the start trigger, end trigger and ignore filter. They
                    // are sent as a bare EOL whenever the port is open, and they do not move the
                    // progress bar.
                    if (tmpStr.Length == 0)
                    {
                        if (int.Parse(this.thisParams.sendDelayEachLine) > 0)
                        {
                            Delay(int.Parse(thisParams.sendDelayEachLine));
                        }
                        if (int.Parse(thisParams.sendTimeout) == 0)
                        {
                            // True only for the final entry of the file. For a 10-line file, only
                            // the tenth line gets the 5000 ms write.
                            if (count == totalLines)
                            {
                                int waitTime = 5000;
                                if (portController1.IsOpen)
                                {
                                    bytesWritten = portController1.Write(tmpStr + EOL, (tmpStr.Length + EOL.Length), waitTime);
                                    totalBytesUsed += tmpStr.Length + EOL.Length;
                                    totalBytes += bytesWritten;
                                }
                            }
                            else
                            {
                                if (portController1.IsOpen)
                                {
                                    bytesWritten = portController1.Write(tmpStr + EOL, (tmpStr.Length + EOL.Length), -1);
                                    totalBytesUsed += tmpStr.Length + EOL.Length;
                                    totalBytes += bytesWritten;
                                }
                            }
                        }
                        else
                        {
                            if (portController1.IsOpen)
                            {
                                bytesWritten = portController1.Write(tmpStr + EOL, (tmpStr.Length + EOL.Length), sendTimeout);
                                totalBytesUsed += tmpStr.Length + EOL.Length;
                                totalBytes += bytesWritten;
                                // With a nonzero timeout, a write that moves no bytes ends the
                                // whole transfer. bGiveup also suppresses the end feed.
                                if (bytesWritten == 0)
                                {
                                    // The loop ends on the first empty write, and the lines after
                                    // it are not sent.
                                    bGiveup = true;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (bStartTrigger)
                        {
                            // Once the start trigger has been seen, every later line is eligible
                            // for sending. The line holding the trigger is sent as well.
                            if (!bTransmitLine && tmpStr.IndexOf(thisParams.sendStartTrigger) >= 0)
                            {
                                bTransmitLine = true;
                            }
                        }
                        else
                        {
                            bTransmitLine = true;
                        }

                        if (bTransmitLine)
                        {
                            if (bEndTrigger)
                            {
                                // The line holding the end trigger is not sent. The loop stops
                                // there, but the end feed below still goes out.
                                if (tmpStr.IndexOf(thisParams.sendEndTrigger) >= 0)
                                {
                                    break;
                                }
                            }

                            // bIgnore is reset for each line, so one ignored line does not carry
                            // over to the next.
                            bIgnore = false;

                            if (thisParams.sendIgnoreLinesContaining.Length > 0)
                            {
                                // An ignored line is not written and does not move the progress
                                // bar or the labels, but count has already advanced past it.
                                bIgnore = (tmpStr.IndexOf(thisParams.sendIgnoreLinesContaining) >= 0);
                            }

                            if (!bIgnore)
                            {
                                if ((thisParams.sendRemoveChars.Length) > 0)
                                {
                                    // sendRemoveChars is removed as one whole substring, not
                                    // character by character.
                                    tmpStr = tmpStr.Replace(thisParams.sendRemoveChars, "");
                                }
                                // Tabs become spaces before spaces are stripped. With both options
                                // on, tabs are removed too: "G1\tX10 Y5" becomes "G1X10Y5".
                                if (bool.Parse(thisParams.sendReplaceTabsWithSpaces))
                                {
                                    tmpStr = tmpStr.Replace("\t", " ");
                                }
                                if (bool.Parse(thisParams.sendRemoveWhitespace))
                                {
                                    tmpStr = tmpStr.Replace(" ", "");
                                }

                                // The delay value is in whole seconds and comes before the write,
                                // so a value of 2 waits 2 seconds before each line.
                                if (int.Parse(thisParams.sendDelayEachLine) > 0)
                                {
                                    Delay(int.Parse(thisParams.sendDelayEachLine));
                                }

                                // This uses the same timeout rule as for empty lines: with a zero
                                // setting, -1 for most lines and 5000 ms for the file's last line;
                                // otherwise the converted sendTimeout.
                                if (int.Parse(thisParams.sendTimeout) == 0)
                                {
                                    if (count == totalLines)
                                    {
                                        int waitTime = 5000;
                                        if (portController1.IsOpen)
                                        {
                                            bytesWritten = portController1.Write(tmpStr + EOL, (tmpStr.Length + EOL.Length), waitTime);
                                            totalBytesUsed += tmpStr.Length + EOL.Length;
                                            totalBytes += bytesWritten;
                                        }
                                    }
                                    else
                                    {
                                        if (portController1.IsOpen)
                                        {
                                            bytesWritten = portController1.Write(tmpStr + EOL, (tmpStr.Length + EOL.Length), -1);
                                            totalBytesUsed += tmpStr.Length + EOL.Length;
                                            totalBytes += bytesWritten;
                                        }
                                    }
                                }
                                else
                                {
                                    if (portController1.IsOpen)
                                    {
                                        bytesWritten = portController1.Write(tmpStr + EOL, (tmpStr.Length + EOL.Length), sendTimeout);
                                        totalBytesUsed += tmpStr.Length + EOL.Length;
                                        totalBytes += bytesWritten;
                                        if (bytesWritten == 0)
                                        {
                                            bGiveup = true;
                                            break;
                                        }
                                    }
                                }

                                // Progress moves only for lines actually sent, while Maximum is
                                // the full line count. Skipped lines leave the bar short of full.
                                prgSendProgress.IncrementValue(1);
                                prgSendProgress.Refresh();
                                // The label shows count, the line's position in the file; the byte
                                // label shows totalBytes, the running sum of Write results.
                                labelLinesSentTQ.Text = count.ToString();
                                labelLinesSentTQ.Refresh();
                                lblBytes.Text = totalBytes.ToString();
                                lblBytes.Refresh();
                                // Here a Stop click or port event is handled. Every write above
                                // first checks IsOpen, so after SetEndState has closed the port,
                                // the remaining writes are skipped.
                                Application.DoEvents();
                            }
                        }
                    }
                }

                // The end feed is skipped when a write timed out, but it is still sent after an
                // end-trigger break.
                if (thisParams.sendAtEndFeed.Length > 0)
                {
                    if (!bGiveup)
                    {
                        if (int.Parse(thisParams.sendTimeout) == 0)
                        {
                            if (portController1.IsOpen)
                            {
                                // The end feed goes out with the same EOL and timeout rule as the
                                // start feed.
                                bytesWritten = portController1.Write(thisParams.sendAtEndFeed + EOL, thisParams.sendAtEndFeed.Length + EOL.Length, -1);
                                totalBytesUsed += tmpStr.Length + EOL.Length;
                            }
                        }
                        else
                        {
                            if (portController1.IsOpen)
                            {
                                bytesWritten =
                                portController1.Write(thisParams.sendAtEndFeed + EOL, thisParams.sendAtEndFeed.Length + EOL.Length, sendTimeout);
                                totalBytesUsed += tmpStr.Length + EOL.Length;
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Parse failures in the machine settings, such as a non-numeric sendDelayEachLine,
                // end the send here with the exception text.
                MessageBox.Show(this, e.Message, "frmSendStatus.SendToMachine", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
            }

            return true;
        }

        private void frmSendStatus_Closing(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// With QuickSend set to "1", the form is shown first and the send starts at once.
        /// cmdSend_Click closes the form when it finishes.
        /// </summary>
        private void frmSendStatus_Load(object sender, EventArgs e)
        {
            try
            {
                // QuickSend is read from a new CMachine, not from the selected machine file.
                CMachine machine = new CMachine();
                if (machine.QuickSend() == "1")
                {
                    this.Show();
                    Application.DoEvents();
                    // This is the same path as a Send click, so the form closes once the quick
                    // send ends.
                    cmdSend_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "frmSendStatus_Load", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Application.Exit();
            }
        }

        private void Timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            // Resets the controls and closes the port before the form closes.
            SetEndState(false);
            Close();
        }

        /// <summary>
        /// Runs one complete transfer and then always closes the dialog. Messages come from
        /// SendToMachine on failure, and from here on completion or abort.
        /// </summary>
        private void cmdSend_Click(object sender, EventArgs e)
        {
            bool bErrorsOccured = false;

            try
            {
                // An empty combo means no machine files were found, so nothing is sent.
                if (cboMachine.Text.Length == 0)
                {
                    MessageBox.Show(this, CReader.ReadResource((int)RES_ID.CHOOSEAMACHINE), CReader.ReadResource((int)RES_ID.PLEASESELECT),
                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The machine file is reread on every send, so edits made through Setup are used.
                UpdateMachineSelection();
                // SetStartState has told the user why the port could not be opened.
                if (!SetStartState())
                {
                    return;
                }

                // This bool.Parse throws on values other than "True" or "False". The catch below
                // treats that as an error, so no completion message is shown.
                if (bool.Parse(thisParams.sendWaitForXOn))
                {
                    labelStatusTQ.Text = CReader.ReadResource((int)RES_ID.WAITINGXON);
                    labelStatusTQ.Refresh();
                    // This is done only when the machine is set to wait for XON, before the first
                    // line is written.
                    portController1.SimulateReceivedXoff();
                }
                // SendToMachine's result is inverted, so a cancelled or failed send counts as an
                // error for the completion message.
                bErrorsOccured = !SendToMachine();
            }
            catch
            {
                // Exceptions here are recorded without a message of their own.
                bErrorsOccured = true;
            }
            finally
            {
                // This runs after SendToMachine returns, whether it ran to the end, was cancelled
                // or threw.
                SetEndState(true);
            }

            // m_CancelSend is set by a confirmed Stop or by a transfer-complete event. Either way
            // the abort message is shown instead of the completion message.
            if (this.m_CancelSend)
            {
                MessageBox.Show(this, "Transfer Aborted", CReader.ReadResource((int)RES_ID.MCCOMMERROR),
                   MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (!bErrorsOccured)
                {
                    MessageBox.Show(this, CReader.ReadResource((int)RES_ID.TRANSFERCOMPLETE), CReader.ReadResource((int)RES_ID.MCCOMMERROR),
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // The dialog always closes after a send attempt, including after an abort.
            Close();
        }

        private void cmdStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Confirmation is only asked while a transfer is running. Otherwise the click only
                // stops the delay timer.
                if (bSending)
                {
                    // The confirmation asks before anything is changed; answering No leaves the
                    // send running unchanged.
                    string MessageStr = CReader.ReadResource((int)RES_ID.CANCELTRANSFERAREYOUSURE);
                    DialogResult result;
                    result = MessageBox.Show(this, MessageStr, CReader.ReadResource((int)RES_ID.CANCEL),
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                    {
                        return;
                    }

                    // The flag is set before the port is closed, so the send loop returns at its
                    // next line instead of writing again.
                    this.m_CancelSend = true;
                    // This closes the port and clears any pending delay while SendToMachine is
                    // paused inside DoEvents. The send loop then finds m_CancelSend set at its
                    // next line.
                    SetEndState(true);
                }
            }
            catch 
            {
            }
            // Not reached when the user goes on sending, so a running delay keeps its timer.
            if (this.tmrDelayTimer.Enabled)
            {
                this.tmrDelayTimer.Enabled = false;
            }
        }

        private void cmdPause_Click(object sender, EventArgs e)
        {

        }

        private void cmdSetup_Click(object sender, EventArgs e)
        {
            // The configuration dialog is given the selected machine file name and is shown
            // modally.
            frmMachineConfiguration frmMachConfig = new frmMachineConfiguration(this.cboMachine.Text);
            frmMachConfig.ShowDialog(this);
            frmMachConfig.Dispose();
            // Rereads the possibly edited machine file, which reopens and reconfigures the port.
            UpdateMachineSelection();
        }

        private void portController1_OnFileTransferStatusUpdate(object sender, SciCom.PortController.FileTransferStatusEventArgs e)
        {
            try
            {
                // Shows the controller's own byte count, which can overwrite the total that
                // SendToMachine writes to the same label.
                lblBytes.Text = e.BytesTransferred.ToString();
                lblBytes.Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Every result except TransferInProgress ends the transfer and closes the port. Cancelled
        /// shows its message only if the dialog did not start the cancel itself.
        /// </summary>
        private void portController1_OnFileTransferComplete(object sender, SciCom.PortController.FileTransferCompleteEventArgs e)
        {
            // Setting m_CancelSend before SetEndState makes cmdSend_Click show the abort message
            // when the send returns.
            switch (e.Result)
            {
                case SciCom.PortController.FileTransferResult.Ok:
                    MessageBox.Show(CReader.ReadResource(1093), CReader.ReadResource((int)RES_ID.PORTERROR),
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_CancelSend = true;
                    SetEndState(true);
                    break;

                case SciCom.PortController.FileTransferResult.UnableToOpenFiles:
                    MessageBox.Show(CReader.ReadResource((int)RES_ID.COULDNOTOPENFILE), CReader.ReadResource((int)RES_ID.PORTERROR),
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_CancelSend = true;
                    SetEndState(true);
                    break;

                case SciCom.PortController.FileTransferResult.FileUnreadable:
                    // Only the first entry of FileNames is named in the message.
                    MessageBox.Show(e.FileNames[0] + " " + CReader.ReadResource((int)RES_ID.FILEUNREADABLE),
                         CReader.ReadResource((int)RES_ID.PORTERROR),
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_CancelSend = true;
                    SetEndState(true);
                    break;

                case SciCom.PortController.FileTransferResult.Cancelled:
                    if (!m_CancelSend)
                    {
                        MessageBox.Show(CReader.ReadResource((int)RES_ID.TRANSFERCANCELLED), CReader.ReadResource((int)RES_ID.PORTERROR),
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                        m_CancelSend = true;
                        SetEndState(true);
                    }
                    break;

                case SciCom.PortController.FileTransferResult.TransferInProgress:
                    break;
            }
        }

        private void CD_Click(object sender, EventArgs e)
        {

        }

        private void CTS_Click(object sender, EventArgs e)
        {

        }

        private void DSR_Click(object sender, EventArgs e)
        {

        }

        private void frmSendStatus_KeyPress(object sender, KeyPressEventArgs e) 
        {
        }

        /// <summary>
        /// F1 opens the same help topic as the Help button, and only when the help file exists.
        /// </summary>
        private void frmSendStatus_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                CMachineConfig cf = new CMachineConfig();
                // The help file is looked for under a HELP folder of the folder that GetMCAMX
                // returns.
                String helpFile = Path.Combine(cf.GetMCAMX(), "HELP") + "\\MCCommunications.chm";

                if (File.Exists(helpFile))
                {
                    String topic = "Transfer_Status_dialog_box/Transfer_Status_dialog_box.htm";
                    Help.ShowHelp(this, helpFile, HelpNavigator.Topic, topic);
                }
            }
        }

        private void portController1_OnCdToggle(object sender, SciCom.PortController.ControlLineEventArgs e)
        {
            // Every control-line change redraws all eight images, not only the line that changed.
            CurrentPortStatus();
        }

        private void portController1_OnCtsToggle(object sender, SciCom.PortController.ControlLineEventArgs e)
        {
            CurrentPortStatus();
        }

        private void portController1_OnDsrToggle(object sender, SciCom.PortController.ControlLineEventArgs e)
        {
            CurrentPortStatus();
        }

        /// <summary>
        /// Every error event ends the transfer, because the finally block runs even on the early
        /// return below.
        /// </summary>
        private void portController1_OnError(object sender, EventArgs e)
        {
            // The icon and status text change before the error flags are read, so even an error
            // event with no flags set shows the error state.
            ERROR.Image = imgStatus.Images[4];
            labelStatusTQ.Text = CReader.ReadResource((int)RES_ID.ERROR);
            labelStatusTQ.Refresh();

            bool bFramingError = false;
            bool bOverFlowError = false;
            bool bParityError = false;
            bool bAddSpacer = false;
            string errStr = "";
            bool bShowMessage = false;

            try
            {
                // The three flags come back from the controller through out parameters; each one
                // adds its own text to the message.
                portController1.GetErrorStatus(out bFramingError, out bOverFlowError, out bParityError);
                // Error events with none of the three flags set change only the status icon and
                // label; no message is shown.
                if (!bFramingError && (!bOverFlowError && !bParityError))
                {
                    return;
                }
                // The message starts with the THERE resource text, and each error name is added
                // after a space.
                errStr = CReader.ReadResource((int)RES_ID.THERE);

                if (bFramingError) 
                {
                    errStr = errStr + " " + CReader.ReadResource((int)RES_ID.FRAMERROR);
                    bAddSpacer = true;
                    bShowMessage = true;
                }

                if (bOverFlowError)
                {
                    // The parts are joined with ", ". For framing plus parity the text reads
                    // "<THERE> <FRAMERROR>, <PARERROR>".
                    if (bAddSpacer) errStr += ",";
                    errStr = errStr + " " + CReader.ReadResource((int)RES_ID.OVFERROR);
                    bAddSpacer = true;
                    bShowMessage = true;
                }

                if (bParityError)
                {
                    if (bAddSpacer) errStr += ",";
                    bShowMessage = true;
                    errStr = errStr + " " + CReader.ReadResource((int)RES_ID.PARERROR);
                }
                if (bShowMessage)
                {
                    // bShowMessage is true here whenever any flag was set, because the no-flag
                    // case returned earlier.
                    MessageBox.Show(this, errStr, CReader.ReadResource(1135), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Reading the error status or building the message failed; the exception text is
                // shown instead, and the finally block still ends the transfer.
                MessageBox.Show(this, ex.Message, CReader.ReadResource(1135), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                SetEndState(true);
            }
        }

        private void portController1_OnTQEmpty(object sender, EventArgs e)
        {
            
        }

        private void portController1_OnDataReceived(object sender, EventArgs e)
        {
            // Data arrival only refreshes the line images; the received bytes are not read here.
            CurrentPortStatus();
        }

        private void DTRDSR_Click(object sender, EventArgs e)
        {

        }

        private void RTSCTS_Click(object sender, EventArgs e)
        {

        }

        private void XONXOFF_Click(object sender, EventArgs e)
        {

        }

        private void RTS_Click(object sender, EventArgs e)
        {

        }

        private void DTR_Click(object sender, EventArgs e)
        {

        }

        private void labelFileNameTQ_MouseHover(object sender, EventArgs e)
        {
        }

        private void tmrFailSafe_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The timer disables itself on the first tick, so each Delay call waits exactly one
        /// interval.
        /// </summary>
        private void tmrDelayTimer_Tick(object sender, EventArgs e)
        {
            // A tick with m_DelayTime already cleared, for example after SetEndState, does
            // nothing.
            if (this.m_DelayTime)
            {
                this.m_DelayTime = false;
                // The timer is stopped on this first tick, so it cannot fire again until Delay
                // starts it once more.
                this.tmrDelayTimer.Enabled = false;
                Application.DoEvents();
            }
        }

        private void frmSendStatus_HelpRequested(object sender, HelpEventArgs hlpevent)
        {

        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            // Opens the same help file and topic as F1 in frmSendStatus_KeyDown, and does nothing
            // when the file is missing.
            CMachineConfig cf = new CMachineConfig();
            String helpFile = Path.Combine(cf.GetMCAMX(), "HELP") + "\\MCCommunications.chm";

            if (File.Exists(helpFile))
            {
                String topic = "Transfer_Status_dialog_box/Transfer_Status_dialog_box.htm";
                Help.ShowHelp(this, helpFile, HelpNavigator.Topic, topic);
            }
        }

        /// <summary>
        /// Builds "&lt;ALLUSERSPROFILE&gt;\Documents\shared
        /// Mcamx6\common\editors\mastercam\Machines". Only *.xml files in that folder appear as
        /// machines.
        /// </summary>
        private string getPathToMachines()
        {

            // If ALLUSERSPROFILE is not set, the variable is null and the DirectoryInfo
            // constructor throws. Both callers catch this: LoadAllMachines quietly,
            // UpdateMachineSelection with a message box.
            DirectoryInfo dir = new DirectoryInfo(Environment.GetEnvironmentVariable("ALLUSERSPROFILE"));

            // get common editors
            return (Path.Combine(dir.FullName, "Documents") + @"\shared Mcamx6\common\editors\mastercam\Machines");

        }

    }
}
