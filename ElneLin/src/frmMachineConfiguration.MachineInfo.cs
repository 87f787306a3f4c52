/*
 * Moves one machine's serial-communication configuration between the dialog's controls and a
 * CMachine record, and handles the dialog's toolbar and context-menu commands. To save,
 * ReadMachineInfo copies every tab's controls into a new CMachine as strings, and
 * CMachine.WriteMachineInfo then writes it out. To open, CMachine reads the chosen XML file and
 * LoadMachineInfo pushes its fields back into the controls, parsing the booleans and the
 * flow-control index. The flow-control index is state that several methods share: indexes 0 and 1
 * enable the DTR/RTS check boxes, while 2 and above enable the hardware-handshake group instead,
 * and both the load path and the ValueChanged handler keep that split. The filename text box
 * decides where Save writes, and ResetDialogToDefaults clears it, which New and Delete both call.
 */
#region Usings

using System;
using System.Windows.Forms;
using System.IO;

using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;

using XMLSettings;

#endregion

namespace ElneLin
{
    public partial class frmMachineConfiguration : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds a fresh CMachine from the current control values, all stored as strings: text
        /// boxes are trimmed, combo boxes are taken by their displayed text, and check boxes become
        /// "True"/"False" through bool.ToString. If any read throws, it shows the exception message
        /// and returns null, and each save path checks for that null before writing. The record's
        /// FileName is copied from txtMachineFilename, so callers that pick a new path must set
        /// that box first.
        /// </summary>
        private CMachine ReadMachineInfo()
        {
            Settings worksettings = new Settings(KEY_X_EDITOR, this.txtMachineFilename.Text);
            CMachine cnc = new CMachine();
            try
            {   	
                // General tab
				cnc.Version = CMachineConfig.VERSION;
				// The filename is not trimmed, unlike the other General fields, so the stored path
				// is exactly the box text.
				cnc.FileName		= txtMachineFilename.Text;	
				cnc.MachineName		= txtMachineName.Text.Trim();
				cnc.Control			= txtControlName.Text.Trim();
                cnc.Notes = txtNotes.Text.Trim();

                // Port tab
                cnc.Port            = this.cboPorts.Text;
                cnc.StopBits        = this.cboStopBits.Text;
                cnc.Parity          = this.cboParity.Text;
                cnc.BaudRate        = this.cboBaudRate.Text;
                cnc.DataBits        = this.cboDataBits.Text;
                // Stored as the radio index, so an option set with nothing checked is stored as
                // "-1"; LoadMachineInfo reads it back with int.Parse.
                cnc.FlowControl     = this.optFlowControlSettings.CheckedIndex.ToString();
                cnc.XOnChar         = this.txtXONCharacter.Text.Trim();
                cnc.XOffChar        = this.txtXOFFCharacter.Text.Trim();
                // The handshake group is enabled only at flow-control index 2 or above. The chosen
                // handshake mode is set "true", the other mode "false", and the remaining single
                // line keeps its check box state; for example, option 0 stores RTSCTS "true",
                // DTRDSR "false", RTS "false" and DTR from chkDTRState. A CheckedIndex other than
                // 0 or 1 sets none of the four fields, leaving whatever the new CMachine holds.
                if (this.optHardwareHandShake.Enabled)
                {
                    switch (this.optHardwareHandShake.CheckedIndex)
                    {
                        case 0://handshake = RTS_CTS
                            cnc.EnableRTSCTS = "true";
                            cnc.EnableRTS = "false";
                            cnc.EnableDTRDSR = "false";
                            cnc.EnableDTR = this.chkDTRState.Checked.ToString();
                            break;
                        case 1:// handshake = DTR_DSR
                            cnc.EnableRTSCTS = "false";
                            cnc.EnableRTS = this.chkRTSState.Checked.ToString();
                            cnc.EnableDTRDSR = "true";
                            cnc.EnableDTR = "false";
                            break;
                    }
                }
                else
                {
                    cnc.EnableDTRDSR = "false";
                    cnc.EnableRTSCTS = "false";
                    cnc.EnableDTR = this.chkDTRState.Checked.ToString();
                    cnc.EnableRTS = this.chkRTSState.Checked.ToString();
                }

                // Send tab
                cnc.sendCRLF = this.cboSendCRLF.Text;
                cnc.sendAtEndFeed = this.txtSendEndOfFeed.Text.Trim();
                cnc.sendAtStartFeed = this.txtSendStartOfFeed.Text.Trim();
                cnc.sendBreakAfterReceivingChars = this.txtSendBreakAfterRecChars.Text.Trim();
                cnc.sendDelayEachLine = this.txtSendDelayBeforeEachLine.Text.Trim();
                cnc.sendEndTrigger = this.txtSendEndTrigger.Text.Trim();
                cnc.sendIgnoreLinesContaining = this.txtSendIgnoreLinesContaining.Text.Trim();
                cnc.sendRemoveChars = this.cboSendRemoveChars.Text;
                cnc.sendRemoveWhitespace = this.chkSendRemoveWhiteSpace.Checked.ToString();
                cnc.sendReplaceTabsWithSpaces = this.chkSendReplaceTabsWithSpaces.Checked.ToString();
                cnc.sendStartTrigger = this.txtSendStartTrigger.Text.Trim();
                // Read from the editor's Value rather than its Text, unlike the receive timeout
                // below; LoadMachineInfo restores it through Text.
                cnc.sendTimeout = this.txtSendTimeout.Value.ToString();
                cnc.sendWaitForXOn = this.chkSendWaitForXOn.Checked.ToString();

                // Receive tab
                cnc.receiveCRLF = this.cboReceiveCRLF.Text;
                cnc.receiveEndTrigger = this.txtReceiveEndTrigger.Text.Trim();
                cnc.receiveIgnoreEmptyLines = this.chkReceiveIgnoreEmptyLines.Checked.ToString();
                cnc.receiveIgnoreLinesContaining = this.txtReceiveOmitLines.Text.Trim();
                cnc.receiveRemoveChars = this.cboReceiveRemoveCharacters.Text;
                cnc.receiveSendAtStartOfReception = this.txtReceiveSendAtStartOfRecpetion.Text.Trim();
                cnc.receiveSendWaitForXOn = this.chkReceiveSendXon.Checked.ToString();
                cnc.receiveStartTrigger = this.txtReceiveStartTrigger.Text.Trim();
                cnc.receiveTimeout = this.txtReceiveTimeout.Text.Trim();

                // Send and receive dirs
                cnc.dirSendDefaultDir = this.txtDefaultSendDir.Text.Trim();
                cnc.dirSendAdditionalExt = this.txtDefaultSendAdditionalExt.Text.Trim();
                cnc.dirSendDefaultExt = this.txtDefaultSendDefaultExt.Text.Trim();

                cnc.dirReceiveDefaultDir = this.txtDefaultReceiveDir.Text.Trim();
                cnc.dirReceiveAdditionalExt = this.txtDefaultReceiveAdditionalExt.Text.Trim();
                cnc.dirReceiveDefaultExt = this.txtDefaultReceiveExt.Text.Trim();

                return cnc;
            }

            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, "ElneLin.Classes.CMachineConfig.ReadMachineInfo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                return null;
            }
        }

        /// <summary>
        /// Copies a CMachine's string fields into the controls, the reverse of ReadMachineInfo.
        /// Booleans go through bool.Parse, which accepts "True" or "true" in any case but throws on
        /// anything else, including null. Any throw, or a null cnc, shows the message and returns
        /// false, and the controls already assigned stay changed. Combo boxes get whatever index
        /// SetComboIndex returns for the stored text.
        /// </summary>
        private bool LoadMachineInfo( CMachine cnc )
        {
            try
            {
                // General tab
				lblVersion.Text = cnc.Version.ToString();
                this.txtMachineFilename.Text                = cnc.FileName;
                this.txtMachineName.Text                    = cnc.MachineName;
                this.txtControlName.Text                    = cnc.Control;
                this.txtNotes.Text                          = cnc.Notes;

                // Port tab
                this.cboPorts.SelectedIndex                 = this.SetComboIndex( this.cboPorts, cnc.Port );
                this.cboStopBits.SelectedIndex              = this.SetComboIndex( this.cboStopBits, cnc.StopBits );
                this.cboParity.SelectedIndex                = this.SetComboIndex( this.cboParity, cnc.Parity );
                this.cboBaudRate.SelectedIndex              = this.SetComboIndex( this.cboBaudRate, cnc.BaudRate );
                this.cboDataBits.SelectedIndex              = this.SetComboIndex( this.cboDataBits, cnc.DataBits );
                // Set before the branch below, which tests this index; a non-numeric or null value
                // makes int.Parse throw, so the load fails.
                this.optFlowControlSettings.CheckedIndex    = int.Parse( cnc.FlowControl );
                this.txtXONCharacter.Text                   = cnc.XOnChar;
                this.txtXOFFCharacter.Text                  = cnc.XOffChar;

                // Mirrors optFlowControlSettings_ValueChanged. Indexes 0 and 1 restore the DTR/RTS
                // check boxes from the file; 2 and above enable the handshake group and disable
                // the check boxes, without changing their checked state here.
                if ( this.optFlowControlSettings.CheckedIndex < 2 )
                {
                    this.optHardwareHandShake.Enabled = false;
                    this.chkDTRState.Checked    = bool.Parse( cnc.EnableDTR );
                    this.chkRTSState.Checked    = bool.Parse( cnc.EnableRTS );
                }
                else
                {
                    this.optHardwareHandShake.Enabled = true;
                    this.chkDTRState.Enabled = false;
                    this.chkRTSState.Enabled = false;
                }
				
				// The handshake option is set whatever the flow control is, so a file with
				// EnableRTSCTS "false" selects option 1 (DTR/DSR) even while the group is
				// disabled.
				if ( bool.Parse( cnc.EnableRTSCTS ) )
				{
					this.optHardwareHandShake.CheckedIndex = 0;
				}
				else
				{
					this.optHardwareHandShake.CheckedIndex = 1;
				}
 
				// Send tab
                this.cboSendCRLF.SelectedIndex              = SetComboIndex( this.cboSendCRLF, cnc.sendCRLF );
                this.txtSendEndOfFeed.Text                  = cnc.sendAtEndFeed;
                this.txtSendStartOfFeed.Text                = cnc.sendAtStartFeed;
                this.txtSendBreakAfterRecChars.Text         = ( cnc.sendBreakAfterReceivingChars );
                this.txtSendDelayBeforeEachLine.Text        = ( cnc.sendDelayEachLine );
                this.txtSendEndTrigger.Text                 = cnc.sendEndTrigger;
                this.txtSendIgnoreLinesContaining.Text      = cnc.sendIgnoreLinesContaining;
                this.cboSendRemoveChars.SelectedIndex       = SetComboIndex( this.cboSendRemoveChars, cnc.sendRemoveChars );
                this.chkSendRemoveWhiteSpace.Checked        = bool.Parse( cnc.sendRemoveWhitespace );
                this.chkSendReplaceTabsWithSpaces.Checked   = bool.Parse( cnc.sendReplaceTabsWithSpaces );
                this.txtSendStartTrigger.Text               = cnc.sendStartTrigger;
                this.txtSendTimeout.Text                    = cnc.sendTimeout;
                this.chkSendWaitForXOn.Checked              = bool.Parse( cnc.sendWaitForXOn );				
				
				// Receive tab
                this.cboReceiveCRLF.SelectedIndex           = SetComboIndex( this.cboReceiveCRLF, cnc.receiveCRLF );
                this.txtReceiveEndTrigger.Text              = cnc.receiveEndTrigger;
                this.chkReceiveIgnoreEmptyLines.Checked     = bool.Parse( cnc.receiveIgnoreEmptyLines );
                this.txtReceiveOmitLines.Text               = cnc.receiveIgnoreLinesContaining;
                this.cboReceiveRemoveCharacters.SelectedIndex = SetComboIndex( this.cboReceiveRemoveCharacters, cnc.receiveRemoveChars );
                this.txtReceiveSendAtStartOfRecpetion.Text  = cnc.receiveSendAtStartOfReception;
                this.chkReceiveSendXon.Checked              = bool.Parse( cnc.receiveSendWaitForXOn );
                this.txtReceiveStartTrigger.Text            = cnc.receiveStartTrigger;
                this.txtReceiveTimeout.Text                 = cnc.receiveTimeout;

                // Send and receive dirs
                this.txtDefaultSendDir.Text                 = cnc.dirSendDefaultDir;
                this.txtDefaultSendAdditionalExt.Text       = cnc.dirSendAdditionalExt;
                this.txtDefaultSendDefaultExt.Text          = cnc.dirSendDefaultExt;

                this.txtDefaultReceiveDir.Text              = cnc.dirReceiveDefaultDir;
                this.txtDefaultReceiveAdditionalExt.Text    = cnc.dirReceiveAdditionalExt;
                this.txtDefaultReceiveExt.Text              = cnc.dirReceiveDefaultExt;

                return true;
            }

            catch ( Exception err )
            {
                MessageBox.Show( err.Message, "ElneLin.Classes.CMachine.LoadMachineInfo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                return false;
            }
        }
        
        /// <summary>
        /// Restores the blank dialog used by New and after Delete. Clearing txtMachineFilename
        /// means the next Save asks for a path. Selecting Items[0] requires those combo boxes to
        /// hold at least one item, otherwise the indexer throws.
        /// </summary>
        private void ResetDialogToDefaults()
        {
            // General tab
            this.txtMachineFilename.Text                = "";
            this.txtMachineName.Text                    = "";
            this.txtControlName.Text                    = "";
            this.txtNotes.Text = "";
            // Port tab
            this.cboPorts.Text                          = "COM1";
            this.cboStopBits.Text                       = "2";
            this.cboParity.Text                         = "Even";
            this.cboBaudRate.Text                       = "9600";
            this.cboDataBits.Text                       = "7";
            // Index 1 is below 2, so under the rule in optFlowControlSettings_ValueChanged this
            // default leaves hardware handshake disabled and the DTR/RTS check boxes in use.
            this.optFlowControlSettings.CheckedIndex    = 1;
            this.chkDTRState.Checked                    = false;
            this.chkRTSState.Checked                    = false;
            this.txtXONCharacter.Text                   = "17";
            this.txtXOFFCharacter.Text                  = "19";
            // Preselects RTS/CTS, so switching to hardware flow control later starts on option 0.
            this.optHardwareHandShake.CheckedIndex = 0;

            // Send tab
            this.cboSendCRLF.SelectedItem               = this.cboSendCRLF.Items[0];
            this.txtSendEndOfFeed.Text                  = "";
            this.txtSendStartOfFeed.Text                = "";
            this.txtSendBreakAfterRecChars.Text         = "0";
            this.txtSendDelayBeforeEachLine.Text        = "0";
            this.txtSendEndTrigger.Text                 = "";
            this.txtSendIgnoreLinesContaining.Text      = "";
            this.cboSendRemoveChars.SelectedItem        = this.cboSendRemoveChars.Items[0];
            this.chkSendRemoveWhiteSpace.Checked        = false;
            this.chkSendReplaceTabsWithSpaces.Checked   = false;
            this.txtSendStartTrigger.Text               = "";
            this.txtSendTimeout.Text                    = "5000";
            this.chkSendWaitForXOn.Checked              = false;

            // Receive tab
            this.cboReceiveCRLF.SelectedItem            = this.cboReceiveCRLF.Items[0];
            this.txtReceiveEndTrigger.Text              = "";
            this.chkReceiveIgnoreEmptyLines.Checked     = false;
            this.txtReceiveOmitLines.Text               = "";
            this.cboReceiveRemoveCharacters.SelectedItem = this.cboReceiveRemoveCharacters.Items[0];
            this.txtReceiveSendAtStartOfRecpetion.Text  = "";
            this.chkReceiveSendXon.Checked              = false;
            this.txtReceiveStartTrigger.Text            = "";
            this.txtReceiveTimeout.Text                 = "0";
            
            // Send and receive dirs
            this.txtDefaultSendDir.Text                 = "";
            this.txtDefaultSendAdditionalExt.Text       = "";
            this.txtDefaultSendDefaultExt.Text          = "";

            this.txtDefaultReceiveDir.Text              = "";
            this.txtDefaultReceiveAdditionalExt.Text    = "";
            this.txtDefaultReceiveExt.Text              = "";
        }

        /// <summary>
        /// Dispatches each toolbar and context-menu tool by its key; keys not listed fall to the
        /// default branch, which serves the text-box context menu. Open, Save and SaveAs reset the
        /// wait cursor in a finally block. That block also runs when Save or SaveAs returns early
        /// from the whole handler after CheckValidStopBitsDataBits rejects the port settings.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch( e.Tool.Key )
            {
                case "New":
                    
                    // Cancel keeps the current values; OK discards them without saving.
                    if ( MessageBox.Show( this, CReader.ReadResource( 1151 ), CReader.ReadResource( 1152 ), MessageBoxButtons.OKCancel, MessageBoxIcon.Question ) == DialogResult.Cancel )
                        break;
                    else
                        ResetDialogToDefaults();
                    
                    break;
                
                case "Open":
                    
                    try
                    {
                        using ( System.Windows.Forms.OpenFileDialog dlg = new OpenFileDialog() )
                        {
                            dlg.AddExtension      = true;
                            dlg.DefaultExt        = "xml";
                            dlg.Filter            = "Machine Configuration (*.xml)|*.xml";
                            dlg.FilterIndex       = 1;
                            dlg.InitialDirectory  = getPathToMachines();
                            dlg.Multiselect       = false;
                            dlg.RestoreDirectory  = true;
                            dlg.Title             = CReader.ReadResource( 1153 );
                            dlg.ValidateNames     = true;

                            if ( dlg.ShowDialog() == DialogResult.OK )
                            {
                                // The wait cursor covers only the load and its messages; finally
                                // restores the default.
                                this.Cursor = Cursors.WaitCursor;
                                CMachine cnc = new CMachine();

                                // CMachine's own ReadMachineInfo(file) parses the file, and its
                                // result goes straight into the form's LoadMachineInfo. If that
                                // result is null, the first field access throws inside
                                // LoadMachineInfo, which reports it and returns false, so a failed
                                // load shows two messages.
                                if ( LoadMachineInfo( cnc.ReadMachineInfo( dlg.FileName ) ) == false )
                                    MessageBox.Show( this, CReader.ReadResource( 1154 ), CReader.ReadResource( 1153 ), MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                                else
                                    MessageBox.Show( this, CReader.ReadResource( 1155 ), CReader.ReadResource( 1153 ), MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                            }
                            // Runs after the dialog closes, whether the user picked a file or
                            // cancelled.
                            UpdateSummary();
                        }
                    }

                    catch ( Exception ex)
                    {
                        MessageBox.Show(this, "Problem loading selected machine config:\n\n" + ex.Message, CReader.ReadResource(1153), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    
                    finally
                    {
                        if ( this.Cursor != Cursors.Default )
                            this.Cursor = Cursors.Default;
                    }
                    
                    break;
                
                case "Save":

                    try
                    {
                        // Returning here leaves the whole handler; the finally block still
                        // restores the cursor.
                        if( this.CheckValidStopBitsDataBits() == false )
                            return;
                        string fileName = txtMachineFilename.Text;
                        // An empty filename means the configuration was never saved or was reset,
                        // so Save behaves like SaveAs. Otherwise it overwrites the file named in
                        // the box without asking.
                        if( fileName.Length == 0 )
                        {
                            using ( SaveFileDialog dlg = new SaveFileDialog() )
                            {
                                dlg.AddExtension      = true;
                                dlg.CheckPathExists   = true;
                                dlg.CreatePrompt      = false;
                                dlg.DefaultExt        = "xml";
                                dlg.Filter            = "Machine Configuration (*.xml)|*.xml";
                                dlg.FilterIndex       = 1;
                                dlg.InitialDirectory  = getPathToMachines();
                                dlg.OverwritePrompt   = true;
                                dlg.Title             = CReader.ReadResource( 1156 );
                                dlg.ValidateNames     = true;

                                if ( dlg.ShowDialog( this ) == DialogResult.OK )
                                {
                                    // Set before ReadMachineInfo, because that method copies this
                                    // box into the record's FileName; if the dialog is cancelled,
                                    // the box stays empty.
                                    this.txtMachineFilename.Text = dlg.FileName;

                                    CMachine cnc = ReadMachineInfo();

                                    if( cnc != null )
                                    {
                                        // WriteMachineInfo's bool result picks between the success
                                        // and failure messages; a null record from ReadMachineInfo
                                        // gets a third message and no write.
                                        if ( cnc.WriteMachineInfo() )
                                            MessageBox.Show( this, CReader.ReadResource( 1157 ), CReader.ReadResource( 1156 ), MessageBoxButtons.OK, MessageBoxIcon.Information );
                                        else
                                            MessageBox.Show( this, CReader.ReadResource( 1158 ), CReader.ReadResource( 1156 ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                                    }
                                    else
                                        MessageBox.Show( this, CReader.ReadResource( 1159 ), CReader.ReadResource( 1156 ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                                }
                            }
                        }
                        else
                        {
                            
                            // The wait cursor covers reading, writing and the result message;
                            // finally restores it.
                            this.Cursor = Cursors.WaitCursor;
                            
                            CMachine cnc = ReadMachineInfo();

                            if ( cnc != null )
                            {
                                if ( cnc.WriteMachineInfo() )
                                    MessageBox.Show( this, CReader.ReadResource( 1157 ), CReader.ReadResource( 1156 ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                                else
                                    MessageBox.Show( this, CReader.ReadResource( 1158 ), CReader.ReadResource( 1156 ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                            }
                            else
                                MessageBox.Show( this, CReader.ReadResource( 1159 ), CReader.ReadResource( 1156 ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                            
							}
                    }

                    catch ( Exception ex )
                    {
                        MessageBox.Show( this, "Problem saving machine config:\n\n" + ex.Message, CReader.ReadResource( 1156 ), MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                    }

                    finally
                    {
                        if ( this.Cursor != Cursors.Default )
                            this.Cursor = Cursors.Default;
                    }

                    break;
                
                case "SaveAs":

                    try
                    {
                        // Unlike Save, SaveAs always shows the dialog, even when a filename is
                        // already set, and writes only after OK.
                        if ( !this.CheckValidStopBitsDataBits() )
                            return;

                        this.Cursor = Cursors.WaitCursor;

                        using ( SaveFileDialog dlg = new SaveFileDialog() )
                        {
                            dlg.AddExtension      = true;
                            dlg.CheckPathExists   = true;
                            dlg.CreatePrompt      = false;
                            dlg.DefaultExt        = "xml";
                            dlg.Filter            = "Machine Configuration (*.xml)|*.xml";
                            dlg.FilterIndex       = 1;
                            dlg.InitialDirectory  = getPathToMachines();
                            dlg.OverwritePrompt   = true;
                            dlg.Title             = CReader.ReadResource( 1156 );
                            dlg.ValidateNames     = true;

                            if ( dlg.ShowDialog( this ) == DialogResult.OK )
                            {
                                // Replacing the box text makes later plain Saves go to this new
                                // path.
                                this.txtMachineFilename.Text = dlg.FileName;
								
								CMachine cnc = ReadMachineInfo();
								
                                if( cnc != null )
                                {
                                    if ( cnc.WriteMachineInfo() )
                                        MessageBox.Show( this, CReader.ReadResource( 1157 ), CReader.ReadResource( 1156 ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                                    else
                                        MessageBox.Show( this, CReader.ReadResource( 1158 ), CReader.ReadResource( 1156 ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                                }
                                else
                                    MessageBox.Show( this, CReader.ReadResource( 1159 ), CReader.ReadResource( 1156 ), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                            }
                        }
                    }
                    catch( Exception exError )
                    {
                        MessageBox.Show( this, "Problem saving machine config:\n\n" + exError.Message, " SaveAs Machines", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                    }
                    
                    finally
                    {
                        if ( this.Cursor != Cursors.Default )
                            this.Cursor = Cursors.Default;
                                }

                    break;
                
                case "Delete":

                    // The machine file named in the dialog is deleted only when the user confirms.
                    if ( MessageBox.Show( this, CReader.ReadResource( 1160 ), CReader.ReadResource( 1089 ), MessageBoxButtons.OKCancel, MessageBoxIcon.Question ) == DialogResult.OK )
                    {
                        // With no filename only the controls are reset; File.Delete does not throw
                        // for a file that does not exist.
                        if ( txtMachineFilename.Text.Length > 0 )
                            File.Delete( txtMachineFilename.Text );
                        // Also clears the filename, so a later Save prompts for a path rather than
                        // writing back to the deleted one.
                        ResetDialogToDefaults();
                    }

                                break;
                            
                case "Exit":
                                // Passes the toolbar's ToolClickEventArgs on as the click
                                // handler's EventArgs.
                                cmdExit_Click( sender, e );

                    break;

                case "Contents":

                    CMachineConfig cnfg = new CMachineConfig();
                    // Built the same way as in frmMachineConfiguration_KeyDown: a HELP folder
                    // under the directory GetMCAMX returns, plus the file name. If the file is
                    // missing, nothing is shown.
                    string strHelpFile = Path.Combine( cnfg.GetMCAMX(), "HELP" ) + "\\MCCommunications.chm";
                    if( File.Exists( strHelpFile ) )
                    {
                        // m_HelpTopic is a form field, so the topic last opened stays stored
                        // there.
                        m_HelpTopic = "Machine_Configuration_Dialog_Box/Information_page/Information_property_page.htm";
                        Help.ShowHelp( this, strHelpFile, HelpNavigator.Topic, m_HelpTopic );
                    }

                    break;

                default:

                    // The ASCII context menu of the text boxes: the edit commands act on the box
                    // the menu was opened on, and each code item inserts its code at the caret as
                    // \<decimal>. The code comes from the item's place in the menu (NUL..SPC, then
                    // DEL), as some item keys carry typos.
                    UltraTextEditor box = e.SourceControl as UltraTextEditor;
                    // Tools clicked from anything other than an UltraTextEditor are ignored.
                    if ( box == null )
                        break;
                    switch ( e.Tool.Key )
                    {
                        case "Undo": box.Undo(); break;
                        case "Cut": box.Cut(); break;
                        case "Copy": box.Copy(); break;
                        case "Paste": box.Paste(); break;
                        // Removes only the selected text; with no selection nothing changes.
                        case "Del": box.SelectedText = ""; break;
                        case "Select All": box.SelectAll(); break;
                        default:
                            foreach ( ToolBase tool in ultraToolbarsManager1.Tools )
                            {
                                if ( tool.Key == "ASCII" )
                                {
                                    // Worked example: menu position 6 gives code 0, so "\0" is
                                    // inserted, and position 38 gives 32, inserting "\32". Any
                                    // later position gives more than 32 and maps to 127, so the
                                    // item after the space inserts "\127". The insertion replaces
                                    // any selected text.
                                    int code = ( (PopupMenuTool)tool ).Tools.IndexOf( e.Tool ) - 6;
                                    box.SelectedText = "\\" + ( code > 32 ? 127 : code );
                                }
                            }
                            break;
                    }

                    break;

            }//close switch
        }

        private void ultraExplorerBar1_ItemDragging( object sender, CancelableItemEventArgs e )
        {
            // Cancelling every drag keeps the explorer bar's items fixed in place.
            e.Cancel = true;
        }

        private void frmMachineConfiguration_Fill_Panel_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Keeps the port tab consistent: flow-control indexes 0 and 1 allow manual DTR/RTS lines
        /// and disable the handshake group, while 2 and above enable the group and disable and
        /// clear both check boxes. Because they are cleared, saving with RTS/CTS handshake records
        /// EnableDTR as "False".
        /// </summary>
        private void optFlowControlSettings_ValueChanged(object sender, System.EventArgs e)
        {
            if ( this.optFlowControlSettings.CheckedIndex < 2 )
            {
                this.optHardwareHandShake.Enabled = false;
                this.chkDTRState.Enabled = true;
                this.chkRTSState.Enabled = true;
            }
            else
            {
                this.optHardwareHandShake.Enabled = true;
                this.chkDTRState.Enabled = false;
                this.chkRTSState.Enabled = false;
                this.chkDTRState.Checked = false;
                this.chkRTSState.Checked = false;
            }
        }

        /// <summary>
        /// F1 opens the same help file and topic as the Contents tool; other keys are ignored.
        /// </summary>
        private void frmMachineConfiguration_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                CMachineConfig cnfg = new CMachineConfig();
                string strHelpFile = Path.Combine(cnfg.GetMCAMX(), "HELP") + "\\MCCommunications.chm";
                if (File.Exists(strHelpFile))
                {
                    m_HelpTopic = "Machine_Configuration_Dialog_Box/Information_page/Information_property_page.htm";
                    Help.ShowHelp(this, strHelpFile, HelpNavigator.Topic, m_HelpTopic);
                }
            }
        }
        /// <summary>
        /// Gives the open and save dialogs their starting folder: a fixed relative path appended to
        /// the ALLUSERSPROFILE directory, which DirectoryInfo first resolves to a full path. If the
        /// variable is unset, GetEnvironmentVariable returns null and the DirectoryInfo constructor
        /// throws; the Open, Save and SaveAs handlers catch and report that.
        /// </summary>
        public string getPathToMachines()
        {
            DirectoryInfo diInfo = new DirectoryInfo(Environment.GetEnvironmentVariable("ALLUSERSPROFILE"));
            return Path.Combine(diInfo.FullName, @"Documents\shared Mcamx6\common\editors\mastercam\Machines");
        }

    }
}
