namespace N8352.UIHost
{
    /// <summary>
    /// 测试延时 (021 FormMFTestDelay): the delay code written to register 2009; no mode is set.
    /// </summary>
    internal class FormMFTestDelay : FormCustomMF
    {
        public FormMFTestDelay()
        {
            Text = "Test Delay";
            chkON.Visible = false;
            AddRowInt("测试延时", N8352.APIInstrument.N834X_Reg_Addr.RegAddr_2009_TestDurTime);
        }
    }
}
