/*
 * A dialog that installs updates from a folder the user picks. The Update button opens a folder
 * browser, then runs every .exe directly in that folder one after another in sorted order, waiting
 * for each to exit. The constructor fills the label and title from the resource reader and loads
 * two progress images from embedded resources, and the progress helpers swap the picture between
 * them. Close shuts the form, and Help opens a topic in a compiled help file through hhctrl.ocx.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Specialized;
using System.IO;
using os.homeip.NativeResources;

namespace VelsaTo.QualityControl.UpdateManager
{

  /// <summary>
  /// Summary description for UpdateDialogUpdateLocally.
  /// </summary>
  public class UpdateDialogUpdateLocally : System.Windows.Forms.Form
  {

    //------------------------------ Windows Controls -----------------------------//

    private Label _LabelUpdateLocally;
    /// <summary>
    /// Supplied by the caller and used for every visible text; the dialog only reads strings from
    /// it.
    /// </summary>
    private NativeResourceReader _ResourceReader;
    private Bitmap  _ProgressStopped;
    private Bitmap  _ProgressGoing;
    /// <summary>
    /// A relative path, handed to HtmlHelp unchanged.
    /// </summary>
    private string  _HelpFilePath;
    private Button _ButtonHelp;
    private Button _ButtonClose;
    private Button _ButtonUpdate;
    private PictureBox _ProgressIndicator;
    private Label _ActivityLabel;
    private Container components;

    /// <summary>
    /// Public constructor.
    /// </summary>
    public UpdateDialogUpdateLocally(
        NativeResourceReader resourceReader )
    {

      // This must come first, because it creates the label that the following lines set text on.
      InitializeComponent();

      _ResourceReader = resourceReader;
      
      _HelpFilePath = @"help\Update_Manager.chm";

			_LabelUpdateLocally.Text = _ResourceReader.GetString( (int)LocalizedString.LabelUpdateLocallyText );
			this.Text                = _ResourceReader.GetString( (int)LocalizedString.LabelDialogUpdateLocally );
      
      // The manifest names must match the embedded resources exactly. A wrong name makes
      // GetManifestResourceStream return null and the Bitmap construction fail.
      _ProgressStopped = new Bitmap( this.GetType().Assembly.GetManifestResourceStream( "UpdateManager.images.Stationary-X.bmp" ) );
      _ProgressGoing = new Bitmap(   this.GetType().Assembly.GetManifestResourceStream( "UpdateManager.images.Rotating-X.gif" ) );

    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if( components != null )
        {
          components.Dispose();
        }
        // The constructor creates these bitmaps outside the designer container, so they are
        // disposed here separately.
        _ProgressStopped.Dispose();
        _ProgressGoing.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources 
				= new System.Resources.ResourceManager(typeof(UpdateDialogUpdateLocally));
      this._LabelUpdateLocally = new System.Windows.Forms.Label();
      this._ButtonHelp = new System.Windows.Forms.Button();
      this._ButtonClose = new System.Windows.Forms.Button();
      this._ButtonUpdate = new System.Windows.Forms.Button();
      this._ProgressIndicator = new System.Windows.Forms.PictureBox();
      this._ActivityLabel = new System.Windows.Forms.Label();
      this.SuspendLayout();
            
#region Fill in Local Update
      this._LabelUpdateLocally.Location = new System.Drawing.Point(8, 8);
      this._LabelUpdateLocally.Name = "_LabelUpdateLocally";
      this._LabelUpdateLocally.Size = new System.Drawing.Size(304, 40);
      this._LabelUpdateLocally.TabIndex = 0;
#endregion

#region Help Button
      this._ButtonHelp.Image = ((System.Drawing.Image)(resources.GetObject("_ButtonHelp.Image")));
      this._ButtonHelp.Location = new System.Drawing.Point(256, 96);
      this._ButtonHelp.Name = "_ButtonHelp";
      this._ButtonHelp.Size = new System.Drawing.Size(56, 32);
      this._ButtonHelp.TabIndex = 11;
      this._ButtonHelp.Click += new System.EventHandler(this._ButtonHelp_Click);
#endregion

#region Close Button
      this._ButtonClose.Image = ((System.Drawing.Image)(resources.GetObject("_ButtonClose.Image")));
      this._ButtonClose.Location = new System.Drawing.Point(192, 96);
      this._ButtonClose.Name = "_ButtonClose";
      this._ButtonClose.Size = new System.Drawing.Size(56, 32);
      this._ButtonClose.TabIndex = 10;
      this._ButtonClose.Click += new System.EventHandler(this._ButtonClose_Click);
#endregion

#region Update Button
      this._ButtonUpdate.BackColor = System.Drawing.SystemColors.Control;
      this._ButtonUpdate.Image = ((System.Drawing.Image)(resources.GetObject("_ButtonUpdate.Image")));
      this._ButtonUpdate.Location = new System.Drawing.Point(128, 96);
      this._ButtonUpdate.Name = "_ButtonUpdate";
      this._ButtonUpdate.Size = new System.Drawing.Size(56, 32);
      this._ButtonUpdate.TabIndex = 9;
      this._ButtonUpdate.Click += new System.EventHandler(this._ButtonUpdate_Click);
#endregion

#region Progress Indicator
      this._ProgressIndicator.Image = ((System.Drawing.Image)(resources.GetObject("_ProgressIndicator.Image")));
      this._ProgressIndicator.Location = new System.Drawing.Point(8, 48);
      this._ProgressIndicator.Name = "_ProgressIndicator";
      this._ProgressIndicator.Size = new System.Drawing.Size(24, 24);
      this._ProgressIndicator.TabIndex = 13;
			this._ProgressIndicator.TabStop = false;
#endregion

#region Activity Label
      this._ActivityLabel.Location = new System.Drawing.Point(32, 48);
      this._ActivityLabel.Name = "_ActivityLabel";
      this._ActivityLabel.Size = new System.Drawing.Size(280, 32);
      this._ActivityLabel.TabIndex = 12;
#endregion

      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(320, 134);
      this.Controls.Add(this._ProgressIndicator);
      this.Controls.Add(this._ActivityLabel);
      this.Controls.Add(this._ButtonHelp);
      this.Controls.Add(this._ButtonClose);
      this.Controls.Add(this._ButtonUpdate);
      this.Controls.Add(this._LabelUpdateLocally);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "UpdateDialogUpdateLocally";
      this.ResumeLayout(false);

    }
    #endregion
    
    #region private -- Event Handlers
    private void _ButtonClose_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }
    #endregion
    
    private void StartProgressIndicator()
    {
      // Shows the animated GIF while the installers run.
      _ProgressIndicator.Image = _ProgressGoing;
    }

    private void StopProgressIndicator()
    {
			_ProgressIndicator.Image = _ProgressStopped;
    }

#region Requires Installer flags 
		/// <summary>
		/// This is the native HTML Help entry point, and command 0 displays the topic named in the
		/// last argument.
		/// </summary>
		[DllImport( "hhctrl.ocx" )]
    static extern bool HtmlHelp(IntPtr handle, string file, int command, string data);

    private void _ButtonUpdate_Click(object sender, System.EventArgs e)
    {
      FolderBrowserDialog browserDialog = new FolderBrowserDialog();
      browserDialog.Description = _ResourceReader.GetString( (int)LocalizedString.LabelFolderBrowseUpdateSource );
      // Browsing starts in the user's documents folder.
      browserDialog.SelectedPath = Environment.GetFolderPath( Environment.SpecialFolder.Personal );
      DialogResult res =  browserDialog.ShowDialog();
      // The path is read before Dispose and is ignored unless the result is OK.
      String strBrowsedPath = browserDialog.SelectedPath;
      browserDialog.Dispose();
      if( DialogResult.OK == res )
      {    
				//get all installfiles in this folder
				string[] files = Directory.GetFiles( strBrowsedPath, "*.exe");

				if ( files.Length > 0 ) 
				{
					StartProgressIndicator();
	
					_LabelUpdateLocally.Text = _ResourceReader.GetString( (int)LocalizedString.TextLocalUpdatesInstalling );

					StringCollection stringColl = new StringCollection();           
					stringColl.AddRange( files );
					// ArrayList.Adapter wraps the collection without copying, so this sorts
					// stringColl itself by string order. For example, Setup10.exe runs before
					// Setup2.exe, because '1' sorts before '2'.
					ArrayList.Adapter( stringColl ).Sort();

					foreach( String file in stringColl )
					{
						Process proc = new Process();
						proc.StartInfo.RedirectStandardOutput = false;
						proc.StartInfo.FileName = file;
						proc.Start();
						// Waiting here keeps the installers from overlapping, and this thread
						// stays blocked until each one exits.
						proc.WaitForExit();
						proc.Close();
					}
          
					// The form closes before the completion message box appears.
					this.Close();
          MessageBox.Show( _ResourceReader.GetString( (int)LocalizedString.TextLocalUpdatesInstalled ),
                           _ResourceReader.GetString( (int)LocalizedString.DialogLocalUpdatesCompleted ) );

				}   
				else
				{
					// Reached when the folder holds no .exe, and the dialog stays open for another
					// attempt.
					MessageBox.Show( _ResourceReader.GetString( (int)LocalizedString.TextNoLocalUpdatesFound ), 
            _ResourceReader.GetString( (int)LocalizedString.DialogNoLocalUpdatesFound ) );
				}   
			}
		}

		private void _ButtonHelp_Click(object sender, EventArgs e)
		{
			//show help file
			HtmlHelp( this.Handle, _HelpFilePath, 0, @"UpdateManager/Update_Mastercam_locally_dialog_box.htm");
		}
#endregion //Requires Installer flags
	}
}
