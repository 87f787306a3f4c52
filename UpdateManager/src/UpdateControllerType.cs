namespace VelsaTo.QualityControl.UpdateManager
{
  /// <summary>
  /// Defines the base behavior, all update controllers must adhere to
  /// this interface pattern.
  /// </summary>
  public interface UpdateControllerType
  {
    /// <summary>
    /// Returns false if the user cancels, and true when done.
    /// </summary>
    bool RunUpdateManager();
  }
}
