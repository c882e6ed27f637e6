/*
 * Dialog for picking channel pages from a checkable list. LoadChl filters the enabled pages of a
 * caller's list into SrcChannel and rebuilds one row per SrcChannel entry, so row i always stands
 * for SrcChannel[i]. The select-all box and the rows keep each other in sync through a lock flag.
 * On OK the checked rows, or the highlighted row if none is checked, are copied into DestChannel
 * and FIsUpdate is set before the dialog closes; callers then read DestChannel or call GetDestChl.
 */
using System;
using System.Windows.Forms;
using FenveDor;
using CPub;
using DevExpress.XtraEditors;

namespace N8330.UIHost {
	/// <summary>
	/// 选择通道 窗口
	/// </summary>
	internal partial class FormChooseChl:TCustomDlgFormV2 {
		/// <summary>
		/// Set while UpdateAllChk writes chkSelAll, so chkSelAll_CheckStateChanged does not push
		/// that state back onto every row; without it, clearing one row would clear them all.
		/// </summary>
		private bool FbLockCtrl;
		/// <summary>
		/// Pages that back the rows; LoadChl appends to it without clearing, so repeated loads
		/// accumulate.
		/// </summary>
		private N8330.Host.TChlPageList FS1List;
		/// <summary>
		/// Pages chosen on OK; emptied and refilled each time OK passes CheckTJ.
		/// </summary>
		private N8330.Host.TChlPageList FS2List;

		/// <summary>
		/// 构造函数
		/// </summary>
		public FormChooseChl() {
			InitializeComponent();
			FS1List=new N8330.Host.TChlPageList();
			FS2List=new N8330.Host.TChlPageList();
			// Lets a single click toggle a row's check box.
			lstList.CheckOnClick=true;
			VisiblePortName=false;
		}

		/// <summary>
		/// 显示端口名称
		/// </summary>
		public bool VisiblePortName { get; set; }

		/// <summary>
		/// 目标通道
		/// </summary>
		public N8330.Host.TChlPageList DestChannel { get { return FS2List; } }

		/// <summary>
		/// 来源通道
		/// </summary>
		public N8330.Host.TChlPageList SrcChannel { get { return FS1List; } }

		/// <summary>
		/// 获取被选中项个数
		/// </summary>
		/// <returns></returns>
		private int GetSelectCount() {
			// Scans every row, e.g. 5 rows with 3 checked returns 3.
			int s=0;
			for(int i=0;i<lstList.Items.Count;i++) {
				if(lstList.GetItemChecked(i)) {
					s=s+1;
				}
			}
			return s;
		}

		/// <summary>
		/// 检查 条件
		/// </summary>
		/// <returns></returns>
		private bool CheckTJ() {
			// Only requires that some page was loaded; checked state is not examined here.
			bool xOk=false;
			if(SrcChannel.Count==0) {
				return xOk;
			}
			xOk=true;
			return xOk;
		}

		/// <summary>
		/// 全部选择或全部释放选择
		/// </summary>
		private void PutAllSelected(bool ACheck) {
			for(int i=0;i<lstList.Items.Count;i++) {
				lstList.SetItemChecked(i,ACheck);
			}
		}

		/// <summary>
		/// 更新"全选择"CheckBox
		/// </summary>
		private void UpdateAllChk() {
			FbLockCtrl=true;
			try {
				int s=GetSelectCount();
				// An empty list gives 0==0, so select-all shows checked; 3 of 4 rows checked
				// leaves it unchecked.
				chkSelAll.Checked=s==lstList.Items.Count;
			} finally {
				FbLockCtrl=false;
			}
		}
		#region "加载通道"
		/// <summary>
		/// 加载通道列表
		/// </summary>
		/// <param name="AList"></param>
		/// <param name="AOP">0所有的 1开 2关</param>
		/// <param name="AllChk">默认全部选择</param>
		public void LoadChl(N8330.Host.TChlPageList AList,int AOP,bool AllChk=true) {
			// AOP 0 keeps every enabled page, 1 only those with IsON true, 2 only those with IsON
			// false; disabled pages are skipped in every mode and any other AOP value adds
			// nothing.
			for(int i=0;i<AList.Count;i++) {
				N8330.Host.TChlPage xPage=AList[i];
				if(!xPage.Enabled) {
					continue;
				}
				//
				if(AOP==0) { //所有的
					SrcChannel.Add(xPage);
				} else
					if(AOP==1) { //SAVE
					if(xPage.IsON) {
						SrcChannel.Add(xPage);
					}
				} else
					if(AOP==2) { //OFF
					if(!xPage.IsON) {
						SrcChannel.Add(xPage);
					}
				}
			}
			//
			lstList.Items.Clear();
			//
			for(int i=0;i<SrcChannel.Count;i++) {
				N8330.Host.TChlPage xPage=SrcChannel[i];
				string s="";
				if(VisiblePortName) {
					s=xPage.DevID.GetCaption()+"("+xPage.HostChl.PortName+")";
				} else {
					s=xPage.DevID.GetCaption();
				}
				//
				lstList.Items.Add(s);
			}
			//
			if(AllChk) {
				// With AllChk false the freshly added rows stay unchecked.
				PutAllSelected(AllChk);
			}
			//
			UpdateAllChk();
		}

		/// <summary>
		/// 加载列表, ALL路数
		/// </summary>
		/// <param name="AList"></param>
		/// <param name="AllChk"></param>
		public void LoadChl_All(N8330.Host.TChlPageList AList,bool AllChk=true) {
			LoadChl(AList,0,AllChk);
		}

		/// <summary>
		/// 加载列表，OFF路数
		/// </summary>
		/// <param name="AList"></param>
		/// <param name="AllChk"></param>
		public void LoadChl_OFF(N8330.Host.TChlPageList AList,bool AllChk=true) {
			LoadChl(AList,2,AllChk);
		}

		/// <summary>
		/// 加载列表，ON路数
		/// </summary>
		/// <param name="AList"></param>
		/// <param name="AllChk"></param>
		public void LoadChl_ON(N8330.Host.TChlPageList AList,bool AllChk=true) {
			LoadChl(AList,1,AllChk);
		}
		#endregion	//"加载通道"

		/// <summary>
		/// 获取目标通道
		/// </summary>
		public void GetDestChl(N8330.Host.TChlPageList AList) {
			// Appends to the caller's list without clearing it first.
			for(int i=0;i<DestChannel.Count;i++) {
				AList.Add(DestChannel[i]);
			}
		}

		private void btnCancel_Click(object sender,EventArgs e) {
			this.Close();
		}

		private void lstList_DoubleClick(object sender,EventArgs e) {
		}

		private void chkSelAll_CheckStateChanged(object sender,EventArgs e) {
			if(FbLockCtrl) {
				return;
			}
			// Applies the select-all state to every row unless UpdateAllChk is the one changing
			// it.
			PutAllSelected(chkSelAll.Checked);
		}

		private void lstList_SelectedValueChanged(object sender,EventArgs e) {
			// Recomputes the select-all box from the checked count each time the highlighted row
			// changes.
			UpdateAllChk();
		}

		private void btnOK_Click(object sender,EventArgs e) {
			if(!CheckTJ()) {
				return;
			}
			//更新数据
			DestChannel.Clear();
			//
			for(int i=0;i<lstList.Items.Count;i++) {
				// Row i maps to SrcChannel[i] because LoadChl built the rows in that order.
				if(lstList.GetItemChecked(i)) {
					DestChannel.Add(SrcChannel[i]);
				}
			}
			//从选择中获取是否为空
			if(DestChannel.Count==0) {
				// Fallback when nothing is checked: with row 2 highlighted DestChannel holds only
				// SrcChannel[2]; with no highlight it stays empty and the dialog still closes as
				// accepted.
				if(lstList.SelectedIndex>=0) {
					int iStt=lstList.SelectedIndex;
					DestChannel.Add(SrcChannel[iStt]);
				}
			}
			//
			FIsUpdate=true;
			this.Close();
		}
	}

}//~
