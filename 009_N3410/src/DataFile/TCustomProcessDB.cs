using CPub.DB;
using FenveDor;
using System;
using System.Collections.Generic;

namespace N3410.DataFile
{
	/// <summary>
	/// 自定义通道数据库对象
	/// </summary>
	public class TCustomProcessDB
	{
		/// <summary>
		/// 保存采集数据用的数据集合
		/// </summary>
		protected TStringList FBakSQLList;
		/// <summary>
		/// 构造函数
		/// </summary>
		public TCustomProcessDB()
		{
			FBakSQLList = new TStringList();
		}
		/// <summary>
		/// 获取设置标识
		/// </summary>
		public TDevID DevID
		{
			get; set;
		}
		/// <summary>
		/// 保存数据至DAT文件中,某个自己的逻辑继承并处理
		/// </summary>
		/// <param name="ASQList"></param>
		public virtual void DoSave(TStringList ASQList)
		{
			//无实际内容
		}
		/// <summary>
		/// 锁定数据列表，并返回数据列表
		/// </summary>
		/// <returns></returns>
		protected TStringList LockSQLList()
		{
			System.Threading.Monitor.Enter(FBakSQLList);
			// The caller must call UnLockSQList on the same thread. Monitor locks are re-entrant,
			// so each Enter needs a matching Exit.
			return FBakSQLList;
		}
		/// <summary>
		/// 解锁数据列表
		/// </summary>
		/// <returns></returns>
		protected void UnLockSQList()
		{
			System.Threading.Monitor.Exit(FBakSQLList);
		}
		/// <summary>
		/// 在保存逻辑中加入SQL
		/// </summary>
		/// <param name="ASQL"></param>
		public void AddSQL(string ASQL)
		{
			LockSQLList();
			try
			{
				FBakSQLList.Add(ASQL);
			}
			finally
			{
				UnLockSQList();
			}
		}
	}
	/// <summary>
	/// 保存数据到数据库文件的线程对象
	/// </summary>
	public class TThreadOfDBSave : TCustomMyThread
	{
		/// <summary>
		/// 指针对象
		/// </summary>
		private TCustomProcessDB FOnwer;
		/// <summary>
		/// 要存储的SQL文字列表
		/// </summary>
		private TStringList FSQList;
		/// <summary>
		/// 构造函数
		/// </summary>
		public TThreadOfDBSave()
		{
			FSQList = new TStringList();
		}
		/// <summary>
		/// 设置指针对象
		/// </summary>
		/// <param name="AObj"></param>
		public void PutOnwer(TCustomProcessDB AObj)
		{
			FOnwer = AObj;
		}
		/// <summary>
		/// 存储列表文件
		/// </summary>
		/// <param name="AList"></param>
		public void PutList(TStringList AList)
		{
			FSQList.Clear();
			// Items are copied, so later changes to AList do not affect the list being saved.
			FSQList.AddRange(AList);
		}
		/// <summary>
		/// 线程执行方法
		/// </summary>
		protected override void Execute()
		{
			try
			{
				// Any exception from DoSave is only written to debug output, so the SQL in this
				// batch is not saved again.
				FOnwer.DoSave(FSQList);
			}
			catch (Exception ex)
			{
				CPub.G_DebugInfo.MyDebugOutputString("TThreadOfDBSave_Execute_Exp:" + ex.Message);
			}
		}
	}
}
