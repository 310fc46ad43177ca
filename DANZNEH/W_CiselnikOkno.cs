/*
 * Lists and edits the rows of one code-list table, either CISVZN or CISBANUCET, named by the
 * string passed to NastavTyp. PripravBrowser picks the matching browse subwindow into lBrowser,
 * and NaplnCiselnikZoznam loads every row of the table into it. PostInit hides both subwindows and
 * the edit fields and fills the KS combo from CISPRISTUP. btnAdd and btnEdit switch to edit mode
 * through PripravPole, which fills and enables the fields and disables the browser; ResetPole
 * switches back. btnSave writes one UPDATE keyed by TMST, preceded by an INSERT for a new row, and
 * btnDelete removes the selected row by TMST. The loading, saving and deleting methods all share
 * lTable and lBrowser.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using vs2012lib;
using static UTILDZN.Functions;
using static Global.Functions;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class W_CiselnikOkno : DataDialog
{
    protected W_CiselnikOkno_VZN VznBrowserWindow;
    protected FixedText oDCtxtCiselnik;
    protected FixedText oDCtxtDatPlatOd;
    protected FixedText oDCtxtDatPlatDo;
    protected SingleLineEdit oDCDatPlatOd;
    protected SingleLineEdit oDCDatPlatDo;
    protected ComboBox SymbolCombo;
    protected FixedText SymbolLabel;
    protected PushButton oCCbtnAdd;
    protected PushButton oCCbtnDelete;
    protected PushButton oCCbtnEdit;
    protected GroupBox oDCgroupControls;
    protected SingleLineEdit oDCCislo;
    protected FixedText oDCtxtCislo;
    protected FixedText oDCtxtText;
    protected SingleLineEdit oDCText;
    protected SingleLineEdit CodeEdit;
    protected FixedText CodeLabel;
    protected GroupBox oDCgroupGeneral;
    protected CheckBox PesCheckBox;
    protected CheckBox AupCheckBox;
    protected CheckBox AunCheckBox;
    protected CheckBox BspCheckBox;
    protected W_CiselnikOkno_BanUcet oSFW_CiselnikOkno_BanUcet;
    protected PushButton oCCbtnSave;
    protected SingleLineEdit oDCIban, oDCBic, oDCKonsym;
    protected FixedText oDCtxtIban, oDCtxtBic, oDCtxtKonsym;
    // the tmst of the row Pridať made, written by Zapísať; "" when a row of the list is edited
    internal string cNovyTmst = "";

    /// <summary>
    /// Table name set by NastavTyp; it is put into SQL text inside brackets, and its uppercase form
    /// chooses the browser, the fields shown and the columns saved.
    /// </summary>
    internal string lTable;
    /// <summary>
    /// Browse subwindow for the current table, assigned by PripravBrowser; its Server member holds
    /// the row that btnEdit and btnDelete act on.
    /// </summary>
    internal __Usual lBrowser;

    /// <summary>
    /// Each of these properties reads and writes a dialog value through FIELDGET/FIELDPUT under its
    /// control symbol, so the value lives in the DataDialog and not in a backing field.
    /// </summary>
    public virtual __Usual DatPlatOd
    {
        get { return this.FIELDGET(ControlSymbols._datplatod); }
        set { this.FIELDPUT(ControlSymbols._datplatod, value); }
    }

    public virtual __Usual DatPlatDo
    {
        get { return this.FIELDGET(ControlSymbols._datplatdo); }
        set { this.FIELDPUT(ControlSymbols._datplatdo, value); }
    }

    public virtual __Usual SymbolKey
    {
        get { return this.FIELDGET(ControlSymbols._ks); }
        set { this.FIELDPUT(ControlSymbols._ks, value); }
    }

    public virtual __Usual Cislo
    {
        get { return this.FIELDGET(ControlSymbols._cislo); }
        set { this.FIELDPUT(ControlSymbols._cislo, value); }
    }

    public virtual __Usual Text
    {
        get { return this.FIELDGET(ControlSymbols._text); }
        set { this.FIELDPUT(ControlSymbols._text, value); }
    }

    public virtual __Usual Code
    {
        get { return this.FIELDGET(ControlSymbols._kod); }
        set { this.FIELDPUT(ControlSymbols._kod, value); }
    }

    public virtual __Usual PesFlag
    {
        get { return this.FIELDGET(ControlSymbols._chkpes); }
        set { this.FIELDPUT(ControlSymbols._chkpes, value); }
    }

    public virtual __Usual AupFlag
    {
        get { return this.FIELDGET(ControlSymbols._chkaup); }
        set { this.FIELDPUT(ControlSymbols._chkaup, value); }
    }

    public virtual __Usual AunFlag
    {
        get { return this.FIELDGET(ControlSymbols._chkaun); }
        set { this.FIELDPUT(ControlSymbols._chkaun, value); }
    }

    public virtual __Usual BspFlag
    {
        get { return this.FIELDGET(ControlSymbols._chkbsp); }
        set { this.FIELDPUT(ControlSymbols._chkbsp, value); }
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnNavrat(params __Usual[] args)
    {
        // Closes the dialog and passes true to EndWindow; nothing is saved.
        this.EndWindow(true);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // Hide popisky na oknach pre browse
        VznBrowserWindow.Hide();
        // Both browse subwindows start hidden; PripravBrowser shows only the one that matches the
        // table.
        oSFW_CiselnikOkno_BanUcet.Hide();

        // Schovanie tlacidla
        oCCbtnSave.Hide();

        // Reset poli
        ResetPole();

        // Naplnenie ComboBoxu
        NaplnKS();

        // Leaves the dialog in browse mode: no edit field is enabled and the KS combo is filled
        // but disabled.
        return __Usual._NIL;
    }

    public virtual __Usual NastavTyp(string table)
    {
        // Only stores the name. The caller still has to run PripravBrowser and NaplnCiselnikZoznam
        // so that lBrowser is set and loaded.
        lTable = table;
        return true;
    }

    public virtual __Usual AktualizujText(string type)
    {
        // A null, empty or whitespace-only type gives the plain title. For example, " VZN " gives
        // "Číselník - VZN" for both the caption and the label.
        if (!string.IsNullOrWhiteSpace(type))
        {
            this.Caption = "Číselník - " + AllTrim(type);
            oDCtxtCiselnik.HyperLabel = new HyperLabel(ControlSymbols._txtciselnik, "Číselník - " + AllTrim(type), "", "");
        }
        else
        {
            this.Caption = "Číselník";
            oDCtxtCiselnik.HyperLabel = new HyperLabel(ControlSymbols._txtciselnik, "Číselník", "", "");
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual NaplnCiselnikZoznam(params __Usual[] args)
    {
        SQLSelect oServer;
        // With an empty table name the query is never built: an error message is shown and the
        // browser keeps what it had.
        Konzola.WriteLine("W_CiselnikOkno.NaplnCiselnikZoznam()", "Naplnenie Cis - " + lTable);
        if (string.IsNullOrWhiteSpace(lTable))
        {
            OZT("Chyba", "Je potrebné zadat číselník. Kontaktujte dodávateľa.");
            return __Usual._NIL;
        }

        // Selects every column and row of the table. The name is trimmed and placed in brackets,
        // so it must be a plain table name.
        oServer = new SQLSelect("SELECT * FROM [" + AllTrim(lTable) + "]", oSpojenie1);
        oServer.Execute();
        // ShowSelError_xide decides whether the select succeeded. On failure the browser is left
        // unchanged.
        if (!(bool)ShowSelError_xide(false, false, oServer))
        {
            return __Usual._NIL;
        }

        // Binds the result to the browser with USE and reapplies the standard browse style before
        // the local select object is closed.
        Send(lBrowser, "USE", oServer);
        Send(Member(lBrowser, "Browser"), "SetStandardStyle", 0);

        oServer.Close();

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual NaplnKS(params __Usual[] args)
    {
        SQLSelect oServer;
        Konzola.WriteLine("W_CiselnikOkno.NaplnKS()", "Naplnenie KS");

        // GROUP BY gives each KSYMBOL value from CISPRISTUP once.
        oServer = new SQLSelect("SELECT [KSYMBOL] FROM [CISPRISTUP] GROUP BY [KSYMBOL]", oSpojenie1);
        oServer.Execute();
        if ((bool)ShowSelError_xide(false, false, oServer))
        {
            oServer.GoTop();
            while (!(bool)oServer.EoF)
            {
                // Blank symbols are skipped so that the only empty item in the list is the one
                // added at the end.
                if (Len(AllTrim((string)oServer.FIELDGET(ControlSymbols._ksymbol))) != 0)
                {
                    // Obalenie hodnoty <> kvôli naplneniu a nasledne použitie ComboBoxu
                    SymbolCombo.AddItem("<" + AllTrim((string)oServer.FIELDGET(ControlSymbols._ksymbol)) + ">");
                }
                // Skip moves to the next row until EoF ends the loop; the server is closed only
                // when the select succeeded.
                oServer.Skip();
            }
            oServer.Close();
        }
        // Možnosť mať prázdne pole môže byť potrebné na vrátenie výberu KS
        SymbolCombo.AddItem("");

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PripravBrowser(params __Usual[] args)
    {
        // The comparison is case-insensitive through Upper. For any other name lBrowser keeps its
        // earlier value.
        if (Upper(lTable) == "CISVZN")
        {
            lBrowser = VznBrowserWindow;
        }
        else if (Upper(lTable) == "CISBANUCET")
        {
            lBrowser = oSFW_CiselnikOkno_BanUcet;
        }

        // Empty stops Send from being called on a NIL browser when no table has been matched.
        if (!Empty(lBrowser))
        {
            Send(Member(lBrowser, "Browser"), "SetStandardStyle", 0);
            Send(lBrowser, "Show");
        }

        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnAdd(params __Usual[] args)
    {
        // The new row gets its tmst now and is inserted by Zapísať.
        this.PripravPole(__Usual._NIL);
        // PripravPole runs first and cannot clear this value, because only ResetPole empties
        // cNovyTmst. btnEdit is disabled in edit mode, so a new timestamp cannot be mixed with an
        // edited row.
        cNovyTmst = (string)ZistiTimeStamp();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnEdit(params __Usual[] args)
    {
        // The browser's Server decides which row is edited; without one the method returns false
        // and stays in browse mode.
        if (__Usual.ToObject(Member(lBrowser, "Server")) == null)
        {
            OZT("Chyba", "Neoznačená položka");
            return false;
        }
        // PripravPole reads the columns of the current server row, such as Text, KS, Kod,
        // DatPlatOd and Rozdel, into the edit fields.
        this.PripravPole(Member(lBrowser, "Server"));

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnSave(params __Usual[] args)
    {
        string cUpdate, cRozdelenie;

        cUpdate = "";
        cRozdelenie = "";

        // Builds a single UPDATE string. Every user value goes through SqlText, so a value such as
        // O'Neil is written as O''Neil inside its quotes.
        cUpdate = "UPDATE [" + lTable + "] SET ";
        // Načítame CheckBoxy pre ComboBox Rozdelenie PVS KS '<02>'
        if (__Usual.__InexactEquals(SymbolCombo.Value, "<02>"))
        {
            // The Rozdelenie code is built only for KS "<02>", in the fixed order Bsp, Aup, Aun,
            // Pes. For example, Bsp and Pes checked give "<2><31>". For any other KS it stays
            // empty, and ROZDEL is saved as NULL.
            if ((bool)BspCheckBox.Value)
            {
                cRozdelenie = cRozdelenie + "<2>";
            }
            if ((bool)AupCheckBox.Value)
            {
                cRozdelenie = cRozdelenie + "<23>";
            }
            if ((bool)AunCheckBox.Value)
            {
                cRozdelenie = cRozdelenie + "<24>";
            }
            if ((bool)PesCheckBox.Value)
            {
                cRozdelenie = cRozdelenie + "<31>";
            }
        }

        // Nastavím hodnoty query stringu a zapíšem zmenený záznam do tabuľky
        cUpdate += "[KOD]=" + (Len(CodeEdit.CurrentText) == 0 ? "NULL" : "'" + SqlText(CodeEdit.CurrentText) + "'") + ", ";
        // An empty Kod or Rozdelenie is stored as SQL NULL, while an empty Cislo or Text below is
        // stored as an empty string.
        cUpdate += "[ROZDEL]= " + (cRozdelenie.Length == 0 ? "NULL" : "'" + cRozdelenie + "'") + ", ";
        // Only CISVZN and CISBANUCET can be saved. For any other table nothing is executed and the window stays
        // open.
        if (Upper(lTable) == "CISBANUCET")
        {
            cUpdate += "[IBAN]='" + SqlText(oDCIban.CurrentText) + "', [BIC]='" + SqlText(oDCBic.CurrentText) + "', [KONSYM]='" + SqlText(oDCKonsym.CurrentText) + "', ";
        }
        else if (Upper(lTable) == "CISVZN")
        {
            // For CISVZN the Cislo and Text inputs are saved; their empty case writes '' and not
            // NULL.
            cUpdate += "[CISLO]=" + (Len(oDCCislo.CurrentText) == 0 ? "''" : "'" + SqlText(oDCCislo.CurrentText) + "'") + ", ";
            cUpdate += "[TEXT]=" + (Len(oDCText.CurrentText) == 0 ? "''" : "'" + SqlText(oDCText.CurrentText) + "'") + ", ";
        }
        else
        {
            OZT("Chyba", "Je potrebné zadat číselník. Kontaktujte dodávateľa.");
            return __Usual._NIL;
        }

        // Both dates are saved as the text typed into the edits, quoted and escaped, with no
        // conversion.
        cUpdate += "[DATPLATOD]='" + SqlText(oDCDatPlatOd.CurrentText) + "', ";
        cUpdate += "[DATPLATDO]='" + SqlText(oDCDatPlatDo.CurrentText) + "' ";

        // A new row is found by the timestamp btnAdd created; an edited row is found by the Tmst
        // of the browser's current row.
        cUpdate += "WHERE [TMST]='" + SqlText(cNovyTmst != "" ? cNovyTmst : Member(Member(lBrowser, "Server"), "Tmst")) + "'";

        Konzola.WriteLine("W_Ciselnik.btnSave()", cUpdate);
        // A new row is inserted first with only TMST and KS, so that the UPDATE below finds it by
        // TMST and fills the remaining columns. The transaction is started on oSpojenie1 only for
        // this insert.
        if (cNovyTmst != "")
        {
            var oStmt = new SQLStatement("INSERT INTO [" + lTable + "] ([TMST], [KS]) VALUES (?, ?)", oSpojenie1);
            oSpojenie1.BeginTransaction();
            oStmt.Execute(cNovyTmst, AsString(SymbolCombo.Value));
            oStmt.FreeStmt(1);
        }

        // On failure the shell window rolls back and false is returned, so the dialog stays open
        // in edit mode. On success it commits and closes the dialog.
        if (!(bool)Send(oShellOkno, "StmtExec", cUpdate))
        {
            Send(oShellOkno, "Rollback");
            return false;
        }
        else
        {
            Send(oShellOkno, "Commit");
            this.EndWindow();
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnDelete(params __Usual[] args)
    {
        string cUpdate;
        cUpdate = "";

        // In edit mode PripravPole sets this button's caption to "Návrat", so the button then
        // cancels editing through ResetPole and deletes nothing.
        if (__Usual.__InexactEquals(oCCbtnDelete.Caption, "Návrat"))
        {
            this.ResetPole();
            return this;
        }

        if (__Usual.ToObject(Member(lBrowser, "Server")) == null)
        {
            OZT("Chyba", "Neoznačená položka");
            return this;
        }

        // The row is deleted only after the user confirms; a refusal returns without any SQL.
        if (!(bool)OznamOtazka("Otázka", "Chceš naozaj vymazať?"))
        {
            return this;
        }

        // The row is identified only by its TMST value, taken from the browser's current server
        // row.
        cUpdate = "DELETE FROM [" + lTable + "] WHERE [TMST]='" + SqlText(Member(Member(lBrowser, "Server"), "Tmst")) + "'";

        Konzola.WriteLine("W_Ciselnik.btnDelete()", cUpdate);
        if (!(bool)Send(oShellOkno, "StmtExec", cUpdate))
        {
            Send(oShellOkno, "Rollback");
            return this;
        }
        Send(oShellOkno, "Commit");

        // After a committed delete the list is reloaded from the table, so the browser no longer
        // shows the removed row.
        this.NaplnCiselnikZoznam();

        return this;
    }

    /// <summary>Choosing the KS (Pridať leaves it empty): the Rozdelenie boxes are open for KS '&lt;02&gt;' only, as PripravPole opens them.</summary>
    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ListBoxSelect(params __Usual[] args)
    {
        bool l02 = __Usual.__InexactEquals(SymbolCombo.Value, "<02>");
        foreach (CheckBox o in new[] { BspCheckBox, AupCheckBox, AunCheckBox, PesCheckBox }) { if (l02) o.Enable(); else o.Disable(); }
        // After the checkboxes are updated, the event goes on to the base DataDialog handling.
        return base.ListBoxSelect(args);
    }

    [ClipperCallingConvention(new string[] { "values" })]
    public virtual __Usual PripravPole(params __Usual[] args)
    {
        // With no argument, or NIL as btnAdd passes, Member returns NIL for every column read
        // below.
        __Usual values = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        // Naplnenie poli podľa aktuálnych dát
        if (Upper(lTable) == "CISVZN")
        {
            // Zobrazenie špecifických polí pre číselník PS
            oDCText.Show();
            oDCtxtText.Show();
            oDCCislo.Show();
            oDCtxtCislo.Show();

            // Naplnenie vstupných polí
            oDCText.CurrentText = Member(values, "Text");
            // Only CISVZN shows and fills Text and Cislo; only CISBANUCET shows Iban, Bic and
            // Konsym. ResetPole hides all of them again.
            oDCCislo.CurrentText = Member(values, "Cislo");
        }
        else if (Upper(lTable) == "CISBANUCET")
        {
            oDCIban.Show(); oDCtxtIban.Show(); oDCBic.Show(); oDCtxtBic.Show(); oDCKonsym.Show(); oDCtxtKonsym.Show();
            oDCIban.CurrentText = Member(values, "Iban");
            oDCBic.CurrentText = Member(values, "Bic");
            oDCKonsym.CurrentText = Member(values, "Konsym");
        }
        else
        {
            OZT("Chyba", "Je potrebné zadat číselník. Kontaktujte dodávateľa.");
            // For an unknown table the method returns here: the browser stays enabled and the
            // buttons stay in browse mode.
            return __Usual._NIL;
        }

        // Vypnutie browseu pre možnosť editácie
        Send(lBrowser, "Disable");

        // Povolenie editácie poli
        // KS
        SymbolCombo.Enable();
        // KS values in the table match the combo items only when they are stored with their angle
        // brackets, as NaplnKS adds them.
        SymbolCombo.Value = Member(values, "KS");
        // Kod
        CodeEdit.Enable();
        if (Empty(Member(values, "Kod")))
        {
            CodeEdit.CurrentText = "";
        }
        else
        {
            CodeEdit.CurrentText = Member(values, "Kod");
        }
        // Datum platnos od
        oDCDatPlatOd.Enable();
        oDCDatPlatOd.CurrentText = Member(values, "DatPlatOd");
        // Datum platnos do
        oDCDatPlatDo.Enable();
        oDCDatPlatDo.CurrentText = Member(values, "DatPlatDo");

        // Rozdelenie - PVS KS '<02>'
        if (__Usual.__InexactEquals(Member(values, "KS"), "<02>"))
        {
            BspCheckBox.Enable();
            AupCheckBox.Enable();
            AunCheckBox.Enable();
            PesCheckBox.Enable();

            // The first test looks for "<2>" with brackets, so it does not match inside "<23>" or
            // "<24>". The others look for bare digits. For example, Rozdel "<2><24>" checks Bsp
            // and Aun and leaves Aup and Pes unchecked.
            if (At("<2>", (string)Member(values, "Rozdel")) != 0)
            {
                BspCheckBox.Value = true;
            }
            else
            {
                BspCheckBox.Value = false;
            }

            if (At("23", (string)Member(values, "Rozdel")) != 0)
            {
                AupCheckBox.Value = true;
            }
            else
            {
                AupCheckBox.Value = false;
            }

            if (At("24", (string)Member(values, "Rozdel")) != 0)
            {
                AunCheckBox.Value = true;
            }
            else
            {
                AunCheckBox.Value = false;
            }

            if (At("31", (string)Member(values, "Rozdel")) != 0)
            {
                PesCheckBox.Value = true;
            }
            else
            {
                PesCheckBox.Value = false;
            }
        }

        // Vymeň tlačidla podľa režimu
        oCCbtnAdd.Hide();
        oCCbtnSave.Show();
        // The Delete button becomes the cancel button, and Edit is disabled so that another row
        // cannot be loaded while editing.
        oCCbtnDelete.Caption = "Návrat";
        oCCbtnEdit.Disable();

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual ResetPole(params __Usual[] args)
    {
        // Aktivácia browseu
        Send(lBrowser, "Enable");

        // Reset polí, deaktivácia editácií, hodnoty nastavíme na null
        // Kod
        SymbolCombo.Disable();
        CodeEdit.CurrentText = "";
        CodeEdit.Disable();
        // Datum platnosti od
        oDCDatPlatOd.CurrentText = "";
        oDCDatPlatOd.Disable();
        // Datum platnosti do
        oDCDatPlatDo.CurrentText = "";
        oDCDatPlatDo.Disable();
        // Vymeň tlačidla podľa režimu
        oCCbtnAdd.Show();
        oCCbtnSave.Hide();
        // This caption restores btnDelete to deleting, since btnDelete checks for "Návrat" first.
        oCCbtnDelete.Caption = "Vymazať";
        oCCbtnEdit.Enable();
        // CheckBoxy pre rozdelenie PVS KS '<02>'
        BspCheckBox.Value = false;
        BspCheckBox.Disable();
        AupCheckBox.Value = false;
        AupCheckBox.Disable();
        AunCheckBox.Value = false;
        AunCheckBox.Disable();
        PesCheckBox.Value = false;
        PesCheckBox.Disable();
        // Spec polia pre PS Text a Cislo
        oDCCislo.CurrentText = "";
        oDCCislo.Hide();
        oDCtxtCislo.Hide();
        oDCText.CurrentText = "";
        oDCText.Hide();
        oDCtxtText.Hide();
        oDCIban.Hide(); oDCtxtIban.Hide(); oDCBic.Hide(); oDCtxtBic.Hide(); oDCKonsym.Hide(); oDCtxtKonsym.Hide();
        // An empty string here means no new row is pending, which btnSave checks for both the
        // WHERE key and the INSERT.
        cNovyTmst = "";

        return __Usual._NIL;
    }

    private static __Usual Member(__Usual target, string name)
    {
        // Pridať prepares the fields with no row (NIL): they stay empty.
        return IsNil(target) ? __Usual._NIL : IVarGet(__Usual.ToObject(target), name);
    }

    private static string SqlText(__Usual value)
    {
        // Doubles each single quote so the value can be placed inside a quoted SQL literal. For
        // example, "a'b" gives "a''b".
        return AsString(value).Replace("'", "''");
    }
}
