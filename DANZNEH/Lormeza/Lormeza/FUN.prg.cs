/*
 * Provides static helpers: one returns a fixed comma-separated list of place names, one loads the
 * global holiday array from the sviatky table on the shared connection, and one builds a fixed
 * notice string ending in a newline.
 */
using XSharp;
using VO;
namespace Lormeza
{
    public static partial class Functions
    {
        public static __Usual _KontrolaVerzie(params __Usual[] args)
        {
            string cStr_zoznam_kontroly_verzie = ">>>verzia";
            string cStr_texty = "Northville,Eastbrook,Westfield,Southmoor,Lakeside,Hillcrest,Riverton,Oakdale,Pinehurst,Maplewood,Stonebridge,Brookhaven";
            return cStr_texty;
        }


        public static __Usual Napln_G_A_Sviatky(params __Usual[] args)
        {
            SQLSelect oSel;
            string cSQL = "";

            // The array is replaced before the query runs, so on a query error or an empty table
            // callers see an empty array, not earlier entries.
            Global.Functions.G_A_SVIATKY = new __Array();
            cSQL = "select * from sviatky ";
            oSel = new SQLSelect(cSQL, Global.Functions.oSpojenie1);
            oSel.Execute();

            if (!Utilities.Functions.ShowSelError_xide(false, false, oSel))
            {
                Utilities.Functions.OZT("Chyba pri hľadaní sviatku", cSQL);
                return __Usual._NIL;
            };

            // BoF and EoF both true means the select returned no rows.
            if ((bool)oSel.BoF && (bool)oSel.EoF)
            {
                return __Usual._NIL;
            };

            while (!oSel.EoF)
            {
                // Appends each row's sviatok value in result order.
                XSharp.RT.Functions.AAdd(Global.Functions.G_A_SVIATKY, oSel.FIELDGET("sviatok"));
                oSel.Skip();
            }

            oSel.Close();

            return __Usual._NIL;
        }


        public static __Usual NaplnInfo(params __Usual[] args) 
        {
            string cStr = "";
            cStr = cStr + "Žiadne upozornenie" + " " + "\n";
            return cStr;
        }
    }
}
