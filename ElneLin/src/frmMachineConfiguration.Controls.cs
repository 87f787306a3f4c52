/*
 * Implements the event handlers, combo setup and localisation for the machine configuration
 * dialog, whose pages sit on a tab control driven by an explorer bar. Each Initialize method
 * clears and refills one editor, picks a default item and makes it non-nullable, reporting any
 * exception in a message box. Selecting an explorer bar item switches the tab, refreshes the
 * summary labels from the port combos and sets m_HelpTopic, the field the Help button later opens.
 * On OK, the stop/data bit pairing and the filename are checked before ReadMachineInfo builds a
 * CMachine, which is then written.
 */
using System;
using System.Drawing;
using System.Resources;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO.Ports;
using System.Drawing.Imaging; //.Icon.ExtractAssociatedIcon
using Infragistics.Win; // to allow access to logical
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Microsoft.Win32;

namespace  ElneLin
{
public partial class frmMachineConfiguration  : Form
	{
		#region Contructor,Dispose,Designer,Main
		#endregion
		#region Menus,Events and Control Event
		#region Events
	    /// <summary>
	    /// Tabs are picked by the clicked item's Index, so explorer items and tabs must stay in the
	    /// same order; an index past the tab count throws here.
	    /// </summary>
	    private void ultraExplorerBar1_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
	    {
			ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[e.Item.Index ];
			// BeginUpdate and EndUpdate hold off tab repainting while UpdateSummary copies the
			// combo texts into the summary labels.
			ultraTabControl1.BeginUpdate();
			UpdateSummary();
			ultraTabControl1.EndUpdate();
			// Items 0, 4 and any other index map to the Information page topic; items 1 to 3 map
			// to the Port, Send and Receive pages.
			switch (e.Item.Index)
			{
				case 0 :
					m_HelpTopic ="Machine_Configuration_Dialog_Box/Information_page/Information_property_page.htm";
					break;
				case 1 :
					m_HelpTopic = "Machine_Configuration_Dialog_Box/Port_page/Port_property_page.htm";
					break;
				case 2:
					m_HelpTopic = "Machine_Configuration_Dialog_Box/Send_page/Send_property_page.htm";
					break;
				case 3:
					m_HelpTopic = "Machine_Configuration_Dialog_Box/Receive_page/Receive_property_page.htm";
					break;
				case 4:
					m_HelpTopic = "Machine_Configuration_Dialog_Box/Information_page/Information_property_page.htm";
					break;
				default:
					m_HelpTopic = "Machine_Configuration_Dialog_Box/Information_page/Information_property_page.htm";
					break;
			}
	    }
		/// <summary>
		/// Only an OK result writes the chosen path, so cancelling leaves the textbox as it was;
		/// the using block disposes the dialog either way.
		/// </summary>
		private void cmdDefaultReceiveDir_Click(object sender, System.EventArgs e)
		{
			using (FolderBrowserDialog dlg = new FolderBrowserDialog())
			{
				dlg.ShowNewFolderButton = true;
				dlg.Description=CReader.ReadResource(1076);
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					txtDefaultReceiveDir.Text = dlg.SelectedPath;
				}
			}
		}

		/// <summary>
		/// Same flow as the receive folder button, with resource 1077 as the prompt and
		/// txtDefaultSendDir as the target.
		/// </summary>
		private void cmdDefaultSendBrowseDir_Click(object sender, System.EventArgs e)
		{
			using (FolderBrowserDialog dlg = new FolderBrowserDialog()) 
			{
				dlg.ShowNewFolderButton = true;
				dlg.Description=CReader.ReadResource(1077);
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					txtDefaultSendDir.Text = dlg.SelectedPath;	
				}
			}
		}

		/// <summary>
		/// Checks run in a fixed order: the stop/data bit pairing, then a blank trimmed filename,
		/// then the build and write of the machine.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			// A failed pairing check has already shown its own message, so this just stops.
			if (!CheckValidStopBitsDataBits())
				return;

			string filename=txtMachineFilename.Text.Trim();
			try
			{
				if(filename.Length==0)
				{
					MessageBox.Show(this,CReader.ReadResource(1078),CReader.ReadResource(1079),MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return;
				}
				CMachine Machine = ReadMachineInfo();
				// A null result from ReadMachineInfo ends the handler with no message.
				if (Machine!=null)
				{
					if (Machine.WriteMachineInfo()) // Insert this Machine
					{
						// The trimmed filename goes to WriteMachineToRegForX only after
						// WriteMachineInfo returns true.
						Machine.WriteMachineToRegForX(filename);
						MessageBox.Show(this,CReader.ReadResource(1080),CReader.ReadResource(1082),MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					}
					else
					{
						MessageBox.Show(this,CReader.ReadResource(1081),CReader.ReadResource(1082),MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					}
				}
			}
			catch(System.Exception ex)
			{
				// An exception from either write, or from ReadMachineInfo, shows the failure text
				// 1081 with the exception message appended.
				MessageBox.Show(this,CReader.ReadResource(1081)+"\n"+ex.Message,CReader.ReadResource(1082),MessageBoxButtons.OK,MessageBoxIcon.Exclamation);

			}
		}

		private void cmdApply_Click(object sender, System.EventArgs e)
		{
		}

		private void cmdExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void cmdHelp_Click(object sender, System.EventArgs e)
		{
			CMachineConfig machineConfig = new CMachineConfig();
			// Path.Combine joins the GetMCAMX result with HELP, and the file name is then appended
			// with a literal backslash.
			string help = Path.Combine(machineConfig.GetMCAMX ()   ,"HELP")+"\\MCCommunications.chm";
			// The help file opens at m_HelpTopic; if it is missing, a plain message shows instead.
			if ( File.Exists(help))
				Help.ShowHelp (this,help,HelpNavigator.Topic,m_HelpTopic);
			else
				MessageBox.Show(this,"MCCommunications.chm not found");

		}

		private void frmMachineConfiguration_Load(object sender, System.EventArgs e)
		{
			// Seeds the help topic so Help works before any explorer item is clicked; this is the
			// same topic as item 0.
			m_HelpTopic = "Machine_Configuration_Dialog_Box/Information_page/Information_property_page.htm";
		}
		#endregion
		#region Initialize Controls
		/// <summary>
		/// SortStyle None keeps the three resource strings in insertion order, and Nullable false
		/// stops the user from clearing the selection.
		/// </summary>
		private void InitializeSendRemoveCharsCombo()
		{
			try	
			{
				cboSendRemoveChars.Items.Clear();
				cboSendRemoveChars.Items.Add(CReader.ReadResource(1069));
				cboSendRemoveChars.Items.Add(CReader.ReadResource(1070));
				cboSendRemoveChars.Items.Add(CReader.ReadResource(1071));
				cboSendRemoveChars.SortStyle = ValueListSortStyle.None;
				cboSendRemoveChars.SelectedItem = cboSendRemoveChars.Items[0];
				cboSendRemoveChars.Nullable = false;

			}
			catch (Exception Ex)
			{
				MessageBox.Show(this,Ex.Message);
			}
		}
		/// <summary>
		/// Fills the same three resource strings as the send combo, so both combos share one list
		/// and one default.
		/// </summary>
		private void InitializeReceiveRemoveCharacters()
		{
			try	
			{
				cboReceiveRemoveCharacters.Items.Clear();
				cboReceiveRemoveCharacters.Items.Add(CReader.ReadResource(1069));
				cboReceiveRemoveCharacters.Items.Add(CReader.ReadResource(1070));
				cboReceiveRemoveCharacters.Items.Add(CReader.ReadResource(1071));
				cboReceiveRemoveCharacters.SortStyle = ValueListSortStyle.None;
				cboReceiveRemoveCharacters.SelectedItem = cboReceiveRemoveCharacters.Items[0];
				cboReceiveRemoveCharacters.Nullable = false;

			}
			catch (Exception Ex)
			{
				MessageBox.Show(this,Ex.Message);
			}
		}

		/// <summary>
		/// The entries are verbatim strings, so each backslash is stored as a literal character
		/// rather than as an escape; Auto is first and is the default.
		/// </summary>
		private void InitializeReceiveCRLFCombo()
		{
			try	
			{
				cboReceiveCRLF.Items.Clear();
				cboReceiveCRLF.Items.Add("Auto");
				cboReceiveCRLF.Items.Add(@"\13\10");
				cboReceiveCRLF.Items.Add(@"\10");
				cboReceiveCRLF.Items.Add(@"\13");
				cboReceiveCRLF.Items.Add(@"\13\10\10");
				cboReceiveCRLF.Items.Add(@"\10\13\13");
				cboReceiveCRLF.Items.Add(@"\10\13");
				cboReceiveCRLF.SortStyle = ValueListSortStyle.None;
				cboReceiveCRLF.SelectedItem = cboReceiveCRLF.Items[0];
				cboReceiveCRLF.Nullable = false;
			}
			catch (Exception Ex)
			{
				MessageBox.Show(this,Ex.Message);
			}
		}

		/// <summary>
		/// Same seven entries and the same Auto default as the receive combo.
		/// </summary>
		private void InitializeSendCRLFCombo()
		{
			try	
			{
				cboSendCRLF.Items.Clear();
				cboSendCRLF.Items.Add("Auto");
				cboSendCRLF.Items.Add(@"\13\10");
				cboSendCRLF.Items.Add(@"\10");
				cboSendCRLF.Items.Add(@"\13");
				cboSendCRLF.Items.Add(@"\13\10\10");
				cboSendCRLF.Items.Add(@"\10\13\13");
				cboSendCRLF.Items.Add(@"\10\13");
				cboSendCRLF.SortStyle = ValueListSortStyle.None;
				cboSendCRLF.SelectedItem = cboSendCRLF.Items[0];
				cboSendCRLF.Nullable = false;
			}
			catch (Exception Ex)
			{
				MessageBox.Show(this,Ex.Message);
			}
		}
		private void InitializePortsCombo()
		{
			try
			{
				// If no ports are found, the method warns and returns before Clear, so existing
				// items stay and nothing is selected; this message box is shown without an owner
				// window.
				string [] names = SerialPort.GetPortNames();
				if (names.Length == 0)
				{
					MessageBox.Show("There were no Serial Ports found on this PC.","",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					return;
				}
				cboPorts.Items.Clear();
				cboPorts.Nullable = false;
				foreach (string name in names)
					cboPorts.Items.Add(name);
				// Ascending by value sorts port names as strings, so a name such as COM10 comes
				// before COM2.
				cboPorts.SortStyle = ValueListSortStyle.AscendingByValue;
				cboPorts.SelectedItem = cboPorts.Items[0];

			}
			catch (Exception Ex)
			{
				MessageBox.Show(this,Ex.Message,"",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}


		}

		/// <summary>
		/// Each item pairs a numeric data value with display text; CheckValidStopBitsDataBits
		/// compares the text, so it must stay "1", "1.5" and "2".
		/// </summary>
		private void InitializeStopBitsCombo()
		{
			try	
			{
				cboStopBits.Items.Clear();
				cboStopBits.Items.Add(1,"1");
				cboStopBits.Items.Add(1.5,"1.5");
				cboStopBits.Items.Add(2,"2");
				cboStopBits.SortStyle = ValueListSortStyle.AscendingByValue;
				// The third item is "2" whether or not sorting reorders the list, because the
				// insertion order is already ascending.
				cboStopBits.SelectedItem = cboStopBits.Items[2];
				cboStopBits.Nullable= false;

			}
			catch (Exception Ex)
			{
				MessageBox.Show(this,Ex.Message);
			}
		}

		private void InitializeDataBitsCombo()
		{
			try	
			{
				cboDataBits.Items.Clear();
				cboDataBits.Items.Add("5");
				cboDataBits.Items.Add("6");
				cboDataBits.Items.Add("7");
				cboDataBits.Items.Add("8");
				cboDataBits.SortStyle = ValueListSortStyle.AscendingByValue;
				// Index 2 is "7", which with the default of two stop bits passes
				// CheckValidStopBitsDataBits.
				cboDataBits.SelectedItem = cboDataBits.Items[2];
				cboDataBits.Nullable= false;

			}
			catch (Exception Ex)
			{
				MessageBox.Show(this,Ex.Message);
			}
		}

		private void InitializeBaudRateCombo()
		{
			try	
			{
				cboBaudRate.Items.Clear();
				cboBaudRate.Items.Add("110");
				cboBaudRate.Items.Add("300");
				cboBaudRate.Items.Add("600");
				cboBaudRate.Items.Add("1200");
				cboBaudRate.Items.Add("2400");
				cboBaudRate.Items.Add("4800");
				cboBaudRate.Items.Add("9600");
				cboBaudRate.Items.Add("14400");
				cboBaudRate.Items.Add("19200");
				cboBaudRate.Items.Add("38400");
				cboBaudRate.Items.Add("56000");
				cboBaudRate.Items.Add("57600");
				cboBaudRate.Items.Add("76800");
				cboBaudRate.Items.Add("86400");
				cboBaudRate.Items.Add("115200");
				cboBaudRate.Items.Add("128000");
				cboBaudRate.Items.Add("256000");
				// Rates are stored as strings, so SortStyle None keeps the listed numeric order
				// that a string sort would break, for example "110" before "1200" before "300".
				cboBaudRate.SortStyle = ValueListSortStyle.None;
				// Index 6 counts from 110 at 0 through 300, 600, 1200, 2400 and 4800, which makes
				// 9600 the default.
				cboBaudRate.SelectedItem = cboBaudRate.Items[6];
				cboBaudRate.Nullable = false;

			}
			catch (Exception Ex)
			{
				MessageBox.Show(this,Ex.Message);
			}
		}

		private void InitializeParityCombo()
		{
			try	
			{
				cboParity.Items.Clear();
				// Resource 1059 is also the first flow-control option. The default is index 1, the
				// string from resource 1072.
				cboParity.Items.Add(CReader.ReadResource(1059));
				cboParity.Items.Add(CReader.ReadResource(1072));
				cboParity.Items.Add(CReader.ReadResource(1073));
				cboParity.Items.Add(CReader.ReadResource(1074));
				cboParity.Items.Add(CReader.ReadResource(1075));
				cboParity.SortStyle = ValueListSortStyle.None;
				cboParity.SelectedItem = cboParity.Items[1];
				cboParity.Nullable= false;

			}
			catch (Exception Ex)
			{
				MessageBox.Show(this,Ex.Message);
			}
		}
		#endregion
		#region General Functions
		/// <summary>
		/// Runs after focus leaves the box; whitespace-only text counts as blank, and setting an
		/// empty string clears the error icon. This does not stop cmdOK_Click.
		/// </summary>
		private void txtControlName_Validated(object sender, System.EventArgs e)
		{
			if (txtControlName.Text.Trim().Length == 0)
				errorProvider1.SetError(txtControlName,CReader.ReadResource(1066));
			else
				errorProvider1.SetError(txtControlName,"");
		}

		private void txtMachineName_Validated(object sender, System.EventArgs e)
		{
			if (txtMachineName.Text.Trim().Length == 0)
				errorProvider1.SetError(txtMachineName, CReader.ReadResource(1067));
			else
				errorProvider1.SetError(txtMachineName,"");
		}

		/// <summary>
		/// Only two pairings are refused: 1.5 stop bits with 6, 7 or 8 data bits (message 1068),
		/// and 2 stop bits with 5 data bits (message 1065). For example, "1.5" with "7" shows 1068
		/// and returns false, while "1" with anything, or text outside these cases, returns true.
		/// </summary>
		private bool CheckValidStopBitsDataBits()
		{
            // StopBits.One,'5','6','7','8' OK
            // StopBots.OnePointFive,'5' OK
            // StopBots.Two,'6','7','8' OK

			string strStopBits = cboStopBits.Text ;
			string strDataBits = cboDataBits.Text;
			string strErr;

			// one point five and  6,7,8
			if (strStopBits == "1.5" )
				switch (strDataBits)
				{
					case "6" :
					case "7" :
					case "8" :
						strErr = CReader.ReadResource(1068);
						MessageBox.Show(this,strErr , "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return false;
				}

			if (strStopBits == "2" )
				switch (strDataBits)
				{
					case "5":
						strErr = CReader.ReadResource(1065);
						MessageBox.Show(this,strErr, "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return false;
				}
			return true;
		}

		/// <summary>
		/// Sets each toolbar tool's caption by its Key; tools with any other key keep their
		/// designer caption.
		/// </summary>
		private void LoadMenuRes()
		{
			foreach (ToolBase tool in ultraToolbarsManager1.Tools)
			{
				switch (tool.Key)
				{
					case "File" :
						tool.SharedProps.Caption = CReader.ReadResource(1052);
						break;
					case "New" :
						tool.SharedProps.Caption = CReader.ReadResource(1053);
						break;
					case "Open" :
						tool.SharedProps.Caption = CReader.ReadResource(1054);
						break;
					case "Save" :
						tool.SharedProps.Caption = CReader.ReadResource(1055);
						break;
					case "SaveAs" :
						tool.SharedProps.Caption = CReader.ReadResource(1056);
						break;
					case "Delete" :
						tool.SharedProps.Caption = CReader.ReadResource(1089);
						break;
					case "Exit" :
						tool.SharedProps.Caption = CReader.ReadResource(1090);
						break;
					case "Help" :
						tool.SharedProps.Caption = CReader.ReadResource(1057);
						break;
					case "Contents" :
						tool.SharedProps.Caption = CReader.ReadResource(1058);
						break;
				}
			}
		}
		private void LoadStringResources()
		{
			foreach (UltraExplorerBarGroup group in ultraExplorerBar1.Groups)
			{
				// Only group 0 is localised: its header and its items 0 to 3. Items at other
				// indexes keep their text.
				if (group.Index == 0)
				{
					group.Text = CReader.ReadResource(1150);
					foreach (UltraExplorerBarItem item in group.Items)
					{
						switch (item.Index)
						{
							case 0 :
								item.Text = CReader.ReadResource(1048);
								break;
							case 1 :
								item.Text = CReader.ReadResource(1049);
								break;
							case 2 :
								item.Text = CReader.ReadResource(1050);
								break;
							case 3 :
								item.Text = CReader.ReadResource(1051);
								break;
						}
					}
				}
			}
			// Walks a fixed chain of containers: form, Panel, UltraTabControl,
			// UltraTabPageControl, then up to three nested GroupBoxes. Controls with a Tag at any
			// of these levels get resource text; controls under other containers or deeper levels
			// are left alone.
			foreach (Control ctl in Controls)
			{
				if (ctl.Tag != null)
				{
					// The Tag is read as a resource number, for example Tag "1048" gives
					// ReadResource(1048). A Tag that is not a number throws FormatException, and
					// this method does not catch it.
					int value = Convert.ToInt32(ctl.Tag.ToString());
					ctl.Text = CReader.ReadResource(value);
				}
				// The check uses the exact type Name, so subclasses of Panel, GroupBox or the tab
				// types are not walked into.
				if (ctl.GetType().Name == "Panel")
				{
					foreach (Control ctlPanel in ctl.Controls)
					{
						if (ctlPanel.Tag != null)
						{
							int value = Convert.ToInt32(ctlPanel.Tag.ToString());
							ctlPanel.Text = CReader.ReadResource(value);
						}
						if (ctlPanel.GetType().Name ==  "UltraTabControl" )
						{
							foreach (Control ctlTab in ctlPanel.Controls)
							{
								if (ctlTab.Tag != null)
								{
									int value = Convert.ToInt32(ctlTab.Tag.ToString());
									ctlTab.Text = CReader.ReadResource(value);
								}
								if (ctlTab.GetType().Name == "UltraTabPageControl")
								{
									foreach (Control ctlTabPage in ctlTab.Controls)
									{
										if (ctlTabPage.Tag != null)
										{
											int value = Convert.ToInt32(ctlTabPage.Tag.ToString());
											ctlTabPage.Text = CReader.ReadResource(value);
										}
										if (ctlTabPage.GetType().Name == "GroupBox" )
										{
											foreach (Control ctlInfo in ctlTabPage.Controls)
											{
												if (ctlInfo.Tag != null)
												{
													int value = Convert.ToInt32(ctlInfo.Tag.ToString());
													ctlInfo.Text = CReader.ReadResource(value);
												}
												if (ctlInfo.GetType().Name == "GroupBox" )
												{
													foreach (Control ctlGroupInfo in ctlInfo.Controls)
													{
														if (ctlGroupInfo.Tag != null)
														{
															int value = Convert.ToInt32(ctlGroupInfo.Tag.ToString());
															ctlGroupInfo.Text = CReader.ReadResource(value);
														}
														if (ctlGroupInfo.GetType().Name == "GroupBox" )
														{
															foreach (Control LocalCtl in ctlGroupInfo.Controls)
															{
																if (LocalCtl.Tag != null)
																{
																	int value = Convert.ToInt32(LocalCtl.Tag.ToString());
																	LocalCtl.Text = CReader.ReadResource(value);
																}
															}
														}
														
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Returns the index from FindStringExact, which is -1 when no item matches.
		/// </summary>
		private int SetComboIndex(UltraComboEditor cbo,string tofind)
		{
			return cbo.FindStringExact(tofind);
		}

		private void InitializeMaskEdits()
		{
			// Each field takes up to nine digits, with prompt characters both shown and copied to
			// the clipboard. MinValue and MaxValue bound the value: 0 to 360, or 0 to 360000 for
			// the send timeout.
			txtSendBreakAfterRecChars.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars ;
			txtSendBreakAfterRecChars.MaskInput = "nnnnnnnnn" ;
			txtSendBreakAfterRecChars.MaxValue = 360;
			txtSendBreakAfterRecChars.MinValue = 0;
			txtSendBreakAfterRecChars.AllowDrop = false;
			txtSendBreakAfterRecChars.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars ;

			txtSendTimeout.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars ;
			txtSendTimeout.MaskInput = "nnnnnnnnn" ;
			txtSendTimeout.MaxValue = 360000;
			txtSendTimeout.MinValue = 0;
			txtSendTimeout.AllowDrop = false;
			txtSendTimeout.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars ;

			txtSendDelayBeforeEachLine.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars ;
			txtSendDelayBeforeEachLine.MaskInput = "nnnnnnnnn" ;
			txtSendDelayBeforeEachLine.MaxValue = 360;
			txtSendDelayBeforeEachLine.MinValue = 0;
			txtSendDelayBeforeEachLine.AllowDrop = false;
			txtSendDelayBeforeEachLine.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars ;
			//Receive Tab
			txtReceiveTimeout.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars ;
			txtReceiveTimeout.MaskInput = "nnnnnnnnn" ;
			txtReceiveTimeout.MaxValue = 360;
			txtReceiveTimeout.MinValue =0;
			txtReceiveTimeout.AllowDrop = false;
			txtReceiveTimeout.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars ;


		}
		private void InitializeOptionSet()
		{
			// Data values 0 to 3 carry the flow-control choices. CheckedIndex 1 selects the option
			// with value 1; unlike the combos, Items is not cleared first.
			optFlowControlSettings.Items.Add(0,CReader.ReadResource(1059));
			optFlowControlSettings.Items.Add(1,CReader.ReadResource(1060));
			optFlowControlSettings.Items.Add(2,CReader.ReadResource(1061));
			optFlowControlSettings.Items.Add(3,CReader.ReadResource(1062));
			optFlowControlSettings.CheckedIndex = 1;

			// Two handshake options with values 0 and 1; the first is checked by default.
			optHardwareHandShake.Items.Add(0,CReader.ReadResource(1063));
			optHardwareHandShake.Items.Add(1,CReader.ReadResource(1064));
			optHardwareHandShake.CheckedIndex = 0 ;
		}
		private void UpdateSummary()
		{
			// Invalidate(true) also marks child controls for repainting, and the five combo texts
			// are then copied to their matching summary labels.
			Invalidate(true);
			lblPortSum.Text = cboPorts.Text ;
			lblBaudSum.Text = cboBaudRate.Text ;
			lblDataSum.Text = cboDataBits.Text ;
			lblParitySum.Text = cboParity.Text ;
			lblStopSum.Text = cboStopBits.Text ;
		}
		#endregion
		#region General Async Functions
		#endregion
		#endregion

		#region File and String Function
		/// <summary>
		/// Appends a backslash unless the string already ends with one. "C:\Data" becomes
		/// "C:\Data\", "C:\Data\" is unchanged, and a null argument throws ArgumentNullException.
		/// </summary>
		public string AddBackSlash(string instring)
		{

			if (instring == null)
				throw new ArgumentNullException();

			int lastback = instring.LastIndexOf("\\");
			int len = instring.Length;
			// For an empty string, lastback is -1 and len - 1 is also -1, so only the len == 0
			// test adds the backslash, giving "\".
			if (lastback != len - 1 || len == 0)
				instring = instring + "\\";
			return instring;
		}
		#endregion

	}


}
