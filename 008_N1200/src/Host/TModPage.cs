/*
 * Groups the channel pages of one port for display; the port is set by PutHost, and a
 * communication-error countdown reads this page through its first channel. ClearTXErr resets the
 * port reader's latch and the error flag of every page, which lets reading resume. PutHost must be
 * called before DevID or ClearTXErr is used.
 */
using FenveDor;

namespace N1200.Host
{
    internal class TModPage
    {
        private THostPort FHost;
        private TChlPageList FChlList;
        private TChlPageTXErr FTXErrObj;

        public TModPage()
        {
            FChlList = new TChlPageList();
            FTXErrObj = new TChlPageTXErr();
            FTXErrObj.PutOnwer(this);
        }

        public THostPort Host
        {
            get { return FHost; }
        }

        public TChlPageList ChlList
        {
            get { return FChlList; }
        }

        public TDevID DevID
        {
            get { return FHost.DevID; }
        }

        public TChlPageTXErr TXErrObj
        {
            get { return FTXErrObj; }
        }

        public void PutHost(THostPort AObj)
        {
            FHost = AObj;
        }
        
        public void ClearTXErr()
        {
            FHost.RCore.ClearTXError();
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].ClearTXErr();
            }
        }
    }
}
