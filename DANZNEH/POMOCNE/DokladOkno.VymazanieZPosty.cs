/*
 * Lets the user withdraw documents from the post register after a yes/no confirmation. When
 * G_R_IMPORT is set, the work is handed to Užívateľ__3_R_IMPORT. Otherwise CelkovyPohlad picks
 * between two paths: a batch pass over every matching registered document, or only the current
 * record of Server. Each document's post entry is removed by a step chosen by G_VERSION and
 * G_POSTA_DENNIK: a delete from fenrevia_posta, DaP_Vymaz or VymazPosta. Its datposta and cisposta
 * in doklady are then blanked through Owner's StmtExec, Commit and Rollback, and SP4_ReOpenPomSQL
 * refreshes the window.
 */
using System;
using System.Linq;

using VO;

using XSharp;


public partial class DokladOkno : DataWindow {
    /// <summary>
    /// Used as the Type of every confirmation box here, while ButtonYes is compared with the value
    /// returned by Show to detect a yes answer.
    /// </summary>
    private const int BoxYesNoQuestion = 36;
    private const int ButtonYes = 6;

    #region METHODS
    [XSharp.Internal.ClipperCallingConvention( new string[] { } )]
    public virtual __Usual Užívateľ__3( params __Usual[] x ) {
        // Owner's ZistiWhere and ZistiOrder both receive the server's current SQLString, and their
        // results are spliced into the where and order by clauses of the batch query.
        string lWhere = (string) XSharp.RT.Functions.Send( this.Owner , "ZistiWhere" , XSharp.RT.Functions.IVarGet( __Usual.ToObject( Server ) , "SQLString" ) );
        string lvOrder = (string) XSharp.RT.Functions.Send( this.Owner , "ZistiOrder" , XSharp.RT.Functions.IVarGet( __Usual.ToObject( Server ) , "SQLString" ) );
        SQLSelect temp;
        string sp = "";
        string sp1 = "";
        TextBox cg;
        __Usual mess = XSharp.RT.Functions.IVarGet( __Usual.ToObject( Server ) , "tmst" ); /* tmst registratúrneho záznamu dokladu */
        TextBox cf = new TextBox( this.Owner , "Vymazanie z pošty" , "Skutocne chceš vymazať ?" );
        cf.Type = BoxYesNoQuestion;
        // Any answer other than yes ends the method before anything is read or changed.
        if ( cf.Show() != ButtonYes ) {
            return __Usual._NIL;
        }
        // Nothing below runs in import mode.
        if ( Global.Functions.G_R_IMPORT ) {
            this.Užívateľ__3_R_IMPORT();
            return __Usual._NIL;
        }
        POMOCNE.Functions.spojenie = (SQLConnection) Global.Functions.oSpojenie1; /* sprístupnim globálnu na použitie v inej funkcií */
        if ( (bool) POMOCNE.Functions.CelkovyPohlad() ) { /* acceptované iba evidované doklady */
            // Rows must satisfy the year condition and the window's filter and have both post
            // fields filled.
            sp = "select priezvisko,prav,rodcis,tmst,cisposta,datposta from doklady where " + Global.Functions.G_RokPodmienka + " and " + lWhere;
            sp = sp + " and datposta is not null and cisposta is not null and ";
            // A datposta starting with blanks is excluded, so rows blanked by the update below are
            // not picked again.
            sp = sp + " Len(cisposta)>0  and substring(datposta,1,2)<>'  '";
            if ( XSharp.RT.Functions.__StringEquals( Global.Functions.G_VERSION , "Dralatix" ) ) {
                // For Dralatix, only documents still waiting in fenrevia_posta with priznak 'N'
                // qualify.
                sp = sp + " and tmst IN (select tmst from fenrevia_posta where priznak = 'N')";
            }
            if ( XSharp.RT.Functions.__StringEquals( Global.Functions.G_VERSION , "Dralatix" ) || XSharp.RT.Functions.Empty( Global.Functions.G_POSTA_DENNIK ) ) {
                sp = sp + " order by " + lvOrder;
            } else { //-- iba v tom prípade kde je G_POSTA_DENNIK
                // Sorts by five characters taken six places after the first '/200' in cisposta,
                // for example 'AB/2009/00123' gives charindex 3, start 9, text '00123', value 123,
                // in descending order.
                sp = sp + " order by convert(int,substring(cisposta,charindex('/200',cisposta)+6,5)) DESC";
            }
            temp = new SQLSelect( sp , new __Usual( Global.Functions.oSpojenie1 ) );
            temp.Execute();
            // Stops when the select reports an error.
            if ( !(bool) DialogUtils.Functions.ShowSelError_xide( false , false , new __Usual( temp ) ) ) {
                return __Usual._NIL;
            }
            // BoF and EoF both true means the result set is empty.
            if ( (bool) temp.BoF && (bool) temp.EoF ) {
                DialogUtils.Functions.OZT( "Oznam" , "Žiadny doklad pre poštu" );
                return __Usual._NIL;
            }
            // RecCount is shown so the user confirms the number of rows before any change.
            cg = new TextBox( this.Owner ,
                "   Vymazanie záznamov z pošty    " ,
                "Počet záznamov pre vymazanie z pošty:" + XSharp.Core.Functions.AllTrim( XSharp.RT.Functions.Str( temp.RecCount ) ) + "\nChceš pokračovať ?" );
            cg.Type = BoxYesNoQuestion;
            cg.Beep = true;
            if ( cg.Show() != ButtonYes ) {
                temp.Close();
                return __Usual._NIL;
            }
            // Each row is committed on its own, so stopping midway leaves earlier rows already
            // cleared.
            while ( !(bool) temp.EoF ) {
                if ( XSharp.RT.Functions.__StringEquals( Global.Functions.G_VERSION , "Dralatix" ) ) {
                    sp1 = "delete from fenrevia_posta where tmst='" + SqlText( temp.FIELDGET( FormFieldSymbols._tmst ) ) + "'";
                    sp1 = sp1 + " and priznak = 'N'";
                    // If the delete fails, the user may continue, and the row's fields are then
                    // blanked anyway.
                    if ( !(bool) XSharp.RT.Functions.Send( this.Owner , "StmtExec" , sp1 ) ) {
                        if ( !(bool) DialogUtils.Functions.OznamOtazka( "Záznam nebol zaslaný do pošty, chceš pokračovať ?" ) ) {
                            Global.Functions.oInfoOkno.Hide();
                            temp.Close();
                            return __Usual._NIL;
                        }
                    } else {
                        XSharp.RT.Functions.Send( this.Owner , "Commit" );
                    }
                } else if ( XSharp.RT.Functions.Empty( Global.Functions.G_POSTA_DENNIK ) ) {
                    POMOCNE.Functions.DaP_Vymaz( XSharp.Core.Functions.AllTrim( (string) temp.FIELDGET( FormFieldSymbols._cisposta ) ) , Global.Functions.G_ROK );
                } else if ( !(bool) this.VymazPosta( XSharp.Core.Functions.AllTrim( (string) temp.FIELDGET( FormFieldSymbols._cisposta ) ) ) ) {
                    XSharp.RT.Functions.Send( this.Owner , "Rollback" );
                    cg = new TextBox( this.Owner , "Vymazanie registratúrneho záznamu nie je možné" , "Chceš napriek tomu nulovať indikáciu zaslania do pošty ?" );
                    cg.Type = BoxYesNoQuestion;
                    if ( cg.Show() != ButtonYes ) {
                        temp.Skip();
                        continue;
                    }
                }
                Global.Functions.oInfoOkno.info( XSharp.Core.Functions.AllTrim( (string) temp.FIELDGET( FormFieldSymbols._cisposta ) ) , "Vymazanie z pošty" );
                // Both fields become ten spaces rather than NULL.
                sp1 = "update doklady set datposta='          ', cisposta='          '";
                sp1 = sp1 + " where tmst='" + SqlText( temp.FIELDGET( FormFieldSymbols._tmst ) ) + "'";
                // A failed update closes the cursor, rolls back and abandons the remaining rows.
                if ( !(bool) XSharp.RT.Functions.Send( this.Owner , "StmtExec" , sp1 ) ) {
                    temp.Close();
                    XSharp.RT.Functions.Send( this.Owner , "Rollback" );
                    return __Usual._NIL;
                } else {
                    XSharp.RT.Functions.Send( this.Owner , "Commit" );
                }
                temp.Skip();
            }
            temp.Close();
            Global.Functions.oInfoOkno.Hide();
            // Refreshes the window once after the batch, with no record position passed.
            POMOCNE.Functions.SP4_ReOpenPomSQL( __Usual._NIL , __Usual._NIL , __Usual._NIL , __Usual._NIL , new __Usual( this ) );
        } else {
            // Single-record path: blocked only when both on-screen post fields are empty.
            if ( XSharp.RT.Functions.Empty( oDCdatposta.Value ) && XSharp.RT.Functions.Empty( oDCcisposta.Value ) ) {
                DialogUtils.Functions.OZT( "Upozornenie" , "Doklad nebol zaslaný do pošty - vymazanie z pošty blokované" );
                return __Usual._NIL;
            }
            // The Obsanor version never allows removal of a single record.
            if ( XSharp.RT.Functions.__StringEquals( Global.Functions.G_VERSION , "Obsanor" ) ) {
                DialogUtils.Functions.OZT( "Upozornenie" , "Vymazanie z pošty blokované" );
                return __Usual._NIL;
            }
            if ( XSharp.RT.Functions.__StringEquals( Global.Functions.G_VERSION , "Dralatix" ) ) {
                // mess holds the tmst read at the start of the method.
                sp = "select priznak from fenrevia_posta where tmst = '" + SqlText( mess ) + "'";
                temp = new SQLSelect( sp , new __Usual( Global.Functions.oSpojenie1 ) );
                temp.Execute();
                if ( !(bool) DialogUtils.Functions.ShowSelError_xide( false , false , new __Usual( temp ) ) ) {
                    return __Usual._NIL;
                }
                // Only an entry still in state 'N' may be removed, and any other value means it
                // was already sent.
                if ( temp.FIELDGET( FormFieldSymbols._priznak ) != "N" ) {
                    DialogUtils.Functions.OZT( "Vymazanie blokované" , "Doklad bol už odoslaný do pošty" );
                    return __Usual._NIL;
                }
                temp.Close();
                sp1 = "delete from fenrevia_posta where tmst='" + SqlText( XSharp.RT.Functions.Send( Server , "FIELDGET" , FormFieldSymbols._tmst ) ) + "'";
                if ( !(bool) XSharp.RT.Functions.Send( this.Owner , "StmtExec" , sp1 ) ) {
                    // Declining stops here, while accepting goes on to blank the fields.
                    if ( !(bool) DialogUtils.Functions.OznamOtazka( "Záznam nebol zaslaný do pošty, chceš pokračovať ?" , oDCcpodania.Value ) ) {
                        Global.Functions.oInfoOkno.Hide();
                        temp.Close();
                        return __Usual._NIL;
                    }
                } else {
                    XSharp.RT.Functions.Send( this.Owner , "Commit" );
                }
            } else if ( XSharp.RT.Functions.Empty( Global.Functions.G_POSTA_DENNIK ) ) {
                POMOCNE.Functions.DaP_Vymaz( XSharp.Core.Functions.AllTrim( (string) XSharp.RT.Functions.Send( Server , "FIELDGET" , FormFieldSymbols._cisposta ) ) , Global.Functions.G_ROK );
            } else if ( !(bool) this.VymazPosta( XSharp.Core.Functions.AllTrim( (string) oDCcisposta.Value ) ) ) {
                XSharp.RT.Functions.Send( this.Owner , "Rollback" );
                cg = new TextBox( this.Owner , "Vymazanie registratúrneho záznamu nie je možné" , "Chceš napriek tomu nulovať indikáciu zaslania do pošty ?" );
                cg.Type = BoxYesNoQuestion;
                if ( cg.Show() != ButtonYes ) {
                    return __Usual._NIL;
                }
            }
            sp1 = "update doklady set datposta='          ', cisposta='          '";
            sp1 = sp1 + " where tmst='" + SqlText( XSharp.RT.Functions.Send( Server , "FIELDGET" , FormFieldSymbols._tmst ) ) + "'";
            // Adds a guard on the current post values to the update, which the batch update lacks.
            sp1 = sp1 + " and (cisposta != '          ' or cisposta is not null) and ";
            sp1 = sp1 + " (datposta != '          ' or datposta is not NULL)";
            if ( !(bool) XSharp.RT.Functions.Send( this.Owner , "StmtExec" , sp1 ) ) {
                XSharp.RT.Functions.Send( this.Owner , "Rollback" );
                return __Usual._NIL;
            } else {
                XSharp.RT.Functions.Send( this.Owner , "Commit" );
                // Unlike the batch path, the refresh receives Server's RECNO.
                POMOCNE.Functions.SP4_ReOpenPomSQL(
                    XSharp.RT.Functions.IVarGet( __Usual.ToObject( Server ) , "RECNO" ) ,
                    __Usual._NIL ,
                    __Usual._NIL ,
                    __Usual._NIL ,
                    new __Usual( this ) );
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Converts the value to text and doubles each single quote so it can sit inside a quoted SQL
    /// literal, for example O'Neil becomes O''Neil.
    /// </summary>
    private static string SqlText( __Usual value ) {
        return XSharp.RT.Functions.AsString( value ).Replace( "'" , "''" );
    }
    #endregion

}
