using FenveDor;

namespace N3918.Config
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
			TXErrChlON = 0;
			DataSaveDay = 100;
			ReadCS();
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
		/// 自定义数据目录
		/// </summary>
		public static string CustomDirData
		{
			get; set;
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
				DataSaveDay = PublicSys.ReadIniInt("Config", "DataSaveDay", 180);
				TXErrChlON = PublicSys.ReadIniInt("Config", "TXErrChlON", 0);
				// An empty or missing directory makes the recorder use the application's Data
				// folder.
				CustomDirData = PublicSys.ReadIniStr("Config", "DirData", "");
			}
			else
			{
				PublicSys.WriteIniInt("Config", "DataSaveDay", DataSaveDay);
				PublicSys.WriteIniInt("Config", "TXErrChlON", TXErrChlON);
				PublicSys.WriteIniStr("Config", "DirData", CustomDirData);
			}
		}
		/// <summary>
		/// 读取系统配置信息
		/// </summary>
		public static void ReadCS()
		{
			MgrCS(true);
		}
		/// <summary>
		/// 保存系统配置信息
		/// </summary>
		public static void WriteCS()
		{
			MgrCS(false);
		}
		#endregion
	}
}
