/*
 * Builds the hardware model from the database and manages the connection to each acquisition port.
 * Connect reads the port rows and opens every port, then loads each port's channels with their
 * saved enable flag and caption, and finally reads the firmware versions; if it stops early, all
 * ports are closed and Connected stays false. StartProcess and StopProcess start or stop one
 * reading thread per port, and Disconnect closes the ports. HostChannels holds the channels of all
 * ports, while each port's ChlList holds only its own.
 */
namespace N1200.Host
{
    using System;
    using System.Data;
    using CPub;
    using FenveDor;

    class THostObj
    {
        /// <summary>
        /// Set only at the end of a Connect that completes, and cleared by Disconnect.
        /// </summary>
        private bool FConnected;
        private THostPortList FPortList;
        private THostChlList FHostChannels;

        public THostObj() : base()
        {
            FPortList = new THostPortList();
            FHostChannels = new THostChlList();
        }

        public void Free()
        {
            ClearChl();
        }        

        public bool Connected
        {
            get { return FConnected; }
        }

        public THostChlList HostChannels
        {
            get { return FHostChannels; }
        }

        public THostPortList HostPorts
        {
            get { return FPortList; }
        }

        private void ClearChl()
        {
            // Channels are dropped before the ports are freed; each port's own ChlList is
            // discarded with the port object.
            FHostChannels.Clear();
            for (int i = 0; i < FPortList.Count; i++) 
            {
                var LTX = FPortList[i];
                LTX.Free();
            }
            FPortList.Clear();
        }

        private void _LoadConfig(THostChl AChl, string ACardID)
        {
            // Saved settings are matched on the channel NID; ACardID is not used in the query.
            string LSQL = "select * from MCConfigChl where ChlNID="
                            + TDmDB.QuotedStr(AChl.DevID.NID);
            DataTable LDataT = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(LSQL);
            // Without a saved row the channel keeps its enabled state and its current caption.
            if (LDataT.Rows.Count > 0)
            {
                var LRow = LDataT.Rows[0];
                AChl.FEnabled = Convert.ToInt32(LRow["Enabled"]) != 0;
                AChl.DevID.PutCaption(Convert.ToString(LRow["Caption"]));
            }
            LDataT.Dispose();
        }

        public void Connect(out string AHint)
        {
            AHint = "";
            string LSQL = "";
            string s1;

            // A call made while already connected returns an empty hint and changes nothing.
            if(Connected)
            {
                return;
            }
            // The old ports and channels are freed first, so a reconnect rebuilds the model from
            // the current database rows.
            ClearChl();
            // Only cards with at least one channel become ports.
            LSQL = "select * from MC8K Where ChlCount>0";
            DataTable LDataTableCard = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(LSQL);
            foreach(DataRow LRowTX in LDataTableCard.Rows)
            {
                THostPort LTX = new THostPort();
                FPortList.Add(LTX);
                LTX.PortName = Convert.ToString(LRowTX["LanHost"]);
                LTX.LanPort = Convert.ToInt32(LRowTX["LanPort"]);
                LTX.SysID = Convert.ToInt32(LRowTX["SystemID"]);
                // The card NID also serves as CardID, which selects this port's channel rows
                // further down.
                LTX.FDevID = TDevID.MakeDevID( Convert.ToString(LRowTX["NID"]), LTX.PortName);
                LTX.CapValueLB = Convert.ToInt32(LRowTX["LB"]);
                //读驱动板版本,如果有多个驱动板,取全部驱动
                s1 = Convert.ToString(LRowTX["M_version"]);
                // An empty M_version falls back to 1.0; LoadDevConfig may raise it later from the
                // firmware.
                double PropVer = 1.0;
                if (s1 != "")
                    PropVer = Convert.ToDouble(s1);
                LTX.FPropVer = PropVer;
            }
            LDataTableCard.Dispose();
            // With no ports, the hint carries a localised message and Connected stays false.
            if(FPortList.Count == 0)
            {
                AHint = LangMRs.THostObj_Connect;
                return;
            }
            try
            {
                // All ports are opened before any channel is loaded; the first port that fails to
                // open ends Connect, and the finally block then closes every port.
                for(int i=0; i<FPortList.Count; i++)
                {
                    var LPort = FPortList[i];
                    if(!LPort.OpenPort())
                    {
                        AHint = string.Format("[Port:{0},ID={1}], connection fail"
                                            , LPort.PortName, LPort.SysID);
                        return;
                    }
                }
                for (int i = 0; i < FPortList.Count; i++)
                {
                    var LPort = FPortList[i];
                    LSQL = "select * from MC8KChl where " 
                         + "CardID="+TDmDB.QuotedStr(LPort.CardID);
                    DataTable LDataTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(LSQL);
                    foreach(DataRow LRow in LDataTable.Rows)
                    {
                        THostChl LChl = new THostChl();
                        FHostChannels.Add(LChl);
                        LChl.DevID = TDevID.MakeDevID(Convert.ToString(LRow["NID"]), "");
                        LChl.DevAddr = Convert.ToInt32(LRow["Address"]);
                        // Enabled is set to true here, then overridden by _LoadConfig when a saved
                        // row exists.
                        LChl.FEnabled = true;
                        _LoadConfig(LChl, LPort.CardID);
                        // Each channel is added both to the global list and to its port, so the
                        // port's reader thread fills the same object that HostChannels exposes.
                        LPort.ChlList.Add(LChl);
                    }
                }
                //查询查询驱动版本号
                for (int i = 0; i < FPortList.Count; i++)
                {
                    FPortList[i].LoadDevConfig();
                }
                FConnected = true;
            }
            finally
            {
                // After an early return or an exception the ports are closed, but FPortList keeps
                // them until the next Connect or Free.
                if(!FConnected)
                {
                    for (int i = 0; i < FPortList.Count; i++)
                    {
                        var LPort = FPortList[i];
                        LPort.ClosePort();
                    }
                }
            }
        }
        
        public void Disconnect()
        {
            // Ports are closed only while connected; the flag is cleared in every case.
            if(FConnected)
            {
                for (int i = 0; i < FPortList.Count; i++)
                {
                    var LPort = FPortList[i];
                    LPort.ClosePort();
                }
            }
            FConnected = false;
        }

        public bool StartProcess()
        {
            bool Result = false;
            // Returns false without starting anything when not connected.
            if (!Connected)
                return Result;
            for (int i = 0; i < FPortList.Count; i++)
            {
                var LPort = FPortList[i];
                // A port whose thread is already running ignores SetProcess(true), so repeated
                // calls do not start extra threads.
                LPort.SetProcess(true);
            }
            return true;
        }

        public void StopProcess()
        {
            for (int i = 0; i < FPortList.Count; i++)
            {
                var LPort = FPortList[i];
                LPort.SetProcess(false);
            }
        }

        /// <summary>
        /// Rereads only the caption of each channel from the database and leaves the enabled flags
        /// as they are; a channel without a row keeps its caption.
        /// </summary>
        public void UpdateChlName()
        {
            for(int i= 0; i<FHostChannels.Count; i++)
            {
                var LHostChl = FHostChannels[i];
                string LSQL = "select Caption from MCConfigChl Where ChlNID="
                            + TDmDB.QuotedStr(LHostChl.DevID.NID);
                var LDataT = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(LSQL);
                if(LDataT.Rows.Count > 0)
                {
                    LHostChl.DevID.PutCaption(Convert.ToString(LDataT.Rows[0]["Caption"]));
                }
            }
        }
    }
}
