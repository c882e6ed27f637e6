/*
 * Dialog that edits quick MF configuration items on private clones. LoadList copies the caller's
 * items and lists one row per item; choosing a row loads that clone into the editors, and every
 * editor change writes straight back into it. LoadRange fills the range combo from a channel as
 * display strings plus a parallel int list. OK checks each enabled item for non-negative voltage
 * and current before setting FIsUpdate, and SaveList then copies the clones back into the caller's
 * list by position.
 */
using CPub;
using FenveDor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace N8330.UIHost {
	/// <summary>
	/// 快捷MF功率 配置
	/// </summary>
	internal partial class FormConfigQuickMFPower:TCustomDlgFormV2 {
		/// <summary>
		/// Working clones, edited in place and copied out only by SaveList.
		/// </summary>
		private TQuickMFConfigItemList FList;
		/// <summary>
		/// Clone shown in the editors; null while no row is selected, which makes the change
		/// handler ignore edits.
		/// </summary>
		private TQuickMFConfigItem FSelectedItem;
		/// <summary>
		/// Parallel to the combo items: entry i holds the int for combo entry i.
		/// </summary>
		private List<int> FARangeList;
		private bool FVisibleARange;

		public FormConfigQuickMFPower() {
			InitializeComponent();
			FList=new TQuickMFConfigItemList();
			FARangeList=new List<int>();
			FSelectedItem=null;
			lblSetV.Text=lblSetV.Text+G_AppGlobal.GetDWV(true);
			lblSetA.Text=lblSetA.Text+G_AppGlobal.GetDWA(true);
			ClearRangeList();
		}

		/// <summary>
		/// 加载列表
		/// </summary>
		public void LoadList(TQuickMFConfigItemList AList) {
			FList.Clear();
			for(int i=0;i<AList.Count;i++) {
				// Clones so that Cancel leaves the caller's items untouched.
				FList.Add(AList[i].Clone());
			}
			//
			lstList.BeginUpdate();
			try {
				for(int i=0;i<FList.Count;i++) {
					// Adds a placeholder row first so Items[i] exists when UpdateListItem assigns
					// it.
					lstList.Items.Add("");
					UpdateListItem(i);
				}
				lstList.SelectedIndex=0;
			} finally {
				lstList.EndUpdate();
			}
			// Runs before the handlers below are attached, so this first fill of the editors does
			// not write back into the item.
			ShowData(0);
			//
			edtSetV.EditValueChanged+=new EventHandler(this.edtSetV_EditValueChanged);
			// All four editors share one handler that branches on sender.
			edtSetA.EditValueChanged+=new EventHandler(this.edtSetV_EditValueChanged);
			cbbARange.EditValueChanged+=new EventHandler(this.edtSetV_EditValueChanged);
			chkEnabled.CheckedChanged+=new EventHandler(this.edtSetV_EditValueChanged);
		}

		/// <summary>
		/// 更新列表项
		/// </summary>
		private void UpdateListItem(int AListIndex) {
			if(AListIndex>=0) {
				// Row text is the 1-based position and the item caption, e.g. index 0 shows "1:"
				// followed by DTCaption().
				string s=string.Format("{0}:{1}",AListIndex+1,FList[AListIndex].DTCaption());
				lstList.Items[AListIndex]=s;
			}
		}

		/// <summary>
		/// 加载量程列表
		/// </summary>
		/// <param name="AChl"></param>
		public void LoadRange(N8330.Host.TChlPage AChl) {
			FVisibleARange=false;
			//
			TStringList xList=new TStringList();
			List<int> xDList=new List<int>();
			// Fills both lists in step: display strings and their int values.
			AChl.HostChl.LoadDLRangeTwo(xList,xDList);
			//
			cbbARange.Properties.Items.Clear();
			FARangeList.Clear();
			//
			for(int i=0;i<xList.Count;i++) {
				cbbARange.Properties.Items.Add(xList[i]);
				FARangeList.Add(xDList[i]);
			}
			//
			cbbARange.SelectedIndex=0;
		}

		/// <summary>
		/// 保存列表
		/// </summary>
		/// <param name="AList"></param>
		public void SaveList(TQuickMFConfigItemList AList) {
			for(int i=0;i<AList.Count;i++) {
				// Loops over AList.Count and indexes FList by the same position, so AList should
				// be the list given to LoadList.
				AList[i].Assign(FList[i]);
			}
		}

		/// <summary>
		/// 显示数据
		/// </summary>
		/// <param name="AIndex"></param>
		private void ShowData(int AIndex) {
			//显示窗口数据
			FSelectedItem=null;
			if(AIndex<0) {
				return;
			}
			//
			FSelectedItem=FList[AIndex];
			chkEnabled.Checked=FSelectedItem.Enabled;
			edtSetV.Text=FSelectedItem.SetV.ToString();
			edtSetA.Text=FSelectedItem.SetA.ToString();
			//
			cbbARange.SelectedIndex=FSelectedItem.SetRange;
		}

		private bool CheckTJ() {
			bool xOk=false;
			//
			for(int i=0;i<FList.Count;i++) {
				string s;
				if(!CheckTJItem(FList[i],out s)) {
					// Selects the first failing row, which shows its values through
					// SelectedIndexChanged, then shows the hint and stops.
					lstList.SelectedIndex=i;
					PublicSys.InfMsg(s); return xOk;
				}
			}
			//
			return true;
		}

		private bool CheckTJItem(TQuickMFConfigItem AItem,out string AHint) {
			AHint="";
			bool xOk=false;
			// Disabled items pass whatever their values; zero passes too, only negatives fail.
			if(!AItem.Enabled) {
				return true;
			}
			//
			if(AItem.SetV<0) {
				AHint="设定电压，错误."; return xOk;
			}
			if(AItem.SetA<0) {
				AHint="输出限流，错误."; return xOk;
			}
			//
			return true;
		}

		private void btnOK_Click(object sender,EventArgs e) {
			if(!CheckTJ()) {
				return;
			}
			//更新数据
			FIsUpdate=true;
			this.Close();
		}

		private void btnCancel_Click(object sender,EventArgs e) {
			this.Close();
		}

		private void lstList_SelectedIndexChanged(object sender,EventArgs e) {
			ShowData(lstList.SelectedIndex);
		}

		private void edtSetV_EditValueChanged(object sender,EventArgs e) {
			if(FSelectedItem!=null) {
				// Only voltage and enabled changes refresh the row text; current and range edits
				// just update the item.
				bool xUpdateList=false;
				//
				if(sender==edtSetA) {
					FSelectedItem.SetA=TAppDevExpress.GetEdtValue(edtSetA,-99);
				} else if(sender==edtSetV) {
					FSelectedItem.SetV=TAppDevExpress.GetEdtValue(edtSetV,-99);
					xUpdateList=true;
				} else if(sender==cbbARange) {
					FSelectedItem.SetRange=cbbARange.SelectedIndex;
				} else if(sender==chkEnabled) {
					FSelectedItem.Enabled=chkEnabled.Checked;
					xUpdateList=true;
				}
				//
				if(xUpdateList) {
					UpdateListItem(lstList.SelectedIndex);
				}
			}
		}

		#region "量程列表"
		/// <summary>
		/// 清空量程列表
		/// </summary>
		private void ClearRangeList() {
			// Clears both lists together to keep them parallel.
			FARangeList.Clear();
			cbbARange.Properties.Items.Clear();
		}
		#endregion	//"量程列表"
	}//~
}//~name
