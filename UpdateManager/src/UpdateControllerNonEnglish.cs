/*
 * Checks that the configured update site answers a web request and, if it does, opens that address
 * through the shell so the default browser shows it. The constructor reads the "updatesite"
 * setting into _UpdateWebSite, and RunUpdateManager calls ConnectToUpdateSite until it returns
 * true. Each failure shows a site-selection dialog. OK there may store or remove the setting and
 * forces another attempt, while any other result sets _Cancelled and ends the loop.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;
using os.homeip.NativeResources;

namespace VelsaTo.QualityControl.UpdateManager
{
	/// <summary>
	/// Attempt to connect to the configured update web site,
	/// prompting the user for another site when that fails.
	/// </summary>
	public class UpdateControllerNonEnglish : UpdateControllerType
	{

		/// <summary>
		/// This is null when the setting is missing or is not an absolute URI, and
		/// ConnectToUpdateSite handles null as a failed connection.
		/// </summary>
		private Uri _UpdateWebSite;
    private NativeResourceReader _ResourceReader;
    /// <summary>
    /// Set from the dialog result after each failed attempt, and inverted by RunUpdateManager as
    /// its return value.
    /// </summary>
    private bool _Cancelled;
		
    public UpdateControllerNonEnglish()
		{
      ConfigurationManager configManager = new ConfigurationManager();

      _ResourceReader = new NativeResourceReader( 
          @"Resources\UpdateManagerRes.dll" );

      String strURLTemp = configManager.GetSettingAsString(
          "updatesite");

      if (null == strURLTemp)
      {
        _UpdateWebSite = null;
      }
      else
      {
        // A malformed setting leaves the site null too.
        Uri.TryCreate( strURLTemp, UriKind.Absolute, out _UpdateWebSite );
      }
    }

    public bool RunUpdateManager()
    {
      // The loop ends after a successful connection or after the dialog is dismissed without OK;
      // only OK returns false.
      while ( !this.ConnectToUpdateSite() )
      {
        // Retry until connected or cancelled
      };
      return !_Cancelled;
    }

    private bool ConnectToUpdateSite()
    {
			bool bConnect = true;

      try
      {
        if (null == _UpdateWebSite)
        {
          // Throwing here sends a missing site down the same dialog path as an unreachable one.
          throw new WebException(@"update site is null");
        }
        else
        {
          WebRequest webRequest = WebRequest.Create( _UpdateWebSite );
          // Only reachability is tested, and the response is closed unread.
          WebResponse httpWebResponse = webRequest.GetResponse();
          httpWebResponse.Close();

          // Reuse "Process" to start the default browser...
          Process updateStarter = new Process();    
          
          updateStarter.StartInfo.RedirectStandardOutput = false;
          updateStarter.StartInfo.FileName  = _UpdateWebSite.ToString();
          // UseShellExecute lets a URL serve as the file name, so the handler registered for it
          // opens the address.
          updateStarter.StartInfo.UseShellExecute  = true;
      
          updateStarter.Start();
				}
			}
			catch (WebException)
			{
				UpdateDialogSiteSelector siteSelector = new UpdateDialogSiteSelector( this._ResourceReader,
                                                                              this._UpdateWebSite);
				DialogResult result = siteSelector.ShowDialog();
				_Cancelled = (DialogResult.OK != result);
				Uri newSite;

				if (DialogResult.OK == result)
				{
					ConfigurationManager configManager = new ConfigurationManager();

					// An empty entry removes the stored user setting instead of writing a new one.
					if (String.Empty == siteSelector.NewUpdateSite) 
          {
            configManager.RemoveUserSetting( "updatesite" );
          }
          // A malformed address is not stored, and the site dialog comes back.
          else if (Uri.TryCreate( siteSelector.NewUpdateSite, UriKind.Absolute, out newSite ))
          {
            configManager.WriteUserSettingAsString(
                          "updatesite", 
                          siteSelector.NewUpdateSite);

            this._UpdateWebSite = newSite;
          }
						
          configManager.SaveUserSettings();

          // Returning false makes RunUpdateManager try again, with _UpdateWebSite replaced when a
          // valid address was entered.
          bConnect = false;
        }
      }
      return bConnect;
    }  
  }
}
