/*
 * Keeps static fields shared by the program and provides NajdiDP, which searches the Pole_DRUHUhr
 * array. That array must be assigned before NajdiDP runs.
 */
using XSharp;

namespace HromadneUhrady
{
    public static class Functions
    {

        public static string AktOrder="", AktSelect="" ;
        public static string novy_edit="";
        public static int    PrenosRodcis;

        public static string LastBanka="";
        public static string LastKS="";
        public static string LastDruh="";
        public static string LastDatUhr="";
        public static string LastDatPrev="";
        public static __Array Pole_DRUHUhr;

        public static void Noop2()
        {
        }

        public static void Noop1()
        {

        }


        /// <summary>
        /// Compares the first character of each Pole_DRUHUhr entry with the first argument, using
        /// inexact equality, and returns the first entry that matches.
        /// </summary>
        public static __Usual NajdiDP(params __Usual[] args)
        {
            __Usual druhuhr = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            uint i;
            uint count = XSharp.RT.Functions.Len((__Usual)Pole_DRUHUhr);
            for (i = 1; i <= count; i++)
            {
                if (__Usual.__InexactEquals((__Usual)XSharp.Core.Functions.Left((string)Pole_DRUHUhr[(int)i - 1], 1), druhuhr))
                {
                    break;
                }
            }
            // The loop ends with i above count only when no entry matched. For example, with three
            // entries i ends at 4 and "x" is returned.
            if (i > count)
            {
                return "x";
            }
            return Pole_DRUHUhr[(int)i - 1];
        }

    }
}
