/*
 * Queues a processing object on the .NET thread pool so its pending statements are written off the
 * caller's thread. Only TPubProcessDBDatFileV2 objects are acted on; any other object is ignored
 * without error.
 */
using System;
using System.Threading;
using FenveDor;

namespace CPub.DataFile
{
    /// <summary>
    /// 线程池处理的方式
    /// for：一个大项目的出现
    /// 2015.04.10(add.add)
    /// </summary>
    public static class TPubDBDatFileThreadPool
    {

        /// <summary>
        /// 执行某一个功能
        /// </summary>
        /// <param name="AObj"></param>
        public static void PutProcessObj(object AObj) 
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(Execute), AObj);
        }

        private static void Execute(object AObj) 
        {
            if (!(AObj is TPubProcessDBDatFileV2)) 
            {
                return;
            }
            try
            {
                TPubProcessDBDatFileV2 LProcessDBDatFileV2 = AObj as TPubProcessDBDatFileV2;
                LProcessDBDatFileV2.ThreadDoSave();
                // Cleared only after ThreadDoSave returns normally. If it throws, the exception
                // message is logged and ThreadBusy keeps its value.
                LProcessDBDatFileV2.ThreadBusy = false;
            }
            catch (Exception LE) 
            {
                G_DebugInfo.MyDebugOutputString("TPubDBDatFileThreadPool_Execute_Exp:"+LE.Message);
            }
        }
    }
}
