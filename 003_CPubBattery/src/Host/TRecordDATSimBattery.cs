/*
 * Builds the SQL insert for one sampled battery record into the Work_list table, and sets display
 * options on a data-file object. FormatSQL fills two builders in step: one holds column names and
 * the other holds values. Each group of names must therefore be appended together with its values
 * in the same order. The two strings then fill the column list and the value list of the
 * statement.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using FenveDor;
using CPub;
using CPub.DB;

namespace CPubBattery.Host
{
  // 模拟电池记录实现类
  public class TRecordDATSimBattery
  {
    // 设置 DB 信息
    public static void PutDBInfo( TDmDBFileNDAT cstmpDB, string AhDW )
    {
      // Enables Adw with value 1, sets both visibility flags, and takes the Ah unit text from the
      // caller.
      cstmpDB.EnabledAdw = true;
      cstmpDB.Adw = 1;
      cstmpDB.VisibleP_WL = true;
      cstmpDB.VisibleAh_WL = true;
      cstmpDB.DWStrAh = AhDW;
    }

    /// <summary>
    /// 格式化SQL
    /// </summary>
    /// <param name="ATime">运行时间</param>
    /// <param name="ASysTime">系统时间</param>
    /// <param name="ARXSlice">获取的采样数值</param>
    /// <returns>返回插入数据库SQL语句</returns>
    public static string FormatSQL( double ATime, DateTime ASysTime, TRXTimeSlice ARXSlice )
    {
      StringBuilder vSB1 = new StringBuilder();
      StringBuilder vSB2 = new StringBuilder();

      vSB1.Append( "DetailRunTime,VValue,AValue,PValue" );
      // Numbers use the invariant culture so that a decimal comma from the machine's locale cannot
      // split one value into two SQL values.
      vSB2.Append( ATime.ToString(CultureInfo.InvariantCulture) );
      vSB2.Append( ',' );
      vSB2.Append( ARXSlice.VValue.ToString(CultureInfo.InvariantCulture) );
      vSB2.Append( ',' );
      vSB2.Append( ARXSlice.AValue.ToString(CultureInfo.InvariantCulture) );
      vSB2.Append( ',' );
      vSB2.Append( ARXSlice.PValue.ToString(CultureInfo.InvariantCulture) );

      vSB1.Append( ",Vxsw,Axsw,Pxsw" );
      vSB2.Append( ',' );
      vSB2.Append( ARXSlice.Vxsw.ToString() );
      vSB2.Append( ',' );
      vSB2.Append( ARXSlice.Axsw.ToString() );
      vSB2.Append( ',' );
      vSB2.Append( ARXSlice.Pxsw.ToString() );

      vSB1.Append( ",RValue,Rxsw" );
      vSB2.Append( ',' );
      vSB2.Append( ARXSlice.RValue.ToString(CultureInfo.InvariantCulture) );
      vSB2.Append( ',' );
      vSB2.Append( ARXSlice.Rxsw.ToString() );

      vSB1.Append( ",QValue,Qxsw" );
      vSB2.Append( ',' );
      vSB2.Append( ARXSlice.AhValue.ToString(CultureInfo.InvariantCulture) );
      vSB2.Append( ',' );
      vSB2.Append( ARXSlice.Ahxsw.ToString() );

      vSB1.Append( ",Ah,Ahxsw" );
      vSB2.Append( ',' );
      vSB2.Append( ARXSlice.AhValue.ToString(CultureInfo.InvariantCulture) );
      vSB2.Append( ',' );
      vSB2.Append( ARXSlice.Ahxsw.ToString() );

      vSB1.Append(",SysTime,SysTimeF");
      vSB2.Append(',');
      // SysTime is stored as quoted text with milliseconds, and SysTimeF as the OLE Automation
      // date number; for example, noon on any day gives a number ending in .5.
      vSB2.Append(TDmDB.QuotedStr(ASysTime.ToString("yyyy-MM-dd HH:mm:ss.fff")));

      vSB2.Append(',');
      vSB2.Append(ASysTime.ToOADate().ToString(CultureInfo.InvariantCulture));

      return string.Format( "insert into Work_list ({0}) Values({1})", vSB1.ToString(), vSB2.ToString() );
    }
  }
}
