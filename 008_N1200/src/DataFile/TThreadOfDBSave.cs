/*
 * Worker thread that runs one batch of statements through its owner's DoSave. PutList copies the
 * statements, so the owner may clear its buffer right away. An exception is only written to debug
 * output, so that batch is not retried.
 */
using System;
using System.Collections.Generic;
using FenveDor;
using CPub;

namespace N1200.DataFile
{
    public class TThreadOfDBSave : TCustomMyThread
    {
        TCustomProcessDB FOnwer;

        TStringList FSQList;

        public TThreadOfDBSave()
        {
            FSQList = new TStringList();
        }

        public void PutOnwer(TCustomProcessDB AObj)
        {
            FOnwer = AObj;
        }

        public void PutList(TStringList AList)
        {
            FSQList.Clear();
            FSQList.AddRange(AList);
        }

        protected override void Execute()
        {
            try
            {
                FOnwer.DoSave(FSQList);
            }
            catch (Exception e)
            {
                G_DebugInfo.MyDebugOutputString("TThreadOfDBSave_Execute_Exp:" + e.Message);
            }
        }
    }
}
