/*
 * Exercises the settings dialog against the shared static Settings.Default: each test first writes
 * known values, builds a SettingsForm, works its controls (looked up by name through Find) and
 * then compares the settings or control states with what it expects. Because every test starts
 * from its own Store or explicit assignments, the tests don't depend on the order they run in.
 * Apply paths go through CaptionShownByApply, whose timer closes any extra window ApplyChanges
 * opens, so the run never waits for a click.
 */
namespace MotorLoader.Tests
{
	using System.Collections.Generic;
	using System.IO.Ports;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;

	using MotorLoader.Properties;

	using Xunit;

	/// <summary>
	/// Drives the dialog as the program that shows it does: Settings.Default is set, the form is
	/// built, its controls are used and the settings are read back. Nothing is saved.
	/// </summary>
	public class SettingsFormTests {

		/// <summary>
		/// Searches nested containers too, since searchAllChildren is true. A wrong name fails with
		/// an index error on the empty result, and a wrong type fails at the cast.
		/// </summary>
		private static T Find<T> (Form form, string name) where T : Control {
			return (T) form.Controls.Find (name, true) [0];
		}


		/// <summary>
		/// The flags are set to alternate between useCOMPort and its negation, so a checkbox wired
		/// to the wrong setting shows the wrong value in one of the two cases. A port of -1 is
		/// expected to show as empty text, and 3 as "COM3".
		/// </summary>
		[Theory]
		[InlineData (true, 3, "COM3")]
		[InlineData (false, -1, "")]
		public void OpenShowsSettingsDefault (bool useCOMPort, int port, string portText) {
			Settings.Default.UseCOMPort = useCOMPort;
			Settings.Default.COMPort = port;
			Settings.Default.IsManualControl = useCOMPort;
			Settings.Default.EnableCurrentProtection = !useCOMPort;
			Settings.Default.DeferCurrentError = useCOMPort;
			Settings.Default.WarnZeroSizeBuffer = useCOMPort;
			Settings.Default.WarnUnexpectedSourceType = !useCOMPort;
			Settings.Default.WarnUnintendedSourceType = useCOMPort;
			Settings.Default.WarnEditorChanged = !useCOMPort;

			using (SettingsForm form = new SettingsForm ()) {
				Assert.Equal (useCOMPort, Find<RadioButton> (form, "radioButtonSourceCOMPort").Checked);
				Assert.Equal (!useCOMPort, Find<RadioButton> (form, "radioButtonSourceDiSco").Checked);
				Assert.Equal (portText, Find<ComboBox> (form, "comboBoxTargetCOMPort").Text);
				Assert.Equal (useCOMPort, Find<CheckBox> (form, "checkBoxManualControl").Checked);
				Assert.Equal (!useCOMPort, Find<CheckBox> (form, "checkBoxEnableCurrentProtection").Checked);
				Assert.Equal (useCOMPort, Find<CheckBox> (form, "checkBoxDeferCurrentError").Checked);
				Assert.Equal (useCOMPort, Find<CheckBox> (form, "checkBoxZeroSizeBufferWarning").Checked);
				Assert.Equal (!useCOMPort, Find<CheckBox> (form, "checkBoxUnexpectedSourceTypeWarning").Checked);
				Assert.Equal (useCOMPort, Find<CheckBox> (form, "checkBoxUnintendedSourceTypeWarning").Checked);
				Assert.Equal (!useCOMPort, Find<CheckBox> (form, "checkBoxEditorChangedWarning").Checked);
				AssertInterfaceControls (form, useCOMPort);

				// The combo's items must equal the system's port names in sorted order; the
				// comparison is order-sensitive.
				List<string> ports = new List<string> (SerialPort.GetPortNames ());
				ports.Sort ();
				Assert.Equal (ports, Find<ComboBox> (form, "comboBoxTargetCOMPort").Items.Cast<string> ());
			}
		}


		/// <summary>
		/// Only the chosen interface's controls are enabled.
		/// </summary>
		private static void AssertInterfaceControls (Form form, bool useCOMPort) {
			Assert.Equal (useCOMPort, Find<ComboBox> (form, "comboBoxTargetCOMPort").Enabled);
			Assert.Equal (useCOMPort, Find<CheckBox> (form, "checkBoxManualControl").Enabled);
			Assert.Equal (!useCOMPort, Find<CheckBox> (form, "checkBoxEnableCurrentProtection").Enabled);
			Assert.Equal (!useCOMPort, Find<CheckBox> (form, "checkBoxDeferCurrentError").Enabled);
		}


		/// <summary>
		/// Every setting, in one order, to compare before and after.
		/// </summary>
		private static object[] Stored () {
			// The order of this array is what the expected arrays in the tests below follow: port
			// first, then UseCOMPort, IsManualControl, EnableCurrentProtection, DeferCurrentError
			// and the four warnings.
			Settings s = Settings.Default;
			return new object[] {
				s.COMPort, s.UseCOMPort, s.IsManualControl, s.EnableCurrentProtection, s.DeferCurrentError,
				s.WarnZeroSizeBuffer, s.WarnUnexpectedSourceType, s.WarnUnintendedSourceType, s.WarnEditorChanged
			};
		}


		/// <summary>
		/// Stores the given interface and port, and false in every flag.
		/// </summary>
		private static void Store (bool useCOMPort, int port) {
			Settings.Default.UseCOMPort = useCOMPort;
			Settings.Default.COMPort = port;
			Settings.Default.IsManualControl = false;
			Settings.Default.EnableCurrentProtection = false;
			Settings.Default.DeferCurrentError = false;
			Settings.Default.WarnZeroSizeBuffer = false;
			Settings.Default.WarnUnexpectedSourceType = false;
			Settings.Default.WarnUnintendedSourceType = false;
			Settings.Default.WarnEditorChanged = false;
		}


		/// <summary>
		/// Checks every flag on the form, and the given interface and port.
		/// </summary>
		private static void CheckAll (Form form, bool useCOMPort, string portText) {
			// Chooses the interface before setting the port text.
			Find<RadioButton> (form, useCOMPort ? "radioButtonSourceCOMPort" : "radioButtonSourceDiSco").Checked = true;
			Find<ComboBox> (form, "comboBoxTargetCOMPort").Text = portText;
			foreach (string name in new string[] {
				"checkBoxManualControl", "checkBoxEnableCurrentProtection", "checkBoxDeferCurrentError",
				"checkBoxZeroSizeBufferWarning", "checkBoxUnexpectedSourceTypeWarning",
				"checkBoxUnintendedSourceTypeWarning", "checkBoxEditorChangedWarning"
			}) {
				Find<CheckBox> (form, name).Checked = true;
			}
		}


		/// <summary>
		/// Runs ApplyChanges while a timer closes the message box it shows, and returns that box's
		/// caption, or null when none was shown.
		/// </summary>
		private static string CaptionShownByApply (SettingsForm form, out bool applied) {
			// Stays null unless a tick finds a second open form.
			string caption = null;
			using (Timer timer = new Timer ()) {
				timer.Interval = 100;
				// This Windows Forms timer ticks on the UI thread, so it can only run while a
				// message loop is pumping, such as a modal box that ApplyChanges shows. Any open
				// form other than the settings form is taken to be that box.
				timer.Tick += (sender, e) => {
					foreach (Form open in Application.OpenForms) {
						if (open != form) {
							timer.Stop ();
							caption = open.Text;
							open.Close ();
							return;
						}
					}
				};
				timer.Start ();
				// If ApplyChanges returns without a modal loop, the timer is disposed before it
				// ever ticks and the caption stays null.
				applied = form.ApplyChanges ();
			}
			return caption;
		}


		[Fact]
		public void ChoosingAnInterfaceEnablesOnlyItsControls () {
			// Starting with DiSco stored makes the first click an actual change to the COM port.
			Store (false, -1);
			using (SettingsForm form = new SettingsForm ()) {
				Find<RadioButton> (form, "radioButtonSourceCOMPort").Checked = true;
				AssertInterfaceControls (form, true);
				Find<RadioButton> (form, "radioButtonSourceDiSco").Checked = true;
				AssertInterfaceControls (form, false);
			}
		}


		[Fact]
		public void OKWritesEverySettingAndCloses () {
			Store (false, -1);
			// Not wrapped in using: the button is expected to close the form, and IsDisposed
			// confirms that closing the shown form also disposed it.
			SettingsForm form = new SettingsForm ();
			form.Show ();
			CheckAll (form, true, "COM7");
			Find<Button> (form, "buttonOK").PerformClick ();

			Assert.True (form.IsDisposed);
			// "COM7" is expected to be stored as 7, and every checked flag as true.
			Assert.Equal (new object[] { 7, true, true, true, true, true, true, true, true }, Stored ());
		}


		[Fact]
		public void CancelClosesWithoutWriting () {
			Store (false, -1);
			SettingsForm form = new SettingsForm ();
			form.Show ();
			CheckAll (form, true, "COM7");
			Find<Button> (form, "buttonClose").PerformClick ();

			Assert.True (form.IsDisposed);
			// The values are still exactly what Store(false, -1) wrote, so closing must discard
			// the edits.
			Assert.Equal (new object[] { -1, false, false, false, false, false, false, false, false }, Stored ());
		}


		[Fact]
		public void EnterTogglesEachWarningBox () {
			Store (false, -1);
			// OnKeyDown is protected, so reflection calls it directly and no real keyboard focus
			// is needed.
			MethodInfo onKeyDown = typeof (Control).GetMethod ("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
			using (SettingsForm form = new SettingsForm ()) {
				foreach (string name in new string[] {
					"checkBoxZeroSizeBufferWarning", "checkBoxUnexpectedSourceTypeWarning",
					"checkBoxUnintendedSourceTypeWarning", "checkBoxEditorChangedWarning"
				}) {
					CheckBox box = Find<CheckBox> (form, name);
					// Each box starts false from Store. Return turns it on, A leaves it alone, and
					// a second Return turns it off again.
					onKeyDown.Invoke (box, new object[] { new KeyEventArgs (Keys.Return) });
					Assert.True (box.Checked);
					onKeyDown.Invoke (box, new object[] { new KeyEventArgs (Keys.A) });
					Assert.True (box.Checked);
					onKeyDown.Invoke (box, new object[] { new KeyEventArgs (Keys.Return) });
					Assert.False (box.Checked);
				}
			}
		}


		[Fact]
		public void ConnectionControlsEnabledSwitchesTheWholeGroup () {
			Store (false, -1);
			using (SettingsForm form = new SettingsForm ()) {
				form.ConnectionControlsEnabled (false);
				Assert.False (Find<GroupBox> (form, "groupBox").Enabled);
				// The radio button is checked as well: a child reports itself disabled while its
				// group box is disabled, so this shows the switch reaches the controls inside.
				Assert.False (Find<RadioButton> (form, "radioButtonSourceCOMPort").Enabled);
				form.ConnectionControlsEnabled (true);
				Assert.True (Find<GroupBox> (form, "groupBox").Enabled);
				Assert.True (Find<RadioButton> (form, "radioButtonSourceCOMPort").Enabled);
			}
		}


		/// <summary>
		/// The cases are a port with the prefix, "COM12" giving 12, and a bare number with a
		/// leading space, " 5" giving 5.
		/// </summary>
		[Theory]
		[InlineData ("COM12", 12)]
		[InlineData (" 5", 5)]
		public void ApplyAcceptsPortsWithAndWithoutPrefix (string text, int port) {
			Store (true, -1);
			using (SettingsForm form = new SettingsForm ()) {
				Find<ComboBox> (form, "comboBoxTargetCOMPort").Text = text;
				bool applied;
				// A null caption means no box was shown during the apply.
				Assert.Null (CaptionShownByApply (form, out applied));
				Assert.True (applied);
				Assert.Equal (port, Settings.Default.COMPort);
			}
		}


		/// <summary>
		/// The rejected inputs are empty text, a lowercase prefix, a prefix with no number, 256 and
		/// a negative number.
		/// </summary>
		[Theory]
		[InlineData ("")]
		[InlineData ("com3")]
		[InlineData ("COM")]
		[InlineData ("256")]
		[InlineData ("-1")]
		public void ApplyRejectsBadPortsAndWritesNothing (string text) {
			Store (true, 4);
			using (SettingsForm form = new SettingsForm ()) {
				CheckAll (form, true, text);
				bool applied;
				// The caption must match this exact string, and ApplyChanges must report failure.
				Assert.Equal ("Внимание", CaptionShownByApply (form, out applied));
				Assert.False (applied);
				// All flags were checked on the form, yet the settings must still hold the stored
				// values, port 4 and false flags. A rejected port therefore blocks every other
				// write, not just the port.
				Assert.Equal (new object[] { 4, true, false, false, false, false, false, false, false }, Stored ());
			}
		}


		[Fact]
		public void ApplyWithDiScoKeepsPortAndManualControl () {
			Store (true, 4);
			using (SettingsForm form = new SettingsForm ()) {
				// "COM9" and the Manual Control box are set while DiSco is chosen, to show that
				// both are ignored.
				CheckAll (form, false, "COM9");
				bool applied;
				Assert.Null (CaptionShownByApply (form, out applied));
				Assert.True (applied);
				// COMPort stays 4 and IsManualControl stays false, while UseCOMPort becomes false
				// and the remaining flags are written true.
				Assert.Equal (new object[] { 4, false, false, true, true, true, true, true, true }, Stored ());
			}
		}

	}
}
