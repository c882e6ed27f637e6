/*
 * Runs one channel's script as a state machine that advances one state per call to DoExecute.
 * Start begins a round: it counts the round, resets the steps and schedules them back to back from
 * now. NextObj picks the next step, and Process sends that step's commands once and waits for its
 * stop time. Loop either begins another round or goes to Finish, and Finish or Stop switches the
 * output off and ends in End. Each call that runs a state posts a THostSEQSlice with the current
 * step index, and a latched transmit error freezes the machine.
 */
using System;
using System.Linq;
using ALSAVIA.UIHost.SEQ;
using ALSAVIA.Host;
using FenveDor;

namespace ALSAVIA.HostAutotest
{
    class THostSEQProc
    {
        public THostSEQProc()
        {
            FXMList = new THostSEQItemList();
        }

        private void PostDebugStr(string AValue)
        {
            if (this.FUseDebugStr == true)
            {
                CPub.G_DebugInfo.MyDebugOutputString(AValue);
            }
        }

        private TAutotestChl FChl;
        public void BindChl(TAutotestChl AChl)
        {
            this.FChl = AChl;
        }

        public TAutotestChl Chl
        {
            get { return FChl; }
        }

        private THostSEQItemList FXMList;
        public THostSEQItemList XMList
        {
            get { return FXMList; }
        }

        /// <summary>
        /// FXMListRunCountSet is the number of rounds wanted; FXMListRunCountReal counts the rounds
        /// begun and is raised in _DoStart.
        /// </summary>
        private int FXMListRunCountSet;
        private int FXMListRunCountReal;

        private THostSEQItem FSelectedXMItem;

        /// <summary>
        /// The index is -1 before the first step of a round, and equals the step count once the
        /// round has run past its last step.
        /// </summary>
        private int FXMListIndex = 0;
        public int XMListIndex
        {
            get { return FXMListIndex; }
        }

        private Boolean FIsTXError;

        public THostXMRunZT RunZT { get; set; }
        private THostSEQSlice FSEQSlice;
        private Boolean FUseDebugStr = false;
        public void LoadXMScript(TSEQScripts AXM)
        {
            if (AXM == null)
                return;

            this.FXMList.ClearAndFree();
            for (int i = 0; i < AXM.Items.Count; i++)
            {
                THostSEQItem xi = new THostSEQItem();
                xi.ON = AXM.Items[i].ON;
                xi.SetI = AXM.Items[i].SetI;
                // Steps arrive in seconds and are kept in milliseconds, so 2.5 s becomes 2500.
                // Loading resets the round counter and the error latch but not RunZT.
                xi.OnTime = AXM.Items[i].OnTime * 1000; // ms

                this.FXMList.Add(xi);
            }

            this.FXMListRunCountSet = AXM.Config.RunCount;
            this.FXMListRunCountReal = 0;
            this.ClearTXError();
        }

        public void UpdateXMListStartTime(DateTime AStartTime)
        {
            if (this.FXMList.Count == 0)
                return;

            DateTime dtStart = AStartTime;
            // Steps run back to back: with OnTime 1000 and 2000 ms from T, the first runs from T
            // to T+1s and the second from T+1s to T+3s. Stop times are fixed here, so a step that
            // begins late still ends on schedule and tick delays do not add up within a round.
            for (int i = 0; i < this.FXMList.Count; i++)
            {
                THostSEQItem it = this.FXMList[i];
                it.StartTime = dtStart;
                dtStart = dtStart.AddMilliseconds(it.OnTime);
                it.StopTime = dtStart;
            }
        }

        private void ClearTXError()
        {
            this.FIsTXError = false;
        }

        /// <summary>
        /// 检查错误
        /// </summary>
        /// <returns></returns>
        private Boolean DoChkError()
        {
            // The error flag latches: once the channel reports a transmit error, it stays set
            // until LoadXMScript or Stop clears it.
            if (FIsTXError == false)
            {
                if (this.FChl.HostChl.IsTXError == true)
                {
                    this.FIsTXError = true;
                }
            }

            return FIsTXError;
        }

        public void Stop()
        {
            // _DoStop already switches the output off and sets Stop. The next DoExecute tick then
            // runs the Stop case, sends OFF again, moves to End and reports finish.
            this._DoStop();
            this.RunZT = THostXMRunZT.Stop;
            this.ClearTXError();
        }

        public string DTLoopNum()
        {
            return string.Format("{0}/{1}", this.FXMListRunCountReal, this.FXMListRunCountSet);
        }

        public Boolean HasLoopFinish()
        {
            // 是否循环执行完毕...
            return this.FXMListRunCountReal >= this.FXMListRunCountSet;
        }

        public void ResetXMList()
        {
            for (int i = 0; i < this.FXMList.Count; i++)
            {
                this.FXMList[i].Reset();                
            }
        }

        #region DoExecute
        public void DoExecute(out Boolean AbFinish)
        {
            AbFinish = false;
            // Wait and End do nothing and post no slice. A machine in End stays there, so AbFinish
            // is true on exactly one call.
            if (this.RunZT == THostXMRunZT.Wait)
                return;
            if (this.RunZT == THostXMRunZT.End)
                return;

            // While the error latch is set, the machine keeps its state and posts no slice.
            if (this.DoChkError() == true)
            {
                return;
            }

            this.FSEQSlice = new THostSEQSlice();
            Boolean bFree = true;
            // Each state change takes one call, so moving between steps costs at least one polling
            // interval.
            try
            {
                switch (this.RunZT)
                {
                    case THostXMRunZT.Start:
                        this._DoStart();
                        this.RunZT = THostXMRunZT.NextObj;
                        break;
                    case THostXMRunZT.NextObj:
                        this._DoNext();
                        break;
                    case THostXMRunZT.Process:
                        this._DoProcess();
                        break;
                    case THostXMRunZT.Loop:
                        this._DoLoop();
                        break;
                    case THostXMRunZT.Finish:
                    case THostXMRunZT.Stop:
                        this._DoStop();
                        this.RunZT = THostXMRunZT.End;
                        AbFinish = true;
                        break;
                }
                this.PostSlice(ref bFree);
            }
            finally
            {
                // bFree stays true only if a state or the post threw; the slice is then dropped,
                // and the exception still leaves DoExecute.
                if (bFree == true)
                {
                    this.FSEQSlice = null;
                }
            }
        }

        private void PostSlice(ref Boolean bFree)
        {
            // The index can be -1 or the step count (see FXMListIndex), so receivers have to
            // range-check it.
            this.FSEQSlice.DevID = this.Chl.DevID;
            this.FSEQSlice.XMListIndex = this.FXMListIndex;

            TMyWMTransferDataHelper.PostMessageObject(this.FSEQSlice);
            bFree = false;
        }

        /// <summary>
        /// 开始
        /// </summary>
        private void _DoStart()
        {
            this.PostDebugStr("_DoStart");

            this.FSelectedXMItem = null;
            this.FXMListIndex = -1;

            // The round is counted when it begins. With RunCount 2, _DoLoop after the second round
            // sees 2 >= 2 and finishes. A RunCount of 1, 0 or less still runs one round.
            this.FXMListRunCountReal++;
            this.ResetXMList();
            this.UpdateXMListStartTime(DateTime.Now);
        }

        /// <summary>
        /// 继而执行下一个项目
        /// </summary>
        private void _DoNext()
        {
            this.FXMListIndex++;
            // Once past the last step the machine moves to Loop; an empty list goes there on the
            // first call.
            if (this.FXMListIndex >= this.FXMList.Count)
            {
                this.RunZT = THostXMRunZT.Loop;
                return;
            }

            this.FSelectedXMItem = this.FXMList[this.FXMListIndex];
            this.FSelectedXMItem.RunZT = TXMObjectRunZT.Begin;
            this.RunZT = THostXMRunZT.Process;
            this.PostDebugStr("_DoNext:" + this.FXMListIndex.ToString());
        }

        /// <summary>
        /// 处理
        /// </summary>
        private void _DoProcess()
        {
            THandRet ht = this.HandDev(this.FSelectedXMItem);                       
            switch (ht)
            {
                // Both finishing results end the step the same way; a finished step hands control
                // back to NextObj, which runs on the next call.
                case THandRet.Finish:
                    this.FSelectedXMItem.RunZT = TXMObjectRunZT.End;
                    break;
                case THandRet.FinishAndStop:
                    this.FSelectedXMItem.RunZT = TXMObjectRunZT.End;
                    break;
                default:
                    break;
            }

            if (this.FSelectedXMItem.IsFinish == true)
            {
                this.RunZT = THostXMRunZT.NextObj;
            }
        }

        /// <summary>
        /// 停止脚本
        /// </summary>
        private void _DoStop()
        {
            this.Chl.HostChl.PutCmdOFF();

            this.RunZT = THostXMRunZT.Stop;
            this.PostDebugStr("_DoStop");
        }

        /// <summary>
        /// 循环
        /// </summary>
        private void _DoLoop()
        {
            if (this.HasLoopFinish())
            {
                this.RunZT = THostXMRunZT.Finish;
                this.PostDebugStr("Loop Finish");
            }
            else
            {
                this.RunZT = THostXMRunZT.Start;
            }
        }
        #endregion

        /// <summary>
        /// 按设备
        /// </summary>
        /// <param name="AItem"></param>
        /// <returns></returns>
        private THandRet HandDev(THostSEQItem AItem)
        {
            // Commands are sent once per step, guarded by IsSetProperty: an ON step sets the
            // current and then switches on, while an OFF step switches off.
            if (AItem.IsFinish == true)
            {
                return THandRet.Finish;
            }
            
            DateTime dtNow = DateTime.Now;

            if (AItem.IsSetProperty == false)
            {
                if (AItem.ON == true)
                {
                    this.FChl.HostChl.PutCmdCCSet(0, AItem.SetI);
                    this.FChl.HostChl.PutCmdON();
                }
                else
                {
                    this.FChl.HostChl.PutCmdOFF();
                }

                this.PostDebugStr("HandDev.SetProperty");
                AItem.RunZT = TXMObjectRunZT.Running;
                AItem.IsSetProperty = true;
            }

            // A step whose stop time has already passed, for example one with OnTime 0 or a late
            // start, still gets its commands and finishes in the same call.
            if (dtNow >= AItem.StopTime)
            {
                THandRet ret = THandRet.Finish;
                this.PostDebugStr("HandDev.Finish");
                this.PostDebugStr(" ");
                return ret;
            }


            return THandRet.OK;
        }
    }
}
