namespace N9000.Config
{
    /// <summary>
    /// 通讯方式 of a device entry ("TXMode" in the device list): 0 network, 1 serial port, as
    /// CPub's TCustomDevicesConfig and THostPort.OpenPort read it.
    /// </summary>
    public enum TTXIOMode
    {
        Lan = 0,
        Com = 1
    }
}
