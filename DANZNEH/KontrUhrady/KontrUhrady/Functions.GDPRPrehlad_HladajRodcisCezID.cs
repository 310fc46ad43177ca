/*
 * Resolves a numeric rodcis for an address record in two databases and returns it as a usual
 * value. The accounting database (psql_uct) supplies the GDPR parameter and the adresar row, and
 * the payer database (psql_popl) holds evidpopl. The value comes from the first check that yields
 * one: a direct link between the two tables, then a match on the personal identifier, then a match
 * on surname, first name, street and postal code. Each query runs on the same connection and is
 * closed before the next starts. A failed query shows its error and returns 0.
 */
using System;
using System.Linq;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace KontrUhrady
{
	public static partial class Functions
	{
        public static string DbYear = "";
        public static string DBPOPL1 = "";
        public static string PaymentSymbolsDzn2013 = "";
        public static string G_UHRKS = "";
        public static string CurrentCustomer = "";

        /// <summary>
        /// Clipper calling convention: arguments arrive positionally in args, and any that are not
        /// passed become NIL; rok is read but not used in any query.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pspojenie", "pID", "rok", "psql_popl", "psql_uct" })]
        public static __Usual GDPRPrehlad_HladajRodcisCezID(params __Usual[] args)
        {
            var count = args == null ? 0 : args.Length;
            var pspojenie = count >= 1 ? args[0] : __Usual._NIL;
            var pID = count >= 2 ? args[1] : __Usual._NIL;
            var rok = count >= 3 ? args[2] : __Usual._NIL;
            var psql_popl = count >= 4 ? args[3] : __Usual._NIL;
            var psql_uct = count >= 5 ? args[4] : __Usual._NIL;
            // With no connection argument, the queries run on spojenie1.
            __Usual oSpoj = IsNil(pspojenie) ? (__Usual)spojenie1 : pspojenie;

            var nRod = 0;var nPop=0;var nRodcis=0;

            string cGdpr = "";string cRodcis = "";string cMeno = "";
            string cPriez = "";string cDruh = "";
            string cUlicabc = "";
            string cPsc = "";
            string cSql = "";

            nRod = 0;nPop = 0;nRodcis = 0;cGdpr = "";
            // Reads the GDPR switch from paramsam; its value decides whether the address query
            // below joins kirt.
            cSql = (string)((__Usual)"select hodnota from " + psql_uct + (__Usual)".dbo.paramsam where kod='GDPR'");

            var oRd5 = new SQLSelect(SQLO(cSql), oSpoj);
            __Usual u;
            oRd5.Execute();
            // A non-null Status means the query failed. The error is shown and 0 is returned, so
            // callers get 0 both on failure and when nothing is found.
            if (oRd5.Status != null)
            {
                Send(oRd5.ErrInfo, "ShowErrorMsg");
                oRd5 = null;
                return 0;
            }
            else
            {
                // BoF and EoF both true means an empty result; cGdpr then stays "" and the
                // non-GDPR query is used later.
                if (!(oRd5.BoF && oRd5.EoF))
                {
                    cGdpr = (string)oRd5.FIELDGET(ColumnSymbols._hodnota);
                }
                oRd5.Close();

                // dap_rodcis is the payer number stored on the address; nRod stays 0 if the row is
                // missing.
                cSql = (string)((__Usual)"select dap_rodcis from " + psql_uct + (__Usual)".dbo.adresar where id_adr=" + AllTrim(Str(pID)));
                var oRd = new SQLSelect(SQLO(cSql), oSpoj);
                oRd.Execute();
                if (oRd.Status != null)
                {
                    Send(oRd.ErrInfo, "ShowErrorMsg");
                    oRd = null;
                    return 0;
                }
                else
                {
                    if (!(oRd.BoF && oRd.EoF))
                    {
                        nRod = (int)oRd.FIELDGET(ColumnSymbols._dap_rodcis);
                    }
                    oRd.Close();


                    // Reads the payer number that evidpopl links back to this address through
                    // idca.
                    cSql = (string)((__Usual)"select rodcis from " + psql_popl + (__Usual)".dbo.evidpopl where idca=" + AllTrim(Str(pID)));
                    var oPop = new SQLSelect(SQLO(cSql), oSpoj);
                    oPop.Execute();
                    if (oPop.Status != null)
                    {
                        Send(oPop.ErrInfo, "ShowErrorMsg");
                        oPop = null;
                        return 0;
                    }
                    else
                    {
                        if (!(oPop.BoF && oPop.EoF))
                        {
                            nPop = (int)oPop.FIELDGET(ColumnSymbols._rodcis);
                        }
                        oPop.Close();

                        // Both links must be positive and agree. For example, nRod 1234 and nPop
                        // 1234 return 1234 at once, but nRod 1234 with nPop 0 falls through to the
                        // searches below.
                        if ((nRod > 0) && (nPop > 0) && (nRod == nPop))
                        {
                            nRodcis = nRod;
                            u = nRodcis;
                            return u;
                        }
                        // When GDPR is "ANO", street and number come from ubc, aliased to ulica_bc
                        // so the field read below is the same in both branches.
                        if (__StringEquals(cGdpr, "ANO"))
                        {
                            cSql = (string)((__Usual)"select druh,rodcis,titul_pred,meno,priezvisko,ubc as ulica_bc,cislo_or,psc,mesto from " + psql_uct +
                            (__Usual)".dbo.adresar a," + psql_uct + (__Usual)".dbo.kirt k where id_adr=" + AllTrim(Str(pID)));
                            // Pairs each address with its kirt row; for id_adr 5 the row with kiri
                            // 15 is joined.
                            cSql += " and k.kiri=a.id_adr*3";
                        }
                        else {
                            cSql = (string)((__Usual)"select druh,rodcis,titul_pred,meno,priezvisko,ulica_bc,cislo_or,psc,mesto from "+ psql_uct + 
                            (__Usual)".dbo.adresar  where id_adr="+AllTrim(Str(pID)));
                        }
                        var oRdc4 = new SQLSelect(SQLO(cSql), oSpoj);
                     
                        oRdc4.Execute();
                        if (oRdc4.Status != null)
                        {
                            Send(oRdc4.ErrInfo, "ShowErrorMsg");
                            oRdc4 = null;
                            return 0;
                        }
                        else
                        {
                            // No address row returns an empty string rather than 0.
                            if (oRdc4.BoF && oRdc4.EoF)
                            {
                                oRdc4.Close();
                                return "";
                            }
                            else
                            {
                                cDruh = AllTrim((string)oRdc4.FIELDGET(ColumnSymbols._druh));
                                // Street and house number are joined with one space to match the
                                // single ulica column compared in the last query.
                                cUlicabc = AllTrim((string)oRdc4.FIELDGET(ColumnSymbols._ulica_bc))+ " " + AllTrim((string)oRdc4.FIELDGET(ColumnSymbols._cislo_or));
                                // Spaces are removed from the postal code, so "811 01" becomes
                                // "81101", to compare with the trimmed Str(psc) on the server.
                                cPsc = StrTran(AllTrim((string)oRdc4.FIELDGET(ColumnSymbols._psc)), " ", "");
                                cRodcis = StrTran(AllTrim((string)oRdc4.FIELDGET(ColumnSymbols._rodcis)), "/", "");
                                cPriez = AllTrim((string)oRdc4.FIELDGET(ColumnSymbols._priezvisko));

                                // For kind "P" the first name is left empty, so the last query
                                // matches only payers whose trimmed meno is empty.
                                if(cDruh != "P")
                                {
                                    cMeno = AllTrim((string)oRdc4.FIELDGET(ColumnSymbols._meno));
                                }
                                else
                                {
                                    cMeno = "";
                                }
                                oRdc4.Close();
                                // Compares identifiers with slashes removed on both sides:
                                // "750101/1234" here and RC in SQL both become "7501011234".
                                // Apostrophes are doubled to keep the literal intact.
                                cSql = (string)((__Usual)"select rodcis from " + psql_popl + (__Usual)".dbo.evidpopl where replace(rtrim(ltrim(RC)),'/','')='" + cRodcis.Replace("'", "''") + "'");
                                var oRdr18 = new SQLSelect(SQLO(cSql), oSpoj);
                                oRdr18.Execute();
                                if (oRdr18.Status != null)
                                {
                                    Send(oRdr18.ErrInfo, "ShowErrorMsg");
                                    oRdr18 = null;
                                    return 0;
                                }
                                else
                                {
                                    // With no match nRodcis keeps 0, which sends control to the
                                    // name-and-address search.
                                    if (oRdr18.BoF && oRdr18.EoF)
                                    {
                                        oRdr18.Close();
                                    }
                                    else
                                    {
                                        nRodcis = (int)oRdr18.FIELDGET(ColumnSymbols._rodcis);
                                    }
                                    oRdr18.Close();
                                    // A positive payer number from the identifier match is
                                    // returned without further searching.
                                    if(nRodcis > 0)
                                    {
                                        u = nRodcis;
                                        return u;
                                    }
                                    else
                                    {
                                        // Last fallback: all four trimmed fields must be equal,
                                        // and only the first matching row's rodcis is taken.
                                        cSql = (string)((__Usual)"select rodcis from " + psql_popl + (__Usual)".dbo.evidpopl where rtrim(ltrim(priezvisko))='" + cPriez.Replace("'", "''") + "'");
                                        cSql += " and rtrim(ltrim(meno))='" + cMeno.Replace("'", "''") + "'";
                                        cSql += " and rtrim(ltrim(ulica))='" + cUlicabc.Replace("'", "''") + "'";
                                        cSql += " and RTrim(LTrim(Str(psc)))='" + cPsc.Replace("'", "''") + "'";
                                        var oRdr11 = new SQLSelect(SQLO(cSql), oSpoj);

                                        oRdr11.Execute();
                                        if (oRdr11.Status != null)
                                        {
                                            Send(oRdr11.ErrInfo, "ShowErrorMsg");
                                            oRdr11 = null;
                                            return 0;
                                        }
                                        else
                                        {
                                            if (oRdr11.BoF && oRdr11.EoF)
                                            {
                                                oRdr11.Close();
                                            }
                                            else
                                            {
                                                nRodcis = (int)oRdr11.FIELDGET(ColumnSymbols._rodcis);
                                            }
                                            oRdr11.Close();
                                            // Returns the number found, or 0 when no payer
                                            // matched.
                                            u = nRodcis;
                                            return u;
                                        }
                                       
                                    }
                                }
                            }
                        }


                    }


                }
           
            }
            
        }
    }
}

/// <summary>
/// Generic delegate type for a function that takes one argument of type T1 and returns TResult.
/// </summary>
internal delegate TResult ColumnValueGetter<T1, TResult>(T1 p0);
