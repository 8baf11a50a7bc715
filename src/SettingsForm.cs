/*
 * Edits the interface choice, serial port number, current-protection options and warning switches
 * held in Settings.Default, through a dialog with two tabs. The constructor first builds the
 * controls, then fills the port list from the serial ports present, then copies the stored values
 * into the controls. Checking a radio button there fires its CheckedChanged handler, which enables
 * the controls that belong to that interface. ApplyChanges checks the port text and writes the
 * control values back only when every check passes. The OK button closes the form only after that
 * succeeds, while Cancel closes it without writing anything.
 */
namespace MotorLoader
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO.Ports;
	using System.Windows.Forms;

	using MotorLoader.Properties;

	/// <summary>
	/// Callers can use ApplyChanges directly or let the OK button call it;
	/// ConnectionControlsEnabled lets the owner lock the whole interface group.
	/// </summary>
	public class SettingsForm : Form {

		/// <summary>
		/// Owns the tooltip created in InitializeComponent, so disposing the form releases it along
		/// with the tooltip.
		/// </summary>
		private IContainer components;
		private ToolTip toolTip;
		private Panel panel;
		private Button buttonClose;
		private Button buttonOK;
		private TabControl tabControl;
		private TabPage tabPageConnectionSettings;
		private TabPage tabPageWarnings;
		private Panel panelWarnings;
		private Label labelWarnings;
		private CheckBox checkBoxEditorChangedWarning;
		private CheckBox checkBoxUnintendedSourceTypeWarning;
		private CheckBox checkBoxUnexpectedSourceTypeWarning;
		private CheckBox checkBoxZeroSizeBufferWarning;
		private GroupBox groupBox;
		private ComboBox comboBoxTargetCOMPort;
		private RadioButton radioButtonSourceCOMPort;
		private RadioButton radioButtonSourceDiSco;
		private CheckBox checkBoxManualControl;
		private CheckBox checkBoxDeferCurrentError;
		private CheckBox checkBoxEnableCurrentProtection;


		/// <summary>
		/// The order matters: the controls must exist before the port list is filled, and
		/// InitializeSettings must run last so that the stored port text is assigned after the list
		/// has been built.
		/// </summary>
		public SettingsForm () {
			InitializeComponent ();
			ExploreCOMPorts ();
			// Runs once per form instance, so each warning checkbox gets exactly one KeyDown
			// handler.
			InitializeSettings ();
		}


		/// <summary>
		/// Makes Return toggle a warning checkbox; Space already toggles it through the standard
		/// CheckBox behaviour. The cast assumes the sender is a CheckBox, which holds because the
		/// handler is attached only to the four warning checkboxes.
		/// </summary>
		private void checkBoxWarning_KeyDown (object sender, KeyEventArgs e) {

			if (sender == null) {
				return;
			}
			if (e.KeyCode == Keys.Return) {
				((CheckBox) sender).Checked = !((CheckBox) sender).Checked;
			}

		}


		/// <summary>
		/// Returns false and leaves every setting untouched when the COM port text is empty, does
		/// not parse, or lies outside 0..255, because each check returns before any assignment. It
		/// only assigns Settings.Default properties; nothing here calls Save.
		/// </summary>
		public bool ApplyChanges () {

			// Port number and manual control are validated and stored only for the COM interface;
			// with DiSco selected they keep their previous stored values.
			if (radioButtonSourceCOMPort.Checked) {

				if (string.IsNullOrEmpty (comboBoxTargetCOMPort.Text)) {
					MessageBox.Show (
						"Необходимо указать название или номер COM-порта в выпадающем списке портов",
						"Внимание",
						MessageBoxButtons.OK
					);
					return false;
				}

				string s = string.Empty;
				// Strips a leading "COM" only at position 0. For example, "COM3" gives "3" and
				// port 3, and "7" is kept whole and gives port 7. "xCOM5" and lowercase "com3" are
				// kept whole and fail to parse, and plain "COM" leaves an empty string that also
				// fails.
				if (comboBoxTargetCOMPort.Text.IndexOf ("COM") != 0) {
					s = comboBoxTargetCOMPort.Text;
				} else {
					s = comboBoxTargetCOMPort.Text.Substring (3);
				}

				int port = -1;
				if (!int.TryParse (s, out port)) {
					MessageBox.Show (
						string.Format (
							"Название COM-порта {0} задано неверно. Пожалуйста, укажите корректное название.\r\n\r\nПример: для выбора первого COM-порта необходимо задать выражение типа COM1 или цифру 1",
							s
						),
						"Внимание",
						MessageBoxButtons.OK
					);
					return false;
				}

				// TryParse accepts a sign, so "COM-1" parses to -1 and is rejected here, as is
				// "COM256".
				if (0 > port || 255 < port) {
					MessageBox.Show (
						"Номер COM-порта должен находиться в пределах от 0 до 255. Пожалуйста, укажите другой порт.\r\n\r\nПример: для выбора первого COM-порта необходимо задать выражение типа COM1 или цифру 1",
						"Внимание",
						MessageBoxButtons.OK
					);
					return false;
				}

				Settings.Default.COMPort = port;
				Settings.Default.IsManualControl = checkBoxManualControl.Checked;
			}

			// Written whichever interface is selected. When the checkboxes are disabled they still
			// hold the values loaded in InitializeSettings, so the stored values come back
			// unchanged.
			Settings.Default.EnableCurrentProtection = checkBoxEnableCurrentProtection.Checked;
			Settings.Default.DeferCurrentError = checkBoxDeferCurrentError.Checked;

			// The interface choice is stored as a single flag: false means the DiSco radio button
			// was selected.
			Settings.Default.UseCOMPort = radioButtonSourceCOMPort.Checked;

			Settings.Default.WarnZeroSizeBuffer = checkBoxZeroSizeBufferWarning.Checked;
			Settings.Default.WarnUnexpectedSourceType = checkBoxUnexpectedSourceTypeWarning.Checked;
			Settings.Default.WarnUnintendedSourceType = checkBoxUnintendedSourceTypeWarning.Checked;
			Settings.Default.WarnEditorChanged = checkBoxEditorChangedWarning.Checked;

			return true;
		}


		/// <summary>
		/// Checking a radio button here fires its CheckedChanged handler. Choosing COM enables the
		/// port box and manual control and rescans the ports. Choosing DiSco enables the two
		/// current checkboxes. Neither radio button is checked beforehand, so only the handler of
		/// the chosen button runs.
		/// </summary>
		private void InitializeSettings () {

			if (Settings.Default.UseCOMPort) {
				radioButtonSourceCOMPort.Checked = true;
			} else {
				radioButtonSourceDiSco.Checked = true;
			}

			// A negative stored port means no port has been chosen and leaves the box empty. A
			// stored 4 is shown as "COM4", which ApplyChanges parses back to 4.
			if (0 <= Settings.Default.COMPort) {
				comboBoxTargetCOMPort.Text = string.Format ("COM{0}", Settings.Default.COMPort);
			} else {
				comboBoxTargetCOMPort.Text = string.Empty;
			}

			checkBoxEnableCurrentProtection.Checked = Settings.Default.EnableCurrentProtection;
			checkBoxDeferCurrentError.Checked = Settings.Default.DeferCurrentError;

			checkBoxManualControl.Checked = Settings.Default.IsManualControl;

			checkBoxZeroSizeBufferWarning.Checked = Settings.Default.WarnZeroSizeBuffer;
			checkBoxUnexpectedSourceTypeWarning.Checked = Settings.Default.WarnUnexpectedSourceType;
			checkBoxUnintendedSourceTypeWarning.Checked = Settings.Default.WarnUnintendedSourceType;
			checkBoxEditorChangedWarning.Checked = Settings.Default.WarnEditorChanged;

			// Attached here rather than in InitializeComponent; only the warning checkboxes get
			// Return toggling, and the connection checkboxes do not.
			checkBoxZeroSizeBufferWarning.KeyDown += new KeyEventHandler (checkBoxWarning_KeyDown);
			checkBoxUnexpectedSourceTypeWarning.KeyDown += new KeyEventHandler (checkBoxWarning_KeyDown);
			checkBoxUnintendedSourceTypeWarning.KeyDown += new KeyEventHandler (checkBoxWarning_KeyDown);
			checkBoxEditorChangedWarning.KeyDown += new KeyEventHandler (checkBoxWarning_KeyDown);
		}


		/// <summary>
		/// Clears and refills the drop-down list, which leaves the typed Text to the caller; this
		/// lets a rescan show ports that appeared after the form opened.
		/// </summary>
		private void ExploreCOMPorts () {
			comboBoxTargetCOMPort.Items.Clear ();

			List<string> ports = new List<string> (SerialPort.GetPortNames ());
			// Sorts as strings, not by number, so "COM10" comes before "COM2".
			ports.Sort ();

			comboBoxTargetCOMPort.Items.AddRange (ports.ToArray ());
		}


		/// <summary>
		/// Disabling the group box disables the radio buttons and every control inside it, while
		/// each child keeps its own Enabled value for when the group is enabled again.
		/// </summary>
		public void ConnectionControlsEnabled (bool enabled) {
			groupBox.Enabled = enabled;
		}


		#region Events

		private void buttonOK_Click (object sender, EventArgs e) {

			// On a validation failure the message has already been shown, and the form stays open
			// so the user can correct the port.
			if (!ApplyChanges ()) {
				return;
			}

			Close ();
		}


		/// <summary>
		/// Closes without calling ApplyChanges, so any edits made in the controls are dropped.
		/// </summary>
		private void buttonClose_Click (object sender, EventArgs e) {

			Close ();
		}


		/// <summary>
		/// CheckedChanged fires both when this button becomes checked and when it becomes
		/// unchecked, so the same line disables the port controls when the user switches to DiSco.
		/// </summary>
		private void radioButtonSourceCOMPort_CheckedChanged (object sender, EventArgs e) {
			comboBoxTargetCOMPort.Enabled = radioButtonSourceCOMPort.Checked;
			checkBoxManualControl.Enabled = radioButtonSourceCOMPort.Checked;
			// The ports are rescanned only when switching to the COM port, never when switching
			// away from it.
			if (radioButtonSourceCOMPort.Checked) {
				ExploreCOMPorts ();
			}
		}


		/// <summary>
		/// Like the COM handler, this runs on both check and uncheck, so the current options follow
		/// the DiSco selection in both directions.
		/// </summary>
		private void radioButtonSourceDiSco_CheckedChanged (object sender, EventArgs e) {

			checkBoxEnableCurrentProtection.Enabled = radioButtonSourceDiSco.Checked;
			checkBoxDeferCurrentError.Enabled = radioButtonSourceDiSco.Checked;
		}

		#endregion Events


		/// <summary>
		/// Disposing the container releases only the components it owns; the controls are released
		/// by base.Dispose through the form's Controls collection.
		/// </summary>
		protected override void Dispose (bool disposing) {
			if (disposing && components != null) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}


		/// <summary>
		/// Builds and positions every control. Layout is suspended on each container first and
		/// resumed at the end, so the many property changes cause a single layout pass.
		/// </summary>
		private void InitializeComponent () {
			components = new Container ();
			ComponentResourceManager resources = new ComponentResourceManager (typeof (SettingsForm));
			toolTip = new ToolTip (components);
			buttonClose = new Button ();
			buttonOK = new Button ();
			checkBoxEditorChangedWarning = new CheckBox ();
			checkBoxUnintendedSourceTypeWarning = new CheckBox ();
			checkBoxUnexpectedSourceTypeWarning = new CheckBox ();
			checkBoxZeroSizeBufferWarning = new CheckBox ();
			comboBoxTargetCOMPort = new ComboBox ();
			panel = new Panel ();
			tabControl = new TabControl ();
			tabPageConnectionSettings = new TabPage ();
			groupBox = new GroupBox ();
			checkBoxManualControl = new CheckBox ();
			radioButtonSourceCOMPort = new RadioButton ();
			radioButtonSourceDiSco = new RadioButton ();
			tabPageWarnings = new TabPage ();
			panelWarnings = new Panel ();
			labelWarnings = new Label ();
			checkBoxEnableCurrentProtection = new CheckBox ();
			checkBoxDeferCurrentError = new CheckBox ();
			panel.SuspendLayout ();
			tabControl.SuspendLayout ();
			tabPageConnectionSettings.SuspendLayout ();
			groupBox.SuspendLayout ();
			tabPageWarnings.SuspendLayout ();
			panelWarnings.SuspendLayout ();
			SuspendLayout ();
			//
			// buttonClose
			//
			buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonClose.Location = new Point (276, 20);
			buttonClose.Name = "buttonClose";
			buttonClose.Size = new Size (75, 23);
			buttonClose.TabIndex = 1;
			buttonClose.Text = "Отмена";
			toolTip.SetToolTip (buttonClose, "Закрыть окно без сохранения изменений");
			buttonClose.UseVisualStyleBackColor = true;
			buttonClose.Click += new EventHandler (buttonClose_Click);
			//
			// buttonOK
			//
			buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonOK.Location = new Point (182, 20);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new Size (75, 23);
			buttonOK.TabIndex = 0;
			buttonOK.Text = "ОК";
			toolTip.SetToolTip (buttonOK, "Сохранить изменения и закрыть окно");
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += new EventHandler (buttonOK_Click);
			//
			// checkBoxEditorChangedWarning
			//
			checkBoxEditorChangedWarning.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// The warning checkboxes are 40 high and placed at 35, 75, 115 and 155, so they stack
			// with no gap below the label. Their TabIndex values run from 0 to 3 in the same
			// order, top to bottom.
			checkBoxEditorChangedWarning.Location = new Point (8, 155);
			checkBoxEditorChangedWarning.Name = "checkBoxEditorChangedWarning";
			checkBoxEditorChangedWarning.Size = new Size (336, 40);
			checkBoxEditorChangedWarning.TabIndex = 3;
			checkBoxEditorChangedWarning.Text = "при наличии несохраненных изменений буфера данных в HEX-редакторе";
			toolTip.SetToolTip (checkBoxEditorChangedWarning, "Выберите эту опцию для включения соответствующего предупреждения");
			checkBoxEditorChangedWarning.UseVisualStyleBackColor = true;
			//
			// checkBoxUnintendedSourceTypeWarning
			//
			checkBoxUnintendedSourceTypeWarning.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBoxUnintendedSourceTypeWarning.Location = new Point (8, 115);
			checkBoxUnintendedSourceTypeWarning.Name = "checkBoxUnintendedSourceTypeWarning";
			checkBoxUnintendedSourceTypeWarning.Size = new Size (336, 40);
			checkBoxUnintendedSourceTypeWarning.TabIndex = 2;
			checkBoxUnintendedSourceTypeWarning.Text = "при записи в ЭБУ буфера данных, тип которых не совпадает с типом памяти ЭБУ";
			toolTip.SetToolTip (checkBoxUnintendedSourceTypeWarning, "Выберите эту опцию для включения соответствующего предупреждения");
			checkBoxUnintendedSourceTypeWarning.UseVisualStyleBackColor = true;
			//
			// checkBoxUnexpectedSourceTypeWarning
			//
			checkBoxUnexpectedSourceTypeWarning.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBoxUnexpectedSourceTypeWarning.Location = new Point (8, 75);
			checkBoxUnexpectedSourceTypeWarning.Name = "checkBoxUnexpectedSourceTypeWarning";
			checkBoxUnexpectedSourceTypeWarning.Size = new Size (336, 40);
			checkBoxUnexpectedSourceTypeWarning.TabIndex = 1;
			checkBoxUnexpectedSourceTypeWarning.Text = "при открытии файла прошивки с расширением, неизвестным программе";
			toolTip.SetToolTip (checkBoxUnexpectedSourceTypeWarning, "Выберите эту опцию для включения соответствующего предупреждения");
			checkBoxUnexpectedSourceTypeWarning.UseVisualStyleBackColor = true;
			//
			// checkBoxZeroSizeBufferWarning
			//
			checkBoxZeroSizeBufferWarning.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			checkBoxZeroSizeBufferWarning.Location = new Point (8, 35);
			checkBoxZeroSizeBufferWarning.Name = "checkBoxZeroSizeBufferWarning";
			checkBoxZeroSizeBufferWarning.Size = new Size (336, 40);
			checkBoxZeroSizeBufferWarning.TabIndex = 0;
			checkBoxZeroSizeBufferWarning.Text = "при открытии пустого файла прошивки или записи в ЭБУ пустого буфера данных";
			toolTip.SetToolTip (checkBoxZeroSizeBufferWarning, "Выберите эту опцию для включения соответствующего предупреждения");
			checkBoxZeroSizeBufferWarning.UseVisualStyleBackColor = true;
			//
			// comboBoxTargetCOMPort
			//
			comboBoxTargetCOMPort.Enabled = false;
			// Starts disabled along with the manual-control box; only the COM handler enables
			// them, once InitializeSettings or the user selects the COM port.
			comboBoxTargetCOMPort.FormattingEnabled = true;
			comboBoxTargetCOMPort.Location = new Point (97, 54);
			comboBoxTargetCOMPort.Name = "comboBoxTargetCOMPort";
			comboBoxTargetCOMPort.Size = new Size (95, 22);
			comboBoxTargetCOMPort.TabIndex = 2;
			toolTip.SetToolTip (comboBoxTargetCOMPort, "Название (номер) COM-порта");
			//
			// panel
			//
			panel.Controls.Add (buttonClose);
			panel.Controls.Add (buttonOK);
			// The 60-pixel bottom panel plus the 240-pixel tab control make up the 300-pixel
			// client height set on the form.
			panel.Dock = DockStyle.Bottom;
			panel.Location = new Point (0, 240);
			panel.Name = "panel";
			panel.Size = new Size (366, 60);
			panel.TabIndex = 0;
			//
			// tabControl
			//
			tabControl.Controls.Add (tabPageConnectionSettings);
			tabControl.Controls.Add (tabPageWarnings);
			tabControl.Dock = DockStyle.Fill;
			tabControl.Location = new Point (0, 0);
			tabControl.Margin = new Padding (0);
			tabControl.Name = "tabControl";
			tabControl.SelectedIndex = 0;
			tabControl.Size = new Size (366, 240);
			tabControl.TabIndex = 0;
			//
			// tabPageConnectionSettings
			//
			tabPageConnectionSettings.BackColor = Color.White;
			tabPageConnectionSettings.Controls.Add (groupBox);
			tabPageConnectionSettings.Location = new Point (4, 23);
			tabPageConnectionSettings.Margin = new Padding (0);
			tabPageConnectionSettings.Name = "tabPageConnectionSettings";
			tabPageConnectionSettings.Size = new Size (358, 213);
			tabPageConnectionSettings.TabIndex = 0;
			tabPageConnectionSettings.Text = "Соединение";
			//
			// groupBox
			//
			groupBox.Controls.Add (checkBoxDeferCurrentError);
			groupBox.Controls.Add (checkBoxEnableCurrentProtection);
			groupBox.Controls.Add (checkBoxManualControl);
			groupBox.Controls.Add (comboBoxTargetCOMPort);
			groupBox.Controls.Add (radioButtonSourceCOMPort);
			groupBox.Controls.Add (radioButtonSourceDiSco);
			// Both radio buttons share this group box, which makes them mutually exclusive, and
			// ConnectionControlsEnabled toggles the whole group.
			groupBox.Location = new Point (8, 14);
			groupBox.Name = "groupBox";
			groupBox.Size = new Size (339, 92);
			groupBox.TabIndex = 0;
			groupBox.TabStop = false;
			groupBox.Text = "Интерфейс";
			//
			// checkBoxManualControl
			//
			checkBoxManualControl.AutoSize = true;
			// Enabled only while the COM port is selected, matching the port box.
			checkBoxManualControl.Enabled = false;
			checkBoxManualControl.Location = new Point (203, 56);
			checkBoxManualControl.Name = "checkBoxManualControl";
			checkBoxManualControl.Size = new Size (126, 18);
			checkBoxManualControl.TabIndex = 3;
			checkBoxManualControl.Text = "ручное управление";
			checkBoxManualControl.UseVisualStyleBackColor = true;
			//
			// radioButtonSourceCOMPort
			//
			radioButtonSourceCOMPort.AutoSize = true;
			radioButtonSourceCOMPort.Location = new Point (15, 55);
			radioButtonSourceCOMPort.Name = "radioButtonSourceCOMPort";
			radioButtonSourceCOMPort.Size = new Size (76, 18);
			radioButtonSourceCOMPort.TabIndex = 1;
			radioButtonSourceCOMPort.TabStop = true;
			radioButtonSourceCOMPort.Text = "COM-порт";
			radioButtonSourceCOMPort.UseVisualStyleBackColor = true;
			radioButtonSourceCOMPort.CheckedChanged += new EventHandler (radioButtonSourceCOMPort_CheckedChanged);
			//
			// radioButtonSourceDiSco
			//
			radioButtonSourceDiSco.AutoSize = true;
			radioButtonSourceDiSco.Location = new Point (15, 19);
			radioButtonSourceDiSco.Name = "radioButtonSourceDiSco";
			radioButtonSourceDiSco.Size = new Size (53, 18);
			radioButtonSourceDiSco.TabIndex = 0;
			radioButtonSourceDiSco.TabStop = true;
			radioButtonSourceDiSco.Text = "DiSco";
			radioButtonSourceDiSco.UseVisualStyleBackColor = true;
			radioButtonSourceDiSco.CheckedChanged += new EventHandler (radioButtonSourceDiSco_CheckedChanged);
			//
			// tabPageWarnings
			//
			tabPageWarnings.Controls.Add (panelWarnings);
			tabPageWarnings.Location = new Point (4, 23);
			tabPageWarnings.Name = "tabPageWarnings";
			tabPageWarnings.Padding = new Padding (3);
			tabPageWarnings.Size = new Size (358, 213);
			tabPageWarnings.TabIndex = 1;
			tabPageWarnings.Text = "Предупреждения";
			tabPageWarnings.UseVisualStyleBackColor = true;
			//
			// panelWarnings
			//
			panelWarnings.BackColor = Color.White;
			panelWarnings.Controls.Add (labelWarnings);
			panelWarnings.Controls.Add (checkBoxEditorChangedWarning);
			panelWarnings.Controls.Add (checkBoxUnintendedSourceTypeWarning);
			panelWarnings.Controls.Add (checkBoxUnexpectedSourceTypeWarning);
			panelWarnings.Controls.Add (checkBoxZeroSizeBufferWarning);
			panelWarnings.Dock = DockStyle.Fill;
			panelWarnings.Location = new Point (3, 3);
			panelWarnings.Name = "panelWarnings";
			panelWarnings.Size = new Size (352, 207);
			panelWarnings.TabIndex = 1;
			//
			// labelWarnings
			//
			labelWarnings.AutoSize = true;
			labelWarnings.Font = new Font ("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (204)));
			labelWarnings.Location = new Point (8, 15);
			labelWarnings.Name = "labelWarnings";
			labelWarnings.Size = new Size (166, 14);
			labelWarnings.TabIndex = 4;
			labelWarnings.Text = "Выводить предупреждения:";
			//
			// checkBoxEnableCurrentProtection
			//
			checkBoxEnableCurrentProtection.AutoSize = true;
			// Starts disabled like the port box: the DiSco handler enables it when
			// InitializeSettings chooses DiSco, and with the COM port it stays off.
			checkBoxEnableCurrentProtection.Enabled = false;
			checkBoxEnableCurrentProtection.Location = new Point (97, 20);
			checkBoxEnableCurrentProtection.Name = "checkBoxEnableCurrentProtection";
			checkBoxEnableCurrentProtection.Size = new Size (108, 18);
			checkBoxEnableCurrentProtection.TabIndex = 4;
			checkBoxEnableCurrentProtection.Text = "Токовая защита";
			checkBoxEnableCurrentProtection.UseVisualStyleBackColor = true;
			//
			// checkBoxDeferCurrentError
			//
			checkBoxDeferCurrentError.AutoSize = true;
			// Starts disabled for the same reason as current protection.
			checkBoxDeferCurrentError.Enabled = false;
			checkBoxDeferCurrentError.Location = new Point (203, 20);
			checkBoxDeferCurrentError.Name = "checkBoxDeferCurrentError";
			checkBoxDeferCurrentError.Size = new Size (120, 18);
			checkBoxDeferCurrentError.TabIndex = 5;
			checkBoxDeferCurrentError.Text = "Задержка реакции";
			checkBoxDeferCurrentError.UseVisualStyleBackColor = true;
			//
			// SettingsForm
			//
			AutoScaleDimensions = new SizeF (6F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.FromArgb (224, 224, 224);
			ClientSize = new Size (366, 300);
			Controls.Add (tabControl);
			// Docking is processed in reverse order of addition, so the panel, added last, takes
			// the bottom edge first and the tab control fills what remains. Swapping these two Add
			// calls would let the tab control cover the buttons.
			Controls.Add (panel);
			Font = new Font ("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			Icon = ((Icon) (resources.GetObject ("$this.Icon")));
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "SettingsForm";
			// With Manual, the form opens at whatever Location the owner assigns before showing
			// it.
			StartPosition = FormStartPosition.Manual;
			Text = "Настройки";
			// Passing false resumes layout without forcing an immediate pass. The explicit
			// PerformLayout calls are made only on the two containers whose children use AutoSize.
			panel.ResumeLayout (false);
			tabControl.ResumeLayout (false);
			tabPageConnectionSettings.ResumeLayout (false);
			groupBox.ResumeLayout (false);
			groupBox.PerformLayout ();
			tabPageWarnings.ResumeLayout (false);
			panelWarnings.ResumeLayout (false);
			panelWarnings.PerformLayout ();
			ResumeLayout (false);
		}

	}
}
