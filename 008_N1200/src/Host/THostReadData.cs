/*
 * Reads one port's measured values each cycle and writes them into that port's channels. ReadData
 * reads 200 registers starting at address 1, takes four bytes per channel as a float, scales and
 * rounds it into each channel's CapData, and, when the port supports it, reads the OV state and
 * sets per-channel bits. A failed read logs the message, posts a stop error for every channel and
 * latches IsTXError; after that ReadData does nothing until ClearTXError is called.
 */
using FenveDor;
using System;
using CPub;

namespace N1200.Host
{
    class THostReadData
    {
        private THostPort FOwner;
        /// <summary>
        /// Latched by _PutError and reset only by ClearTXError.
        /// </summary>
        private bool FIsTXError;

        public void PutOnwer(THostPort AObj)
        {
            FOwner = AObj;
        }

        public void ClearTXError()
        {
            FIsTXError = false;
        }

        public bool IsTXError
        {
            get { return FIsTXError; }
        }

        private void _PutError(string AMsg)
        {
            TWXLogItem.PostMainLog(AMsg);
            FIsTXError = true;
            //发送错误住通道
            for (int i = 0; i < FOwner.ChlList.Count; i++)
            {
                // Each channel gets its own error object carrying the stop flag, which is the flag
                // TChlPage.DoError reacts to.
                TMyWMTransferDataHelper.PostMessageObject(new TWMErrorObj() { DevID = FOwner.ChlList[i].DevID,
                                           ErrorFlag = THostErrorFlag.eofStop}
                                           );
            }
        }

        public void ReadData(DateTime AStartTime)
        {
            //读一次数据
            if (FIsTXError)
                return;
            byte[] FDataDCV = null;
            int LDataCount;
            string LMsg = "";
            const int C_Reg_add = 1;
            const int C_Reg_count = 200;
            LDataCount = FOwner.NTXPort.ReadBuffer2(C_Reg_add, C_Reg_count, out FDataDCV, out LMsg);
            // Debug switch that simulates one failed read and then resets itself.
            if (G_DebugInfo.MNTXError)
            {
                LDataCount = 0;
                G_DebugInfo.MNTXError = false;
                LMsg = "(模拟)通讯失败";
            }
            //检查错误;
            if (LDataCount <= 0)
            {
                _PutError(FOwner.PortName + "," + LMsg);
                return;
            }
            GetCapData(FDataDCV, LDataCount);
            //是否有底压error
            if (FOwner.EnabledLimitV())
            {
                int LValue;
                // A value of 1 in register 1217 sets CapOV; any other value clears every channel's
                // OV flag below.
                FOwner.NTXPort.ReadInteger(1217, out LValue);
                FOwner.CapOV = (LValue == 1);
                if (FOwner.CapOV)
                {
                    int LAdd = 1200;
                    int LCount = 1206;
                    // The returned buffer replaces the value data, which has already been copied
                    // into the channels above.
                    LDataCount = FOwner.NTXPort.ReadBuffer2(LAdd, LCount, out FDataDCV, out LMsg);
                    //获取底压标志 
                    GetLimitZT(FDataDCV, LDataCount);
                }
                else
                {
                    FOwner.ClearChlOV();
                }
            }
        }

        private void GetCapData(byte[] AData, int ADataCount)
        {
            int C_Reg_size = 4; //32位浮点
            int LCompLen = 1;
            // Channel i takes bytes 4*i to 4*i+3, so the third channel reads bytes 8 to 11.
            for (int i = 0; i < FOwner.ChlList.Count; i++)
            {
                byte[] LReadBuf = new byte[LCompLen * C_Reg_size];
                int s1 = i * C_Reg_size;
                int s2 = 0;
                System.Array.Copy(AData, s1, LReadBuf, s2, 4);
                GetCapDataToChl(FOwner.ChlList[i], LReadBuf, LReadBuf.Length);
            }
        }

        private void GetCapDataToChl(THostChl AChl, byte[] AData, int ADataCount)
        {
            TRXTimeSlice LData = new TRXTimeSlice();
            // DevID is carried over from the channel's current slice so that the copy below keeps
            // it.
            LData.DevID = AChl.CapData.DevID;
            try
            {
                LData.ValueLB = FOwner.CapValueLB;
                // LB 1 uses the Axsw digit count; any other value uses Vxsw.
                if(FOwner.CapValueLB == 1)
                {
                    LData.Vxsw = FOwner.Axsw;
                }
                else
                {
                    LData.Vxsw = FOwner.Vxsw;
                }
                int LStartPos = 0;
                double LValue;
                // Debug run mode replaces the reading with the channel address, which gives each
                // channel its own test value.
                if (G_DebugInfo.DebugTXRun)
                    LValue = AChl.DevAddr;
                else
                    LValue = TConvData.ParseFloat(ref AData, LStartPos);
                // LB 0 values are multiplied by 1000, e.g. 1.2345678 becomes 1234.5678, which
                // rounds to 1234.568 with 3 digits.
                if (FOwner.CapValueLB == 0)
                    LValue = LValue * 1000.0;
                LData.VValue = Math.Round(LValue, LData.Vxsw);
            }
            finally
            {
                // The copy runs in finally, so if parsing throws, the channel still receives a
                // slice whose VValue is the default -99 before the exception propagates.
                AChl.CapData.Copy(LData);
                LData = null;
            }
        }

        private void GetLimitZT(byte[] AData, int ADataCount)
        {
            //底压状态
            //AData[0] ==第1组ST
            int LStartChlIndex = 0;
            // Each byte holds eight channel bits, and LStartChlIndex carries on across bytes, so
            // byte 0 covers channels 0 to 7 and byte 1 covers channels 8 to 15.
            for (int LAIndex = 0; LAIndex < ADataCount; LAIndex++)
            {
                GetLimitZTToChl(ref LStartChlIndex, AData[LAIndex]);
            }
        }

        private void GetLimitZTToChl(ref int AStartChlIndex, byte AZT)
        {
            // Bits are taken from the least significant one upward, e.g. a byte of 0x05 marks the
            // first and third channel of its group as OV; BitZT stores the value already shifted
            // for that channel.
            int ZTTemp = AZT;
            int BitCount = 8;
            for (int i = 0; i < BitCount; i++)
            {
                // The loop stops once every channel is assigned, so any extra bytes are ignored.
                if (AStartChlIndex < FOwner.ChlList.Count)
                {
                    var LChl = FOwner.ChlList[AStartChlIndex];
                    LChl.OV = (ZTTemp & 1) == 1;
                    LChl.BitZT = ZTTemp;
                    LChl.BitIndex = i;
                    ZTTemp = (ZTTemp >> 1);
                    AStartChlIndex = AStartChlIndex + 1;
                }
                else
                {
                    break;
                }
            }
        }
    }
}
