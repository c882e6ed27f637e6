/*
 * A plain typed list of TListMFile objects, with no added behaviour.
 */
using System.Collections.Generic;

namespace N61100.UIHost.SEQ_CC
{
    class TListMFileList : System.Collections.Generic.List<TListMFile>
    { }
}
