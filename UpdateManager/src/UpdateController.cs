using System;

namespace VelsaTo.QualityControl.UpdateManager
{
	/// <summary>
	/// UpdateController is the entry point for the OutOfDateCheck.
	/// It picks either the english version or the nonenglish.
	/// If the .config file in the exe's directory does not contain
	/// a language setting, then an error will be reported.
	/// </summary>
	public class UpdateController
	{
    private UpdateControllerType _TheRealController;

		/// <summary>
		/// The controller is chosen once, here. A missing language setting gives the error
		/// controller. Only the exact, case-sensitive value "english" gives the English one; any
		/// other value gives the non-English one.
		/// </summary>
		public UpdateController()
		{
			//Get language
			ConfigurationManager configManager = new ConfigurationManager();
			String strLanguage = configManager.GetSettingAsString("language");

			if (null == strLanguage)
			{
				_TheRealController = new UpdateControllerError();
			}
      else
      {
        if ("english" == strLanguage)
        {
          _TheRealController = new UpdateControllerEnglish();
        }
        else
        {
          _TheRealController = new UpdateControllerNonEnglish();
        }
      }

		}

    /// <summary>
    /// Runs the update manager.
    /// </summary>
    /// <returns>False, if user cancels.  
    /// True, if we're done.</returns>
    public bool RunUpdateManager()
    {
      return _TheRealController.RunUpdateManager();
    }

	}
}
