/*
 * Collects SQL text under a lock and hands a batch of it to a worker thread for saving.
 * TCustomProcessDB keeps a pending list guarded by a monitor on that list; AddSQL can be called
 * from any thread. TThreadOfDBSave holds its own copy of a batch and, when run, passes it to its
 * owner's DoSave. PutOnwer and PutList must be called before the thread runs.
 */
using CPub;
using FenveDor;
using System;
using System.Collections.Generic;

namespace N3918.DataFile
{
	public class TCustomProcessDB
	{
        protected TStringList FBakSQLList;

		public TCustomProcessDB()
		{
			FBakSQLList = new TStringList();
		}

        public TDevID DevID { get; set; }

        /// <summary>
        /// Empty here; subclasses override it to write the given statements.
        /// </summary>
        public virtual void DoSave(TStringList ASQList)
        {
           
        }        

        /// <summary>
        /// Enters the monitor on FBakSQLList and keeps it held; every call must be paired with
        /// UnLockSQList on the same thread, as AddSQL does in try/finally.
        /// </summary>
        protected TStringList LockSQLList()
        {
            System.Threading.Monitor.Enter(FBakSQLList);
            return FBakSQLList;
        }

        protected void UnLockSQList()
        {
            System.Threading.Monitor.Exit(FBakSQLList);
        }

        public void AddSQL(string ASQL)
        {
            TStringList SQLList = LockSQLList();
            try
            {
                SQLList.Add(ASQL);
            }
            finally
            {
                UnLockSQList();
            }
        }
	}

    public class TThreadOfDBSave:TCustomMyThread
    {
        private TCustomProcessDB FOnwer;
        private TStringList FSQList;

        public void PutOnwer(TCustomProcessDB AObj)
        {
            FOnwer = AObj;
        }


        public TThreadOfDBSave()
            : base()
        {
            FSQList = new TStringList();
        }
        public void PutList(TStringList AList)
        {
            // Clears first, so the thread holds only the latest batch and not the earlier ones.
            FSQList.Clear();
            FSQList.AddRange(AList);
        }

        protected override void Execute()
        {
            try
            {
                FOnwer.DoSave(FSQList);
            }
            catch (Exception E)
            {
                G_DebugInfo.MyDebugOutputString("TThreadOfDBSave_Execute_Exp:" + E.Message);
            }
        }
    }
}
