/*
 * Lists update titles with check boxes, shows a description pane and a status line, and turns user
 * actions into events for a controller. The controller fills the list with SetListBox. Checking
 * items enables Update, and Update sends the checked titles as a Queue after locking the controls.
 * Progress comes back through the Display methods, which swap the progress image between a still
 * bitmap and an animated GIF, write fixed English status text and enable Close again when a step
 * ends. Close, Help, F1 and the local-save check box each raise their own event, and a Fire method
 * does nothing when no handler is attached.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace VelsaTo.QualityControl.UpdateManager
{
	/// <summary>
	/// Checked list of update titles with a description pane. It never downloads or installs; it
	/// raises events that a controller handles and is driven back through the Display methods.
	/// </summary>
	public class UpdateListForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Item texts are the keys of _UpdateList. DisplayDownloadCompleted finds rows by this
		/// text, and the selection handler uses it to find descriptions.
		/// </summary>
		private System.Windows.Forms.CheckedListBox _UpdateListBox;

		private System.Windows.Forms.Label _LabelAvailableUpdates;

		private System.Windows.Forms.Label _LabelUpdateDetails;

		private bool _AllowMaintenance;

		/// <summary>
		/// Title-to-description map from SetListBox. It stays null until then, and the selection
		/// handler looks each selected title up in it.
		/// </summary>
		private Hashtable _UpdateList;

		private os.homeip.NativeResources.NativeResourceReader _ResourceReader;

		private System.Windows.Forms.Label _ActivityLabel;

		private System.Windows.Forms.RichTextBox _UpdateDescriptionRichTextBox;

		private System.Windows.Forms.Button _ButtonUpdate;

		private System.Windows.Forms.Button _ButtonClose;

		/// <summary>
		/// Still image shown between steps, which StopProgressIndicator puts back into
		/// _ProgressIndicator.
		/// </summary>
		private System.Drawing.Bitmap _ProgressStopped;

		/// <summary>
		/// Animated image shown while a download or install runs; a PictureBox plays GIF frames by
		/// itself.
		/// </summary>
		private System.Drawing.Bitmap _ProgressGoing;

		private System.Windows.Forms.PictureBox _ProgressIndicator;

		private System.Windows.Forms.Button _ButtonHelp;

		private System.Windows.Forms.CheckBox _CheckBoxSaveForLocal;

		private System.ComponentModel.Container components;

		public delegate void BooleanEvent(bool booleanValue);

		public delegate void InterfaceEvent();

		public delegate void ListBoxEvent(string parameter);

		public delegate void UpdateListEvent(Queue updateQueue);

		public event UpdateListEvent OnUpdateButtonClicked;

		public event InterfaceEvent OnCloseButtonClicked;

		public event InterfaceEvent OnHelpButtonClicked;

		public event ListBoxEvent OnDownloadCompleteEvent;

		public event BooleanEvent OnLocalUpdateStatusChanged;

		public void FireOnLocalUpdateStatusChanged(bool isLocalUpdate)
		{
			if (this.OnLocalUpdateStatusChanged != null)
			{
				this.OnLocalUpdateStatusChanged(isLocalUpdate);
			}
		}

		public void FireOnHelpButtonClicked()
		{
			if (this.OnHelpButtonClicked != null)
			{
				this.OnHelpButtonClicked();
			}
		}

		public void FireOnUpdateButtonClicked(Queue updateQueue)
		{
			if (this.OnUpdateButtonClicked != null)
			{
				this.OnUpdateButtonClicked(updateQueue);
			}
		}

		public void FireOnCloseButtonClicked()
		{
			if (this.OnCloseButtonClicked != null)
			{
				this.OnCloseButtonClicked();
			}
		}

		public void FireOnUpdateDownloadCompleted(string param)
		{
			if (this.OnDownloadCompleteEvent != null)
			{
				this.OnDownloadCompleteEvent(param);
			}
		}

		public UpdateListForm(os.homeip.NativeResources.NativeResourceReader resourceReader)
		{
			this._ResourceReader = resourceReader;
			// These names must match the embedded resource names exactly. A missing resource makes
			// GetManifestResourceStream return null, and building the Bitmap then fails.
			this._ProgressStopped = new System.Drawing.Bitmap(this.GetType().Assembly.GetManifestResourceStream("UpdateManager.images.Stationary-X.bmp"));
			this._ProgressGoing = new System.Drawing.Bitmap(this.GetType().Assembly.GetManifestResourceStream("UpdateManager.images.Rotating-X.gif"));
			// InitializeLocal sets images on buttons created by InitializeComponent, so it must
			// run second.
			this.InitializeComponent();
			this.InitializeLocal();
			// These captions come from the resource DLL, while the status texts written by the
			// Display methods are fixed English strings.
			this.Text = this._ResourceReader.GetString((int)LocalizedString.LabelMastercamUpdateManagerTitle);
			this._LabelAvailableUpdates.Text = this._ResourceReader.GetString((int)LocalizedString.LabelUpdatesHeader);
			this._LabelUpdateDetails.Text = this._ResourceReader.GetString((int)LocalizedString.LabelUpdatesDetails);
			this._CheckBoxSaveForLocal.Text = this._ResourceReader.GetString((int)LocalizedString.LabelSaveUpdates);
		}

		private void InitializeLocal()
		{
			// Each image is read again from the form's resources and made transparent before it
			// replaces the one InitializeComponent set.
			Bitmap updateImage = (Bitmap)new ComponentResourceManager(typeof(UpdateListForm)).GetObject("_ButtonUpdate.Image");
			Bitmap closeImage = (Bitmap)new ComponentResourceManager(typeof(UpdateListForm)).GetObject("_ButtonClose.Image");
			Bitmap helpImage = (Bitmap)new ComponentResourceManager(typeof(UpdateListForm)).GetObject("_ButtonHelp.Image");
			updateImage.MakeTransparent();
			closeImage.MakeTransparent();
			helpImage.MakeTransparent();
			this._ButtonUpdate.Image = updateImage;
			this._ButtonClose.Image = closeImage;
			this._ButtonHelp.Image = helpImage;
			// The form listens to its own event, so FireOnUpdateDownloadCompleted removes the
			// finished title from the list.
			this.OnDownloadCompleteEvent += new ListBoxEvent(this.DisplayDownloadCompleted);
		}

		public bool IsMaintenanceMode
		{
			set
			{
				this._AllowMaintenance = value;
			}
			get
			{
				return this._AllowMaintenance;
			}
		}

		/// <summary>
		/// Each key becomes an unchecked item, and its value is the description shown on selection.
		/// Items appear in Hashtable enumeration order, not insertion order. The items of an earlier
		/// list are replaced.
		/// </summary>
		public void SetListBox(Hashtable titlesAndDescriptions)
		{
			this._UpdateList = titlesAndDescriptions;
			this._UpdateListBox.Items.Clear();
			foreach (DictionaryEntry entry in this._UpdateList)
			{
				this._UpdateListBox.Items.Add(entry.Key.ToString(), false);
			}
		}

		public void CancelUpdates()
		{
			// Each uncheck raises ItemCheck. The Update button is still disabled explicitly below
			// in case nothing was checked.
			for (int i = 0; i < this._UpdateListBox.Items.Count; i++)
			{
				this._UpdateListBox.SetItemChecked(i, false);
			}
			this.DisableUpdateButton();
			this.EnableCloseButton();
		}

		public void DisplayDownloadStarted(string updateTitle)
		{
			// Both buttons are disabled while downloading; DisplayDownloadCompleted,
			// DisplayInstallCompleted or CancelUpdates enable Close again.
			this.DisableUpdateButton();
			this.DisableCloseButton();
			this.StartProgressIndicator();
			this._ActivityLabel.Text = "Initializing Download of " + updateTitle;
		}

		public void DisplayDownloadProgessed(string updateTitle, string timeRemaining)
		{
			// The remaining time is inserted as given, so a title X with "2 min" shows as
			// "Downloading X: 2 min".
			this._ActivityLabel.Text = "Downloading " + updateTitle + ": " + timeRemaining;
		}

		public void DisplayDownloadCompleted(string updateTitle)
		{
			// The row whose text equals the title exactly. The title must be in the list, because
			// -1 makes RemoveAt throw.
			this._UpdateListBox.Items.RemoveAt(this._UpdateListBox.Items.IndexOf(updateTitle));
			this._UpdateListBox.EndUpdate();
			// Close comes back after each download, but Update stays as DisplayDownloadStarted
			// left it.
			this.EnableCloseButton();
			this.StopProgressIndicator();
			this._ActivityLabel.Text = "Download of " + updateTitle + " completed.";
		}

		public void DisplayInstallStarted(string updateTitle)
		{
			// Unlike DisplayDownloadStarted, this does not touch the Update button.
			this.StartProgressIndicator();
			this.DisableCloseButton();
			this._ActivityLabel.Text = "Installing " + updateTitle;
		}

		public void DisplayInstallCompleted(string updateTitle)
		{
			// Finishing an install leaves Update disabled and clears the description pane.
			this.DisableUpdateButton();
			this.EnableCloseButton();
			this.StopProgressIndicator();
			this._ActivityLabel.Text = "Installation of " + updateTitle + " complete.";
			this._UpdateDescriptionRichTextBox.Text = "";
		}

		private void EnableUpdateButton()
		{
			this._ButtonUpdate.Enabled = true;
			// ForeColor follows Enabled in every Enable and Disable helper: Black when usable,
			// DimGray when not.
			this._ButtonUpdate.ForeColor = Color.Black;
		}

		private void DisableUpdateButton()
		{
			this._ButtonUpdate.Enabled = false;
			this._ButtonUpdate.ForeColor = Color.DimGray;
		}

		private void EnableCloseButton()
		{
			this._ButtonClose.Enabled = true;
			this._ButtonClose.ForeColor = Color.Black;
		}

		private void DisableCloseButton()
		{
			this._ButtonClose.Enabled = false;
			this._ButtonClose.ForeColor = Color.DimGray;
		}

		private void DisableLocalUpdateCheckBox()
		{
			this._CheckBoxSaveForLocal.Enabled = false;
			this._CheckBoxSaveForLocal.ForeColor = Color.DimGray;
		}

		private void StartProgressIndicator()
		{
			this._ProgressIndicator.Image = this._ProgressGoing;
		}

		private void StopProgressIndicator()
		{
			this._ProgressIndicator.Image = this._ProgressStopped;
		}

		private void _CheckBoxSaveForLocal_CheckedChanged(object sender, EventArgs e)
		{
			// Fires on every change of the box, in both directions, and passes the new state.
			this.FireOnLocalUpdateStatusChanged(this._CheckBoxSaveForLocal.Checked);
		}

		/// <summary>
		/// No selection clears the pane, and several selected shows TextMultipleItemsSelected in grey.
		/// For a single selection, "A&lt;br&gt;B&lt;p&gt;C" is shown as "A\nB\n\nC".
		/// </summary>
		private void SelectedIndexChangedEventHandler(object sender, EventArgs e)
		{
			if (this._UpdateListBox.SelectedIndices.Count < 1)
			{
				this._UpdateDescriptionRichTextBox.Text = "";
				return;
			}
			if (this._UpdateListBox.SelectedIndices.Count > 1)
			{
				// Grey marks the placeholder text. The single-selection branch sets Black again,
				// while the empty branch keeps the last colour.
				this._UpdateDescriptionRichTextBox.ForeColor = Color.DimGray;
				this._UpdateDescriptionRichTextBox.Text = this._ResourceReader.GetString((int)LocalizedString.TextMultipleItemsSelected);
				return;
			}
			// SelectedIndex is valid here because exactly one index is selected.
			string title = this._UpdateListBox.Items[this._UpdateListBox.SelectedIndex].ToString();
			// The item text is always a key of _UpdateList, because SetListBox adds items only
			// from its keys.
			string description = this._UpdateList[title].ToString();
			// This is plain string replacement: any other tag passes through as text, and the
			// RichTextBox shows the result as plain text, not RTF.
			description = description.Replace("<br>", "\n");
			description = description.Replace("<p>", "\n\n");
			this._UpdateDescriptionRichTextBox.ForeColor = Color.Black;
			this._UpdateDescriptionRichTextBox.Text = description;
		}

		/// <summary>
		/// ItemCheck fires before CheckedItems changes. A count of 1 while unchecking therefore
		/// means the last checked item is being cleared.
		/// </summary>
		private void ItemCheckedEventHandler(object sender, ItemCheckEventArgs e)
		{
			if (e.NewValue == CheckState.Unchecked)
			{
				// Example with two checked items: unchecking one sees a count of 2 and leaves
				// Update enabled, and unchecking the last sees 1 and disables it. Checking any
				// item enables Update.
				if (this._UpdateListBox.CheckedItems.Count == 1)
				{
					this.DisableUpdateButton();
					return;
				}
			}
			else
			{
				this.EnableUpdateButton();
			}
		}

		private void ButtonCloseClickEventHandler(object sender, EventArgs e)
		{
			// Closing is left to the event's handler; with none attached, the form stays open.
			this.FireOnCloseButtonClicked();
		}

		private void ButtonUpdateClickEventHandler(object sender, EventArgs e)
		{
			// Titles are queued in list order of the checked items, and the controller processes
			// them in that order.
			Queue queue = new Queue();
			foreach (int index in this._UpdateListBox.CheckedIndices)
			{
				queue.Enqueue(this._UpdateListBox.Items[index].ToString());
			}
			// Controls are disabled before the event fires, because the handler may run the whole
			// install before returning. Nothing shown here enables the local-save check box again.
			this.DisableUpdateButton();
			this.DisableCloseButton();
			this.DisableLocalUpdateCheckBox();
			this.FireOnUpdateButtonClicked(queue);
		}

		/// <summary>
		/// F1 and the Help button both go through the same event.
		/// </summary>
		private void HelpRequestedEventHandler(object sender, HelpEventArgs hlpEvent)
		{
			this.FireOnHelpButtonClicked();
		}

		private void _ButtonHelp_Click(object sender, EventArgs e)
		{
			this.FireOnHelpButtonClicked();
		}

		/// <summary>
		/// Starting state: Update is disabled until an item is checked. CheckOnClick makes a single
		/// click toggle a check and raise ItemCheck. The progress image comes from resources until
		/// the first Start or Stop call.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resourceManager = new ResourceManager(typeof(UpdateListForm));
			this._UpdateListBox = new CheckedListBox();
			this._LabelAvailableUpdates = new Label();
			this._LabelUpdateDetails = new Label();
			this._ActivityLabel = new Label();
			this._ButtonUpdate = new Button();
			this._ButtonClose = new Button();
			this._UpdateDescriptionRichTextBox = new RichTextBox();
			this._ProgressIndicator = new PictureBox();
			this._ButtonHelp = new Button();
			this._CheckBoxSaveForLocal = new CheckBox();
			this.SuspendLayout();
			this._UpdateListBox.BorderStyle = BorderStyle.None;
			this._UpdateListBox.CheckOnClick = true;
			this._UpdateListBox.Location = new Point(16, 32);
			this._UpdateListBox.Name = "_UpdateListBox";
			this._UpdateListBox.Size = new Size(448, 315);
			this._UpdateListBox.TabIndex = 0;
			this._UpdateListBox.SelectedIndexChanged += new EventHandler(this.SelectedIndexChangedEventHandler);
			this._UpdateListBox.ItemCheck += new ItemCheckEventHandler(this.ItemCheckedEventHandler);
			this._LabelAvailableUpdates.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this._LabelAvailableUpdates.Location = new Point(16, 8);
			this._LabelAvailableUpdates.Name = "_LabelAvailableUpdates";
			this._LabelAvailableUpdates.Size = new Size(448, 16);
			this._LabelAvailableUpdates.TabIndex = 1;
			this._LabelUpdateDetails.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this._LabelUpdateDetails.Location = new Point(16, 368);
			this._LabelUpdateDetails.Name = "_LabelUpdateDetails";
			this._LabelUpdateDetails.Size = new Size(448, 16);
			this._LabelUpdateDetails.TabIndex = 2;
			this._ActivityLabel.Location = new Point(56, 488);
			this._ActivityLabel.Name = "_ActivityLabel";
			this._ActivityLabel.Size = new Size(408, 32);
			this._ActivityLabel.TabIndex = 3;
			this._ButtonUpdate.Enabled = false;
			this._ButtonUpdate.Image = (Image)resourceManager.GetObject("_ButtonUpdate.Image");
			this._ButtonUpdate.Location = new Point(280, 560);
			this._ButtonUpdate.Name = "_ButtonUpdate";
			this._ButtonUpdate.Size = new Size(56, 32);
			this._ButtonUpdate.TabIndex = 4;
			this._ButtonUpdate.Click += new EventHandler(this.ButtonUpdateClickEventHandler);
			this._ButtonClose.Image = (Image)resourceManager.GetObject("_ButtonClose.Image");
			this._ButtonClose.Location = new Point(344, 560);
			this._ButtonClose.Name = "_ButtonClose";
			this._ButtonClose.Size = new Size(56, 32);
			this._ButtonClose.TabIndex = 5;
			this._ButtonClose.Click += new EventHandler(this.ButtonCloseClickEventHandler);
			this._UpdateDescriptionRichTextBox.BorderStyle = BorderStyle.None;
			this._UpdateDescriptionRichTextBox.Location = new Point(16, 392);
			this._UpdateDescriptionRichTextBox.Name = "_UpdateDescriptionRichTextBox";
			this._UpdateDescriptionRichTextBox.Size = new Size(448, 88);
			this._UpdateDescriptionRichTextBox.TabIndex = 6;
			this._UpdateDescriptionRichTextBox.Text = "";
			this._ProgressIndicator.Image = (Image)resourceManager.GetObject("_ProgressIndicator.Image");
			this._ProgressIndicator.Location = new Point(16, 488);
			this._ProgressIndicator.Name = "_ProgressIndicator";
			this._ProgressIndicator.Size = new Size(24, 24);
			this._ProgressIndicator.TabIndex = 7;
			this._ProgressIndicator.TabStop = false;
			this._ButtonHelp.Image = (Image)resourceManager.GetObject("_ButtonHelp.Image");
			this._ButtonHelp.Location = new Point(408, 560);
			this._ButtonHelp.Name = "_ButtonHelp";
			this._ButtonHelp.Size = new Size(56, 32);
			this._ButtonHelp.TabIndex = 8;
			this._ButtonHelp.Click += new EventHandler(this._ButtonHelp_Click);
			this._CheckBoxSaveForLocal.Location = new Point(16, 520);
			this._CheckBoxSaveForLocal.Name = "_CheckBoxSaveForLocal";
			this._CheckBoxSaveForLocal.Size = new Size(448, 24);
			this._CheckBoxSaveForLocal.TabIndex = 9;
			this._CheckBoxSaveForLocal.CheckedChanged += new EventHandler(this._CheckBoxSaveForLocal_CheckedChanged);
			this.AutoScaleBaseSize = new Size(5, 13);
			this.BackColor = SystemColors.Control;
			this.ClientSize = new Size(474, 608);
			this.Controls.Add(this._CheckBoxSaveForLocal);
			this.Controls.Add(this._ButtonHelp);
			this.Controls.Add(this._ProgressIndicator);
			this.Controls.Add(this._UpdateDescriptionRichTextBox);
			this.Controls.Add(this._ButtonClose);
			this.Controls.Add(this._ButtonUpdate);
			this.Controls.Add(this._ActivityLabel);
			this.Controls.Add(this._LabelUpdateDetails);
			this.Controls.Add(this._LabelAvailableUpdates);
			this.Controls.Add(this._UpdateListBox);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = (Icon)resourceManager.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpdateListForm";
			this.TransparencyKey = Color.Silver;
			this.HelpRequested += new HelpEventHandler(this.HelpRequestedEventHandler);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Disposes designer components when present, then lets the base form dispose its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
