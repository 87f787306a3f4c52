/*
 * Turns the notifications the update agent reports for one product into a queue of downloads and
 * installs that run one after another. GetUpdateHashtable fills a title-keyed table with
 * MastercamUpdate wrappers and announces their titles and descriptions. The UpdatesToRun setter
 * then queues chosen titles from that table, so it must follow GetUpdateHashtable. InstallUpdates
 * starts only the first download; every later step is driven by events from the wrappers, whose
 * handlers here treat the queue head as the update that fired. The save-local flag decides whether
 * a finished download is installed or only stored in a folder.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.IO;
using FNCClient11Lib;
using System.Globalization;

namespace VelsaTo.QualityControl.UpdateManager
{
	public class MastercamUpdateCollection
	{
		// UpdateList Hashtable - key is update Title and value is an instance of MastercamUpdate class
		// UpdatesToRun Queue - queue of updates that are selected to install/run
		private IUSAgent6 _InstallShieldAgent;
		private String _ProductCode;
		private Queue _UpdatesToRun;
		private Hashtable _UpdateList;
		private LanguageCode _LanguageID;
		/// <summary>
		/// When true, downloads go to _PathForLocalUpdates and are never installed; the queue
		/// advances on download completion instead of install completion.
		/// </summary>
		private bool _SaveForLocalUpdate;
		private String _PathForLocalUpdates;

		#region Update Action Event Definitions
		public delegate void UpdateListEvent(Hashtable titlesToDescription);
		public event UpdateListEvent OnUpdateListReceived;

		public delegate void UpdateActionEvent(String updateTitle);
		public event UpdateActionEvent OnDownloadStarted;

		public delegate void UpdateProgressEvent(String updateTitle, String timeRemaining);
		public event UpdateProgressEvent OnDownloadProgressed;

		public event UpdateActionEvent OnDownloadCompleted;

		public event UpdateActionEvent OnUpdateStarted;

		public event UpdateActionEvent OnUpdateCompleted;
	
		public event UpdateActionEvent OnRestartRequired;
		#endregion

		#region Update Events Invokers
		private void FireOnRestartRequired()
		{
			if (OnRestartRequired != null)
			{
				// An empty string is passed because the check covers the whole queue rather than
				// one update.
				OnRestartRequired("");
			}
		}

		private void FireOnUpdateListReceived()
		{
			// A fresh table is built on every call, even when nothing is subscribed.
			Hashtable titlesToDescription = new Hashtable();
			foreach(String title in _UpdateList.Keys)
			{
				titlesToDescription.Add(title, ((MastercamUpdate)_UpdateList[title]).Description);
			}
			if (OnUpdateListReceived != null)
			{
				OnUpdateListReceived(titlesToDescription);
			}
		}
		private void FireOnDownloadStarted(String updateTitle)
		{
			if (OnDownloadStarted != null)
			{
				OnDownloadStarted(updateTitle);
			}
		}

		private void FireOnDownloadProgressed(String updateTitle, String timeRemaining)
		{
			if (OnDownloadProgressed != null)
			{
				OnDownloadProgressed(updateTitle, timeRemaining);
			}
		}

		private void FireOnDownloadCompleted(String updateTitle)
		{
			if (OnDownloadCompleted != null)
			{
				OnDownloadCompleted(updateTitle);
			}
		}

		private void FireOnUpdateStarted(String updateTitle)
		{
			if (OnUpdateStarted != null)
			{
				OnUpdateStarted(updateTitle);
			}
		}

		private void FireOnUpdateCompleted(String updateTitle)
		{
			if (OnUpdateCompleted != null)
			{
				OnUpdateCompleted(updateTitle);
			}
		}

		#endregion

		#region Event handlers - attached to the events for the MastercamUpdates

		/// <summary>
		/// Every handler in this region assumes the update that raised the event is the queue head,
		/// so Peek supplies its title.
		/// </summary>
		private void DownloadStartedEventHandler()
		{
			FireOnDownloadStarted(Peek().Title);
		}

		private void DownloadCompletedEventHandler()
		{
			this.FireOnDownloadCompleted(Peek().Title);

			if (_SaveForLocalUpdate)
			{
				// Save mode moves the downloaded file into the local folder, unless the download
				// already wrote it there, and starts the next download straight away; nothing is
				// installed, so the queue only advances from here.
				String savedFile = _PathForLocalUpdates + @"\" + Peek().UpdateFileName;
				if (!File.Exists(savedFile))
					File.Move(Peek().UpdateFullyQualifiedFileName, savedFile);
				// With the file stored, Next drops this update; the chain stops once the queue is
				// empty.
				if (Next())
				{
					this.DownloadCurrentUpdate();
				}
			}
			else
			{
				InstallCurrentUpdate();
			}
		}

		private void DownloadProgressUpdatedEventHandler(int progressPercent, String timeRemaining)
		{
			FireOnDownloadProgressed(Peek().Title, timeRemaining);
		}

		private void UpdateCompletedEventHandler()
		{
			// Install completion dequeues the finished update and starts the next download, so
			// only one update is downloading or installing at a time.
			FireOnUpdateCompleted(Peek().Title);

			if (Next())
			{
				DownloadCurrentUpdate();
			}
		}

		private void UpdateStartedEventHandler()
		{
			FireOnUpdateStarted(Peek().Title);
		}
		#endregion

		#region Properites
		public bool SaveForLocalUpdate
		{
			set
			{
				this._SaveForLocalUpdate = value;
			}
		}

		public String PathForLocalUpdates
		{
			set
			{
				this._PathForLocalUpdates = value;
			}
		}
		#endregion

		public MastercamUpdateCollection()
		{
			_UpdatesToRun = new Queue();
			_UpdateList = new Hashtable();
			this._SaveForLocalUpdate = false;
			this._InstallShieldAgent = new USAgentClass();
			ConfigurationManager cmSettings = new ConfigurationManager();
			// The product code from the "guid" setting selects which notifications the agent
			// returns and which server connection is checked.
			this._ProductCode = cmSettings.GetSettingAsString("guid");
			this._LanguageID = (LanguageCode)CultureInfo.CurrentUICulture.LCID;
		}

		public bool IsConnectedToUpdateServer()
		{
			bool retVal = false;
			if (_InstallShieldAgent.IsConnectedToNotificationServer(_ProductCode))
			{
				retVal = true;
			}

			return retVal;
		}

		public Queue UpdatesToRun
		{
			set
			{
				// Titles are appended to whatever is already queued; a title that is not a key in
				// the latest table enqueues null, because the Hashtable indexer returns null for
				// missing keys.
				foreach(Object title in value)
				{
					_UpdatesToRun.Enqueue(_UpdateList[title.ToString()]);
				}
			}
		}

		#region Get and Install Updates Functions

		public void InstallUpdates()
		{
			//if the start didn't close and someone is trying to install updates
			//display message saying that there are updates that require the 
			//start to not be running - this will alleviate locked files during
			//an upgrade
			if (CheckForRequiredRestart())
			{
				FireOnRestartRequired();
				return;
			}

			// Queue.Peek throws InvalidOperationException on an empty queue, so at least one
			// update must be queued first.
			DownloadCurrentUpdate();
		}

		private bool CheckForRequiredRestart()
		{
			bool retVal = false;

			// Returns true only if a process named "mastercam" is running and at least one queued
			// update requires a restart; any exception during the check leaves the result false.
			try
			{
				if (Process.GetProcessesByName("mastercam").Length > 0)
				{
					foreach(MastercamUpdate update in _UpdatesToRun)
					{
						if (update.IsRestartRequired) retVal = true;
					}
				}
			}
			catch (Exception) {}
						
			return retVal;
		}

		
		private void DownloadCurrentUpdate()
		{
			if (_SaveForLocalUpdate)
			{
				((MastercamUpdate)_UpdatesToRun.Peek()).DownloadUpdate(_PathForLocalUpdates);
			}
			else
			{
				((MastercamUpdate)_UpdatesToRun.Peek()).DownloadUpdate();
			}
		}

		private void InstallCurrentUpdate()
		{
			((MastercamUpdate)_UpdatesToRun.Peek()).InstallUpdate();
		}


		/// <summary>
		/// For a queue of two, the first completion leaves a count of 1 and returns true; the
		/// second leaves 0 and returns false. On an already empty queue it returns false without
		/// dequeuing.
		/// </summary>
		private bool Next()
		{
			bool retVal = false;

			//take out the update we just did and see if there's more
			//left to download and install
			if (_UpdatesToRun.Count > 0)
			{
				_UpdatesToRun.Dequeue();

				if (_UpdatesToRun.Count > 0)
				{
					retVal = true;
				}
			}

			return retVal;
		}
	
		private MastercamUpdate Peek()
		{
			return (MastercamUpdate)_UpdatesToRun.Peek();
		}

		public bool IsEmpty()
		{
			bool retVal = true;
			if (_UpdatesToRun.Count > 0)
			{
				retVal = false;
			}

			return retVal;
		}

		public decimal UpdateCount()
		{
			// Counts every listed update in the table, not just the ones queued to run.
			return _UpdateList.Count;
		}

		public void GetUpdateHashtable(DateTime maintenanceDate)
		{
			// The table is replaced, but the run queue is left as it is. Hashtable.Add throws
			// ArgumentException if two notifications share a title.
			_UpdateList = new Hashtable();

			NotificationCollection notes = _InstallShieldAgent.GetNotificationCollection(_ProductCode);
			
			foreach(Notification note in notes)
			{
				MastercamUpdate newUpdate = new MastercamUpdate(note);

				// An empty maintenance date becomes DateTime.MinValue, so it passes for any
				// argument. An unparseable date stays DateTime.MaxValue and passes only when
				// maintenanceDate is also MaxValue.
				if (maintenanceDate >= newUpdate.MaintenanceDate)
				{
					//add delegate to fire all of the updates
					newUpdate.OnDownloadCompleted += new MastercamUpdate.ProgressDoneEventHandler(DownloadCompletedEventHandler);
					newUpdate.OnDownloadProgressUpdated += new MastercamUpdate.ProgressChangeEventHandler(DownloadProgressUpdatedEventHandler);
					newUpdate.OnDownloadStarted += new MastercamUpdate.ProgressStartEventHandler(DownloadStartedEventHandler);
					newUpdate.OnUpdateStarted += new MastercamUpdate.ProgressStartEventHandler(UpdateStartedEventHandler);
					newUpdate.OnUpdateCompleted += new MastercamUpdate.ProgressDoneEventHandler(UpdateCompletedEventHandler);
										
					//add to collection of current updates
					_UpdateList.Add(newUpdate.Title, newUpdate);
				}			
			}

			FireOnUpdateListReceived();
		}

		#endregion

	}
}
