namespace MotorLoader.Example
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using MotorLoader.Properties;

	/// <summary>
	/// Shows the settings dialog as the loader does, and keeps what OK applied.
	/// </summary>
	public static class Program {

		/// <summary>
		/// The form's start position is manual, so Location is set here. ApplyChanges only
		/// assigns the settings, so they are saved after the dialog closes; after Cancel they are
		/// unchanged and saving them again writes the same values.
		/// </summary>
		[STAThread]
		public static void Main () {
			using (SettingsForm form = new SettingsForm ()) {
				form.Location = new Point (100, 100);
				form.ShowDialog ();
			}
			Settings.Default.Save ();
		}

	}
}
