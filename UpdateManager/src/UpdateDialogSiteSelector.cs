/*
 * Shows a modal form with a localized connection-error message and a text box, prefilled with the
 * current update site when there is one, where the user can enter another address. The constructor
 * builds the controls first, then fills the labels and title from the native resource reader.
 * After ShowDialog returns, the caller checks the result and reads NewUpdateSite. The form does
 * not check the address itself, so the caller has to.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using os.homeip.NativeResources;

namespace VelsaTo.QualityControl.UpdateManager
{
	/// <summary>
	/// Prompt the user for an updateWebSite URL.
	/// </summary>
	public class UpdateDialogSiteSelector : System.Windows.Forms.Form
	{
    private Button _ButtonClose;
    /// <summary>
    /// Its DialogResult of OK makes ShowDialog return OK, which the caller takes as confirmation of
    /// the entered text.
    /// </summary>
    private Button _ButtonUpdate;
    private Label _LabelNoUpdateSite;
    private TextBox _TextBoxURL;
    private Label _LabelExample;
    private Container components;

    /// <summary>
    /// The text is passed on as typed, with no trimming, so surrounding spaces reach the caller.
    /// </summary>
    public String NewUpdateSite
    {
      get
      {
        String updateSiteTemp = String.Empty;
              
        // The text is returned unchanged, or String.Empty when the box is empty. Whitespace alone
        // counts as text.
        if (_TextBoxURL.Text.Length > 0)
        {
          updateSiteTemp = _TextBoxURL.Text;
        }
        return updateSiteTemp;
      }
    }

		public UpdateDialogSiteSelector( 
			                      NativeResourceReader resourceReader,
                            Uri currentSite )
		{
  		// This creates the controls, so it must come before the text assignments.
  		InitializeComponent();
      // Each string is looked up by the integer value of a LocalizedString member.
      this._LabelNoUpdateSite.Text  = resourceReader.GetString(
			                                         (int)LocalizedString.ErrorWebConnection );

      this.Text                     = resourceReader.GetString(
			                                         (int)LocalizedString.DialogUpdateSiteSelection );

			this._LabelExample.Text       = resourceReader.GetString(
			                                         (int)LocalizedString.DialogUpdateSiteExample );


		  // With no current site, the box starts empty.
		  if (null != currentSite)
		  {
      	this._TextBoxURL.Text = currentSite.ToString();
    	}

		}		

    /// <summary>
    /// When disposing is false, only the base class releases its resources.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources 
				= new System.Resources.ResourceManager(typeof(UpdateDialogSiteSelector));
      this._ButtonClose = new System.Windows.Forms.Button();
      this._ButtonUpdate = new System.Windows.Forms.Button();
      this._LabelNoUpdateSite = new System.Windows.Forms.Label();
      this._TextBoxURL = new System.Windows.Forms.TextBox();
      this._LabelExample = new System.Windows.Forms.Label();
      this.SuspendLayout();
      
#region Close Button
      this._ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this._ButtonClose.Image        = ((System.Drawing.Image)(resources.GetObject("_ButtonClose.Image")));
      this._ButtonClose.Location     = new System.Drawing.Point(304, 88);
      this._ButtonClose.Name         = "_ButtonClose";
      this._ButtonClose.Size         = new System.Drawing.Size(56, 32);
      this._ButtonClose.TabIndex     = 7;
      this._ButtonClose.Click       += new System.EventHandler(this._ButtonClose_Click);
#endregion

#region updateButton
      this._ButtonUpdate.BackColor    = System.Drawing.SystemColors.Control;
      this._ButtonUpdate.DialogResult = System.Windows.Forms.DialogResult.OK;
      this._ButtonUpdate.Image        = ((System.Drawing.Image)(resources.GetObject("_ButtonUpdate.Image")));
      this._ButtonUpdate.Location     = new System.Drawing.Point(240, 88);
      this._ButtonUpdate.Name         = "_ButtonUpdate";
      this._ButtonUpdate.Size         = new System.Drawing.Size(56, 32);
      this._ButtonUpdate.TabIndex     = 6;
      this._ButtonUpdate.Click       += new System.EventHandler(this._ButtonUpdate_Click);
#endregion

#region Label
      this._LabelNoUpdateSite.Location = new System.Drawing.Point(8, 8);
      this._LabelNoUpdateSite.Name = "_LabelNoUpdateSite";
      this._LabelNoUpdateSite.Size = new System.Drawing.Size(352, 56);
      this._LabelNoUpdateSite.TabIndex = 8;
#endregion

#region URL-textbox
      this._TextBoxURL.Location = new System.Drawing.Point(8, 64);
      this._TextBoxURL.Name = "_TextBoxURL";
      this._TextBoxURL.Size = new System.Drawing.Size(352, 20);
      this._TextBoxURL.TabIndex = 9;
      this._TextBoxURL.Text = "";
#endregion

#region example-label
      this._LabelExample.Location = new System.Drawing.Point(8, 88);
      this._LabelExample.Name = "_LabelExample";
      this._LabelExample.Size = new System.Drawing.Size(216, 16);
      this._LabelExample.TabIndex = 10;
#endregion

      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(368, 128);
      this.Controls.Add(this._LabelExample);
      this.Controls.Add(this._TextBoxURL);
      this.Controls.Add(this._LabelNoUpdateSite);
      this.Controls.Add(this._ButtonClose);
      this.Controls.Add(this._ButtonUpdate);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "UpdateDialogSiteSelector";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.ResumeLayout(false);
    
    }
		#endregion

		#region private - event responders
    /// <summary>
    /// The button's DialogResult of Cancel is what the caller sees, so the site stays unchanged.
    /// </summary>
    private void _ButtonClose_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    private void _ButtonUpdate_Click(object sender, System.EventArgs e)
    {
      // The button's DialogResult of OK already ends ShowDialog. A closed modal form is hidden,
      // not disposed, so the caller can still read NewUpdateSite.
      this.Hide();
    }
		#endregion
		
  }
}
