using System;
using FNCClient11Lib;
using System.IO;

namespace VelsaTo.QualityControl.UpdateManager
{
	/// <summary>
	/// Wraps one service notification and reads each property from it on every access, without
	/// caching.
	/// </summary>
	public class MastercamUpdate
	{

		#region Private Attributes
		
		//contains all of the update information
		private Notification _InstallShieldUpdate;

		#endregion

		public MastercamUpdate(Notification note)
		{
			_InstallShieldUpdate = note;
			note.OnDownloadProgress += new DownloadProgressEventHandler(FireOnDownloadProgressUpdated);
			note.OnDownloadComplete += new ResultEventHandler(FireOnDownloadCompleted);
			note.OnExecuteBegin += new BeginEventHandler(FireOnUpdateStarted);
			note.OnExecuteComplete += new ResultEventHandler(FireOnUpdateCompleted);
		}

		#region Event Handler Definitions

		public delegate void ProgressStartEventHandler();
		public event ProgressStartEventHandler OnDownloadStarted;

		public delegate void ProgressChangeEventHandler(int progressPercent, String timeRemaining);
		public event ProgressChangeEventHandler OnDownloadProgressUpdated;

		public delegate void ProgressDoneEventHandler();
		public event ProgressDoneEventHandler OnDownloadCompleted;

		public delegate void ActivityChangeEventHandler(String activityDescription);
		public event ProgressStartEventHandler OnUpdateStarted;

		public event ProgressDoneEventHandler OnUpdateCompleted;
		#endregion

		#region Event Firing Functions
		
		// Creation Parameters: None
		//
		// Sent to indicate that the update execution has begun. 
		//
		private void FireOnUpdateStarted()
		{
			if (OnUpdateStarted != null)
			{
				OnUpdateStarted();
			}

		}

		// Creation Parameters: None
		//
		// Sent to indicate that the started execution has complete. 
		//
		private void FireOnUpdateCompleted(int result)
		{
			if (OnUpdateCompleted != null)
			{
				OnUpdateCompleted();
			}

		}


		// Creation Parameters: None
		//
		// Sent to indicate that the started download has completed. 
		//
		private void FireOnDownloadCompleted(int result)
		{

			if (this.OnDownloadCompleted != null)
			{
				this.OnDownloadCompleted();
			}

		}

		// Creation Parameters: None
		//
		// Sent to indicate that a download has just progressed. 
		//
		private void FireOnDownloadProgressUpdated(int bytesDownloaded, int percentComplete, string transferRate, string timeRemaining)
		{

			if (this.OnDownloadProgressUpdated != null)
			{
				this.OnDownloadProgressUpdated(percentComplete, timeRemaining);
			}
		}

		// Creation Parameters: None
		//
		// Sent to indicate that a download has just begun. 
		//
		private void FireOnDownloadStarted()
		{
			if (this.OnDownloadStarted != null)
			{
				this.OnDownloadStarted();
			}
		}
#endregion

		#region Properties
		//
		// Summary
		//		Returns the maintenance date of the update. This date is sent from the server.
		//		If the date is empty then the update will always be displayed in the list.
		//
		public DateTime MaintenanceDate
		{
			get
			{
				// MaxValue is kept when parsing fails, so an unparseable date is later than any
				// maintenance date.
				DateTime maintDate = DateTime.MaxValue;
				string sMaintDate = ((INotification6)_InstallShieldUpdate).GetProperty(NotificationProperty.NP_MaintenanceDate);
				
				// An empty date becomes MinValue so the update passes every maintenance-date
				// check.
				if (sMaintDate.Length.Equals(0))
				{
					maintDate = DateTime.MinValue;
				}
				else
				{
					try
					{
						// Parses with the current culture, so the same server string can read as a
						// different date, or fail to parse, on machines with other regional
						// settings.
						maintDate = System.Convert.ToDateTime(sMaintDate);
					}
					catch (Exception) {}
				}
				return maintDate;
			}
		}

		public string UpdateFullyQualifiedFileName
		{
			get
			{
				return ((INotification6)_InstallShieldUpdate).GetProperty(NotificationProperty.NP_FullyQualifiedFileName);
			}
		}

		public string UpdateFilePath
		{
			get
			{
				return Path.GetDirectoryName(UpdateFullyQualifiedFileName);
			}
		}

		public string UpdateFileName
		{
			get
			{
				return Path.GetFileName(UpdateFullyQualifiedFileName);
			}
		}

		public string UpdateSize
		{
			get
			{
				return ((INotification6)_InstallShieldUpdate).GetProperty(NotificationProperty.NP_Size);
			}
		}


		// Creation Parameters: None
		//
		// Summary:
		//
		// Returns true if it is just a message, false if the message is an update.
		//
		public bool IsMessage
		{
			get
			{
				return !(((INotification6)_InstallShieldUpdate).IsUpdate());
			}
		}

		public bool IsRestartRequired
		{
			get
			{
				bool retVal = true;
				// Only the exact string "Restart Required" counts; any other text, or a difference
				// in case, means no restart.
				if (!((INotification6)_InstallShieldUpdate).GetProperty(NotificationProperty.NP_Reboot_required).Equals("Restart Required"))
					retVal = false;

				return retVal;
			}
		}

		public string Title
		{
			get
			{
				return ((INotification6)_InstallShieldUpdate).GetProperty(NotificationProperty.NP_Title);
			}
		}

		public string Description
		{
			get
			{
				return ((INotification6)_InstallShieldUpdate).GetProperty(NotificationProperty.NP_Description);
			}
		}

		public string Category
		{
			get
			{
				return ((INotification6)_InstallShieldUpdate).GetProperty(NotificationProperty.NP_Category);
			}
		}

		#endregion


		public bool DownloadUpdate()
		{
			FireOnDownloadStarted();
			// The download goes to the temp folder under the update's own file name, so an earlier
			// file with that name shares the path.
			String path = System.IO.Path.GetTempPath() + @"\\" + UpdateFileName;
			return ((INotification6)_InstallShieldUpdate).Download(true, false, path);
		}

		public bool DownloadUpdate(String path)
		{
			FireOnDownloadStarted();
			// The file name is appended to the caller's folder, and the caller later moves the
			// file into that same folder.
			path = path + @"\\" + UpdateFileName;
			return ((INotification6)_InstallShieldUpdate).Download(true, false, path);
		}
		public void InstallUpdate()
		{
			((INotification6)_InstallShieldUpdate).Execute();
		}
	}
}
