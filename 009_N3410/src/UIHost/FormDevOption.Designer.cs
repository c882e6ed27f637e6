using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CPub;
using FenveDor;

namespace N3410.UIHost
{
  partial class FormDevOption
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDevOption));
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.btnOK = new DevExpress.XtraEditors.SimpleButton();
      this.grpCH1 = new DevExpress.XtraEditors.GroupControl();
      this.edtBHA1 = new DevExpress.XtraEditors.SpinEdit();
      this.lblBHA1 = new System.Windows.Forms.Label();
      this.edtBHV1 = new DevExpress.XtraEditors.SpinEdit();
      this.lblBHV1 = new System.Windows.Forms.Label();
      this.grpCH2 = new DevExpress.XtraEditors.GroupControl();
      this.edtBHA2 = new DevExpress.XtraEditors.SpinEdit();
      this.lblBHA2 = new System.Windows.Forms.Label();
      this.edtBHV2 = new DevExpress.XtraEditors.SpinEdit();
      this.lblBHV2 = new System.Windows.Forms.Label();
      this.grpCH3 = new DevExpress.XtraEditors.GroupControl();
      this.edtBHA3 = new DevExpress.XtraEditors.SpinEdit();
      this.lblBHA3 = new System.Windows.Forms.Label();
      this.edtBHV3 = new DevExpress.XtraEditors.SpinEdit();
      this.lblBHV3 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.grpCH1)).BeginInit();
      this.grpCH1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edtBHA1.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtBHV1.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpCH2)).BeginInit();
      this.grpCH2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edtBHA2.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtBHV2.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpCH3)).BeginInit();
      this.grpCH3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edtBHA3.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtBHV3.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // btnCancel
      // 
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnOK
      // 
      resources.ApplyResources(this.btnOK, "btnOK");
      this.btnOK.Name = "btnOK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // grpCH1
      // 
      this.grpCH1.Controls.Add(this.edtBHA1);
      this.grpCH1.Controls.Add(this.lblBHA1);
      this.grpCH1.Controls.Add(this.edtBHV1);
      this.grpCH1.Controls.Add(this.lblBHV1);
      resources.ApplyResources(this.grpCH1, "grpCH1");
      this.grpCH1.Name = "grpCH1";
      // 
      // edtBHA1
      // 
      resources.ApplyResources(this.edtBHA1, "edtBHA1");
      this.edtBHA1.Name = "edtBHA1";
      this.edtBHA1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtBHA1.Properties.Buttons")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtBHA1.Properties.Buttons1")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtBHA1.Properties.Buttons2"))))});
      // 
      // lblBHA1
      // 
      resources.ApplyResources(this.lblBHA1, "lblBHA1");
      this.lblBHA1.Name = "lblBHA1";
      // 
      // edtBHV1
      // 
      resources.ApplyResources(this.edtBHV1, "edtBHV1");
      this.edtBHV1.Name = "edtBHV1";
      this.edtBHV1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtBHV1.Properties.Buttons")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtBHV1.Properties.Buttons1")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtBHV1.Properties.Buttons2"))))});
      // 
      // lblBHV1
      // 
      resources.ApplyResources(this.lblBHV1, "lblBHV1");
      this.lblBHV1.Name = "lblBHV1";
      // 
      // grpCH2
      // 
      this.grpCH2.Controls.Add(this.edtBHA2);
      this.grpCH2.Controls.Add(this.lblBHA2);
      this.grpCH2.Controls.Add(this.edtBHV2);
      this.grpCH2.Controls.Add(this.lblBHV2);
      resources.ApplyResources(this.grpCH2, "grpCH2");
      this.grpCH2.Name = "grpCH2";
      // 
      // edtBHA2
      // 
      resources.ApplyResources(this.edtBHA2, "edtBHA2");
      this.edtBHA2.Name = "edtBHA2";
      this.edtBHA2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtBHA2.Properties.Buttons")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtBHA2.Properties.Buttons1")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtBHA2.Properties.Buttons2"))))});
      // 
      // lblBHA2
      // 
      resources.ApplyResources(this.lblBHA2, "lblBHA2");
      this.lblBHA2.Name = "lblBHA2";
      // 
      // edtBHV2
      // 
      resources.ApplyResources(this.edtBHV2, "edtBHV2");
      this.edtBHV2.Name = "edtBHV2";
      this.edtBHV2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtBHV2.Properties.Buttons")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtBHV2.Properties.Buttons1")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtBHV2.Properties.Buttons2"))))});
      // 
      // lblBHV2
      // 
      resources.ApplyResources(this.lblBHV2, "lblBHV2");
      this.lblBHV2.Name = "lblBHV2";
      // 
      // grpCH3
      // 
      this.grpCH3.Controls.Add(this.edtBHA3);
      this.grpCH3.Controls.Add(this.lblBHA3);
      this.grpCH3.Controls.Add(this.edtBHV3);
      this.grpCH3.Controls.Add(this.lblBHV3);
      resources.ApplyResources(this.grpCH3, "grpCH3");
      this.grpCH3.Name = "grpCH3";
      // 
      // edtBHA3
      // 
      resources.ApplyResources(this.edtBHA3, "edtBHA3");
      this.edtBHA3.Name = "edtBHA3";
      this.edtBHA3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtBHA3.Properties.Buttons")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtBHA3.Properties.Buttons1")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtBHA3.Properties.Buttons2"))))});
      // 
      // lblBHA3
      // 
      resources.ApplyResources(this.lblBHA3, "lblBHA3");
      this.lblBHA3.Name = "lblBHA3";
      // 
      // edtBHV3
      // 
      resources.ApplyResources(this.edtBHV3, "edtBHV3");
      this.edtBHV3.Name = "edtBHV3";
      this.edtBHV3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtBHV3.Properties.Buttons")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtBHV3.Properties.Buttons1")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtBHV3.Properties.Buttons2"))))});
      // 
      // lblBHV3
      // 
      resources.ApplyResources(this.lblBHV3, "lblBHV3");
      this.lblBHV3.Name = "lblBHV3";
      // 
      // FormDevOption
      // 
      this.Appearance.Options.UseFont = true;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.grpCH3);
      this.Controls.Add(this.grpCH2);
      this.Controls.Add(this.grpCH1);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.IconOptions.ShowIcon = false;
      this.Name = "FormDevOption";
      ((System.ComponentModel.ISupportInitialize)(this.grpCH1)).EndInit();
      this.grpCH1.ResumeLayout(false);
      this.grpCH1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edtBHA1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtBHV1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpCH2)).EndInit();
      this.grpCH2.ResumeLayout(false);
      this.grpCH2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edtBHA2.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtBHV2.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpCH3)).EndInit();
      this.grpCH3.ResumeLayout(false);
      this.grpCH3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edtBHA3.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtBHV3.Properties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// 取消按钮
    /// </summary>
    private DevExpress.XtraEditors.SimpleButton btnCancel;

    /// <summary>
    /// 确认按钮
    /// </summary>
    private DevExpress.XtraEditors.SimpleButton btnOK;

    /// <summary>
    /// 通道(1)
    /// </summary>
    private DevExpress.XtraEditors.GroupControl grpCH1;

    /// <summary>
    /// 偏移电流(A)(1)
    /// </summary>
    private DevExpress.XtraEditors.SpinEdit edtBHA1;

    /// <summary>
    /// 偏移电流(A)(1)
    /// </summary>
    private Label lblBHA1;

    /// <summary>
    /// 偏移电压(V)(1)
    /// </summary>
    private DevExpress.XtraEditors.SpinEdit edtBHV1;

    /// <summary>
    /// 偏移电压(V)(1)
    /// </summary>
    private Label lblBHV1;

    /// <summary>
    /// 通道(2)
    /// </summary>
    private DevExpress.XtraEditors.GroupControl grpCH2;

    /// <summary>
    /// 偏移电流(A)(2)
    /// </summary>
    private DevExpress.XtraEditors.SpinEdit edtBHA2;

    /// <summary>
    /// 偏移电流(A)(2)
    /// </summary>
    private Label lblBHA2;

    /// <summary>
    /// 偏移电压(V)(2)
    /// </summary>
    private DevExpress.XtraEditors.SpinEdit edtBHV2;

    /// <summary>
    /// 偏移电压(V)(2)
    /// </summary>
    private Label lblBHV2;

    /// <summary>
    /// 通道(3)
    /// </summary>
    private DevExpress.XtraEditors.GroupControl grpCH3;

    /// <summary>
    /// 偏移电流(A)(3)
    /// </summary>
    private DevExpress.XtraEditors.SpinEdit edtBHA3;

    /// <summary>
    /// 偏移电流(A)(3)
    /// </summary>
    private Label lblBHA3;

    /// <summary>
    /// 偏移电压(V)(3)
    /// </summary>
    private DevExpress.XtraEditors.SpinEdit edtBHV3;

    /// <summary>
    /// 偏移电压(V)(3)
    /// </summary>
    private Label lblBHV3;
  }
}
