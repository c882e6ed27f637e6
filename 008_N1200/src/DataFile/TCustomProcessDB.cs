/*
 * Base for queued database writers. AddSQL appends statements to FBakSQLList under a monitor held
 * on the list itself, and subclasses drain that list and run it in an overridden DoSave.
 */
using FenveDor;

namespace N1200.DataFile;

public class TCustomProcessDB
{
    protected TStringList FBakSQLList;

    public TCustomProcessDB()
    {
        FBakSQLList = new TStringList();
    }

    public TDevID DevID { get; set; }

    public virtual void DoSave(TStringList ASQList)
    {
    }

    /// <summary>
    /// Every LockSQLList call must be matched by UnLockSQList, normally in a finally block.
    /// </summary>
    protected TStringList LockSQLList()
    {
        System.Threading.Monitor.Enter(FBakSQLList);
        return FBakSQLList;
    }

    protected void UnLockSQList()
    {
        System.Threading.Monitor.Exit(FBakSQLList);
    }

    public void AddSQL(string ASQL)
    {
        var xSQList = LockSQLList();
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
