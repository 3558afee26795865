/*
 * Keeps a DevExpress split container's splitter position in user-scoped application settings. Two
 * handlers link the setting and the control. Setting changes are pushed to the control, and the
 * control's current position is copied back just before the settings are saved.
 */
using System;
using System.Configuration;
using DevExpress.XtraEditors;

namespace LorvoTix.Utility.Settings
{
	public class DevXPressSplitContainerControlSettingsPersistence : SettingsPersistenceBase
	{
		public DevXPressSplitContainerControlSettingsPersistence(string keyName, SplitContainerControl control, int defaultPosition)
					: base(keyName)
		{
			if (String.IsNullOrEmpty(keyName))
			{
				throw new ArgumentNullException("keyName");
			}

			if (control == null)
			{
				throw new ArgumentNullException("control");
			}

			this.Control = control;
			this.DefaultPosition = defaultPosition;

			this.PropertyChanged += (sender, e) =>
			{
				// The control is written only when its position differs, which avoids setting the
				// same value again.
				if (String.Compare(e.PropertyName, "SplitterPosition", StringComparison.OrdinalIgnoreCase) == 0 && this.Control.SplitterPosition != this.SplitterPosition)
				{
					this.Control.SplitterPosition = this.SplitterPosition;
				}
			};

			this.SettingsSaving += (sender, e) =>
			{
				// The copy runs at save time, so the stored value is wherever the user last
				// dragged the splitter.
				this.SplitterPosition = this.Control.SplitterPosition;
			};
		}

		[UserScopedSetting]
		[DefaultSettingValue("0")]
		public int SplitterPosition
		{
			get
			{
				// A stored 0, which is the default, counts as unset. For example, with
				// defaultPosition 250 and a stored 0, the getter returns 250. An explicit 0
				// therefore also reads back as the default.
				int result = ((int)this["SplitterPosition"]);
				if (result == 0)
				{
					result = this.DefaultPosition;
				}
				return result;
			}
			set
			{
				this["SplitterPosition"] = value;
			}
		}

		private SplitContainerControl Control { get; set; }

		private int DefaultPosition { get; set; }
	}
}
