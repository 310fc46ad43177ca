/*
 * Exposes user-defined functions: rpFunctionList returns their signature strings, and Test adds
 * its two arguments. The init and exit hooks are empty.
 */
using XSharp;


namespace ReportPro3_UDF
{
    public static class Functions
    {

        public static void InitProcess()
        {

        }

        public static void EXITProcess()
        {

        }


        public static XSharp.__Array rpFunctionList()
        {
            XSharp.__Array aFunctions = new XSharp.__Array();

            // The listed entry names Test with its two parameters.
            aFunctions.Add("Test(x1,x2)");

            return aFunctions;
        }

        [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "nValue1", "nValue2" })]
        public static XSharp.__Usual Test(params XSharp.__Usual[] args)
        {
            // A null argument array counts as zero arguments, so every missing parameter becomes
            // NIL.
            var pCount = args == null ? 0 : args.Length;
            __Usual value1 = pCount >= 1 ? args[0] : __Usual._NIL  ;
            __Usual value2 = pCount >= 2 ? args[1] : __Usual._NIL  ;
            
            return value1 + value2;
            
        }


    }
}
