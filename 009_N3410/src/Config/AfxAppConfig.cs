using FenveDor;

namespace N3410.Config
{
	/// <summary>
	/// 程序运行对象
	/// </summary>
	internal static class AfxAppConfig
	{
		/// <summary>
		/// 加载
		/// </summary>
		public static void LoadObj()
		{
			// These act as defaults before ReadCS. Only DataFileLen's value of 24 is used as a
			// fallback, since the other keys have their own fallbacks in MgrCS.
			TXErrChlON = 0;
			DataSaveDay = 100;
			DataFileLen = 24;
			ReadCS();
		}
		/// <summary>
		/// 对象释放
		/// </summary>
		public static void FreeObj()
		{

		}
		/// <summary>
		/// 数据存储天数
		/// </summary>
		public static int DataSaveDay
		{
			get; set;
		}
		/// <summary>
		/// 模块错误时配置是否标记故障
		/// </summary>
		public static int TXErrChlON
		{
			get; set;
		}
		/// <summary>
		/// 数据文件长度
		/// </summary>
		public static int DataFileLen
		{
			get; set;
		}
		/// <summary>
		/// 自定义数据目录
		/// </summary>
		public static string CustomDirData
		{
			get;
			set;
		}
		#region "文件操作区域"
		/// <summary>
		/// 管理系统配置对象
		/// </summary>
		/// <param name="ARead"></param>
		public static void MgrCS(bool ARead)
		{
			if (ARead)
			{
				// The fallback is 180 days here, not the 100 set in LoadObj.
				DataSaveDay = PublicSys.ReadIniInt("Config", "DataSaveDay", 180);
				TXErrChlON = PublicSys.ReadIniInt("Config", "TXErrChlON", 0);
				DataFileLen = PublicSys.ReadIniInt("Config", "DataFileLen", DataFileLen);
				// An empty or missing directory makes the recorder use the application's Data
				// folder.
				CustomDirData = PublicSys.ReadIniStr("Config", "DirData", "");
			}
			else
			{
				PublicSys.WriteIniInt("Config", "DataSaveDay", DataSaveDay);
				PublicSys.WriteIniInt("Config", "TXErrChlON", TXErrChlON);
				PublicSys.WriteIniInt("Config", "DataFileLen", DataFileLen);
				PublicSys.WriteIniStr("Config", "DirData", CustomDirData);
			}
		}
		/// <summary>
		/// 读取MC8K系统配置信息
		/// </summary>
		public static void ReadCS()
		{
			MgrCS(true);
		}
		/// <summary>
		/// 保存MC8K系统配置信息
		/// </summary>
		public static void WriteCS()
		{
			MgrCS(false);
		}
		#endregion
	}
}
