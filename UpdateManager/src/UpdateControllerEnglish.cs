/*
 * Drives the update workflow: the constructor derives a maintenance expiration from the SimReader
 * and wires model and dialog events to handlers here. RunUpdateManager checks the server
 * connection and requests the update list for that expiration. The list handler shows the
 * selection dialog, and the Update button hands a queue to the model to install. Download and
 * install progress events are relayed to the dialog through Invoke, so the display methods run on
 * the dialog's thread. When a restart is required, running mastercam processes are closed and
 * installation is started again.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Net;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using SimReader;
using os.homeip.NativeResources;

namespace VelsaTo.QualityControl.UpdateManager
{
	public class UpdateControllerEnglish : UpdateControllerType
	{
		private MastercamUpdateCollection _Model;

		private UpdateListForm _MainDialog;

		/// <summary>
		/// Expiration sent with the update-list request: MaxValue for dealer or timed readers, and
		/// MinValue when the reader's date cannot be parsed.
		/// </summary>
		private DateTime _MaintenanceExpiration;

		private NativeResourceReader _ResourceReader;

		private string _HelpFilePath;

		/// <summary>
		/// Mirrors the dialog's local-update setting; when true, the Update button first asks for a
		/// target folder.
		/// </summary>
		private bool _SaveForLocalUpdate;

		private delegate DialogResult DialogResultVoid();

		private delegate void VoidVoid();

		/// <summary>
		/// Delegate shapes for Control.Invoke, which needs a delegate matching the dialog method it
		/// calls.
		/// </summary>
		private delegate void VoidString(string param);

		private delegate void VoidStringString(string param1, string param2);

		public UpdateControllerEnglish()
		{
			this.Initialize();
			string value;
			SimReader.SimReader simReader;
			// The dealer and timed cases go through the same string-to-date conversion as the
			// reader's value, so MaxValue is written as text here and parsed back below.
			value = DateTime.MinValue.ToString();
			simReader = new SimReader.SimReader();
			if (simReader.IsDealer() || simReader.IsTimed())
			{
				value = DateTime.MaxValue.ToString();
			}
			else
			{
				value = simReader.GetMaintenanceExpirationDate();
			}
			// Any string Convert.ToDateTime rejects falls back to MinValue instead of escaping the
			// constructor; both conversions use the current culture.
			try
			{
				this._MaintenanceExpiration = Convert.ToDateTime(value);
			}
			catch (Exception)
			{
				this._MaintenanceExpiration = DateTime.MinValue;
			}
		}

		private void Initialize()
		{
			this._SaveForLocalUpdate = false;
			// The dialog and every message box in this class share this one reader for localized
			// text.
			this._ResourceReader = new NativeResourceReader("Resources\\UpdateManagerRes.dll");
			this._HelpFilePath = "help\\Update_Manager.chm";
			this._Model = new MastercamUpdateCollection();
			this._MainDialog = new UpdateListForm(this._ResourceReader);
			// Initialize runs from the constructor, so these subscriptions are in place before
			// RunUpdateManager asks the model for the list.
			this._Model.OnRestartRequired += new MastercamUpdateCollection.UpdateActionEvent(this.RestartRequiredEventHandler);
			this._Model.OnUpdateListReceived += new MastercamUpdateCollection.UpdateListEvent(this.UpdateListReceivedEventHandler);
			this._Model.OnDownloadStarted += new MastercamUpdateCollection.UpdateActionEvent(this.DownloadStartedEventHandler);
			this._Model.OnDownloadProgressed += new MastercamUpdateCollection.UpdateProgressEvent(this.DownloadProgressedEventHandler);
			this._Model.OnDownloadCompleted += new MastercamUpdateCollection.UpdateActionEvent(this.DownloadCompletedEventHandler);
			this._Model.OnUpdateStarted += new MastercamUpdateCollection.UpdateActionEvent(this.UpdateStartedEventHandler);
			this._Model.OnUpdateCompleted += new MastercamUpdateCollection.UpdateActionEvent(this.UpdateCompletedEventHandler);
			this._MainDialog.OnCloseButtonClicked += new UpdateListForm.InterfaceEvent(this.CloseButtonClickedEventHandler);
			this._MainDialog.OnUpdateButtonClicked += new UpdateListForm.UpdateListEvent(this.UpdateButtonClickedEventHandler);
			this._MainDialog.OnHelpButtonClicked += new UpdateListForm.InterfaceEvent(this.HelpRequested);
			this._MainDialog.OnLocalUpdateStatusChanged += new UpdateListForm.BooleanEvent(this.LocalUpdateStatusChanged);
		}

		private void RestartRequiredEventHandler(string NotUsedYet)
		{
			// The dialog is modal, so processes are closed only after the user dismisses it;
			// installation restarts once no mastercam process remains.
			UpdateDialog updateDialog = new UpdateDialog(this._ResourceReader, LocalizedString.LabelShutdownMastercam, LocalizedString.TextShutdownMastercam);
			updateDialog.ShowDialog();
			this.ShutdownMastercam();
			this._Model.InstallUpdates();
		}

		private void UpdateListReceivedEventHandler(Hashtable titlesToDescription)
		{
			// UpdateCount is compared with a decimal zero; with no updates, a message dialog is
			// shown instead of the list.
			if (this._Model.UpdateCount() > 0m)
			{
				this._MainDialog.SetListBox(titlesToDescription);
				this._MainDialog.ShowDialog();
				return;
			}
			UpdateDialog updateDialog = new UpdateDialog(this._ResourceReader, LocalizedString.LabelNoUpdates, LocalizedString.TextNoUpdates);
			updateDialog.ShowDialog();
		}

		private void DownloadStartedEventHandler(string updateTitle)
		{
			// Invoke blocks the raising thread until the dialog has run the display method with
			// these arguments.
			this._MainDialog.Invoke(new VoidString(this._MainDialog.DisplayDownloadStarted), new object[]
			{
				updateTitle
			});
		}

		private void DownloadProgressedEventHandler(string updateTitle, string timeRemaining)
		{
			this._MainDialog.Invoke(new VoidStringString(this._MainDialog.DisplayDownloadProgessed), new object[]
			{
				updateTitle,
				timeRemaining
			});
		}

		private void DownloadCompletedEventHandler(string updateTitle)
		{
			this._MainDialog.Invoke(new VoidString(this._MainDialog.DisplayDownloadCompleted), new object[]
			{
				updateTitle
			});
		}

		private void UpdateStartedEventHandler(string updateTitle)
		{
			this._MainDialog.Invoke(new VoidString(this._MainDialog.DisplayInstallStarted), new object[]
			{
				updateTitle
			});
		}

		private void UpdateCompletedEventHandler(string updateTitle)
		{
			this._MainDialog.Invoke(new VoidString(this._MainDialog.DisplayInstallCompleted), new object[]
			{
				updateTitle
			});
		}

		private void LocalUpdateStatusChanged(bool isLocalUpdate)
		{
			this._SaveForLocalUpdate = isLocalUpdate;
			this._Model.SaveForLocalUpdate = isLocalUpdate;
		}

		private void HelpRequested()
		{
			Help.ShowHelp(this._MainDialog, this._HelpFilePath);
		}

		private void CloseButtonClickedEventHandler()
		{
			this._Model = null;
			this._MainDialog.Close();
			this._MainDialog = null;
		}

		private void UpdateButtonClickedEventHandler(Queue updateQueue)
		{
			// The queue is handed over after the folder prompt. A cancelled prompt unchecks
			// everything and skips the install.
			if (this._SaveForLocalUpdate)
			{
				FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
				folderBrowserDialog.Description = this._ResourceReader.GetString((int)LocalizedString.LabelFolderBrowseUpdateTarget);
				// The folder browser opens at the user's Personal (Documents) folder.
				folderBrowserDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				DialogResult dialogResult = folderBrowserDialog.ShowDialog();
				if (DialogResult.OK == dialogResult)
				{
					this._Model.PathForLocalUpdates = folderBrowserDialog.SelectedPath;
				}
				else
				{
					this._MainDialog.CancelUpdates();
					return;
				}
			}
			// The chosen path is set before the queue, and InstallUpdates runs only after both are
			// assigned.
			this._Model.UpdatesToRun = updateQueue;
			this._Model.InstallUpdates();
		}

		public bool RunUpdateManager()
		{
			bool result = false;
			try
			{
				// Without a server connection, the user is offered the local-update dialog and the
				// method returns false.
				if (this._Model.IsConnectedToUpdateServer())
				{
					this._Model.GetUpdateHashtable(this._MaintenanceExpiration);
					result = true;
				}
				else
				{
					UpdateDialogUpdateLocally updateDialogUpdateLocally = new UpdateDialogUpdateLocally(this._ResourceReader);
					updateDialogUpdateLocally.ShowDialog();
				}
			}
			catch (WebException ex)
			{
				// Each exception type maps to its own localized message; the general Exception
				// handler must stay last.
				UpdateDialog updateDialog = new UpdateDialog(this._ResourceReader, LocalizedString.ErrorNoServerConnection, ex);
				updateDialog.ShowDialog();
			}
			catch (NullReferenceException ex)
			{
				UpdateDialog updateDialog = new UpdateDialog(this._ResourceReader, LocalizedString.ErrorNullReferenceFromServer, ex);
				updateDialog.ShowDialog();
			}
			catch (ArgumentException ex)
			{
				UpdateDialog updateDialog = new UpdateDialog(this._ResourceReader, LocalizedString.ErrorInvalidArgumentFromServer, ex);
				updateDialog.ShowDialog();
			}
			catch (COMException ex)
			{
				UpdateDialog updateDialog = new UpdateDialog(this._ResourceReader, LocalizedString.ErrorNoMatchingMastercam, ex);
				updateDialog.ShowDialog();
			}
			catch (Exception ex)
			{
				UpdateDialog updateDialog = new UpdateDialog(this._ResourceReader, LocalizedString.ErrorUnknown, ex);
				updateDialog.ShowDialog();
			}
			// True only when the connection check passed and the list request returned without
			// throwing.
			return result;
		}

		private void ShutdownMastercam()
		{
			// CloseMainWindow only sends a close request, so the loop below polls every 100 ms and
			// blocks until no process named mastercam remains.
			foreach (Process process in Process.GetProcessesByName("mastercam"))
			{
				process.CloseMainWindow();
			}
			while (Process.GetProcessesByName("mastercam").Length > 0)
			{
				Thread.Sleep(100);
			}
		}
	}
}
