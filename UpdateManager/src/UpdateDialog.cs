/*
 * Shows a modal message whose caption and text are looked up by resource id in a
 * NativeResourceReader. Each constructor stores the reader, builds the label and OK button,
 * reloads the button image with transparency, and then sets the texts. The constructors differ
 * only in whether a caption is set and whether an exception is kept. Clicking OK closes the form.
 */
using os.homeip.NativeResources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelsaTo.QualityControl.UpdateManager
{
	/// <summary>
	/// Modal message box. Every text is looked up by casting a LocalizedString value to a resource
	/// string id.
	/// </summary>
	public class UpdateDialog : System.Windows.Forms.Form
	{
		private System.Exception _ThrownException;

		private NativeResourceReader _ResourceReader;

		private System.Windows.Forms.Label _UpdateMessage;

		private System.Windows.Forms.Button _ButtonOK;

		private System.ComponentModel.Container components;

		/// <summary>
		/// The title is always ErrorDialogTitle. The exception is stored, but only the message
		/// text is displayed.
		/// </summary>
		public UpdateDialog(NativeResourceReader resourceReader, LocalizedString message, System.Exception thrownException)
		{
			this._ResourceReader = resourceReader;
			// InitializeComponent must come before InitializeLocal and the text assignments,
			// because both use the controls it creates.
			this.InitializeComponent();
			this.InitializeLocal();
			this.Text = this._ResourceReader.GetString((int)LocalizedString.ErrorDialogTitle);
			this._ThrownException = thrownException;
			this._UpdateMessage.Text = this._ResourceReader.GetString((int)message);
		}

		/// <summary>
		/// This overload sets no title, so the caption stays empty.
		/// </summary>
		public UpdateDialog(NativeResourceReader resourceReader, LocalizedString message)
		{
			this._ResourceReader = resourceReader;
			this.InitializeComponent();
			this.InitializeLocal();
			this._ThrownException = null;
			this._UpdateMessage.Text = this._ResourceReader.GetString((int)message);
		}

		public UpdateDialog(NativeResourceReader resourceReader, LocalizedString title, LocalizedString message)
		{
			this._ResourceReader = resourceReader;
			this.InitializeComponent();
			this.InitializeLocal();
			// Both the title and the message are resource ids, so callers pass two LocalizedString
			// values.
			this.Text = this._ResourceReader.GetString((int)title);
			this._ThrownException = null;
			this._UpdateMessage.Text = this._ResourceReader.GetString((int)message);
		}

		private void InitializeLocal()
		{
			Bitmap bitmap = (Bitmap)new ComponentResourceManager(typeof(UpdateDialog)).GetObject("_ButtonOK.Image");
			// MakeTransparent with no argument turns the bitmap's default transparent colour
			// see-through, and the result then replaces the image set by InitializeComponent.
			bitmap.MakeTransparent();
			this._ButtonOK.Image = bitmap;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(UpdateDialog));
			this._UpdateMessage = new Label();
			this._ButtonOK = new Button();
			this.SuspendLayout();
			this._UpdateMessage.Location = new Point(8, 8);
			this._UpdateMessage.Name = "_UpdateMessage";
			this._UpdateMessage.Size = new Size(344, 96);
			this._UpdateMessage.TabIndex = 1;
			this._ButtonOK.BackgroundImageLayout = ImageLayout.Center;
			this._ButtonOK.Image = (Image)resourceManager.GetObject("_ButtonOK.Image");
			this._ButtonOK.Location = new Point(296, 107);
			this._ButtonOK.Name = "_ButtonOK";
			this._ButtonOK.Size = new Size(56, 32);
			this._ButtonOK.TabIndex = 2;
			this._ButtonOK.Click += new EventHandler(this._ButtonOK_Click);
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(368, 151);
			this.Controls.Add(this._ButtonOK);
			this.Controls.Add(this._UpdateMessage);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = (Icon)resourceManager.GetObject("$this.Icon");
			this.Name = "UpdateDialog";
			this.TransparencyKey = Color.LightPink;
			this.ResumeLayout(false);
		}

		private void _ButtonOK_Click(object sender, EventArgs e)
		{
			// Close ends the caller's modal ShowDialog call, so the caller's code continues after
			// this.
			this.Close();
		}
	}
}
