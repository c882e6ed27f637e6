using CPub.DB;
using FenveDor;

namespace N3410.DataFile
{
	/// <summary>
	/// 该对象主要用于产生新的DAT文件数据库调度使用
	/// </summary>
	public class TN3410DmDBFileV2 : TDmDBFileNDAT
	{
		/// <summary>
		/// 获取V字段名
		/// </summary>
		/// <param name="ADevID">通道标识</param>
		/// <returns></returns>
		public static string GetFieldName_V(TDevID ADevID)
		{
			// The name here must match the one used in both the CREATE TABLE and the insert
			// statements, or values end up in the wrong column or cannot be read back.
			return string.Format("V{0}", ADevID.GetFmtName());
		}
		/// <summary>
		/// 获取A字段名
		/// </summary>
		/// <param name="ADevID">通道标识</param>
		/// <returns></returns>
		public static string GetFieldName_A(TDevID ADevID)
		{
			return string.Format("A{0}", ADevID.GetFmtName());
		}
		/// <summary>
		/// 获取工作表表名
		/// </summary>
		/// <returns></returns>
		public static string GetTableNameWorkList()
		{
			return "N3410WorkList";
		}
		/// <summary>
		/// 获取通道表表名
		/// </summary>
		/// <returns></returns>
		public static string GetTableNameChlList()
		{
			return "N3410ChlList";
		}
		/// <summary>
		/// 字段升级
		/// </summary>
		public override void UpgradeDB()
		{
		}
	}
}
