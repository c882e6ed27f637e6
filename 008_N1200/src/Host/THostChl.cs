/*
 * Describes one hardware channel: its device ID, bus address, enabled flag, last captured slice
 * and per-channel OV bit state. PutTransferData posts a new slice copied from FCapData and stamped
 * with the device ID and the current time, so the posted object is separate from FCapData.
 * THostChlList is a plain list of channels.
 */
namespace N1200.Host
{
    using System;
    using System.Collections.Generic;
    using FenveDor;

    class THostChl
    {
        public TDevID DevID;
        public int DevAddr;
        public bool FEnabled;
        private TRXTimeSlice FCapData;

        public THostChl() : base()
        {
            FEnabled = true;
            FCapData = new TRXTimeSlice();
        }

        public TRXTimeSlice CapData
        {
            get { return FCapData; }
        }

        public bool Enabled
        {
            get { return FEnabled; }
        }

        /// <summary>
        /// AStartTime is not used; SysTime is taken from the clock at posting time.
        /// </summary>
        public void PutTransferData(DateTime AStartTime)
        {
            TRXTimeSlice LData = new TRXTimeSlice();
            LData.Copy(FCapData);
            LData.DevID = DevID; //设备ID,是唯一的
            LData.SysTime = DateTime.Now;
            TMyWMTransferDataHelper.PostMessageObject(LData);
        }

        public bool OV { get; set; }
        public int BitZT { get; set; }
        public int BitIndex { get; set; }
    }

    class THostChlList : List<THostChl>
    {
        public THostChlList()
        {
        }
    }
}
