/*
 * Main reads the command-line switches and opens one of three dialogs: a send-status form, a
 * receive form or a machine-configuration form. Before any switch is read, it builds the path to
 * elnelinres.dll under the directory returned by GetMCAMX and passes it to CReader.LoadLib. The
 * number of arguments picks the case, and each switch word is compared after ToLower, so matching
 * ignores case. Every form is created inside a using block, so it is disposed when its dialog
 * returns. Exceptions raised inside the try block are shown in a message box and then Main ends.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ElneLin
{
	/// <summary>
	/// Holds only the static Main entry point; the public constructor is empty and Main never
	/// creates an instance.
	/// </summary>
	public class CMainFrontEnd
	{
		public CMainFrontEnd()
		{
		}

		/// <summary>
		/// Main entry point for NCComm
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Both paths stay null until a case fills them, and several branches below reuse them.
			string ncFile	= null;
			string machFile	= null;

			// GetCommandLineArgs puts the executable path at index 0, so a count of 5 means four
			// user arguments, e.g. ncComm.exe /transmit a.nc /machine m.xml.
			string [] cmdLineArgs = Environment.GetCommandLineArgs();

			CMachineConfig myMachConfig = new CMachineConfig();
			string mcamxDir = myMachConfig.GetMCAMX();
			string resourcesDir = Path.Combine(mcamxDir,"resources");
			// Path.Combine does not add a trailing separator, so this check adds one before the
			// DLL name is appended, giving <MCAMX>\resources\elnelinres.dll.
			if (!resourcesDir.EndsWith("\\"))resourcesDir += "\\";
			string dllName = "elnelinres.dll";
			resourcesDir += dllName;

			// This check and its exception come before the try block, so a missing DLL is not
			// reported through the message box below but escapes Main.
			bool resourceExists = File.Exists(resourcesDir);
			if (resourceExists == false)
                throw new FileNotFoundException("*** MISSING RESOURCE DLL ***", resourcesDir);

			// The library is loaded before any form is built, so every dialog below is created
			// after LoadLib has returned.
			CReader.LoadLib(resourcesDir);

			try
			{
				if (cmdLineArgs.Length >= 0)
				{
					switch(cmdLineArgs.Length)
					{
						// Argument 1 is the action switch and argument 3 must be /machine, which
						// makes argument 4 the machine path.
						case 5 : 
							// /transmit <NCFile> /machine <Machine Path and File>
							// /receive  <NCFile> /machine <Machine Path and File>
							if (cmdLineArgs[1].ToLower() == "/transmit" && cmdLineArgs[3].ToLower()=="/machine")
							{
								ncFile   = cmdLineArgs[2];
								machFile = cmdLineArgs[4];

								// A transmit goes ahead only when the NC file exists. If the
								// machine file is missing, the form is built from the NC file
								// alone, and if the NC file is missing no form is shown.
								if (File.Exists(ncFile))
								{
									if (File.Exists(machFile))
									{
										using ( frmSendStatus frmSend = new frmSendStatus(ncFile,machFile))
										{
											// Each form's shutDown flag is read right after
											// construction. When it is set, the form is closed
											// without ever being shown; otherwise it runs modally
											// until the user closes it.
											if(frmSend.shutDown)
											{
												frmSend.Close();
											}
											else
											{
												frmSend.ShowDialog();
											}
										}
									}
									else
									{
										using ( frmSendStatus frmSend = new frmSendStatus(ncFile))
										{
											if(frmSend.shutDown)
											{
												frmSend.Close();
											}
											else
											{
												frmSend.ShowDialog();
											}
										}
									}
								}
							}
							// This is a separate if rather than else-if, but argument 1 cannot
							// equal both switches, so at most one branch runs. Unlike transmit,
							// neither file is checked for existence here.
							if (cmdLineArgs[1].ToLower()=="/receive" && cmdLineArgs[3].ToLower()=="/machine")
							{
								ncFile = cmdLineArgs[2];
								machFile = cmdLineArgs[4];

								using ( frmReceive frmReceive = new frmReceive(ncFile,machFile))
								{	
									if(frmReceive.shutDown)
									{
										frmReceive.Close();
									}
									else
									{
										frmReceive.ShowDialog();
									}	
								}
							}
							break;

						case 4 : 
							// /transmit <NCFile> /machine
							// /receive  <NCFile> /machine
							// /receive  /machine <MachFile>
							// The first two name no machine file, so their forms are built without one.
							if (cmdLineArgs[1].ToLower() == "/transmit" && cmdLineArgs[3].ToLower()=="/machine")
							{
								// machFile is set to null, and File.Exists returns false for null,
								// so the branch below that reaches the one-argument frmSendStatus
								// constructor is the one taken.
								ncFile   = cmdLineArgs[2];
								machFile = null;

								if (File.Exists(ncFile))
								{
									if (File.Exists(machFile))
									{
										using ( frmSendStatus frmSend = new frmSendStatus(ncFile,machFile))
										{
											if(frmSend.shutDown)
											{
												frmSend.Close();
											}
											else
											{
												frmSend.ShowDialog();
											}
										}
									}
									else
									{
										using ( frmSendStatus frmSend = new frmSendStatus(ncFile))
										{
											if(frmSend.shutDown)
											{
												frmSend.Close();
											}
											else
											{
												frmSend.ShowDialog();
											}
										}
									}
								}
							}
							else if (cmdLineArgs[1].ToLower()=="/receive" && cmdLineArgs[3].ToLower()=="/machine")
							{
								ncFile = cmdLineArgs[2];
								machFile= null;

								// Receive in this form also requires the NC file to exist already,
								// and the null machine path again leads to the one-argument
								// constructor.
								if(File.Exists(ncFile))
								{
									if(File.Exists(machFile))
									{
										using ( frmReceive frmReceive = new frmReceive(ncFile,machFile))
										{	
											if(frmReceive.shutDown)
											{
												frmReceive.Close();
											}
											else
											{
												frmReceive.ShowDialog();
											}	
										}
									}
									else
									{
										using ( frmReceive frmReceive = new frmReceive(ncFile))
										{	
											if(frmReceive.shutDown)
											{
												frmReceive.Close();
											}
											else
											{
												frmReceive.ShowDialog();
											}	
										}
									}
								}
							}
							else if (cmdLineArgs[1].ToLower() == "/receive" && cmdLineArgs[2].ToLower()=="/machine")
							{
								// In this form the machine file is argument 3 and no NC file is
								// given, so a save dialog asks where the received data should be
								// written.
								machFile = cmdLineArgs[3];
								
								using (SaveFileDialog mySaveFileDialog = new SaveFileDialog())
								{
									mySaveFileDialog.AddExtension = true;
									mySaveFileDialog.CheckPathExists = true;
									mySaveFileDialog.OverwritePrompt = true;
									mySaveFileDialog.RestoreDirectory = true;

									mySaveFileDialog.Filter = "NC Files (*.nc;*.ncl;*.iso;*.anc)|*.nc;*ncl;*.iso;*.anc|Generic APT (*.apt;*.apt2)|*.apt;*.apt2|Heidenhain (*.h;*.hnc)|*.h;*.hnc|All Files (*.*)|*.*";
									mySaveFileDialog.ValidateNames = true;
									// The dialog's result is not read. FileName stays empty when
									// the user cancels, and that empty length decides the branch
									// below.
									mySaveFileDialog.ShowDialog();
									
									string myReceiveFile = mySaveFileDialog.FileName;
									if (myReceiveFile.Length > 0)
									{
										using ( frmReceive frmReceive = new frmReceive(myReceiveFile,machFile))
										{	
											if(frmReceive.shutDown)
											{
												frmReceive.Close();
											}
											else
											{
												frmReceive.ShowDialog();
											}								
										}
									}
									else
									{
										// An empty name means no target was chosen, so no receive
										// form is created.
										Application.Exit();
									}
								}
							}						
							break;

						// With two user arguments (a switch and one path), /transmit needs an
						// existing NC file, /receive takes the path without a check, and /machine
						// opens the configuration form on the file, or on a blank form if the file
						// does not exist. Any other switch does nothing.
						case 3	: 
							// /transmit <NCFile> 
							// /receive <NCFile> 
							// /machine <MachFile>
							if (cmdLineArgs[1].ToLower() == "/transmit")
							{
								ncFile = cmdLineArgs[2];
								if (File.Exists(ncFile))
								{
									using ( frmSendStatus frmSend = new frmSendStatus(ncFile))
									{
										if(frmSend.shutDown)
										{
											frmSend.Close();
										}
										else
										{
											frmSend.ShowDialog();
										}
									}
								}
							}
							else 
							{
								if (cmdLineArgs[1].ToLower() == "/receive")
								{
									ncFile = cmdLineArgs[2];
									using ( frmReceive frmReceive = new frmReceive(ncFile))
									{	
										if(frmReceive.shutDown)
										{
											frmReceive.Close();
										}
										else
										{
											frmReceive.ShowDialog();
										}
									}
								}
								else 
								{
									if(cmdLineArgs[1].ToLower()=="/machine")
									{
										machFile = cmdLineArgs[2];
										if (File.Exists(machFile))
										{
											using ( frmMachineConfiguration frmMachConfig = new frmMachineConfiguration(machFile))
											{
												frmMachConfig.ShowDialog();
											}
										}
										else
										{
											using (frmMachineConfiguration frmMachConfig = new frmMachineConfiguration())
											{
												frmMachConfig.ShowDialog();
											}
										}
									}
								}
							}
							break;

						case 2 : 
							// The single argument is trimmed and lowercased once, so the
							// comparisons below and the final file check all use the same string.
							string thisArg = cmdLineArgs[1].Trim().ToLower();
							CMachineConfig myMachine = new CMachineConfig();
							// The default machine is read before the switch is known, so it is
							// fetched even for /machine or a bare file path, where it is not used.
							string actMachineFile = myMachine.GetDefaultMachine();

							// /transmit 
							// /receive 
							// /machine
							// myMachFile
							if(thisArg=="/transmit")
							{
								using (OpenFileDialog myOpenFileDialog = new OpenFileDialog())
								{
									myOpenFileDialog.AddExtension = true;
									myOpenFileDialog.CheckFileExists = true;
									myOpenFileDialog.CheckPathExists = true;
									myOpenFileDialog.RestoreDirectory = true;

									myOpenFileDialog.Filter = "NC Files (*.nc;*.ncl;*.iso;*.anc)|*.nc;*ncl;*.iso;*.anc|Generic APT (*.apt;*.apt2)|*.apt;*.apt2|Heidenhain (*.h;*.hnc)|*.h;*.hnc|All Files (*.*)|*.*";
									myOpenFileDialog.ValidateNames = true;
									myOpenFileDialog.ShowDialog();
									
									string myTransmitFile = myOpenFileDialog.FileName;
									if (myTransmitFile.Length > 0)
									{
										// The file chosen in the dialog is paired with the default
										// machine read above.
										using ( frmSendStatus frmSend = new frmSendStatus(myTransmitFile,actMachineFile))
										{
											if(frmSend.shutDown)
											{
												frmSend.Close();
											}
											else
											{
												frmSend.ShowDialog();
											}
										}
									}
									else
									{
										Application.Exit();
									}
								}
							}
							else if(thisArg=="/receive")
							{
								using (SaveFileDialog mySaveFileDialog = new SaveFileDialog())
								{
									mySaveFileDialog.AddExtension = true;
									mySaveFileDialog.CheckPathExists = true;
									mySaveFileDialog.OverwritePrompt = true;
									mySaveFileDialog.RestoreDirectory = true;

									mySaveFileDialog.Filter = "NC Files (*.nc;*.ncl;*.iso;*.anc)|*.nc;*ncl;*.iso;*.anc|Generic APT (*.apt;*.apt2)|*.apt;*.apt2|Heidenhain (*.h;*.hnc)|*.h;*.hnc|All Files (*.*)|*.*";
									mySaveFileDialog.ValidateNames = true;
									mySaveFileDialog.ShowDialog();
									
									string myReceiveFile = mySaveFileDialog.FileName;
									if (myReceiveFile.Length > 0)
									{
										using ( frmReceive frmReceive = new frmReceive(myReceiveFile,actMachineFile))
										{
											if(frmReceive.shutDown)
											{
												frmReceive.Close();
											}
											else
											{
												frmReceive.ShowDialog();
											}				
										}
									}
									else
									{
										Application.Exit();
									}
								}
							}
							else if (thisArg == "/machine")
							{
								CMachineConfig mc = new CMachineConfig();
								// /machine on its own uses the path from GetMachineToRegForX, not
								// the default machine read above.
								machFile = mc.GetMachineToRegForX();
								if (File.Exists(machFile))
								{
									using ( frmMachineConfiguration frmMachConfig = new frmMachineConfiguration(machFile))
									{
										frmMachConfig.ShowDialog();
									}
								}
								else
								{
									using (frmMachineConfiguration frmMachConfig = new frmMachineConfiguration())
									{
										frmMachConfig.ShowDialog();
									}
								}
							}
							else if (File.Exists(thisArg))
							{
								// Any other single argument is treated as a machine file path,
								// passed in its lowercased form. If no such file exists, nothing
								// is opened.
								using ( frmMachineConfiguration frmMachConfig = new frmMachineConfiguration(thisArg))
								{
									frmMachConfig.ShowDialog();
								}
							}
							break;
						
						// With no user arguments, a CMachine supplies the default machine name.
						// That name is joined to the Machines folder under GetAppPath, e.g.
						// <app>\Machines\<name>, and the file is opened if it exists.
						case 1 : 
							// No Arguments from Command Line : "ncComm.exe"	
							CMachine mach = new CMachine();
							string actMach = mach.GetDefaultMachine();
							string machDirPath = Path.Combine(mach.GetAppPath(),"Machines");
							string fullMachPath = Path.Combine(machDirPath,actMach);
							if (File.Exists(fullMachPath))
							{
								using ( frmMachineConfiguration frmMachConfig = new frmMachineConfiguration(fullMachPath))
								{
									frmMachConfig.ShowDialog();
								}
							}
							else
							{
								using ( frmMachineConfiguration frmMachConfig = new frmMachineConfiguration())
								{
									frmMachConfig.ShowDialog();
								}
							}
							break;
			
						default : 
							// Five or more user arguments match no case, so an empty configuration
							// form is shown.
							using ( frmMachineConfiguration frmMachConfig = new frmMachineConfiguration())
							{
								frmMachConfig.ShowDialog();
							}
							break;
					}
				}
			}
			catch(Exception ex)
			{
				// Only the exception's message is shown; once the box is closed, Main returns.
				MessageBox.Show(ex.Message);
			}
		}
	}
}
