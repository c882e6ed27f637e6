namespace N1200.DataHistory
{
    /// <summary>
    /// 历史数据: the shared history dialog over the Work rows that TN1200RecordDAT writes, opening
    /// a file in NTSDAV2 as G_AppGlobal.LoadCapDataFile does.
    /// </summary>
    public class FormHistory : CPub.DataHistory.FormPubHistory
    {
        public FormHistory()
        {
            PutPRIRODOR("NTSDAV2.exe");
        }
    }
}
