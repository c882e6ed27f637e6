using System.Collections.Generic;

namespace NXI3200.UIHost.SEQ_CC
{
    /// <summary>
    /// Ordered collection of sequence lists.
    /// </summary>
    class TListMFileList : System.Collections.Generic.List<TListMFile>
    { }
}
