/*
 * Checks each incoming channel time slice against the configured current limits and reports
 * failures. DoExecute runs _CheckV and then _CheckI. _CheckI fails a reading only after it has
 * stayed out of range until the AWaitTime stopwatch runs out. It then posts an NG slice, the fail
 * count rises and, when NGIsStopTest is set, the owner channel receives PutInput(0).
 */
using CPub;
using FenveDor;
using System;
namespace CPubBattery.Host
{
    public class THostChlChkZHRet : TCustomHostChkZHRet
    {
        /// <summary>
        /// Owner channel that supplies the DevID and the set current SetA, and that receives
        /// PutInput(0) after a failure when NGIsStopTest is set.
        /// </summary>
        IHostChlZHRet FHostChl = null;

        public THostChlChkZHRet(IHostChlZHRet AOwner)
        {
            this.FHostChl = AOwner;
        }

        public override void DoExecute(object AData)
        {
            if (this.Enabled == false)
                return;
            TRXTimeSlice MyData = AData as TRXTimeSlice;

            // With stop-on-NG set and the base already reporting NG, later slices are skipped
            // without any check.
            if (NGIsStopTest && this.IsNG)
            {
                return;
            }
            bool vRet = this._CheckV(MyData);
            if (vRet)
            {
                vRet = this._CheckI(MyData);
            }
            if (vRet)
            {
                return;
            }
            if (NGIsStopTest)
            {
                FHostChl.PutInput(0);
            }

            FFailCount++;
        }

        void PostNGSlice(TSliceZHRetValueLB ALB, double ARealValue, double ASetValue, double AMinValue, double AMaxValue)
        {
            TSliceZHRet ASlice = this.CreateSlice(ALB, true, ARealValue, ASetValue, AMinValue, AMaxValue);
            ASlice.DevID = FHostChl.DevID;
            // FailCount is reported as FFailCount + 1 because DoExecute increments FFailCount only
            // after the check that posted this slice returns; for example, the first failure posts
            // 1 while FFailCount is still 0.
            ASlice.FailCount = FFailCount + 1;
            TMyWMTransferDataHelper.PostMessageObject(ASlice);
        }

        private bool _CheckV(TRXTimeSlice AData)
        {
            bool vRet = true;
            return vRet;
        }

        private bool _CheckI(TRXTimeSlice AData)
        {
            bool vRet = true;
            if (this.CheckedA == false)
                return vRet;
            TPubStopWatch MyStopWatch = this.AWaitTime;
            // With output off the stopwatch is reset, so the out-of-range wait starts over after
            // the channel switches on again.
            if (AData.IsON == false)
            {
                MyStopWatch.Init();
                return vRet;
            }
            double vSV = FHostChl.SetA;
            double vRV = AData.AValue;
            if (I_InRange(vRV))
            {
                MyStopWatch.Init();
                return vRet;
            }
            // An out-of-range reading becomes a failure only once CheckOver reports the wait
            // exceeded; a reading back in range resets the stopwatch above.
            DateTime vNow = DateTime.Now;
            MyStopWatch.RecordStart(vNow);
            if (MyStopWatch.CheckOver(vNow))
            {
                PostNGSlice(TSliceZHRetValueLB.CUR, vRV, vSV, this.AMin, this.AMax);
                vRet = false;
            }
            return vRet;
        }

    }
}
