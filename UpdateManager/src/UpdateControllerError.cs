/*
 * Shows one localized error dialog reporting that no language was found, then returns false.
 */
using os.homeip.NativeResources;

namespace VelsaTo.QualityControl.UpdateManager
{
	public class UpdateControllerError : UpdateControllerType
	{
		private NativeResourceReader _ResourceReader;

		public UpdateControllerError()
		{
			// Loads the same resource library as the English controller.
			this._ResourceReader = new NativeResourceReader("Resources\\UpdateManagerRes.dll");
		}

		public bool RunUpdateManager()
		{
			UpdateDialog updateDialog = new UpdateDialog(this._ResourceReader, LocalizedString.ErrorDialogTitle, LocalizedString.ErrorNoLanguageFound);
			updateDialog.ShowDialog();
			return false;
		}
	}
}
