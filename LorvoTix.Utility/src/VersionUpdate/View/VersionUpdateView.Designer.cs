namespace LorvoTix.Utility.VersionUpdate.View
{
	partial class VersionUpdateView
	{
		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionUpdateView));
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonDownload = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonRemindMeLater = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonSkipThisUpdate = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.textEditVersionNumber = new DevExpress.XtraEditors.TextEdit();
			this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.textEditVersionNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// simpleButtonDownload
			// 
			resources.ApplyResources(this.simpleButtonDownload, "simpleButtonDownload");
			this.simpleButtonDownload.Name = "simpleButtonDownload";
			this.simpleButtonDownload.Click += new System.EventHandler(this.OnSimpleButtonDownloadClick);
			// 
			// simpleButtonRemindMeLater
			// 
			resources.ApplyResources(this.simpleButtonRemindMeLater, "simpleButtonRemindMeLater");
			this.simpleButtonRemindMeLater.Name = "simpleButtonRemindMeLater";
			this.simpleButtonRemindMeLater.Click += new System.EventHandler(this.OnSimpleButtonRemindMeLaterClick);
			// 
			// simpleButtonSkipThisUpdate
			// 
			resources.ApplyResources(this.simpleButtonSkipThisUpdate, "simpleButtonSkipThisUpdate");
			this.simpleButtonSkipThisUpdate.Name = "simpleButtonSkipThisUpdate";
			this.simpleButtonSkipThisUpdate.Click += new System.EventHandler(this.OnSimpleButtonSkipThisUpdateClick);
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// textEditVersionNumber
			// 
			resources.ApplyResources(this.textEditVersionNumber, "textEditVersionNumber");
			this.textEditVersionNumber.Name = "textEditVersionNumber";
			this.textEditVersionNumber.Properties.AccessibleDescription = resources.GetString("textEditVersionNumber.Properties.AccessibleDescription");
			this.textEditVersionNumber.Properties.AccessibleName = resources.GetString("textEditVersionNumber.Properties.AccessibleName");
			this.textEditVersionNumber.Properties.AutoHeight = ((bool)(resources.GetObject("textEditVersionNumber.Properties.AutoHeight")));
			this.textEditVersionNumber.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditVersionNumber.Properties.Mask.AutoComplete")));
			this.textEditVersionNumber.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditVersionNumber.Properties.Mask.BeepOnError")));
			this.textEditVersionNumber.Properties.Mask.EditMask = resources.GetString("textEditVersionNumber.Properties.Mask.EditMask");
			this.textEditVersionNumber.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditVersionNumber.Properties.Mask.IgnoreMaskBlank")));
			this.textEditVersionNumber.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditVersionNumber.Properties.Mask.MaskType")));
			this.textEditVersionNumber.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditVersionNumber.Properties.Mask.PlaceHolder")));
			this.textEditVersionNumber.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditVersionNumber.Properties.Mask.SaveLiteral")));
			this.textEditVersionNumber.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditVersionNumber.Properties.Mask.ShowPlaceHolders")));
			this.textEditVersionNumber.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditVersionNumber.Properties.Mask.UseMaskAsDisplayFormat")));
			this.textEditVersionNumber.Properties.NullValuePrompt = resources.GetString("textEditVersionNumber.Properties.NullValuePrompt");
			this.textEditVersionNumber.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditVersionNumber.Properties.NullValuePromptShowForEmptyValue")));
			this.textEditVersionNumber.Properties.ReadOnly = true;
			// 
			// memoEdit
			// 
			resources.ApplyResources(this.memoEdit, "memoEdit");
			this.memoEdit.Name = "memoEdit";
			this.memoEdit.Properties.AccessibleDescription = resources.GetString("memoEdit.Properties.AccessibleDescription");
			this.memoEdit.Properties.AccessibleName = resources.GetString("memoEdit.Properties.AccessibleName");
			this.memoEdit.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.memoEdit.Properties.Appearance.Options.UseBackColor = true;
			this.memoEdit.Properties.NullValuePrompt = resources.GetString("memoEdit.Properties.NullValuePrompt");
			this.memoEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("memoEdit.Properties.NullValuePromptShowForEmptyValue")));
			this.memoEdit.Properties.ReadOnly = true;
			// 
			// VersionUpdateView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.memoEdit);
			this.Controls.Add(this.textEditVersionNumber);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.simpleButtonRemindMeLater);
			this.Controls.Add(this.simpleButtonSkipThisUpdate);
			this.Controls.Add(this.simpleButtonDownload);
			this.Controls.Add(this.labelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "VersionUpdateView";
			((System.ComponentModel.ISupportInitialize)(this.textEditVersionNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDownload;
		private DevExpress.XtraEditors.SimpleButton simpleButtonRemindMeLater;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSkipThisUpdate;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.TextEdit textEditVersionNumber;
		private DevExpress.XtraEditors.MemoEdit memoEdit;
	}
}
