/*
 * Shortcuts that build a TNLangV2 over lan1.txt; GetLangID rereads that file on every call.
 */
using FenveDor;

namespace CPub.Lang
{


    public static class TNLangV2Func
    {
        public static TNLangV2 CreateLanObjDefault()
        {
            return new TNLangV2("lan1.txt");
        }

        public static int GetLangID()
        {
            return CreateLanObjDefault().GetLangID();
        }

    }

}
