/*
 * Plain list of TFXChlPage entries with no added members.
 */
using System.Collections.Generic;

namespace N1200.DataFX;

public class TFXChlPageList : List<TFXChlPage>
{
}
