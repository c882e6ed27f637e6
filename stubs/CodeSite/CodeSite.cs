// Stand-in for Raize CodeSite logging (outside code, not served by any registry).
// Only the member the project calls; the message goes to the trace listeners.
using System.Diagnostics;

namespace Raize.CodeSiteLogging
{
    public static class CodeSite
    {
        public static void SendMsg(string AMsg)
        {
            Trace.WriteLine(AMsg, "CodeSite");
        }
    }
}
