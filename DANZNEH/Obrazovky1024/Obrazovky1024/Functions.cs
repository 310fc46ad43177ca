/*
 * Sets the shared global screen-type value to 1024 through a Clipper-convention function.
 */
namespace Obrazovky1024
{
    public static class Functions
    {
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static XSharp.__Usual NastavTypObrazovky(params XSharp.__Usual[] g)
        {
            // Arguments in g are ignored, and the call always returns NIL.
            Global.Functions.G_TYP_OBRAZOVKY = 1024;
            return XSharp.__Usual._NIL;
        }

        public static void ResetScreenState()
        {
        }

        public static void ReleaseScreenState()
        {
        }
    }
}
