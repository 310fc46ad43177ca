/*
 * Static functions accept any number of __Usual arguments, ignore all of them, and return fixed
 * values: a name, a one-line info header, or NIL.
 */
using XSharp;

namespace Z18_ZALMEZO
{
    public static class Functions
    {
        public static __Usual _KontrolaVerzie(params __Usual[] j)
        {
            __Usual cVerzia = ">>>verzia";

            return "Zalmezo";
        }

        public static __Usual NaplnInfo(params __Usual[] j)
        {
            string cInfo = "";
            // The returned header always ends with a newline character.
            cInfo += "Zalmezo------------------------------------------------" + "\n" + "";

            return cInfo;
        }

        public static __Usual NaplnUhrady(params __Usual[] j)
        {
            return __Usual._NIL;
        }
    }
}
