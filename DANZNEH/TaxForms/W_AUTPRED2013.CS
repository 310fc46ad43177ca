using System;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static Global.Functions;
using static UTILDZN.Functions;

public partial class W_Autpred2013 : DataWindow
{
    public virtual __Usual spolu
    {
        get { return FIELDGET(ColumnSymbols._spolu); }
        set { FIELDPUT(ColumnSymbols._spolu, value); }
    }

    public virtual __Usual Timestamp
    {
        get { return FIELDGET(ColumnSymbols._tmst); }
        set { FIELDPUT(ColumnSymbols._tmst, value); }
    }

    public virtual __Usual tmstUprav
    {
        get { return FIELDGET(ColumnSymbols._tmstuprav); }
        set { FIELDPUT(ColumnSymbols._tmstuprav, value); }
    }

    public virtual __Usual uhrp_dan
    {
        get { return FIELDGET(ColumnSymbols._uhrp_dan); }
        set { FIELDPUT(ColumnSymbols._uhrp_dan, value); }
    }

    public virtual __Usual ulava
    {
        get { return FIELDGET(ColumnSymbols._ulava); }
        set { FIELDPUT(ColumnSymbols._ulava, value); }
    }

    public virtual __Usual ulavaperc
    {
        get { return FIELDGET(ColumnSymbols._ulavaperc); }
        set { FIELDPUT(ColumnSymbols._ulavaperc, value); }
    }

    public virtual __Usual ziadzlav
    {
        get { return FIELDGET(ColumnSymbols._ziadzlav); }
        set { FIELDPUT(ColumnSymbols._ziadzlav, value); }
    }

    public virtual __Usual zvysp_dan
    {
        get { return FIELDGET(ColumnSymbols._zvysp_dan); }
        set { FIELDPUT(ColumnSymbols._zvysp_dan, value); }
    }

    public virtual __Usual StavRiadok(params __Usual[] args)
    {
        __Usual pointer = (args != null && args.Length > 0) ? args[0] : __Usual._NIL;
        if (pointer == __Usual._NIL)
        {
            pointer = this;
        }
        object target = __Usual.ToObject(pointer);

        __Usual vetaPos = XSharp.Core.Functions.At("[", (string)IVarGet(target, "Caption"));
        __Usual vetaPocet = XSharp.Core.Functions.At("]", (string)IVarGet(target, "Caption"));
        if (vetaPos == 0 || vetaPocet == 0)
        {
            Send(oShellOkno, "WarningMessage", "StavRiadok", IVarGet(target, "Caption") + "-caption nemá tvar [...]");
            return __Usual._NIL;
        }

        __Usual veta = SubStr(IVarGet(target, "Caption"), vetaPos, vetaPocet - vetaPos + 1);
        veta += string.Concat("  Veta:", XSharp.Core.Functions.AllTrim(Str(IVarGet(__Usual.ToObject(IVarGet(target, "server")), "RecNo"), 6)));
        veta += "/";
        veta += XSharp.Core.Functions.AllTrim(Str(IVarGet(__Usual.ToObject(IVarGet(target, "server")), "RecCount"), 6));
        if (Len(UnicavoFilter) != 0)
        {
            veta += string.Concat(" Filter:", UnicavoFilter);
        }
        if (Len(SQL_BYORDER) != 0)
        {
            veta += string.Concat(" Index:", SQL_BYORDER);
        }
        IVarPut(target, "Caption", veta);
        return __Usual._NIL;
    }

    public virtual __Usual _Dopredu(params __Usual[] args)
    {
        object server = __Usual.ToObject(IVarGet(oAktBrowser, "server"));
        if (IVarGet(server, "RECNO") == IVarGet(server, "RECCOUNT"))
        {
            return __Usual._NIL;
        }

        Send(oHodinyOkno, "Info", "     >>", " ");

        if (BolaZmena)
        {
            UpdAutPred();
            Send(Menu, "DisableItem", 14181);
        }

        Send(IVarGet(oAktBrowser, "server"), "skip");
        Send(oHodinyOkno, "hide");
        NaplnAutPred();
        StavRiadok(oAktBrowser);
        return __Usual._NIL;
    }

    public virtual __Usual _Späť(params __Usual[] args)
    {
        object server = __Usual.ToObject(IVarGet(oAktBrowser, "server"));
        if (IVarGet(server, "RECCOUNT") == 1)
        {
            return __Usual._NIL;
        }

        Send(oHodinyOkno, "Info", "     <<", " ");

        if (BolaZmena)
        {
            UpdAutPred();
            Send(Menu, "DisableItem", 14182);
        }

        Send(IVarGet(oAktBrowser, "server"), "skip", -1);
        Send(oHodinyOkno, "hide");
        NaplnAutPred();
        StavRiadok(oAktBrowser);
        return __Usual._NIL;
    }

    public virtual __Usual btnKoef(params __Usual[] args)
    {
        oMainWindow = new CisKoefPnl(this, __Usual._NIL, __Usual._NIL, G_DBNAME == "AUTPRED" ? "AUP" : "AUN");
        IVarPut(oMainWindow, "Origin", new Point(50, 50));
        Send(oMainWindow, "EnableSystemMenu", false);
        Send(oMainWindow, "EnableMinBox", false);
        Send(oMainWindow, "show");
        return __Usual._NIL;
    }

    public virtual __Usual btnSubKopia(params __Usual[] args)
    {
        if (Empty(Send(IVarGet(G_oSub_Autpred, "server"), "FIELDGET", ColumnSymbols._id)))
        {
            OZT("Upozornenie", "Žiadny riadok nebol označený");
            return __Usual._NIL;
        }

        if (Empty(oSFSub_Autpred.P_SubID))
        {
            OpenSub_AutPredOkno(oSFSub_Autpred.P_SubID, "Pridaj", "DP");
        }
        else
        {
            OpenSub_AutPredOkno(oSFSub_Autpred.P_SubID, "Dodatočné");
        }

        if (P_Navrat == "Návrat")
        {
            return this;     // navrat do formulara
        }
        else
        {
            return this;
        }
    }

    public virtual __Usual btnSubPridaj(params __Usual[] args)
    {
        OpenSub_AutPredOkno(oSFSub_Autpred.P_SubID, "Pridaj");

        return this;     // navrat do formulara
    }

    public virtual __Usual btnSubVymaz(params __Usual[] args)
    {
        if (Empty(Send(IVarGet(G_oSub_Autpred, "server"), "FIELDGET", ColumnSymbols._id)))
        {
            OZT("Upozornenie", "Žiadny riadok nebol označený");
            return __Usual._NIL;
        }

        OpenSub_AutPredOkno(oSFSub_Autpred.P_SubID, "Vymazanie");

        return this;     // navrat do formulara
    }

    public virtual __Usual btnsubZanik(params __Usual[] args)
    {
        if (Empty(Send(IVarGet(G_oSub_Autpred, "server"), "FIELDGET", ColumnSymbols._id)))
        {
            OZT("Upozornenie", "Žiadny riadok pre zmenu nebol označený");
            return __Usual._NIL;
        }

        OpenSub_AutPredOkno(Send(IVarGet(G_oSub_Autpred, "server"), "FIELDGET", ColumnSymbols._id), "Zánik");

        return this;     // navrat do formulara
    }

    public virtual __Usual btnsubZmena(params __Usual[] args)
    {
        if (Empty(Send(IVarGet(G_oSub_Autpred, "server"), "FIELDGET", ColumnSymbols._id)))
        {
            OZT("Upozornenie", "Žiadny riadok pre zmenu nebol označený");
            return __Usual._NIL;
        }

        OpenSub_AutPredOkno(Send(IVarGet(G_oSub_Autpred, "server"), "FIELDGET", ColumnSymbols._id), "Zmena");

        return this;     // navrat do formulara
    }

    public override __Usual ButtonClick(params __Usual[] args)
    {
        __Usual controlEvent = (args != null && args.Length > 0) ? args[0] : __Usual._NIL;

        base.ButtonClick(controlEvent);

        return __Usual._NIL;
    }

    public virtual __Usual EnableAutPred(params __Usual[] args)
    {
        oDCrodcis1.ReadOnly = false;
        oDCciskon.ReadOnly = false;
        oDCziadzlav.ReadOnly = false;
        oDCsplatnost.ReadOnly = false;
        oDCpocet.ReadOnly = false;
        oDCulavaperc.ReadOnly = false;
        oDCulava.ReadOnly = false;
        oDCPOZN.ReadOnly = false;
        oDCdop_vym.Enable();

        return __Usual._NIL;
    }

    public virtual __Usual HelpPreOkno(params __Usual[] args)
    {
        string cVeta;

        cVeta = "";
        cVeta = " Automaty predajné a nevýherné - stav k 1.jan " + G_ROK + "\r\n";
        cVeta += "----------------------------------\r\n";
        cVeta += "\tZákladný stav sa vytvorí prenosom z predchádzajúceho roku - nachádza sa v splátke 3.AUP resp. 4.AUN\r\n";
        cVeta += "\r\n";
        cVeta += "Postup pri zmene údajov resp. pri vyrubení dane za nový automat je odlišný  podľa toho či Rozhodnutie 1 už bolo alebo ešte nebolo vyrubené.\r\n";
        cVeta += "Rozhodnutie 1 ešte nebolo vyrubené\r\n";
        cVeta += "----------------------------------\r\n";
        cVeta += " Nový automat -  tlačidlo PRIDAJ - suma dane nového automatu sa doplní k splátke 3.AUP resp. 4.AUN\r\n";
        cVeta += " Zánik automatu - nastavenie na riadok  automatu - tlačítko Zmena alebo Zánik - zmena dátumu zániku daňovej povinnosti \r\n";
        cVeta += "             - vykoná sa automatická zmena splátky 3.AUP resp. 4.AUN na novú sumu\r\n";
        cVeta += " Zmena sadzby \r\n";
        cVeta += "\t1.tlačidlo ZMENA - zmena dátumu zániku - splátka 3.AUP resp. 4.AUN sa naplní novou sumou\r\n";
        cVeta += "\t2.pravé tlačítko myši - tlačidlo KÓPIA - vytvorenie kópie automatu s novou sadzbou a a novým dátumom vzniku-\r\n";
        cVeta += "           nová suma sa doplní k splátke 3.AUP resp. 4.AUN\r\n";
        cVeta += " Vyradenie automatu (nedodržaná lehota odhlásenia automatu) - tlačidlo Vymaž - vymazanie neplatného automatu \r\n\r\n";
        cVeta += " Pre všetky prípady sa ako doklad vytlačí Rozhodnutie 1.\r\n\r\n";

        cVeta += "Rozhodnutie 1 už bolo vyrubené\r\n";
        cVeta += "----------------------------------\r\n";
        cVeta += " Nový automat \r\n";
        cVeta += "\t1.tlačítko Pridaj - zaškrtnutie Dodatočné priznanie - zápis údajov nového automatu - vytvorí sa splátka 5.DODP  \r\n";
        cVeta += "\t2.tlač - Rozhodnutie 3\r\n";
        cVeta += " Zánik automatu\r\n";
        cVeta += "\t1.Nastavenie na riadok automatu - tlačítko Zánik - zmena dátumu zániku daňovej povinnosti \r\n";
        cVeta += "\t   (vykoná sa automatické zrušenie pôv.dokladu, zmena splátky 3.AUP resp. 4.AUN alebo 5.DODP na novú sumu)\r\n";
        cVeta += "\t2.tlač - Rozhodnutie 10 bez úhrady alebo s úhradou (automatické vytvorenie nového dokladu).\r\n";
        cVeta += "    Poznámka: Pri súčasnom zániku viacerých automatov postupujeme nasl.:\r\n";
        cVeta += "\t1.Zánik prvého automatu – zmena dátumu zániku daňovej povinnosti - tlačidlo Zánik ( vykoná sa aut. zrušenie posl. pôv. dokladu)\r\n";
        cVeta += "\t2.Zánik ostatných automatov - zmena dátumu zániku daňovej povinnosti - tlačidlo Zmena alebo Zánik (pov.doklad už bol zrušený)\r\n";
        cVeta += "\t3.tlač - Rozhodnutie 10 bez úhrady alebo s úhradou (automatické vytvorenie nového dokladu.)\r\n";
        cVeta += " Vyradenie automatu (nedodržaná lehota odhlásenia automatu)\r\n";
        cVeta += "\t1.Tlačidlo Zánik - zápis dátumu odhlásenia do záznamu automatu -  vynulovanie predpisu cez nulovú sadzbu  napr. odhlásený,vyradený,stornovaný)\r\n";
        cVeta += "       (vykoná sa automatické zrušenie posledného pôv.dokladu a automatické zrušenie splátky 3.AUP resp. 4.AUN alebo 5.DODP )\r\n";
        cVeta += "\t2.Ak vyrubené rozhodnutie bolo uhradené je nutné úhradu prepárovať\r\n";
        cVeta += "\t3.V prípada tlače  Rozhodnutia 10 treba pred tlačou manuálne upraviť odôvodnenie\r\n";
        cVeta += " Zmena sadzby \r\n";
        cVeta += "\t1.Nastavenie na riadok automatu - tlačítko Dodatočné priznanie - zmena dátumu zániku  - automatické vytvorenie splátky DODP\r\n";
        cVeta += "         so sumou rovnajúcej sa rozdielu medzi pôv. a novou sumou\r\n";
        cVeta += "\t2.nastavenie na pôv.automatu - pravé tlačítko myši - tlačidlo KÓPIA - zaškrtnutie Dodatočné priznanie - vytvorenie nového automatu\r\n";
        cVeta += "         s novou sadzbou a a novým dátumom vzniku - doplnenie splátky DODP o novú sumu\r\n";
        cVeta += "\t3.tlač - Rozhodnutie 6 - automatické vytvorenie dokladu so sumou splátky\r\n";

        oInfoPanel = new InfoPanel(oShellOkno);
        Send(oInfoPanel, "napln", "AUTOMATY", cVeta);
        Send(oInfoPanel, "show");

        return this;
    }
}
