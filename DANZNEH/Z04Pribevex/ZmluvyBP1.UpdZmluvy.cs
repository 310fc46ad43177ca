/*
 * Saves the contract form of this data window back to its database row by building one SQL UPDATE
 * string from the form's controls. The row comes from the given server or, when none is passed,
 * from the server of the active browser, and is matched by its tmst value. Text, date and number
 * controls go through the SqlText, SqlDatum and SqlCislo helpers, and VS is filled through
 * DatumPodania when needed. The statement runs through the owner, which then rolls back or
 * commits; when the p_dan tax value changed, the owner also journals the old and new values.
 */
using XSharp;

public partial class ZmluvyBP1 : VO.DataWindow {
    [XSharp.Internal.ClipperCallingConvention(new string[] { "ppointer" })]
    public virtual __Usual UpdZmluvy(params __Usual[] uiArgs) {
        // Clipper calling convention: the server may be omitted, in which case oServer starts as
        // NIL.
        int nArgs = uiArgs != null ? uiArgs.Length : 0;
        __Usual oServer = nArgs >= 1 ? uiArgs[0] : __Usual._NIL;
        try {
            string qry = "";
            // With no server passed, the row comes from the active browser, so the caller must
            // have one open.
            if (__Usual.__InexactEquals(oServer, __Usual._NIL)) {
                oServer = XSharp.RT.Functions.IVarGet(oAktBrowser, "server");
            }

            bool jebioby;
            // Compares the row's stored p_dan with the form's p_dan before the update; true means
            // the tax value changed. It is read now, while the server still holds the old value,
            // and is used later to decide journaling.
            bool oldjebDan = !(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oServer), "p_dan") == ((VO.Control)oDCp_dan).Value);

            qry = (string)((__Usual)"update " + Global.Functions.G_FORMAT[0] + " set rodcis='" + SqlText((VO.TextControl)oDCRODCIS) + "'");
            qry = qry + ",rodcis1='" + SqlText((VO.TextControl)oDCRODCIS1) + "'";
            // This clause leaves its quote open; the next line starts with "'," to close it, and
            // the same pattern runs through the date fields and pozn below.
            qry = qry + ",priezvisko='" + SqlText(oDCPRIEZVISKO);
            qry = qry + "',ks='" + SqlText(oDCKs);
            qry = qry + "',prav='" + ((bool)((VO.Control)oDCprav).Value ? ".T." : ".F.") + "'";
            // VS is filled from the datum_podania value of the global evidence browser, not from a
            // control on this form; with the register not open, from the row's payer in evidpopl.
            qry = qry + ",VS='" + SqlText(Global.Functions.oEvidOknoBr == null ? DatumPodania(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oServer), "rodcis")) : (string)XSharp.RT.Functions.IVarGet(Global.Functions.oEvidOknoBr, "datum_podania")) + "'";
            qry = qry + ",evc='" + SqlText(oDCEVC);
            qry = qry + "',pov_ucel='" + SqlText(oDCpov_ucel);
            qry = qry + "',predmet='" + SqlText(oDCpredmet);

            // A first character that sorts below "0", such as the leading space of an unfilled
            // date or an empty text, writes ten spaces instead of the control text; "15.03.2020"
            // starts with "1" and is written as typed.
            if (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(((VO.TextControl)oDCPLATNOD).CurrentText, 1, 1), "0") < 0) {
                qry = qry + "',platnod='" + XSharp.Core.Functions.Space(10u);
            } else {
                qry = qry + "',platnod='" + SqlText(oDCPLATNOD);
            }

            if (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(((VO.TextControl)oDCPLATNDO).CurrentText, 1, 1), "0") < 0) {
                qry = qry + "',platndo='" + XSharp.Core.Functions.Space(10u);
            } else {
                qry = qry + "',platndo='" + SqlText(oDCPLATNDO);
            }

            if (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(((VO.TextControl)oDCAKTOD).CurrentText, 1, 1), "0") < 0) {
                qry = qry + "',aktod='" + XSharp.Core.Functions.Space(10u);
            } else {
                qry = qry + "',aktod='" + SqlText(oDCAKTOD);
            }

            if (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(((VO.TextControl)oDCAKTDO).CurrentText, 1, 1), "0") < 0) {
                // The last date clause closes its own quote, so the numeric columns that follow
                // start without one.
                qry = qry + "',aktdo='" + XSharp.Core.Functions.Space(10u) + "'";
            } else {
                qry = qry + "',aktdo='" + SqlText(oDCAKTDO) + "'";
            }

            // Numeric columns are written unquoted as plain literals made by SqlCislo.
            qry = qry + ",najom1=" + SqlCislo(oDCnajom1);
            qry = qry + ",sluzby1=" + SqlCislo(oDCsluzby1);
            qry = qry + ",mesiac1=" + SqlCislo(oDCmesiac1);
            qry = qry + ",najom2=" + SqlCislo(oDCnajom2);
            qry = qry + ",sluzby2=" + SqlCislo(oDCsluzby2);
            qry = qry + ",mesiac2=" + SqlCislo(oDCmesiac2);
            qry = qry + ",najom3=" + SqlCislo(oDCnajom3);
            qry = qry + ",sluzby3=" + SqlCislo(oDCsluzby3);
            qry = qry + ",mesiac3=" + SqlCislo(oDCmesiac3);
            qry = qry + ",najom4=" + SqlCislo(oDCnajom4);
            qry = qry + ",sluzby4=" + SqlCislo(oDCsluzby4);
            qry = qry + ",mesiac4=" + SqlCislo(oDCmesiac4);
            qry = qry + ",najom5=" + SqlCislo(oDCnajom5);
            qry = qry + ",sluzby5=" + SqlCislo(oDCsluzby5);
            qry = qry + ",mesiac5=" + SqlCislo(oDCmesiac5);
            qry = qry + ",najom6=" + SqlCislo(oDCnajom6);
            qry = qry + ",sluzby6=" + SqlCislo(oDCsluzby6);
            qry = qry + ",mesiac6=" + SqlCislo(oDCmesiac6);
            qry = qry + ",najom7=" + SqlCislo(oDCnajom7);
            qry = qry + ",sluzby7=" + SqlCislo(oDCsluzby7);
            qry = qry + ",mesiac7=" + SqlCislo(oDCmesiac7);
            qry = qry + ",najom8=" + SqlCislo(oDCnajom8);
            qry = qry + ",sluzby8=" + SqlCislo(oDCsluzby8);
            qry = qry + ",mesiac8=" + SqlCislo(oDCmesiac8);
            qry = qry + ",najom9=" + SqlCislo(oDCnajom9);
            qry = qry + ",sluzby9=" + SqlCislo(oDCsluzby9);
            qry = qry + ",mesiac9=" + SqlCislo(oDCmesiac9);
            qry = qry + ",najom10=" + SqlCislo(oDCnajom10);
            qry = qry + ",sluzby10=" + SqlCislo(oDCsluzby10);
            qry = qry + ",mesiac10=" + SqlCislo(oDCmesiac10);
            qry = qry + ",najom11=" + SqlCislo(oDCnajom11);
            qry = qry + ",sluzby11=" + SqlCislo(oDCsluzby11);
            qry = qry + ",mesiac11=" + SqlCislo(oDCmesiac11);
            qry = qry + ",najom12=" + SqlCislo(oDCnajom12);
            qry = qry + ",sluzby12=" + SqlCislo(oDCsluzby12);
            qry = qry + ",mesiac12=" + SqlCislo(oDCmesiac12);
            qry = qry + ",p_dan=" + SqlCislo(oDCp_dan);
            qry = qry + ",uhrp_dan=" + SqlCislo(oDCuhrp_dan);
            qry = qry + ",zvysp_dan=" + SqlCislo(oDCzvysp_dan);
            qry = qry + ",pokuty=" + SqlCislo(oDCpokuty);
            qry = qry + ",uhrpok=" + SqlCislo(oDCuhrpok);
            qry = qry + ",zvyspok=" + SqlCislo(oDCzvyspok);
            qry = qry + ",ulava_perc=" + SqlCislo(oDCulava_perc);
            qry = qry + ",ulava=" + SqlCislo(oDCulava);
            // Unlike the other amounts, spolu is wrapped in quotes, and its closing quote comes
            // from the next line.
            qry = qry + ",spolu='" + SqlCislo(oDCspolu);
            qry = qry + "',pozn='" + SqlText(oDCpozn);
            qry = qry + "',korekcia='" + ((bool)((VO.Control)oDCKorekcia).Value ? ".T." : ".F.") + "'";

            qry = qry + ",meno_naj='" + SqlText(oDCmeno_naj) + "'";
            // SqlDatum turns a blank date mask into an empty string, so an unfilled birth date is
            // written as ''.
            qry = qry + ",datnar_n='" + SqlDatum(oDCdatnar_n) + "'";
            qry = qry + ",pozn_naj='" + SqlText(oDCpozn_naj) + "'";
            qry = qry + ",meno_naj1='" + SqlText(oDCmeno_naj1) + "'";
            qry = qry + ",datnar_n1='" + SqlDatum(oDCdatnar_n1) + "'";
            qry = qry + ",pozn_naj1='" + SqlText(oDCpozn_naj1) + "'";
            qry = qry + ",meno_naj2='" + SqlText(oDCmeno_naj2) + "'";
            qry = qry + ",datnar_n2='" + SqlDatum(oDCdatnar_n2) + "'";
            qry = qry + ",pozn_naj2='" + SqlText(oDCpozn_naj2) + "'";
            qry = qry + ",meno_naj3='" + SqlText(oDCmeno_naj3) + "'";
            qry = qry + ",datnar_n3='" + SqlDatum(oDCdatnar_n3) + "'";
            qry = qry + ",pozn_naj3='" + SqlText(oDCpozn_naj3) + "'";
            qry = qry + ",meno_naj4='" + SqlText(oDCmeno_naj4) + "'";
            qry = qry + ",datnar_n4='" + SqlDatum(oDCdatnar_n4) + "'";
            qry = qry + ",pozn_naj4='" + SqlText(oDCpozn_naj4) + "'";

            qry = qry + ",meno_byt='" + SqlText(oDCmeno_byt) + "'";
            qry = qry + ",datnar_b='" + SqlDatum(oDCdatnar_b) + "'";
            qry = qry + ",vztah_byt='" + SqlText(oDCvztah_byt) + "'";
            qry = qry + ",pozn_byt='" + SqlText(oDCpozn_byt) + "'";
            qry = qry + ",meno_byt1='" + SqlText(oDCmeno_byt1) + "'";
            qry = qry + ",datnar_b1='" + SqlDatum(oDCdatnar_b1) + "'";
            qry = qry + ",vztah_byt1='" + SqlText(oDCvztah_byt1) + "'";
            qry = qry + ",pozn_byt1='" + SqlText(oDCpozn_byt1) + "'";
            qry = qry + ",meno_byt2='" + SqlText(oDCmeno_byt2) + "'";
            qry = qry + ",datnar_b2='" + SqlDatum(oDCdatnar_b2) + "'";
            qry = qry + ",vztah_byt2='" + SqlText(oDCvztah_byt2) + "'";
            qry = qry + ",pozn_byt2='" + SqlText(oDCpozn_byt2) + "'";
            qry = qry + ",meno_byt3='" + SqlText(oDCmeno_byt3) + "'";
            qry = qry + ",datnar_b3='" + SqlDatum(oDCdatnar_b3) + "'";
            qry = qry + ",vztah_byt3='" + SqlText(oDCvztah_byt3) + "'";
            qry = qry + ",pozn_byt3='" + SqlText(oDCpozn_byt3) + "'";
            qry = qry + ",meno_byt4='" + SqlText(oDCmeno_byt4) + "'";
            qry = qry + ",datnar_b4='" + SqlDatum(oDCdatnar_b4) + "'";
            qry = qry + ",vztah_byt4='" + SqlText(oDCvztah_byt4) + "'";
            qry = qry + ",pozn_byt4='" + SqlText(oDCpozn_byt4) + "'";

            // The row is found only by the server's tmst value; if no row has it, the update
            // changes nothing.
            qry = (string)((__Usual)qry + " where tmst='" + XSharp.RT.Functions.IVarGet(__Usual.ToObject(oServer), "tmst") + "'");

            // jebioby holds the owner's StmtExec result; on failure the owner rolls back and false
            // is returned, and the finally block still runs.
            jebioby = (bool)XSharp.RT.Functions.Send(Owner, "StmtExec", qry);
            if (!jebioby) {
                XSharp.RT.Functions.Send(Owner, "Rollback");
                return false;
            }

            // The journal entry is written only when the form was changed and p_dan differs; it
            // receives tmst, CCODE, the rodcis value, the table name, the new p_dan from the form
            // and the server's p_dan. BolaZmena is reset in both cases.
            if (BolaZmena) {
                if (oldjebDan) {
                    XSharp.RT.Functions.Send(Owner, "P_Zurnal", XSharp.RT.Functions.IVarGet(__Usual.ToObject(oServer), "tmst"), (__Usual)Global.Functions.CCODE, ((VO.Control)oDCRODCIS).Value, "U", "M", Global.Functions.G_FORMAT[0], ((VO.Control)oDCp_dan).Value, __Usual._NIL, XSharp.RT.Functions.IVarGet(__Usual.ToObject(oServer), "p_dan"));
                }
                BolaZmena = false;
            }

            // Commit is reached only after a successful statement and any journal call.
            XSharp.RT.Functions.Send(Owner, "Commit");
            return true;
        }
        finally {
            // Writes the resolved server back into the argument slot, so a caller who passed NIL
            // gets the browser's server; with no argument slot there is nothing to write back.
            if (nArgs >= 1) {
                uiArgs[0] = oServer;
            }
        }
    }

    /// <summary>
    /// Trims the text and doubles each single quote so it fits inside a quoted SQL literal; "O'Neil
    /// " becomes "O''Neil". A null result is passed through unchanged.
    /// </summary>
    private static string SqlText(string cText) {
        string cValue = XSharp.Core.Functions.AllTrim(cText);
        return cValue == null ? cValue : cValue.Replace("'", "''");
    }

    /// <summary>The datum_podania of payer nRodcis in evidpopl (empty when none).</summary>
    private static string DatumPodania(__Usual nRodcis) {
        // The rodcis value goes in as the ? parameter of the query on the oSpojenie1 connection.
        var oSel = new VO.SQLSelect("select datum_podania from evidpopl where rodcis=?", Global.Functions.oSpojenie1);
        oSel.Execute(nRodcis);
        // With no matching row the cursor is at EoF, the value stays NIL, and the method returns
        // an empty string.
        __Usual cDatum = oSel.EoF ? __Usual._NIL : oSel.FIELDGET(new __Symbol("datum_podania"));
        // The cursor is closed before the result is converted.
        oSel.Close();
        return XSharp.RT.Functions.IsNil(cDatum) ? "" : (string)cDatum;
    }

    private static string SqlText(VO.TextControl oControl) {
        return SqlText((string)oControl.CurrentText);
    }

    private static string SqlDatum(VO.TextControl oControl) {
        // A control showing only the blank "  .  .    " pattern gives an empty string; any other
        // text is trimmed and escaped like plain text.
        return __Usual.__InexactEquals(oControl.CurrentText, "  .  .    ") ? "" : SqlText(oControl);
    }

    private static string SqlCislo(VO.Control oControl) {
        // Formats the control value to width 13 with two decimals, trims the padding and turns any
        // comma into a dot, so 1234.5 becomes "1234.50".
        return (string)XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oControl.Value, 13, 2)), ",", ".");
    }
}
