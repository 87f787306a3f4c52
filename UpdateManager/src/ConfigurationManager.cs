using System;
using System.Collections.Specialized;
using System.IO;
using System.Xml;

namespace VelsaTo.QualityControl.UpdateManager
{
  /// <summary>
  /// The update manager's settings: the appSettings of the .config beside UpdateManager.exe
  /// (this assembly's file name + ".config"), overridden by the user's own settings, which are
  /// kept in the same form in UpdateManager\user.config under the user's application-data folder.
  /// </summary>
  public class ConfigurationManager
  {
    private const String SettingsPath = "/configuration/appSettings/add";

    private NameValueCollection _AppSettings;
    private NameValueCollection _UserSettings;
    private String _UserSettingsFile;

    public ConfigurationManager()
    {
      _AppSettings = ReadSettings( typeof(ConfigurationManager).Assembly.Location + ".config" );
      _UserSettingsFile = Path.Combine( Path.Combine(
          Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), "UpdateManager" ),
          "user.config" );
      _UserSettings = ReadSettings( _UserSettingsFile );
    }

    /// <summary>
    /// The user's setting where one was saved, else the .config's; null when neither has it.
    /// </summary>
    public String GetSettingAsString( String key )
    {
      String value = _UserSettings[key];
      return ( null != value ) ? value : _AppSettings[key];
    }

    public void WriteUserSettingAsString( String key, String value )
    {
      _UserSettings[key] = value;
    }

    public void RemoveUserSetting( String key )
    {
      _UserSettings.Remove( key );
    }

    public void SaveUserSettings()
    {
      XmlDocument document = new XmlDocument();
      XmlElement appSettings = document.CreateElement( "appSettings" );
      document.AppendChild( document.CreateElement( "configuration" ) ).AppendChild( appSettings );
      foreach ( String key in _UserSettings.AllKeys )
      {
        XmlElement add = document.CreateElement( "add" );
        add.SetAttribute( "key", key );
        add.SetAttribute( "value", _UserSettings[key] );
        appSettings.AppendChild( add );
      }
      Directory.CreateDirectory( Path.GetDirectoryName( _UserSettingsFile ) );
      document.Save( _UserSettingsFile );
    }

    private static NameValueCollection ReadSettings( String file )
    {
      NameValueCollection settings = new NameValueCollection();
      if ( File.Exists( file ) )
      {
        XmlDocument document = new XmlDocument();
        document.Load( file );
        foreach ( XmlElement add in document.SelectNodes( SettingsPath ) )
        {
          settings[add.GetAttribute( "key" )] = add.GetAttribute( "value" );
        }
      }
      return settings;
    }
  }
}
