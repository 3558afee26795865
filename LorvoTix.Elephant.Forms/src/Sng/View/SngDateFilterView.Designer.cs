namespace LorvoTix.Elephant.Forms.Sng.View
{
  partial class SngDateFilterView
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SngDateFilterView));
      DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
      this.radioGroup = new DevExpress.XtraEditors.RadioGroup();
      this.panelControlRange = new DevExpress.XtraEditors.PanelControl();
      this.comboBoxEditRangeType = new DevExpress.XtraEditors.ComboBoxEdit();
      this.spinEditRange = new DevExpress.XtraEditors.SpinEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.panelControlCustom = new DevExpress.XtraEditors.PanelControl();
      this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
      this.labelControlFrom = new DevExpress.XtraEditors.LabelControl();
      this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
      ((System.ComponentModel.ISupportInitialize)(this.radioGroup.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControlRange)).BeginInit();
      this.panelControlRange.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRangeType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditRange.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControlCustom)).BeginInit();
      this.panelControlCustom.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dateEditStop.Properties.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEditStop.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // radioGroup
      // 
      resources.ApplyResources(this.radioGroup, "radioGroup");
      this.radioGroup.Name = "radioGroup";
      this.radioGroup.Properties.AccessibleDescription = resources.GetString("radioGroup.Properties.AccessibleDescription");
      this.radioGroup.Properties.AccessibleName = resources.GetString("radioGroup.Properties.AccessibleName");
      this.radioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.radioGroup.Properties.Appearance.Options.UseBackColor = true;
      this.radioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.radioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup.Properties.Items"), resources.GetString("radioGroup.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup.Properties.Items2"), resources.GetString("radioGroup.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup.Properties.Items4"), resources.GetString("radioGroup.Properties.Items5")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup.Properties.Items6"), resources.GetString("radioGroup.Properties.Items7"))});
      this.radioGroup.SelectedIndexChanged += new System.EventHandler(this.OnKindRadioGroupSelectedIndexChanged);
      // 
      // panelControlRange
      // 
      resources.ApplyResources(this.panelControlRange, "panelControlRange");
      this.panelControlRange.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.panelControlRange.Appearance.BackColor2 = System.Drawing.SystemColors.Control;
      this.panelControlRange.Appearance.BorderColor = System.Drawing.Color.Transparent;
      this.panelControlRange.Appearance.ForeColor = System.Drawing.SystemColors.Control;
      this.panelControlRange.Appearance.Options.UseBackColor = true;
      this.panelControlRange.Appearance.Options.UseBorderColor = true;
      this.panelControlRange.Appearance.Options.UseForeColor = true;
      this.panelControlRange.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControlRange.Controls.Add(this.comboBoxEditRangeType);
      this.panelControlRange.Controls.Add(this.spinEditRange);
      this.panelControlRange.Controls.Add(this.labelControl1);
      this.panelControlRange.Name = "panelControlRange";
      // 
      // comboBoxEditRangeType
      // 
      resources.ApplyResources(this.comboBoxEditRangeType, "comboBoxEditRangeType");
      this.comboBoxEditRangeType.Name = "comboBoxEditRangeType";
      this.comboBoxEditRangeType.Properties.AccessibleDescription = resources.GetString("comboBoxEditRangeType.Properties.AccessibleDescription");
      this.comboBoxEditRangeType.Properties.AccessibleName = resources.GetString("comboBoxEditRangeType.Properties.AccessibleName");
      this.comboBoxEditRangeType.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEditRangeType.Properties.AutoHeight")));
      this.comboBoxEditRangeType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditRangeType.Properties.Buttons"))))});
      this.comboBoxEditRangeType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditRangeType.Properties.Items"),
            resources.GetString("comboBoxEditRangeType.Properties.Items1"),
            resources.GetString("comboBoxEditRangeType.Properties.Items2"),
            resources.GetString("comboBoxEditRangeType.Properties.Items3")});
      this.comboBoxEditRangeType.Properties.NullValuePrompt = resources.GetString("comboBoxEditRangeType.Properties.NullValuePrompt");
      this.comboBoxEditRangeType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEditRangeType.Properties.NullValuePromptShowForEmptyValue")));
      this.comboBoxEditRangeType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditRangeType.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxEditRangeTypeSelectedIndexChanged);
      // 
      // spinEditRange
      // 
      resources.ApplyResources(this.spinEditRange, "spinEditRange");
      this.spinEditRange.Name = "spinEditRange";
      this.spinEditRange.Properties.AccessibleDescription = resources.GetString("spinEditRange.Properties.AccessibleDescription");
      this.spinEditRange.Properties.AccessibleName = resources.GetString("spinEditRange.Properties.AccessibleName");
      this.spinEditRange.Properties.AutoHeight = ((bool)(resources.GetObject("spinEditRange.Properties.AutoHeight")));
      this.spinEditRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinEditRange.Properties.IsFloatValue = false;
      this.spinEditRange.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEditRange.Properties.Mask.AutoComplete")));
      this.spinEditRange.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEditRange.Properties.Mask.BeepOnError")));
      this.spinEditRange.Properties.Mask.EditMask = resources.GetString("spinEditRange.Properties.Mask.EditMask");
      this.spinEditRange.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEditRange.Properties.Mask.IgnoreMaskBlank")));
      this.spinEditRange.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEditRange.Properties.Mask.MaskType")));
      this.spinEditRange.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEditRange.Properties.Mask.PlaceHolder")));
      this.spinEditRange.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEditRange.Properties.Mask.SaveLiteral")));
      this.spinEditRange.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEditRange.Properties.Mask.ShowPlaceHolders")));
      this.spinEditRange.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEditRange.Properties.Mask.UseMaskAsDisplayFormat")));
      this.spinEditRange.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
      this.spinEditRange.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spinEditRange.Properties.NullValuePrompt = resources.GetString("spinEditRange.Properties.NullValuePrompt");
      this.spinEditRange.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEditRange.Properties.NullValuePromptShowForEmptyValue")));
      this.spinEditRange.EditValueChanged += new System.EventHandler(this.OnSpinEditRangeEditValueChanged);
      // 
      // labelControl1
      // 
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.labelControl1.Name = "labelControl1";
      // 
      // panelControlCustom
      // 
      resources.ApplyResources(this.panelControlCustom, "panelControlCustom");
      this.panelControlCustom.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.panelControlCustom.Appearance.BorderColor = System.Drawing.Color.Transparent;
      this.panelControlCustom.Appearance.Options.UseBackColor = true;
      this.panelControlCustom.Appearance.Options.UseBorderColor = true;
      this.panelControlCustom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControlCustom.Controls.Add(this.dateEditStop);
      this.panelControlCustom.Controls.Add(this.labelControl3);
      this.panelControlCustom.Controls.Add(this.dateEditStart);
      this.panelControlCustom.Controls.Add(this.labelControlFrom);
      this.panelControlCustom.Name = "panelControlCustom";
      // 
      // dateEditStop
      // 
      resources.ApplyResources(this.dateEditStop, "dateEditStop");
      this.dateEditStop.Name = "dateEditStop";
      this.dateEditStop.Properties.AccessibleDescription = resources.GetString("dateEditStop.Properties.AccessibleDescription");
      this.dateEditStop.Properties.AccessibleName = resources.GetString("dateEditStop.Properties.AccessibleName");
      this.dateEditStop.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
      this.dateEditStop.Properties.AutoHeight = ((bool)(resources.GetObject("dateEditStop.Properties.AutoHeight")));
      this.dateEditStop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditStop.Properties.Buttons"))))});
      this.dateEditStop.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dateEditStop.Properties.Mask.AutoComplete")));
      this.dateEditStop.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dateEditStop.Properties.Mask.BeepOnError")));
      this.dateEditStop.Properties.Mask.EditMask = resources.GetString("dateEditStop.Properties.Mask.EditMask");
      this.dateEditStop.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dateEditStop.Properties.Mask.IgnoreMaskBlank")));
      this.dateEditStop.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEditStop.Properties.Mask.MaskType")));
      this.dateEditStop.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dateEditStop.Properties.Mask.PlaceHolder")));
      this.dateEditStop.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dateEditStop.Properties.Mask.SaveLiteral")));
      this.dateEditStop.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dateEditStop.Properties.Mask.ShowPlaceHolders")));
      this.dateEditStop.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dateEditStop.Properties.Mask.UseMaskAsDisplayFormat")));
      this.dateEditStop.Properties.NullValuePrompt = resources.GetString("dateEditStop.Properties.NullValuePrompt");
      this.dateEditStop.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dateEditStop.Properties.NullValuePromptShowForEmptyValue")));
      this.dateEditStop.Properties.VistaTimeProperties.AccessibleDescription = resources.GetString("dateEditStop.Properties.VistaTimeProperties.AccessibleDescription");
      this.dateEditStop.Properties.VistaTimeProperties.AccessibleName = resources.GetString("dateEditStop.Properties.VistaTimeProperties.AccessibleName");
      this.dateEditStop.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("dateEditStop.Properties.VistaTimeProperties.AutoHeight")));
      this.dateEditStop.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.dateEditStop.Properties.VistaTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dateEditStop.Properties.VistaTimeProperties.Mask.AutoComplete")));
      this.dateEditStop.Properties.VistaTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("dateEditStop.Properties.VistaTimeProperties.Mask.BeepOnError")));
      this.dateEditStop.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("dateEditStop.Properties.VistaTimeProperties.Mask.EditMask");
      this.dateEditStop.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dateEditStop.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
      this.dateEditStop.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEditStop.Properties.VistaTimeProperties.Mask.MaskType")));
      this.dateEditStop.Properties.VistaTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("dateEditStop.Properties.VistaTimeProperties.Mask.PlaceHolder")));
      this.dateEditStop.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("dateEditStop.Properties.VistaTimeProperties.Mask.SaveLiteral")));
      this.dateEditStop.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dateEditStop.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
      this.dateEditStop.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dateEditStop.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat")));
      this.dateEditStop.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("dateEditStop.Properties.VistaTimeProperties.NullValuePrompt");
      this.dateEditStop.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dateEditStop.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue")));
      this.dateEditStop.DateTimeChanged += new System.EventHandler(this.OnDateEditStopDateTimeChanged);
      // 
      // labelControl3
      // 
      resources.ApplyResources(this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";
      // 
      // dateEditStart
      // 
      resources.ApplyResources(this.dateEditStart, "dateEditStart");
      this.dateEditStart.Name = "dateEditStart";
      this.dateEditStart.Properties.AccessibleDescription = resources.GetString("dateEditStart.Properties.AccessibleDescription");
      this.dateEditStart.Properties.AccessibleName = resources.GetString("dateEditStart.Properties.AccessibleName");
      this.dateEditStart.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
      this.dateEditStart.Properties.AutoHeight = ((bool)(resources.GetObject("dateEditStart.Properties.AutoHeight")));
      this.dateEditStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditStart.Properties.Buttons"))))});
      this.dateEditStart.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dateEditStart.Properties.Mask.AutoComplete")));
      this.dateEditStart.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dateEditStart.Properties.Mask.BeepOnError")));
      this.dateEditStart.Properties.Mask.EditMask = resources.GetString("dateEditStart.Properties.Mask.EditMask");
      this.dateEditStart.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dateEditStart.Properties.Mask.IgnoreMaskBlank")));
      this.dateEditStart.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEditStart.Properties.Mask.MaskType")));
      this.dateEditStart.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dateEditStart.Properties.Mask.PlaceHolder")));
      this.dateEditStart.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dateEditStart.Properties.Mask.SaveLiteral")));
      this.dateEditStart.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dateEditStart.Properties.Mask.ShowPlaceHolders")));
      this.dateEditStart.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dateEditStart.Properties.Mask.UseMaskAsDisplayFormat")));
      this.dateEditStart.Properties.NullValuePrompt = resources.GetString("dateEditStart.Properties.NullValuePrompt");
      this.dateEditStart.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dateEditStart.Properties.NullValuePromptShowForEmptyValue")));
      this.dateEditStart.Properties.VistaTimeProperties.AccessibleDescription = resources.GetString("dateEditStart.Properties.VistaTimeProperties.AccessibleDescription");
      this.dateEditStart.Properties.VistaTimeProperties.AccessibleName = resources.GetString("dateEditStart.Properties.VistaTimeProperties.AccessibleName");
      this.dateEditStart.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("dateEditStart.Properties.VistaTimeProperties.AutoHeight")));
      this.dateEditStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.dateEditStart.Properties.VistaTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dateEditStart.Properties.VistaTimeProperties.Mask.AutoComplete")));
      this.dateEditStart.Properties.VistaTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("dateEditStart.Properties.VistaTimeProperties.Mask.BeepOnError")));
      this.dateEditStart.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("dateEditStart.Properties.VistaTimeProperties.Mask.EditMask");
      this.dateEditStart.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dateEditStart.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
      this.dateEditStart.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEditStart.Properties.VistaTimeProperties.Mask.MaskType")));
      this.dateEditStart.Properties.VistaTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("dateEditStart.Properties.VistaTimeProperties.Mask.PlaceHolder")));
      this.dateEditStart.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("dateEditStart.Properties.VistaTimeProperties.Mask.SaveLiteral")));
      this.dateEditStart.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dateEditStart.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
      this.dateEditStart.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dateEditStart.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat")));
      this.dateEditStart.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("dateEditStart.Properties.VistaTimeProperties.NullValuePrompt");
      this.dateEditStart.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dateEditStart.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue")));
      this.dateEditStart.DateTimeChanged += new System.EventHandler(this.OnDateEditStartDateTimeChanged);
      // 
      // labelControlFrom
      // 
      resources.ApplyResources(this.labelControlFrom, "labelControlFrom");
      this.labelControlFrom.Name = "labelControlFrom";
      // 
      // pictureEdit
      // 
      resources.ApplyResources(this.pictureEdit, "pictureEdit");
      this.pictureEdit.Name = "pictureEdit";
      this.pictureEdit.Properties.AccessibleDescription = resources.GetString("pictureEdit.Properties.AccessibleDescription");
      this.pictureEdit.Properties.AccessibleName = resources.GetString("pictureEdit.Properties.AccessibleName");
      this.pictureEdit.Properties.AllowFocused = false;
      this.pictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.pictureEdit.Properties.Appearance.Options.UseBackColor = true;
      this.pictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pictureEdit.Properties.ReadOnly = true;
      this.pictureEdit.Properties.ShowMenu = false;
      resources.ApplyResources(toolTipTitleItem1, "toolTipTitleItem1");
      resources.ApplyResources(toolTipItem1, "toolTipItem1");
      toolTipItem1.LeftIndent = 6;
      superToolTip1.Items.Add(toolTipTitleItem1);
      superToolTip1.Items.Add(toolTipItem1);
      this.pictureEdit.SuperTip = superToolTip1;
      // 
      // SngDateFilterView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pictureEdit);
      this.Controls.Add(this.panelControlCustom);
      this.Controls.Add(this.panelControlRange);
      this.Controls.Add(this.radioGroup);
      this.Name = "SngDateFilterView";
      ((System.ComponentModel.ISupportInitialize)(this.radioGroup.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControlRange)).EndInit();
      this.panelControlRange.ResumeLayout(false);
      this.panelControlRange.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRangeType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditRange.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControlCustom)).EndInit();
      this.panelControlCustom.ResumeLayout(false);
      this.panelControlCustom.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dateEditStop.Properties.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEditStop.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.RadioGroup radioGroup;
    private DevExpress.XtraEditors.PanelControl panelControlRange;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRangeType;
    private DevExpress.XtraEditors.SpinEdit spinEditRange;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.PanelControl panelControlCustom;
    private DevExpress.XtraEditors.DateEdit dateEditStop;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.DateEdit dateEditStart;
    private DevExpress.XtraEditors.LabelControl labelControlFrom;
    private DevExpress.XtraEditors.PictureEdit pictureEdit;
  }
}
