/*
 * Plain value struct grouping a write-form flag, executable name, language ID, language file and
 * app path.
 */
using FenveDor;

namespace CPub.Lang
{
    public struct TNLIniData
    {
        public bool WriteForm { get; set; }

        public string EXEName { get; set; }

        public int LangID { get; set; }

        public string LangFile { get; set; }

        public string AppPath { get; set; }
    }
}
