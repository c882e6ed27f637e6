/*
 * Provides the N8330 port on top of the TTXCSPort base class. LoadConfig reads the per-range
 * current precisions from the ini settings. CapData reads a sample buffer with fixed parameters.
 * ReadADWxswV2 reads the readback current range register and turns it into a status code that
 * depends on the device type value ADevBB.
 */
namespace N8330.APIInstrument
{
    public class TNTXPort : CSTX.TTXCSPort
    {
        private double F30PreciI;
        private double F31PreciI;
        private double FPrecisionI_0;
        private double FPrecisionI_1;
        private double FPrecisionI_2;


        public TNTXPort()
        {
            FUseLockOP = true;
        }
        /// <summary>
        /// 载入配置，特别是精度值等信息
        /// </summary>
        protected override void LoadConfig()
        {
            // Each precision falls back to 0.01 when its key is missing, because 0.01 is the
            // default argument passed to ReadIniDouble.
            FPrecisionI_0 = FenveDor.PublicSys.ReadIniDouble("Device", "precisionI0", 0.01d);
            FPrecisionI_1 = FenveDor.PublicSys.ReadIniDouble("Device", "precisionI1", 0.01d);
            FPrecisionI_2 = FenveDor.PublicSys.ReadIniDouble("Device", "precisionI2", 0.01d);
            F30PreciI = FenveDor.PublicSys.ReadIniDouble("Device30", "precisionI", 0.01d);
            F31PreciI = FenveDor.PublicSys.ReadIniDouble("Device31", "precisionI", 0.01d);
        }

        /// <summary>
        /// 读取采样数据
        /// 返回：ErrCode  0=Ok  1=奇偶校验错误  2=超时  3=COM口错误
        /// </summary>
        /// <param name="AData">读取到的数据</param>
        /// <returns>ErrCode</returns>
        public override int CapData(out byte[] AData, out string AErrMsg)
        {
            // The two arguments are fixed at 1 and 5 and are not read from the DevBB or VDWxsw
            // registers.
            int nbb = 1; // ADevBB
            int nDwxsw = 5; // APDWxsw
            return ReadBuffer(nbb, nDwxsw, out AData, out AErrMsg);
        }

        /// <summary>
        /// 读取回读档位
        /// ARange 回读档位， 0=H, 1=M, 2=L
        /// </summary>
        /// <param name="AA">设置为：AH设定电流的设定值</param>
        /// <param name="ADevBB">ADevBB</param>
        /// <param name="ARange">回读档位， 0=H, 1=M, 2=L</param>
        /// <returns>1=Ok  4=有条件Ok（档2）  2=读取失败，或 ADevBB 为 0/3</returns>
        public int ReadADWxswV2(double AA, int ADevBB, out int ARange)
        {
            ARange = 0;

            int result = 2;
            int nn = 0;
            int ncb;
            
            // In debug run mode, no register is read and the range is taken as 0.
            if (CPub.G_DebugInfo.DebugTXRun)
            {
                ncb = 0;
            }
            else if (!ReadInteger(NAPIConst.C_RegAddr_n_CapDLRange, out ncb))
            {
                return result;
            }

            // A raw range of 1 is folded into 0, so a register value of 1 reports range 0. With a
            // valid ADevBB, that gives a result of 1.
            if (ncb == 1)
            {
                ncb = 0;
            }
            nn = ncb;
            ARange = nn;
            // ARange is already set at this point. When ADevBB is 0 or 3, a successful read still
            // returns 2, which is the same code as a failed read.
            if (ADevBB != 0 && ADevBB != 3)
            {
                if (nn == 2)
                {
                    result = 4;   // 档2，有条件OK
                }
                else
                {
                    result = 1; // 真正的OK，档0、1
                }
            }
            else
            {
                result = 2; // ADevBB 为 0/3
            }

            return result;
        }

        /// <summary>
        /// 计算精度取小数点位置
        /// </summary>
        /// <param name="APrecision"></param>
        /// <param name="AValue"></param>
        /// <returns></returns>
        private int CalcPrecisionDW(double APrecision, double AValue)
        {
            // Starts at 2 decimal places and adds one for each factor of ten needed to bring the
            // product to at least 1, with a cap of 6. For example, precision 0.01 and value 5 give
            // 0.05, then 0.5 at 3 places, then 5 at 4 places, so it returns 4. A product of 0 runs
            // up to the cap of 6.
            const int maxC = 6;
            int result = 2;
            double tempD = APrecision * AValue;
            int tempN = result;
            while (tempD < 1)
            {
                tempN++;
                tempD *= 10;
                if (tempN >= maxC)
                {
                    break;
                }
            }
            return tempN;
        }

        public override int ReadPDWxsw()
        {
            // Always reports 2, whatever the device register holds.
            return 2;
        }
    }
}
