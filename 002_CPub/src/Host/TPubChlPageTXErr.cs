/*
 * Ties the countdown in TCustomPubChlPageTXErr to a TPubChlPage owner, using its IsWarning as the
 * alarm and its ClearTXErr to clear. Any other owner never warns.
 */
namespace CPub.Host
{
    /// <summary>
    /// 通道故障反馈，通道为 TPubChlPage
    /// </summary>
    public class TPubChlPageTXErr : TCustomPubChlPageTXErr
    {
        protected override bool ChlIsWarning()
        {
            bool Result = false;
            if (FOwner is TPubChlPage)
            {
                Result = (FOwner as TPubChlPage).IsWarning;
            }
            return Result;
        }

        protected override void ClearTXErr()
        {
            // A different owner type is silently ignored.
            if (FOwner is TPubChlPage)
            {
                (FOwner as TPubChlPage).ClearTXErr();
            }
        }
    }
}
