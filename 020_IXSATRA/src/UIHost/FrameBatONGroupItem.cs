/*
 * Lets the user build a target list of channel pages picked from a source list, shows their
 * captions in a list box, and passes the target list to whoever handles the ON button. The add
 * dialog, the delete button and the Delete key change the target list and the list box together,
 * so list-box row i always names target item i. MgrXML saves target captions. On read it stores
 * captions that a later InitChlLIst call uses to rebuild the target from the source, so a restore
 * reads the XML before initialising the lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CPub;
using CPubBattery;
using FenveDor;
using IXSATRA.Host;


using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;

namespace IXSATRA.UIHost
{
  internal class FrameBatONGroupItem : UserControl
  {
    public FrameBatONGroupItem()
    {
      this.InitializeComponent();
      FS1List = new TChlPageList();
      FS2List = new TChlPageList();
    }

    private TChlPageList FS1List;
    private TChlPageList FS2List;
    /// <summary>
    /// Captions read back by MgrXML. It stays null until a read, and then InitChlLIst picks source
    /// items by matching these captions.
    /// </summary>
    private FenveDor.TStringList FChlTextList = null;
    /// <summary>
    /// 源列表
    /// </summary>
    public TChlPageList SrcChlList { get { return FS1List; } }
    /// <summary>
    /// 目标列表
    /// </summary>
    public TChlPageList DestChlList { get { return FS2List; } }

    public EventHandler OnMyPutON { get; set; }

    private void btnON_Click(object sender, EventArgs e)
    {
      if (OnMyPutON != null)
      {
        // The handler receives a reference to this control's own target list, so any edits it
        // makes land in that list.
        GroupBatOnEventArgs myArg = new GroupBatOnEventArgs();
        myArg.ChlList = this.DestChlList;
        OnMyPutON(sender, myArg);
      }

    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
      FormChooseChl frm = new FormChooseChl();
      // The dialog offers the whole source list; its selection comes back in frm.DestChlList and
      // is used only if IsUpdate is set.
      frm.LoadChl_All(this.SrcChlList, false);
      frm.ShowDialog();
      if (frm.IsUpdate)
      {
        // Duplicates are judged by caption: if A is already listed and the dialog returns A and B,
        // only B is added.
        List<string> ACaptionList = this.DestChlList.GetCaptionToList();
        foreach (TChlPage obj in frm.DestChlList)
        {
          //检查是否已经存在
          if (ACaptionList.IndexOf(obj.DevID.GetCaption()) < 0)
          {
            this.DestChlList.Add(obj);
          }
        }

        RefrashList();
      }
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
      if (lstList.SelectedIndex < 0) return;
      int AIndex = this.lstList.SelectedIndex;
      // Removing by the same index from both lists keeps the target list and the list-box rows
      // aligned.
      this.DestChlList.RemoveAt(AIndex);
      (this.lstList.Items as System.Collections.CollectionBase).RemoveAt(AIndex);
    }
    #region 素材存盘相关
    /// <summary>
    /// 初始化列表
    /// </summary>
    /// <param name="AList"></param>
    public void InitChlLIst(TChlPageList AList)
    {
      this.SrcChlList.Clear();
      SrcChlList.AddRange(AList);
      // With no saved captions the target list is left unchanged; otherwise each source item whose
      // caption was saved is appended.
      if (FChlTextList != null)
      {
        foreach (var Item in this.SrcChlList)
        {
          //检查是否已经存在
          if (FChlTextList.IndexOf(Item.DevID.GetCaption()) >= 0)
          {
            this.DestChlList.Add(Item);
          }
        }
      }
      RefrashList();
    }
    /// <summary>
    /// Rebuilds the list box from scratch so its rows match the target list order one to one.
    /// </summary>
    private void RefrashList()
    {
      (this.lstList.Items as System.Collections.CollectionBase).Clear();
      for (int i = 0; i < this.DestChlList.Count; i++)
      {
        this.lstList.Items.Add(this.DestChlList[i].DevID.GetCaption());
      }
    }
    /// <summary>
    /// 按键事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void lstList_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Delete) this.btnDelete.PerformClick();
    }
    #endregion
    /// <summary>
    /// 编组保存列表
    /// </summary>
    /// <param name="ANode"></param>
    /// <param name="ARead"></param>
    public void MgrXML(TMyXmlNode ANode, bool ARead)
    {
      int nLength;
      if (ARead)
      {
        int i;
        TMyXmlNode nLvNode;
        if (FChlTextList == null) FChlTextList = new FenveDor.TStringList();
        // Items are read by name Item0 to Item{n-1}, and a missing node is skipped, so ItemCount 2
        // with only Item0 present yields one caption.
        nLength = ANode.ReadAttributeInteger("ItemCount", 0);
        for (i = 0; i < nLength; i++)
        {
          nLvNode = ANode.FindNode(string.Format("Item{0}", i));
          if (nLvNode != null)
          {
            this.FChlTextList.Add(nLvNode.ReadAttributeString("BName", ""));
          }
        }
      }
      else
      {
        int i;
        TMyXmlNode nLvNode;
        List<string> ACaptionList = this.DestChlList.GetCaptionToList();
        nLength = ACaptionList.Count;
        // The count written comes from the caption list while the loop walks the target list, so
        // the two are expected to have the same length.
        ANode.WriteAttributeInteger("ItemCount", nLength);
        for (i = 0; i < this.DestChlList.Count; i++)
        {
          nLvNode = ANode.NodeNew(string.Format("Item{0}", i));
          nLvNode.WriteAttributeString("BName", ACaptionList[i]);
        }
      }
    }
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
      this.pnlBtn = new System.Windows.Forms.Panel();
      this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
      this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
      this.btnON = new DevExpress.XtraEditors.SimpleButton();
      this.lstList = new DevExpress.XtraEditors.ListBoxControl();
      this.pnlBtn.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lstList)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlBtn
      // 
      this.pnlBtn.Controls.Add(this.btnDelete);
      this.pnlBtn.Controls.Add(this.btnAdd);
      this.pnlBtn.Controls.Add(this.btnON);
      this.pnlBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlBtn.Location = new System.Drawing.Point(0, 428);
      this.pnlBtn.Name = "pnlBtn";
      this.pnlBtn.Size = new System.Drawing.Size(200, 36);
      this.pnlBtn.TabIndex = 12;
      // 
      // btnDelete
      // 
      this.btnDelete.Location = new System.Drawing.Point(49, 4);
      this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(45, 23);
      this.btnDelete.TabIndex = 11;
      this.btnDelete.Text = "删除";
      this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
      // 
      // btnAdd
      // 
      this.btnAdd.Location = new System.Drawing.Point(4, 4);
      this.btnAdd.Margin = new System.Windows.Forms.Padding(4);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(45, 23);
      this.btnAdd.TabIndex = 10;
      this.btnAdd.Text = "添加";
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // btnON
      // 
      this.btnON.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnON.Location = new System.Drawing.Point(121, 4);
      this.btnON.Margin = new System.Windows.Forms.Padding(4);
      this.btnON.Name = "btnON";
      this.btnON.Size = new System.Drawing.Size(75, 23);
      this.btnON.TabIndex = 9;
      this.btnON.Text = "ON";
      this.btnON.Click += new System.EventHandler(this.btnON_Click);
      // 
      // lstList
      // 
      this.lstList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lstList.Location = new System.Drawing.Point(0, 0);
      this.lstList.Name = "lstList";
      this.lstList.Size = new System.Drawing.Size(200, 428);
      this.lstList.TabIndex = 13;
      this.lstList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstList_KeyDown);
      // 
      // FrameBatONGroupItem
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.lstList);
      this.Controls.Add(this.pnlBtn);
      this.Name = "FrameBatONGroupItem";
      this.Size = new System.Drawing.Size(200, 464);
      this.pnlBtn.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.lstList)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel pnlBtn;
    private DevExpress.XtraEditors.SimpleButton btnON;
    private DevExpress.XtraEditors.SimpleButton btnDelete;
    private DevExpress.XtraEditors.SimpleButton btnAdd;
    private DevExpress.XtraEditors.ListBoxControl lstList;
  }
}
