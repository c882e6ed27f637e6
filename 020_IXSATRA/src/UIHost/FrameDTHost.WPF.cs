/*
 * Shows a list of channel pages as cards in a WPF view hosted inside a WinForms control, with
 * three value columns whose third shows Ah when the display mode is 1 and power otherwise.
 * InitList must run first: it stores the list, sizes the view and writes titles and unit labels,
 * after which the view's item positions map one to one onto list indexes. RefrashList then pushes
 * live values, status colour, error timer, result texts and the save icon for each item inside one
 * batched update. Card clicks come back as the list entry at the view's current index, and right
 * clicks open whatever context menu was set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CPub;
using FenveDor;
using IXSATRA.Host;


namespace IXSATRA.UIHost
{
  /// <summary>
  /// 充电车底盘界面
  /// 采用wpf技术架构
  /// 与FrameDTHost不同之处是这个已经与卡片合一。
  /// </summary>
  internal class FrameHostCardViewWPF : UserControl
  {
    public FrameHostCardViewWPF()
    {
      this.InitializeComponent();
      // The WPF view is created in code and placed in the element host, whose child the designer
      // leaves empty.
      FCore = new SymeRel.RoomStatus.FrameRoomHost();
      this.elementHost1.Child = this.FCore;

      this.FCore.OnItemClick += EvtDTItemClick;
      this.FCore.OnItemPopupMenu += EvtDTPopupMenu;
    }
    private SymeRel.RoomStatus.FrameRoomHost FCore;



    /// <summary>
    /// 释放内存
    /// </summary>
    public void Free()
    {
    }

    #region 画面事件相关
    public event CPub.EventPubLVSelectedItem OnMySelectedItem;
    private void EvtDTItemClick(object sender, EventArgs e)
    {
      if (this.OnMySelectedItem != null)
      {
        // Indexing assumes InitList has run with the same list the view was sized from.
        TChlPage AData = FChlList[this.FCore.ItemIndex];
        OnMySelectedItem(this, new PubLVSelectedItemArgs(AData));
      }
    }

    #endregion
    #region 右键菜单事件相关
    private System.Windows.Forms.ContextMenuStrip FPM;
    private void EvtDTPopupMenu(object sender, EventArgs e)
    {
      // Nothing appears until SetPopMenus has supplied a menu; it opens at the mouse position.
      if (this.FPM != null) FPM.Show(Cursor.Position);
    }
    /// <summary>
    /// 置右键菜单
    /// </summary>
    /// <param name="AObj"></param>
    public void SetPopMenus(System.Windows.Forms.ContextMenuStrip AObj)
    {
      FPM = AObj;
    }
    #endregion

    #region 数据相关
    private TChlPageList FChlList;
    public void InitList(TChlPageList AList)
    {
      this.FChlList = AList;
      FCore.UseLimit = G_AppGlobal.IsBRIVALIOCode;
      FCore.PutItemCount(AList.Count);
      String nText;
      // Mode 1 labels the third column in Ah; any other value, including the initial 0, labels it
      // as power.
      if (FVDTIndex == 1)
      { nText = G_AppGlobal.GetDWAh(false); }
      else
      { nText = G_AppGlobal.GetDWP(false); }
      for (int i = 0; i < AList.Count; i++)
      {
        var nChl = AList[i];
        FCore.PutItemTitle(i, nChl.DevID.GetCaption());
        FCore.PutItemValueDW(i, 0, G_AppGlobal.GetDWV(false));
        FCore.PutItemValueDW(i, 1, G_AppGlobal.GetDWA(false));
        FCore.PutItemValueDW(i, 2, nText);
      }

      // Selects the first card after every rebuild.
      this.FCore.ItemIndex = 0;
    }
    /// <summary>
    /// 刷新列表
    /// </summary>
    public void RefrashList()
    {
      if (this.FCore == null) return;

      // The per-item writes are batched between BeginUpdate and EndUpdate, and the finally block
      // makes EndUpdate run even if one item throws.
      this.FCore.BeginUpdate();
      try
      {
        for (int i = 0; i < FChlList.Count; i++)
        {
          _RefrashList(i, FChlList[i]);
        }

      }
      finally
      {
        this.FCore.EndUpdate();
      }


    }
    /// <summary>
    /// 置指定项目
    /// </summary>
    /// <param name="AIndex"></param>
    /// <param name="AChl"></param>
    private void _RefrashList(int AIndex, TChlPage AChl)
    {
      FCore.PutItemTitle(AIndex, AChl.DevID.GetCaption());
      FCore.PutItemValue(AIndex, 0, AChl.DTVValue(false));
      FCore.PutItemValue(AIndex, 1, AChl.DTAValue(false));
      string nText;
      if (FVDTIndex == 1)
      {
        nText = AChl.DTAhValue(false);
      }
      else
      {
        nText = AChl.DTPValue(false);
      }
      FCore.PutItemValue(AIndex, 2, nText);
      FCore.PutItemMF(AIndex, AChl.DTModeFunc());
      FCore.PutItemDevState(AIndex, AChl.DTDevState());

      // Result labels 0 to 5 are filled in order from DTRet; slot 100 carries the extra check
      // message only when IsBRIVALIOCode is set.
      string sTitle, sText;
      int nLabelIndex = 0;
      AChl.DTRet(nLabelIndex, out sTitle, out sText);
      FCore.PutItemZHRetText(AIndex, nLabelIndex, sTitle, sText); nLabelIndex++;
      AChl.DTRet(nLabelIndex, out sTitle, out sText);
      FCore.PutItemZHRetText(AIndex, nLabelIndex, sTitle, sText); nLabelIndex++;
      AChl.DTRet(nLabelIndex, out sTitle, out sText);
      FCore.PutItemZHRetText(AIndex, nLabelIndex, sTitle, sText); nLabelIndex++;
      AChl.DTRet(nLabelIndex, out sTitle, out sText);
      FCore.PutItemZHRetText(AIndex, nLabelIndex, sTitle, sText); nLabelIndex++;
      AChl.DTRet(nLabelIndex, out sTitle, out sText);
      FCore.PutItemZHRetText(AIndex, nLabelIndex, sTitle, sText); nLabelIndex++;
      AChl.DTRet(nLabelIndex, out sTitle, out sText);
      FCore.PutItemZHRetText(AIndex, nLabelIndex, sTitle, sText); nLabelIndex++;
      if (G_AppGlobal.IsBRIVALIOCode)
      {
        string nMsg = AChl.DTChkPDA();
        FCore.PutItemZHRetText(AIndex, 100, "", nMsg);
      }

      //报警字典颜色
      int nZTIndex = 0;
      // The colour index is 0 by default, 1 when on and 2 when warning. Warning wins, so a page
      // that is both on and warning gets 2 and shows its error wait time.
      if (AChl.IsON)
      {
        nZTIndex = 1;
      }
      if (AChl.IsWarning) { nZTIndex = 2; }
      this.FCore.PutItemZTColor(AIndex, nZTIndex);
      if (nZTIndex == 2)
      {
        //报警
        this.FCore.PutItemVisibleTXErr(AIndex, 1);
        this.FCore.PutItemTXErr(AIndex, AChl.TXErrObj.ShowWaitTime());
      }
      else
      {
        this.FCore.PutItemVisibleTXErr(AIndex, 0);
      }
      // An NG page is raised to colour 2 afterwards without showing the error timer: on, not
      // warning and NG gives 1 then 2, with the timer hidden.
      if (G_AppGlobal.IsBRIVALIOCode && nZTIndex != 2)
      {
        if (AChl.IsNG)
        {
          nZTIndex = 2;
          this.FCore.PutItemZTColor(AIndex, nZTIndex);
        }
      }
      // The lock time text is blanked rather than hidden when VisibleOnTime is false.
      if (this.VisibleOnTime)
      {
        nText = AChl.DTOnTime();
      }
      else
      {
        nText = "";
      }
      FCore.PutItemOnTime(AIndex, nText);
      bool nIsSave = AChl.RecordDAT.IsRun;
      FCore.PutItemImgSave(AIndex, PublicSys.MyBoolToInt(nIsSave));
    }

    /// <summary>
    /// 是否显示上锁时间
    /// </summary>
    public bool VisibleOnTime { get; set; }


    /// <summary>
    /// 显示端口引脚
    /// </summary>
    public bool VisibleColumnPortName { get; set; }
    #endregion

    #region 界面设置
    /// <summary>
    /// 切换格式
    /// </summary>
    /// <param name="AIndex"></param>
    public void PutVDT(int AIndex)
    {
      // InitList is rerun with the stored list so the third column's unit label matches the new
      // mode before values are refreshed.
      FVDTIndex = AIndex;
      InitList(FChlList);
      RefrashList();
    }
    /// <summary>
    /// DT=1 DWAh  DT=2 DWp
    /// </summary>
    private int FVDTIndex;
    #endregion

    #region Component Designer generated code

    /// <summary> 
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// 设计器支持所需的方法 - 不要
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
      this.pnlWork = new DevExpress.XtraEditors.PanelControl();
      this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
      ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
      this.pnlWork.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlWork
      // 
      this.pnlWork.Controls.Add(this.elementHost1);
      this.pnlWork.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlWork.Location = new System.Drawing.Point(0, 0);
      this.pnlWork.Name = "pnlWork";
      this.pnlWork.Size = new System.Drawing.Size(1306, 742);
      this.pnlWork.TabIndex = 1;
      // 
      // elementHost1
      // 
      this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.elementHost1.Location = new System.Drawing.Point(2, 2);
      this.elementHost1.Name = "elementHost1";
      this.elementHost1.Size = new System.Drawing.Size(1302, 738);
      this.elementHost1.TabIndex = 1;
      this.elementHost1.Text = "elementHost1";
      this.elementHost1.Child = null;
      // 
      // FrameHostCardViewWPF
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.pnlWork);
      this.Name = "FrameHostCardViewWPF";
      this.Size = new System.Drawing.Size(1306, 742);
      ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
      this.pnlWork.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.PanelControl pnlWork;
    private System.Windows.Forms.Integration.ElementHost elementHost1;
  }
}
