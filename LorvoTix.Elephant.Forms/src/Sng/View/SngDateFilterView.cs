/*
 * Keeps the date filter editors and a view model in step in both directions. SetViewModel copies
 * the model's current values into the radio group, date editors, spin editor and combo box, then
 * subscribes to PropertyChanged so later model changes flow back into the controls. The editor
 * event handlers pass user edits to the model's UserWantsTo... methods. Enum values map to item
 * indexes by plain casts, so the item order in the radio group and combo box must follow the enum
 * order.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using LorvoTix.Elephant.Forms.Sng.Filter;

namespace LorvoTix.Elephant.Forms.Sng.View
{
  public partial class SngDateFilterView : UserControl
  {

    #region Constructors

    public SngDateFilterView()
    {
      InitializeComponent();
    }

    #endregion

    #region Private fields

    private SngDateFilterViewModel ViewModel { get; set;}

    #endregion

    #region Public methods 
    
    public void SetViewModel(SngDateFilterViewModel viewModel)
    {
      // ViewModel is assigned before the editors are filled because setting each editor raises its
      // change event, and those handlers call into ViewModel.
      ViewModel = viewModel;
      dateEditStart.DateTime = ViewModel.CustomDateStart;
      dateEditStop.DateTime = ViewModel.CustomDateEnd;
      spinEditRange.Value = ViewModel.RangeQuantifier;
      comboBoxEditRangeType.SelectedIndex = (int)(ViewModel.RangeDuration);

      radioGroup.SelectedIndex = (int)(ViewModel.FilterType);
      pictureEdit.Visible = !ViewModel.FilterValid;

      // Enable states are set here once; after this only a FilterType change sets them again.
      UpdateEnableStates();

      ViewModel.PropertyChanged += (sender, e) =>
          {
            switch (e.PropertyName)
            {
              case "FilterType":
                // Each case writes to the control only when its value differs, so the control's
                // change handler does not call back into the model with a value it already holds.
                if(radioGroup.SelectedIndex != (int)(ViewModel.FilterType))
                {
                  radioGroup.SelectedIndex = (int)(ViewModel.FilterType);
                }
                UpdateEnableStates();
                break;

              case "CustomDateStart":
                if (ViewModel.CustomDateStart != dateEditStart.DateTime)
                {
                  dateEditStart.DateTime = ViewModel.CustomDateStart;
                }
                break;

              case "CustomDateEnd":
                if (ViewModel.CustomDateEnd != dateEditStop.DateTime)
                {
                  dateEditStop.DateTime = ViewModel.CustomDateEnd;
                }
                break;

              case "RangeQuantifier":
                if (ViewModel.RangeQuantifier != spinEditRange.Value)
                {
                  spinEditRange.Value = ViewModel.RangeQuantifier;
                }
                break;

              case "RangeDuration":
                if ((int)(ViewModel.RangeDuration) != comboBoxEditRangeType.SelectedIndex)
                {
                  comboBoxEditRangeType.SelectedIndex = (int)(ViewModel.RangeDuration);
                }
                break;
              
              case "FilterValid":
                // The picture is shown only while the filter is invalid.
                pictureEdit.Visible = !ViewModel.FilterValid;
                break;
              default:
                break;
            }
          };
       
    }

    #endregion

    #region Event handlers

    private void OnKindRadioGroupSelectedIndexChanged(object sender, EventArgs e)
    {
      ViewModel.UserWantsToChangeFilterType((DateFilterKind)radioGroup.SelectedIndex);
    }

    /// <summary>
    /// Custom enables only the date panel and Range enables only the count and unit panel. NoFilter
    /// and Selection disable both panels. Any other kind leaves both panels as they were.
    /// </summary>
    private void UpdateEnableStates()
    {
      switch (ViewModel.FilterType)
      {
        case DateFilterKind.NoFilter:
          panelControlCustom.Enabled = false;
          panelControlRange.Enabled = false;
          break;
        case DateFilterKind.Custom:
          panelControlCustom.Enabled = true;
          panelControlRange.Enabled = false;
          break;
        case DateFilterKind.Range:
          panelControlCustom.Enabled = false;
          panelControlRange.Enabled = true;
          break;
        case DateFilterKind.Selection:
          panelControlCustom.Enabled = false;
          panelControlRange.Enabled = false;
          break;
        default:
          break;
      }
    }

    #endregion

    private void OnDateEditStartDateTimeChanged(object sender, EventArgs e)
    {
      ViewModel.UserWantsToChangeCustomFilterStartDate(dateEditStart.DateTime);
    }

    private void OnDateEditStopDateTimeChanged(object sender, EventArgs e)
    {
      ViewModel.UserWantsToChangeCustomFilterEndDate(dateEditStop.DateTime);
    }

    private void OnSpinEditRangeEditValueChanged(object sender, EventArgs e)
    {
      // The designer limits the spin editor to whole numbers from 1 to 9999, so this cast keeps
      // the value unchanged.
      ViewModel.UserWantsToChangeRangeQuantifier((int)spinEditRange.Value);
    }

    private void OnComboBoxEditRangeTypeSelectedIndexChanged(object sender, EventArgs e)
    {
      ViewModel.UserWantsToChangeRangeDuration((FilterDuration)comboBoxEditRangeType.SelectedIndex);
    }

  }
}
