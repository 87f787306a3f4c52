using System;
using System.Windows.Forms;

[assembly: System.Reflection.AssemblyVersion("1.0.3429.23451")]

namespace VelsaTo.QualityControl.UpdateManager
{
  /// <summary>
  /// Summary description for UpdateServiceEntryPoint.
  /// </summary>
  class UpdateServiceEntryPoint
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main( string[] args )
    {
      OperatingSystem osInfo = Environment.OSVersion;
      if ( PlatformID.Win32NT == osInfo.Platform )
      {
        // This requires Windows NT 5.1 or later: 5.0 is skipped, while 5.1 and 6.x turn on visual
        // styles. It must run before any window is created.
        if ( ( ( 5 == osInfo.Version.Major ) && ( 0 != osInfo.Version.Minor ) ) || 
             ( 5 < osInfo.Version.Major) )
        {
          //Turn on XP theme
          //http://support.microsoft.com/default.aspx?scid=kb;EN-US;310392
          Application.EnableVisualStyles();
        }
      }
      UpdateController updateController = new UpdateController();
      updateController.RunUpdateManager();
    }
  }
}
