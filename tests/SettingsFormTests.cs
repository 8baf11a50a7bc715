namespace MotorLoader.Tests
{
	using System;
	using System.Collections.Generic;
	using System.IO.Ports;
	using System.Linq;
	using System.Windows.Forms;

	using MotorLoader.Properties;

	using Xunit;

	/// <summary>
	/// Drives the dialog as the program that shows it does: Settings.Default is set, the form is
	/// built, its controls are used and the settings are read back. Nothing is saved.
	/// </summary>
	public class SettingsFormTests {

		private static T Find<T> (Form form, string name) where T : Control {
			return (T) form.Controls.Find (name, true) [0];
		}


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
	}
}
