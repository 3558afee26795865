using DevExpress.XtraEditors;
using LorvoTix.Anonymizer.Properties;

namespace LorvoTix.Anonymizer
	{
	partial class MainForm
		{
		#region Member vars

		private System.ComponentModel.IContainer components;
		private GroupControl groupControl1;
		private SimpleButton simpleButtonStart;
		private SimpleButton simpleButton2;
		private LabelControl labelControl1;
		private LabelControl labelControl2;
		private GroupControl groupControl2;
		private ButtonEdit buttonEditDestFolder;
		private ButtonEdit buttonEditSourceFolder;
		private TextEdit textEditNewHero;
		private TextEdit textEditOldHero;
		private LabelControl labelControl4;
		private LabelControl labelControl3;

		#endregion


		#region Dispose Method

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// true if managed resources should be disposed; 
		/// otherwise, false.
		/// </param>
		protected override void Dispose(bool disposing)
			{
			if (disposing && (components != null))
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}
		#endregion

		#region InitializeComponent Method

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
			{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.buttonEditDestFolder = new DevExpress.XtraEditors.ButtonEdit();
			this.buttonEditSourceFolder = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonStart = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.textEditNewHero = new DevExpress.XtraEditors.TextEdit();
			this.textEditOldHero = new DevExpress.XtraEditors.TextEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditDestFolder.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditSourceFolder.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditNewHero.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditOldHero.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.buttonEditDestFolder);
			this.groupControl1.Controls.Add(this.buttonEditSourceFolder);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Location = new System.Drawing.Point(12, 12);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(408, 95);
			this.groupControl1.TabIndex = 0;
			this.groupControl1.Text = "Folder Settings";
			// 
			// buttonEditDestFolder
			// 
			this.buttonEditDestFolder.Location = new System.Drawing.Point(111, 59);
			this.buttonEditDestFolder.Name = "buttonEditDestFolder";
			this.buttonEditDestFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditDestFolder.Properties.ReadOnly = true;
			this.buttonEditDestFolder.Size = new System.Drawing.Size(279, 20);
			this.buttonEditDestFolder.TabIndex = 1;
			this.buttonEditDestFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditDestFolderButtonClick);
			// 
			// buttonEditSourceFolder
			// 
			this.buttonEditSourceFolder.Location = new System.Drawing.Point(111, 33);
			this.buttonEditSourceFolder.Name = "buttonEditSourceFolder";
			this.buttonEditSourceFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditSourceFolder.Properties.ReadOnly = true;
			this.buttonEditSourceFolder.Size = new System.Drawing.Size(279, 20);
			this.buttonEditSourceFolder.TabIndex = 0;
			this.buttonEditSourceFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditSourceFolderButtonClick);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(14, 62);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(89, 13);
			this.labelControl2.TabIndex = 0;
			this.labelControl2.Text = "Destination folder:";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(14, 36);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(68, 13);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Source folder:";
			// 
			// simpleButtonStart
			// 
			this.simpleButtonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.simpleButtonStart.Location = new System.Drawing.Point(12, 227);
			this.simpleButtonStart.Name = "simpleButtonStart";
			this.simpleButtonStart.Size = new System.Drawing.Size(160, 23);
			this.simpleButtonStart.TabIndex = 4;
			this.simpleButtonStart.Text = "Start";
			this.simpleButtonStart.Click += new System.EventHandler(this.SimpleButtonStartClick);
			// 
			// simpleButton2
			// 
			this.simpleButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton2.Location = new System.Drawing.Point(265, 228);
			this.simpleButton2.Name = "simpleButton2";
			this.simpleButton2.Size = new System.Drawing.Size(155, 23);
			this.simpleButton2.TabIndex = 5;
			this.simpleButton2.Text = "Exit";
			this.simpleButton2.Click += new System.EventHandler(this.OnExitButtonClicked);
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.textEditNewHero);
			this.groupControl2.Controls.Add(this.textEditOldHero);
			this.groupControl2.Controls.Add(this.labelControl4);
			this.groupControl2.Controls.Add(this.labelControl3);
			this.groupControl2.Location = new System.Drawing.Point(12, 113);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(408, 93);
			this.groupControl2.TabIndex = 3;
			this.groupControl2.Text = "Replacement Settings";
			// 
			// textEditNewHero
			// 
			this.textEditNewHero.Location = new System.Drawing.Point(116, 57);
			this.textEditNewHero.Name = "textEditNewHero";
			this.textEditNewHero.Size = new System.Drawing.Size(274, 20);
			this.textEditNewHero.TabIndex = 3;
			// 
			// textEditOldHero
			// 
			this.textEditOldHero.Location = new System.Drawing.Point(116, 31);
			this.textEditOldHero.Name = "textEditOldHero";
			this.textEditOldHero.Size = new System.Drawing.Size(274, 20);
			this.textEditOldHero.TabIndex = 2;
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(14, 60);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(81, 13);
			this.labelControl4.TabIndex = 0;
			this.labelControl4.Text = "New Hero Name:";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(14, 34);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(96, 13);
			this.labelControl3.TabIndex = 0;
			this.labelControl3.Text = "Original Hero Name:";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(432, 262);
			this.Controls.Add(this.groupControl2);
			this.Controls.Add(this.simpleButton2);
			this.Controls.Add(this.simpleButtonStart);
			this.Controls.Add(this.groupControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.Text = "LorvoTix.com - Handhistory Anonymizer";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditDestFolder.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditSourceFolder.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditNewHero.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditOldHero.Properties)).EndInit();
			this.ResumeLayout(false);
			}
		#endregion
		}
	}
