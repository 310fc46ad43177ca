/*
 * Adds handlers to the document window for registry and electronic-filing tasks. One handler finds
 * registry entries whose assigned name does not match the payer's surname and shows them as a
 * four-column report in an info panel. Another stamps documents with today's date and the text
 * "Iná pošta" in cisposta, then commits or rolls back through the owner and reopens the list. Two
 * handlers look up the id_upvs of the current record, store it in aTalmelorOknoUpvs and close the
 * window. SqlEscape is used on the text values placed into these SQL strings.
 */
using System.Runtime.CompilerServices;
using VO;
using XSharp;
using static UTILDZN.Functions;
using static Global.Functions;
using static POMOCNE.Functions;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

#pragma warning disable 219, 414

public partial class DokladOkno : DataWindow
{

/// <summary>
/// Lists registry entries for the current year G_ROK whose assigned description does not match the
/// linked payer, then shows them in a new InfoPanel under oShellOkno.
/// </summary>
[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual __Usual Užívateľ__4([CompilerGenerated] params __Usual[] x) {
    string cSloc;
    SQLSelect oPom;
    string iSave;
    string iSave_r;
    string cIns;
    string cIna;
    string cNaz;
    string cMeno;
    string cTitul;
    string cPra;
    string cUli;
    string cRC;
    string cPsc;
    string cMst;
    __Array aZoznam;
    __Array aZoznam28;
    aZoznam = RT.ArrayCreate(0);
    aZoznam28 = RT.ArrayCreate(0);

    // Joins registry records to documents on cisposta = evc_zaznam_rok and to payers on rodcis.
    cSloc = "select evc_zaznam_rok,pridelene_popis,e.priezvisko as priezvisko,e.ulica as ulica,e.meno as meno,e.titul as titul,d.rodcis as rodcis,e.nazov as mesto,d.ks as ks,e.prav as prav,e.psc as psc ";
    cSloc += " from posta_zalmezo.dbo.r_zaznam  R, doklady D, evidpopl E ";
    cSloc += " where rok_dennik='" + SqlEscape(G_ROK) + "'" + "  and cisposta=evc_zaznam_rok and e.rodcis=d.rodcis";
    // A row counts as wrong only when the first three characters of pridelene_popis differ from
    // the first three of the payer's surname.
    cSloc += " and Left(pridelene_popis,3)<>Left(e.priezvisko,3)";
    cSloc += " and d.a_rok='" + SqlEscape(G_ROK) + "'" + "";
    // For the "welnozo" code (compared in lower case) every KS value is included. Otherwise the
    // report is limited to the first entry of G_INDKS.
    if (!RT.__StringEquals(Core.Lower(CCODE), "welnozo")) {
      cSloc = cSloc + " and d.KS='" + SqlEscape(RT.AsString(G_INDKS[0])) + "'";
    }
    oPom = new SQLSelect(cSloc, new __Usual(oSpojenie1));
    oPom.Execute();
    if (!(bool)ShowSelError_xide(false, false, new __Usual(oPom))) {
        OZT("Chyba pri hľadaní fakturačnej adresy", cSloc);
    } else {
        // BoF and EoF both true means the query returned no rows.
        if ((bool)oPom.BoF && (bool)oPom.EoF) {
            OZT("Oznam", "Žiadny chybný záznam v registratúre");
        } else {
            while (!(bool)oPom.EoF) {
                // Both text columns of the report are padded to 65 characters so the rows line up.
                cIns = (string)leftJustify(oPom.FIELDGET(FormFieldSymbols._pridelene_popis), 65);
                cNaz = Core.AllTrim((string)oPom.FIELDGET(FormFieldSymbols._priezvisko));
                cMeno = Core.AllTrim((string)oPom.FIELDGET(FormFieldSymbols._meno));
                cTitul = Core.AllTrim((string)oPom.FIELDGET(FormFieldSymbols._titul));
                cPra = Core.AllTrim((string)oPom.FIELDGET(FormFieldSymbols.ClientRight));
                cUli = Core.AllTrim((string)oPom.FIELDGET(FormFieldSymbols._ulica));
                // cRC holds the payer's postal code, turned to text by Str and trimmed; cPsc is
                // that value passed to rightJustify with width 5 and fill "0".
                cRC = Core.AllTrim(RT.Str(oPom.FIELDGET(FormFieldSymbols.PostalCode)));
                cPsc = (string)rightJustify(cRC, 5, "0");
                cMst = Core.AllTrim((string)oPom.FIELDGET(FormFieldSymbols._mesto));
                // When prav reads ".T.", first name and title are left out of the address line.
                if (RT.__StringEquals(cPra, ".T.")) {
                    cIna = (string)leftJustify(cNaz + "," + cUli + "," + cPsc + " " + cMst, 65);
                } else {
                    cIna = (string)leftJustify(cNaz + " " + cMeno + " " + cTitul + "," + cUli + "," + cPsc + " " + cMst, 65);
                }
                // The record number is formatted to width 7 and rodcis to width 5, matching the
                // "Č.zázn." and "VS" header cells.
                iSave = RT.Str(oPom.FIELDGET(FormFieldSymbols._evc_zaznam_rok), 7, 0);
                iSave_r = RT.Str(oPom.FIELDGET(FormFieldSymbols._rodcis), 5, 0);
                RT.AAdd(aZoznam, new __Array(new __Usual[] { iSave, cIns, iSave_r, cIna }));
                oPom.Skip();
            }
            oPom.Close();
            // The header row has the same four cells as each data row, with the last label taken
            // from CCODE or G_FORMAT[0].
            RT.AAdd(aZoznam28, new __Array(new __Usual[] { "Č.zázn.", leftJustify("Chybný záznam v registratúre", 65), "VS   ", RT.__StringEquals(Core.Lower(CCODE), "welnozo") ? leftJustify("Welnozo", 65) : leftJustify(G_FORMAT[0], 65) }));
            // The report text is built from four columns and starts with a line break.
            cSloc = (string)((__Usual)"\r\n" + ZobrazMultiPoleCelkom(aZoznam, 4, "", aZoznam28));
            oInfoPanel = new InfoPanel(new __Usual(oShellOkno));
            RT.__InternalSend(new __Usual(oInfoPanel), "napln", new __Usual[] { "Kontrola zápisu do registratúry", cSloc });
            RT.__InternalSend(new __Usual(oInfoPanel), "show", new __Usual[0]);
        }
    }
    return __Usual._NIL;
}

/// <summary>
/// Marks documents as sent by other post with today's date. In the overall view every record
/// matching the owner's current filter is updated; otherwise only the current record. Returns false
/// when the statement fails, NIL otherwise.
/// </summary>
[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual __Usual Užívateľ__5([CompilerGenerated] params __Usual[] x) {
    string SLocal;
    string cRODCIS;
    __Usual cWhere;
    bool nSave_;
    __Usual _retval;

    // cWhere comes from the owner's ZistiWhere applied to the server's SQLString and is used only
    // in the overall-view branch.
    cWhere = RT.__InternalSend(this.Owner, "ZistiWhere", new __Usual[] { RT.IVarGet(__Usual.ToObject(Server), "SQLString") });
    if (!(bool)POMOCNE.Functions.CelkovyPohlad() && !RT.Empty(RT.IVarGet(__Usual.ToObject(Server), "datposta"))) {
        OZT("Oznam", "Doklad už bol zaslaný do pošty");
        return __Usual._NIL;
    }
    if ((bool)POMOCNE.Functions.CelkovyPohlad()) {
        SLocal = (string)((__Usual)("update doklady set datposta='" + RT.DToC(RT.Today()) + "'" + ",cisposta='Iná pošta' where ") + cWhere);
        // Records that already have a post date are left unchanged.
        SLocal += " and (len(datposta)=0 or datposta IS NULL)";
        nSave_ = (bool)RT.__InternalSend(this.Owner, "StmtExec", new __Usual[] { SLocal });
        if (!nSave_) {
            RT.__InternalSend(this.Owner, "Rollback", new __Usual[0]);
            _retval = false;
        } else {
            RT.__InternalSend(this.Owner, "Commit", new __Usual[0]);
            // The list is reopened only after a successful commit.
            SP4_ReOpenPomSQL(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
            _retval = __Usual._NIL;
        }
    } else {
        cRODCIS = (string)RT.__InternalSend(Server, "FIELDGET", new __Usual[] { FormFieldSymbols._tmst });
        // The single record is found by its tmst value.
        SLocal = "update doklady set datposta='" + RT.DToC(RT.Today()) + "'" + ",cisposta='Iná pošta' where " + "tmst='" + SqlEscape(cRODCIS) + "'";
        nSave_ = (bool)RT.__InternalSend(this.Owner, "StmtExec", new __Usual[] { SLocal });
        if (!nSave_) {
            RT.__InternalSend(this.Owner, "Rollback", new __Usual[0]);
            _retval = false;
        } else {
            RT.__InternalSend(this.Owner, "Commit", new __Usual[0]);
            // The current RECNO is passed when reopening.
            SP4_ReOpenPomSQL(RT.IVarGet(__Usual.ToObject(Server), "RECNO"), __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
            _retval = __Usual._NIL;
        }
    }
    return _retval;
}

/// <summary>
/// Looks up id_upvs for the current record in the table named by G_FORMAT[0]; without one it warns
/// and stays open, otherwise it stores {true, "", id}, commits on the shell window and closes.
/// </summary>
[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual __Usual Užívateľ__6([CompilerGenerated] params __Usual[] x) {
    string cRok;
    string cRC;
    string cId;
    __Usual _retval;
    // cRok is taken from the rodcis field; the lookup matches rodcis and rodcis1.
    cRok = Core.AllTrim(RT.Str(RT.IVarGet(__Usual.ToObject(Server), "rodcis")));
    cRC = Core.AllTrim(RT.Str(RT.IVarGet(__Usual.ToObject(Server), "rodcis2")));
    cId = (string)SelectValueString(G_FORMAT[0], "id_upvs", "rodcis=" + cRok + " and rodcis1=" + cRC);
    cId = Core.AllTrim(cId);
    if (RT.Empty(cId)) {
        OZT("Upozornenie", "Záznam nie je elektronické podanie");
        _retval = new __Usual(this);
    } else {
        // aTalmelorOknoUpvs is set before the window closes so the print step can read the id.
        aTalmelorOknoUpvs = new __Array(new __Usual[] { true, "", cId });
        RT.__InternalSend(new __Usual(oShellOkno), "Commit", new __Usual[0]);
        this.EndWindow();
        _retval = new __Usual(this);
    }
    return _retval;
}

/// <summary>
/// Closes the window without any other work.
/// </summary>
[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual __Usual Užívateľ__7([CompilerGenerated] params __Usual[] x) {
    this.EndWindow();
    return new __Usual(this);
}

/// <summary>
/// Same lookup as Užívateľ__6 using RODCIS and rodcis2, but it closes the window without committing
/// on the shell window.
/// </summary>
[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual __Usual Užívateľ__8([CompilerGenerated] params __Usual[] x) {
    string SLocal;
    string cRodC;
    string cRodC1;
    __Usual _retval;

    cRodC = Core.AllTrim(RT.Str(RT.IVarGet(__Usual.ToObject(Server), "RODCIS")));
    cRodC1 = Core.AllTrim(RT.Str(RT.IVarGet(__Usual.ToObject(Server), "rodcis2")));
    SLocal = Core.AllTrim((string)SelectValueString(G_FORMAT[0], "id_upvs", "rodcis=" + cRodC + " and rodcis1=" + cRodC1));
    if (RT.Empty(SLocal)) {
        OZT("Upozornenie", "Záznam nie je elektronické podanie");
        _retval = new __Usual(this);
    } else {
        aTalmelorOknoUpvs = new __Array(new __Usual[] { true, "", SLocal });
        this.EndWindow();
        _retval = new __Usual(this);
    }
    return _retval;
}

/// <summary>
/// Doubles each single quote so a value can sit inside a quoted SQL literal; for example O'Neil
/// becomes O''Neil. A null value gives an empty string.
/// </summary>
private static string SqlEscape(string? value) {
    return value == null ? "" : value.Replace("'", "''");
}

}
