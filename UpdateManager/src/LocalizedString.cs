/*
 * Gives each user-visible text an integer id from 1000 to 1034. Other code casts a member to int
 * and passes it to NativeResourceReader.GetString to load that text in the configured language.
 * The numbers, not the names, tie each member to its resource entry, so renumbering a member makes
 * it load a different string.
 */
namespace VelsaTo.QualityControl.UpdateManager
{
  /// <summary>
  /// An enumeration of English strings, for XmanExe.exe and
  /// XmanManager.dll used in Mastercam's Updates menu.
  /// 
  /// IMPORTANT!!! These values have become public through the
  /// metaphor of the .config file.  Modifying them could break
  /// language compatibility.
  /// </summary>
  public enum LocalizedString 
  {
    /// <summary>
    /// The ids run consecutively from 1000 with no gaps or repeats. A new member needs an unused
    /// number and a matching resource entry before GetString can return text for it.
    /// </summary>
    ErrorMaintenanceDateInvalidDescription                      = 1000,
    ErrorMaintenanceDateOutOfRangeDescription                   = 1001,
    ErrorMaintenanceDateInvalidFormatDescription                = 1002,
    ErrorNoServerConnection                                     = 1003,
    ErrorNullReferenceFromServer                                = 1004,
    ErrorInvalidArgumentFromServer                              = 1005,
    ErrorNoMatchingMastercam                                    = 1006,
    ErrorUnknown                                                = 1007,
    ExceptionNoServerConnection                                 = 1008,
    LabelUpdatesHeader                                          = 1009,
    LabelUpdatesDetails                                         = 1010,
    LabelButtonClose                                            = 1011,
    LabelButtonUpdate                                           = 1012,
    LabelMastercamUpdateManagerTitle                            = 1013,
    TextMultipleItemsSelected                                   = 1014,
    LabelButtonOK                                               = 1015,
    LabelShutdownMastercam                                      = 1016,
    TextShutdownMastercam                                       = 1017,

    LabelNoUpdates                                              = 1018,
    TextNoUpdates                                               = 1019,
    ErrorDialogTitle                                            = 1020,
    ErrorNoLanguageFound                                        = 1021,
    
    /// <summary>
    /// Members from 1022 on follow the same scheme, so, for example, TextLocalUpdatesInstalling
    /// casts to 1030 and loads resource string 1030.
    /// </summary>
    ErrorWebConnection = 1022,
		DialogUpdateSiteSelection = 1023,
    DialogUpdateSiteExample    = 1024,


    LabelSaveUpdates                 = 1025,
    LabelFolderBrowseUpdateTarget    = 1026,

		/// <summary>
		/// The ids from 1027 to 1034 are the texts that the local-update dialog loads: its label,
		/// title, folder prompt, progress text and both message boxes.
		/// </summary>
		LabelUpdateLocallyText           = 1027,
		LabelDialogUpdateLocally         = 1028,
		LabelFolderBrowseUpdateSource    = 1029,
		TextLocalUpdatesInstalling       = 1030,
		TextLocalUpdatesInstalled        = 1031,
    DialogLocalUpdatesCompleted      = 1032,
		TextNoLocalUpdatesFound          = 1033,
		/// <summary>
		/// This last member has no trailing comma, so one must be added here before another member
		/// is appended.
		/// </summary>
		DialogNoLocalUpdatesFound        = 1034

    /*
      DO NOT ADD NEW Enumerated Values AFTER LabelShutdownMastercam = 1016
      WITHOUT FIRST UPDATING THE language-strings.resources
    */
  }
}
