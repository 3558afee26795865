/*
 * Holds the user-scoped choice of which period overview graph to show. The value is persisted
 * through the settings base class's indexer under the key SelectedDisplay, with General as the
 * default.
 */
using System.Configuration;
using System.ComponentModel;
using LorvoTix.Elephant.Forms.Sng.View;
using LorvoTix.Utility.Settings;
using System.Diagnostics.CodeAnalysis;

namespace LorvoTix.Elephant.Forms.PresentationModels
{
    /// <summary>
    /// 期間別プロフィットグラフの表示内容設定PresentationModel。
    /// </summary>
    [SettingsGroupName("SngOverviewByPeriodPresentationModelSettings")]
    public class SngOverviewByPeriodPresentationModel : SettingsPersistenceBase, INotifyPropertyChanged
    {
        /// <summary>
        /// グラフ切り替え設定。
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("General")]
        public SngOverviewByPeriodDisplayChoice SelectedDisplay
        {
            get
            {
                // The indexer returns an object that is cast to the enum, so the getter and the
                // setter must use the same key string.
                return (SngOverviewByPeriodDisplayChoice)this["SelectedDisplay"];
            }

            set
            {
                this["SelectedDisplay"] = value;
            }
        }
    }
}
