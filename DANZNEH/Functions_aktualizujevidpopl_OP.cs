using XSharp;
using static Global.Functions;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

namespace DANZNEH.Exe
{
    public static partial class Functions
    {
        /// <summary>
        /// The other residences (OP): payers whose person the population register holds with a residence other
        /// than permanent (T) or death (Z). Their rows are not changed; in test mode they are added to the report
        /// (args[0], by reference).
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "r" })]
        public static XSharp.__Usual AktualizujEvidpoplZEvidObyv_OP(params XSharp.__Usual[] args)
        {
            string r = args.Length > 0 ? (string)args[0] ?? "" : "";
            string sql = "select a.rodcis as e_rodcis,a.rc as e_rc,a.priezvisko as priezvisko,a.meno as meno,b.pobyt as o_pobyt";
            sql += " from evidpopl a," + G_EVIDOBYV + ".dbo.evidobyv b";
            sql += " where a.prav='.F.' and " + RT.StrTran((XSharp.__Usual)FEvidPodm, "rodcis in", "a.rodcis in");
            sql += " and a.rc=b.rodcis and b.pobyt not in ('T','Z')";
            VO.SQLSelect oSQL = (VO.SQLSelect)XSharp.__Usual.ToObject(UTILDZN.Functions.SQLSel(sql));
            if (oSQL == null || !(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSQL))
            {
                return false;
            }
            while (!oSQL.EoF)
            {
                if (GEvidobyvTest)
                {
                    r += " Iný pobyt: " + RT.Str(PoleSql(oSQL, "E_RODCIS"), 5, 0) + " " + Core.AllTrim((string)PoleSql(oSQL, "E_RC")) + " " + Core.AllTrim((string)PoleSql(oSQL, "PRIEZVISKO") + " " + (string)PoleSql(oSQL, "MENO"));
                    r += " Pobyt:" + Core.AllTrim((string)PoleSql(oSQL, "O_POBYT")) + "\r\n";
                }
                oSQL.Skip();
            }
            oSQL.Close();
            if (args.Length > 0)
            {
                args[0] = r;
            }
            return true;
        }
    }
}
