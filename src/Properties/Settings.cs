namespace MotorLoader.Properties
{
	using System.Configuration;

	/// <summary>
	/// User settings read by SettingsForm when it is built and assigned by its ApplyChanges.
	/// Nothing here persists them: the program that shows the dialog calls Save.
	/// </summary>
	public sealed class Settings : ApplicationSettingsBase {

		private static Settings defaultInstance = (Settings) Synchronized (new Settings ());

		public static Settings Default {
			get { return defaultInstance; }
		}


		/// <summary>
		/// A negative number means that no port is stored.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue ("-1")]
		public int COMPort {
			get { return (int) this ["COMPort"]; }
			set { this ["COMPort"] = value; }
		}


		/// <summary>
		/// False chooses DiSco, true the COM port.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue ("False")]
		public bool UseCOMPort {
			get { return (bool) this ["UseCOMPort"]; }
			set { this ["UseCOMPort"] = value; }
		}


		[UserScopedSetting]
		[DefaultSettingValue ("False")]
		public bool IsManualControl {
			get { return (bool) this ["IsManualControl"]; }
			set { this ["IsManualControl"] = value; }
		}


		[UserScopedSetting]
		[DefaultSettingValue ("True")]
		public bool EnableCurrentProtection {
			get { return (bool) this ["EnableCurrentProtection"]; }
			set { this ["EnableCurrentProtection"] = value; }
		}


		[UserScopedSetting]
		[DefaultSettingValue ("False")]
		public bool DeferCurrentError {
			get { return (bool) this ["DeferCurrentError"]; }
			set { this ["DeferCurrentError"] = value; }
		}


		[UserScopedSetting]
		[DefaultSettingValue ("True")]
		public bool WarnZeroSizeBuffer {
			get { return (bool) this ["WarnZeroSizeBuffer"]; }
			set { this ["WarnZeroSizeBuffer"] = value; }
		}


		[UserScopedSetting]
		[DefaultSettingValue ("True")]
		public bool WarnUnexpectedSourceType {
			get { return (bool) this ["WarnUnexpectedSourceType"]; }
			set { this ["WarnUnexpectedSourceType"] = value; }
		}


		[UserScopedSetting]
		[DefaultSettingValue ("True")]
		public bool WarnUnintendedSourceType {
			get { return (bool) this ["WarnUnintendedSourceType"]; }
			set { this ["WarnUnintendedSourceType"] = value; }
		}


		[UserScopedSetting]
		[DefaultSettingValue ("True")]
		public bool WarnEditorChanged {
			get { return (bool) this ["WarnEditorChanged"]; }
			set { this ["WarnEditorChanged"] = value; }
		}

	}
}
