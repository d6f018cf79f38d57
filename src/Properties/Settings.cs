/*
 * Keeps the user's choices between runs in the .NET application settings store: model and band
 * indexes, language code, serial port name, two on/off flags and three lists named CTCS, DCS and
 * IDCS. Each property reads or writes the base indexer under a string that must equal the
 * property's name, or the lookup fails. Changes are written out only when Save is called, as the
 * model-range test does when it restores the defaults.
 */
using System.Collections;
using System.Configuration;

namespace Jo.App.Properties
{
	internal sealed class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// One shared instance for the whole program, wrapped by Synchronized so its values can be
		/// used from more than one thread.
		/// </summary>
		private static Settings defaultInstance = (Settings)ApplicationSettingsBase.Synchronized(new Settings());

		public static Settings Default
		{
			get
			{
				return Settings.defaultInstance;
			}
		}

		/// <summary>
		/// Index into ProductCatalog.GetProducts(); the default 0 is RAD-200.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("0")]
		public int Model
		{
			get
			{
				return (int)this["Model"];
			}
			set
			{
				this["Model"] = value;
			}
		}

		/// <summary>
		/// Index into the chosen model's bands; the model-range test stores 1 and gets the U band.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("0")]
		public int Range
		{
			get
			{
				return (int)this["Range"];
			}
			set
			{
				this["Range"] = value;
			}
		}

		[UserScopedSetting, DefaultSettingValue("EN")]
		public string Language
		{
			get
			{
				return (string)this["Language"];
			}
			set
			{
				this["Language"] = value;
			}
		}

		/// <summary>
		/// Empty until a port is picked from the port menu, which also sets SensorData.PortName.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("")]
		public string Port
		{
			get
			{
				return (string)this["Port"];
			}
			set
			{
				this["Port"] = value;
			}
		}

		/// <summary>
		/// The toolbar menu item flips this flag along with the toolbar's visibility.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("True")]
		public bool Tool
		{
			get
			{
				return (bool)this["Tool"];
			}
			set
			{
				this["Tool"] = value;
			}
		}

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool Status
		{
			get
			{
				return (bool)this["Status"];
			}
			set
			{
				this["Status"] = value;
			}
		}

		/// <summary>
		/// Having no default value, this list and the two after it start out null until something
		/// stores one.
		/// </summary>
		[UserScopedSetting]
		public ArrayList CTCS
		{
			get
			{
				return (ArrayList)this["CTCS"];
			}
			set
			{
				this["CTCS"] = value;
			}
		}

		[UserScopedSetting]
		public ArrayList DCS
		{
			get
			{
				return (ArrayList)this["DCS"];
			}
			set
			{
				this["DCS"] = value;
			}
		}

		[UserScopedSetting]
		public ArrayList IDCS
		{
			get
			{
				return (ArrayList)this["IDCS"];
			}
			set
			{
				this["IDCS"] = value;
			}
		}
	}
}
