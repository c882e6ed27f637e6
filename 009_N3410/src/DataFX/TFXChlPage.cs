using CPub;
using CPub.DB;
using N3410.DataFile;
using FenveDor;
using FenveDor.DB;
using System;
using System.Collections.Generic;
using System.Data;

namespace N3410.DataFX
{
	/// <summary>
	/// 用于分析导出模块产生事件使用的参数
	/// </summary>
	public class FXChlListEventArgs : System.EventArgs
	{
		/// <summary>
		/// 通道位置
		/// </summary>
		public int ChlIndex
		{
			get; set;
		}
	}
	/// <summary>
	/// 单通道页面对象,分析导出模块
	/// </summary>
	public class TFXChlPage
	{
		/// <summary>
		/// 本页面的标识
		/// </summary>
		public TDevID DevID
		{
			get; set;
		}
		/// <summary>
		/// 获取显示标头
		/// </summary>
		/// <returns></returns>
		public string DTCaption()
		{
			return DevID.GetCaption();
		}
	}
	/// <summary>
	/// 通道列表对象,分析导出模块
	/// </summary>
	public class TFXChlPageList : List<TFXChlPage>
	{

	}
	/// <summary>
	/// 单条采样数据,业务模块
	/// </summary>
	public class TFXDItemSamp
	{
		/// <summary>
		/// 电压数据
		/// </summary>
		public double[] VValue;
		/// <summary>
		/// 电流数据
		/// </summary>
		public double[] AValue;
		/// <summary>
		/// 功率数据
		/// </summary>
		public double[] PValue;
		/// <summary>
		/// 本次采样时间
		/// </summary>
		public DateTime SysTime
		{
			get; set;
		}
		/// <summary>
		/// Dat文件中时间戳
		/// </summary>
		public string DTSysTime()
		{
			return SysTime.ToString("yyyy-MM-dd HH:mm:ss.fff");
		}
		/// <summary>
		/// 设置通道数量
		/// </summary>
		/// <param name="ACount"></param>
		public void PutDataCount(int ACount)
		{
			// All three arrays get the same length, one slot per channel, and each call replaces
			// the earlier arrays with fresh zero-filled ones.
			VValue = new double[ACount];
			AValue = new double[ACount];
			PValue = new double[ACount];
		}
		/// <summary>
		/// 电压小数点位置
		/// </summary>
		public int Vxsw
		{
			get; set;
		}
		/// <summary>
		/// 电流小数点位置
		/// </summary>
		public int Axsw
		{
			get; set;
		}
		/// <summary>
		/// 功率小数点位置
		/// </summary>
		public int Pxsw
		{
			get; set;
		}
		/// <summary>
		/// 某路采样电压
		/// </summary>
		/// <param name="AIndex">通道位置</param>
		/// <returns></returns>
		public string DTV(int AIndex)
		{
			// Vxsw is read from the file's Vxsw column for each row, so every sample formats its
			// voltage with its own stored decimal places.
			return PublicSys.MyFormatFloat(VValue[AIndex], Vxsw);
		}
		/// <summary>
		/// 某路采样电压
		/// </summary>
		/// <param name="AIndex">通道位置</param>
		/// <returns></returns>
		public double GetValue(int AIndex)
		{
			return VValue[AIndex];
		}
		/// <summary>
		/// 某路采样电流
		/// </summary>
		/// <param name="AIndex">通道位置</param>
		/// <returns></returns>
		public string DTA(int AIndex)
		{
			return PublicSys.MyFormatFloat(AValue[AIndex], Axsw);
		}
		/// <summary>
		/// 某路采样电流
		/// </summary>
		/// <param name="AIndex">通道位置</param>
		/// <returns></returns>
		public double GetAValue(int AIndex)
		{
			return AValue[AIndex];
		}
		/// <summary>
		/// 某路采样功率
		/// </summary>
		/// <param name="AIndex">通道位置</param>
		/// <returns></returns>
		public string DTP(int AIndex)
		{
			// PValue is never filled when a file is loaded and Pxsw is never read from it, so
			// loaded samples show power as zero with Pxsw at its default of 0.
			return PublicSys.MyFormatFloat(PValue[AIndex], Pxsw);
		}
		/// <summary>
		/// 某路采样功率
		/// </summary>
		/// <param name="AIndex">通道位置</param>
		/// <returns></returns>
		public double GetPValue(int AIndex)
		{
			return PValue[AIndex];
		}
	}
	/// <summary>
	/// 单条采样数据列表
	/// </summary>
	public class TFXDItemSampList : List<TFXDItemSamp>
	{

	}
	/// <summary>
	/// 数据提取及分析的处理对象
	/// </summary>
	public class TFXDataMgr
	{
		/// <summary>
		/// 数据文件的接口对象
		/// </summary>
		private TDmDBFileNDAT FDmFile;
		/// <summary>
		/// 采样数据列表
		/// </summary>
		private TFXDItemSampList FDataList;
		/// <summary>
		/// 通道列表
		/// </summary>
		private TFXChlPageList FChlList;
		#region "事件区域"
		/// <summary>
		/// 要求通知界面的事件.分析导出模块
		/// </summary>
		public EventHandler OnExecute;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public TFXDataMgr()
		{
			FDataList = new TFXDItemSampList();
			FChlList = new TFXChlPageList();
			FDmFile = new TDmDBFileNDAT();
			// Both bounds start at construction time and only change when a data row is read, so
			// after loading an empty file they still hold that moment.
			MinDRTime = System.DateTime.Now;
			MaxDRTime = System.DateTime.Now;
		}
		/// <summary>
		/// 对象资源释放
		/// </summary>
		public void Free()
		{
			// Free only empties the two lists and does not close the data file.
			Clear();
		}
		/// <summary>
		/// 数据时间段内的最小时间
		/// </summary>
		public DateTime MinDRTime
		{
			get; set;
		}
		/// <summary>
		/// 数据时间段内的最大时间
		/// </summary>
		public DateTime MaxDRTime
		{
			get; set;
		}
		/// <summary>
		/// 设置数据文置
		/// </summary>
		public string DatFileName
		{
			get; set;
		}
		/// <summary>
		/// 获取采样数据列表
		/// </summary>
		public TFXDItemSampList SampItems
		{
			get
			{
				return FDataList;
			}
		}
		/// <summary>
		/// 通道列表
		/// </summary>
		public TFXChlPageList ChlList
		{
			get
			{
				return FChlList;
			}
		}
		/// <summary>
		/// 要求通知界面事件的逻辑，分析导出模块
		/// </summary>
		void DoOnExecute()
		{
			if (OnExecute != null)
			{
				OnExecute(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// 清空缓冲区
		/// </summary>
		void Clear()
		{
			FDataList.Clear();
			FChlList.Clear();
		}
		/// <summary>
		/// 执行数据提取
		/// </summary>
		public void Execute()
		{
			//打开文件
			FDmFile.ConnFile(DatFileName);
			// The connection is opened first so UpgradeDB runs against this file before any query
			// is made.
			FDmFile.UpgradeDB();
			//清空缓冲区
			Clear();
			//加入列表信息
			_AddChl();
			//读取数据并加入到列表
			_AddD();
			// Listeners are told only after channels and samples are both loaded, and that happens
			// even when both tables are empty.
			DoOnExecute();
		}
		/// <summary>
		/// 加入通道列表
		/// </summary>
		void _AddChl()
		{
			TField LzField;
			TFXChlPage LzPage;
			string LzSQL;

			// Channel order here sets the array index j used for every sample in _AddD, so the
			// channel list must be loaded first.
			LzSQL = string.Format("select * from {0}", TN3410DmDBFileV2.GetTableNameChlList());
			DataTable lzDataTable = FDmFile.OpenQrySQLDataTable(LzSQL);
			for (int i = 0; i < lzDataTable.Rows.Count; i++)
			{
				DataRow LzRow = lzDataTable.Rows[i];
				LzField = new TField(LzRow);
				LzPage = new TFXChlPage();
				FChlList.Add(LzPage);
				LzPage.DevID = TDevID.MakeDevID(LzField.AsString("ChlNID"), LzField.AsString("Caption"));
			}
		}
		/// <summary>
		/// 加入通道采样数据
		/// </summary>
		void _AddD()
		{
			TField LzField;
			TFXDItemSamp LzData;
			int LzIndex;
			TFXChlPage LzPage;
			string LzSQL;

			LzIndex = 0;
			LzSQL = string.Format("select * from {0}", TN3410DmDBFileV2.GetTableNameWorkList());
			DataTable lzDataTable = FDmFile.OpenQrySQLDataTable(LzSQL);
			for (int i = 0; i < lzDataTable.Rows.Count; i++) {
				DataRow LzRow = lzDataTable.Rows[i];
				LzField = new TField(LzRow);
				LzData = new TFXDItemSamp();
				// SysTimeF holds the OLE Automation date written during recording, so the time is
				// rebuilt from it instead of from the SysTime text column.
				LzData.SysTime = System.DateTime.FromOADate(LzField.AsFloat("SysTimeF"));
				LzData.Vxsw = LzField.AsInteger("Vxsw");
				LzData.Axsw = LzField.AsInteger("Axsw");
				// When the channel list is empty, each sample gets zero-length arrays and the
				// inner loop is skipped.
				LzData.PutDataCount(FChlList.Count);
				for (int j = 0; j < FChlList.Count; j++)
				{
					LzPage = FChlList[j];
					// The column name comes from the channel's DevID, for example "V" +
					// GetFmtName(), so it has to match the name used when the table was created.
					LzData.VValue[j] = LzField.AsFloat(TN3410DmDBFileV2.GetFieldName_V(LzPage.DevID));
					LzData.AValue[j] = LzField.AsFloat(TN3410DmDBFileV2.GetFieldName_A(LzPage.DevID));
				}
				FDataList.Add(LzData);
				// Rows are taken in the order the query returns them, so the first row sets the
				// minimum and the last row sets the maximum.
				if (LzIndex == 0) // 如果是第一条
				{
					MinDRTime = LzData.SysTime;
				}
				MaxDRTime = LzData.SysTime;
				LzIndex++;
			}
		}
	}
}
