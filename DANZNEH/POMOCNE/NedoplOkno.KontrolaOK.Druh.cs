/*
 * Checks the arrears entry form before it is accepted, refills the description combo when the
 * arrears kind changes, and supplies the list of kind codes. KontrolaOK runs its checks in a fixed
 * order and stops at the first failure: it shows a message through OZT and returns false. The
 * leading digit of the kind text, such as "6" in "6-daň", is the code that both ListBoxSelect and
 * KontrolaOK compare against. NaplnDruhNedopl publishes those kind texts through the shared global
 * G_CISELNIK.
 */
#pragma warning disable 1591
using XSharp;
using XSharp.Internal;
using VO;
using usual = XSharp.__Usual;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;
using static UTILDZN.Functions;

public partial class NedoplOkno : DataWindow
{

    /// <summary>
    /// Returns true only when every check passes.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual usual KontrolaOK(params usual[] x)
    {
        __Float suma;
        __Float sumaDzn;
        if (Val(G_ROK) >= 2013 && G_DANZNEHN)
        {
            // Flats, buildings and land are summed and passed through EuroOdsekni first, then the
            // dog and vending-machine items are added unrounded.
            sumaDzn = (__Float)(EuroOdsekni(oDCbyty.Value+oDCstavby.Value+EditLand.Value)+oDCpes.Value+oDCaup.Value+oDCaun.Value);
            // When the item sum is zero or less, this check is skipped, so a lump amount with no
            // itemisation passes here.
            if ((G_DANZNEHN) && sumaDzn > 0)
            {
                if (oDCNEDOPL.Value != sumaDzn)
                {
                    OZT("Chyba", "Sú zadané položky byty,stavby,pozemky,pes,aut.pred.,aut.nevýh.\r\n ale suma nedoplatku " + Str(oDCNEDOPL.Value, 12, 2) + " sa nerovná sume položiek " + Str(sumaDzn, 12, 2))
                    ;
                    return false;
                }
            }
        
        }
        else
        {
            // This branch also runs when G_DANZNEHN is false, but the inner test then skips the
            // check, so it only applies to years before 2013.
            suma = (__Float)(oDCbyty.Value+oDCstavby.Value+EditLand.Value);
            if ((G_DANZNEHN) && suma > 0)
            {
                if (oDCNEDOPL.Value != suma)
                {
                    OZT("Chyba", "Sú zadané položky byty,stavby,pozemky \r\n ale suma nedoplatku " + Str(oDCNEDOPL.Value, 12, 2) + " sa nerovná sume položiek " + Str(suma, 12, 2))
                    ;
                    return false;
                }
            }
        
        }

        if (Len(AllTrim(oDCROK.CurrentText)) == 0)
        {
            OZT("Chyba", "Nezadaný rok");
            return false;
        }
        else
        if (Len(AllTrim(oDCPopis.CurrentText)) == 0)
        {
            OZT("Chyba", "Nezadaný popis nedoplatku");
            return false;
        }
        else
        if (Val(oDCROK.CurrentText) < 1990 || Val(oDCROK.CurrentText) > Val(G_ROK_OLD))
        {
            OZT("Chyba", "Chybne zadaný rok (1990 - " + G_ROK_OLD + ")")
            ;
            return false;
        }
        else
        if (AssessmentDateEdit.CurrentText == "  .  .    " || AssessmentDateEdit.Value == CToD(""))
        {
            OZT("Upozornenie", "Nezadaný dátum vyrubenia");
            return false;
        }
        else
        if (oDCdatstorno.Value == CToD("") && oDCulava.Value != 0)
        {
            OZT("Upozornenie", "Nezadaný dátum storna/úľavy")
            ;
            return false;
        }
        else
        if (Val(G_ROK) >= 2013 && G_DANZNEHN)
        {
            // From 2013 with G_DANZNEHN, the type must be one of these four exact texts, and an
            // empty type is rejected.
            if (oDCtyp.CurrentText != "Daň z nehnuteľností" && oDCtyp.CurrentText != "Pes" && oDCtyp.CurrentText != "Automaty predajné" && oDCtyp.CurrentText != "Automaty nevýherné")
            {
                OZT("Upozornenie", "Nezadaný typ nedoplatku ");
                return false;
            }

        }
        else
        if (!Empty(oDCtyp.CurrentText) && oDCtyp.CurrentText != "vymožiteľné" && oDCtyp.CurrentText != "nevymožiteľné" && oDCtyp.CurrentText != "v konkurze" && oDCtyp.CurrentText != "Výzva" && oDCtyp.CurrentText != "V exekúcii")
        {
            if (G_VERSION == "Dralatix" && G_FORMAT_BEZ_ROK[0] == "ZMLUVYBP")
            {
                if (!Empty(oDCtyp.CurrentText) && oDCtyp.CurrentText != "Garáže" && oDCtyp.CurrentText != "Garážové státie" && oDCtyp.CurrentText != "GS Gercenova" && oDCtyp.CurrentText != "Nebytové priestory" && oDCtyp.CurrentText != "NP Gercenova")
                {
                    OZT("Typ nedoplatku:" + oDCtyp.CurrentText, "Neznámy typ nedoplatku");
                    return false;
                }

                // These items are added to the combo every time this path is passed.
                oDCtyp.AddItem("Garáže");
                oDCtyp.AddItem("Garážové státie");
                oDCtyp.AddItem("GS Gercenova");
                oDCtyp.AddItem("Nebytové priestory");
                oDCtyp.AddItem("NP Gercenova");
            }
            else
            if (G_VERSION == "Belbelor" && G_FORMAT_BEZ_ROK[0] == "ODPADY")
            {
                // An empty item is added before the check.
                oDCtyp.AddItem("");
                if (!Empty(oDCtyp.CurrentText) && oDCtyp.CurrentText != "V exekúcii" && oDCtyp.CurrentText != "nevymožiteľné" && oDCtyp.CurrentText != "v konkurze" && oDCtyp.CurrentText != "zrušený konkurz" && oDCtyp.CurrentText != "prihlásené v KK" && oDCtyp.CurrentText != "dočasne nevymožiteľné" && oDCtyp.CurrentText != "záložné právo")
                {
                    OZT("Typ nedoplatku:" + oDCtyp.CurrentText, "Neznámy typ nedoplatku");
                    return false;
                }

            }
            else
            {
                // In any other version, an unlisted type is rejected.
                OZT("Typ nedoplatku:" + oDCtyp.CurrentText, "Neznámy typ nedoplatku")
                ;
                return false;
            }
        
        }

        if (Val(G_ROK) >= 2013 && G_DANZNEHN)
        {
            sumaDzn = (__Float)(EuroOdsekni(oDCbyty.Value+oDCstavby.Value+EditLand.Value)+oDCpes.Value+oDCaup.Value+oDCaun.Value);
            // This compares both amounts as 12-wide, two-decimal text rather than as raw numbers,
            // and it runs even when the item sum is zero. For example, an amount of 15.00 of kind
            // "6-daň" with all items zero gives "15.00" against "0.00" and fails, although the
            // first check skipped it.
            if ((Left(ArrearsKindCombo.CurrentText, 1) == "6" || Left(ArrearsKindCombo.CurrentText, 1) == "3") && Str(oDCNEDOPL.Value, 12, 2) != Str(sumaDzn, 12, 2))
            {
                OZT("Chyba", "Suma nedoplatku " + Str(oDCNEDOPL.Value, 12, 2) + " sa nerovná sume byty+stavby+pozemky+pes+autpred+autnevyh:" + Str(sumaDzn, 12, 2));
                return false;
            }

        
        }

        return true;
    }


    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override usual ListBoxSelect(params usual[] x)
    {
        // A missing argument becomes NIL, and the control is then read from the event's Control
        // property.
        usual oControlEvent = x == null || x.Length < 1 ? __Usual._NIL : x[0];
        object oEventObject = __Usual.ToObject(oControlEvent);
        Control oControl = (Control)(oEventObject != null ? __Usual.ToObject(IVarGet(oEventObject, "Control")) : null);
        // The base handler runs before the description is rebuilt.
        base.ListBoxSelect(oControlEvent);
        if ((Upper(oControl.Name) == "DRUH"))
        {
            // The description is cleared first, so a kind starting with any other character leaves
            // it empty.
            oDCPopis.Clear();
            // The blank entry " " of the kind list lands here, because its first character is
            // empty.
            if ((Empty(Left(ArrearsKindCombo.Value, 1))))
            {
                NaplnPopisItem();
            }                
            else if ((Left(ArrearsKindCombo.Value, 1) == "6"))
            {
                oDCPopis.Value = "Nedoplatok dane/poplatku";
                // The text is also added as a list item so the combo offers it.
                this.oDCPopis.AddItem(oDCPopis.Value);
            }                
            else if ((Left(ArrearsKindCombo.Value, 1) == "8"))
            {
                oDCPopis.Value = "Nedoplatok pokuty";
                this.oDCPopis.AddItem(oDCPopis.Value);
            }                
            else if ((Left(ArrearsKindCombo.Value, 1) == "7"))
            {
                oDCPopis.Value = "Nedoplatok sankčného úroku";
                this.oDCPopis.AddItem(oDCPopis.Value);
            }                
            else if ((Left(ArrearsKindCombo.Value, 1) == "4"))
            {
                oDCPopis.Value = "Nedoplatok úroku";
                this.oDCPopis.AddItem(oDCPopis.Value);
            }                
            else if ((Left(ArrearsKindCombo.Value, 1) == "3"))
            {
                oDCPopis.Value = "Nedoplatok dovyrubeného predpisu";
                this.oDCPopis.AddItem(oDCPopis.Value);
            }

        }

        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { })]
    public virtual usual NaplnDruhNedopl(params usual[] x)
    {
        // The first character of each entry is the kind code. For example, Left("7-sankčný úrok",
        // 1) gives "7", which selects the sanctions-interest description.
        G_CISELNIK = new __Array(new usual[] {" ","6-daň","8-pokuta","7-sankčný úrok","4-úrok","3-dov.predpis"});
        return this;
    }

}

#pragma warning restore 1591
