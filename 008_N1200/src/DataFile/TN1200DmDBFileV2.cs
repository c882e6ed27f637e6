/*
 * Names the tables of an .ndat record file and its per-channel value columns, which are "Val" plus
 * the device's formatted name; UpgradeDB does nothing.
 */
using CPub.DB;
using FenveDor;

namespace N1200.DataFile;

public class TN1200DmDBFileV2 : TDmDBFileNDAT
{
    public static string GetValFieldName(TDevID ADevID)
    {
        return string.Format("Val{0}", ADevID.GetFmtName());
    }

    public static string GetTableNameWorkList()
    {
        return "N1200WorkList";
    }

    public static string GetTableNameChlList()
    {
        return "N1200ChlList";
    }


    public override void UpgradeDB()
    {
    }
}
