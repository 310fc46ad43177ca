/*
 * Reruns a window's SQL list and moves it to a row, looks up a rate for a date, and reopens a list
 * window by its caption. SP4_ReOpenPomSQL reruns the query of a window's server. It widens the
 * query for a row it would miss, falls back to a lookup in the payments table when the result is
 * empty, and moves to the requested row. It then hands the new select to the window or to its
 * list. The fields oNovaVeta and aRiadkyForiem carry, between calls, which row an edit form keeps
 * after a Nová veta, and ZoznamNaRiadokFormy uses them to put the list back on that row through
 * SP4_ReOpenPomSQL. ZistiSadzbuECB reads the rate from the SadzbaECB table when it exists, else
 * from fixed date ranges, and ReopenOkno closes a window and reopens its list through OpenPomSQL.
 */
using XSharp.Internal;
using USUAL = XSharp.__Usual;
using DATE = XSharp.__Date;
using FLOAT = XSharp.__Float;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace POMOCNE
{
    
    public static partial class Functions
    {
        /// <summary>
        /// The names list the positional arguments in order; an argument the caller leaves out
        /// becomes NIL, and TimeStamp is written back to the caller in the finally block.
        /// </summary>
        [ClipperCallingConvention(new string[] { "GoToRecno", "TimeStamp", "EndWindow_Ak_Prazdny", "Timestamp1", "pSelf" })]
        public static USUAL SP4_ReOpenPomSQL(params USUAL[] x)
        {
            // Each parameter is taken from the params array by position, so a short or null array
            // gives NIL for the missing ones.
            USUAL
                #pragma warning disable 219
                GoToRecno = x == null || x.Length < 1 ? USUAL._NIL : x[0],
                TimeStamp = x == null || x.Length < 2 ? USUAL._NIL : x[1],
                EndWindow_Ak_Prazdny = x == null || x.Length < 3 ? USUAL._NIL : x[2],
                Timestamp1 = x == null || x.Length < 4 ? USUAL._NIL : x[3],
                pSelf = x == null || x.Length < 5 ? USUAL._NIL : x[4]
                #pragma warning restore 219
            ;

try
{

                string cSQL;
                USUAL aSel;

                DialogUtils.Functions.MONITOR("********* ReOpenPomSQL");

                // A NIL TimeStamp becomes an empty string, so the Len tests below see 0 and the
                // caller gets "" back through the finally block.
                if (RT.IsNil(TimeStamp)) {
                   TimeStamp = "";
                };
                // The form of a Nová veta made in an edit form reopens the list through that form (its oAktBrowser); once that form was
                // closed (its OK), through its list.
                if (USUAL.ToObject(pSelf) is VO.Window oZatvorene && oZatvorene.__Form.IsDisposed && RT.IsAccess(pSelf, "oAktBrowser"))
                {
                    // The window that asked for the reopen is already closed, so the rest of the
                    // method works on its browser instead; every later pSelf read uses that
                    // browser.
                    pSelf = RT.IVarGet(USUAL.ToObject(pSelf), "oAktBrowser");
                };

                // The new select reuses the exact query of the server the window is showing now,
                // including its order by.
                cSQL = (string)RT.IVarGet(USUAL.ToObject(RT.IVarGet(USUAL.ToObject(pSelf), "server")), "SQLString");
                // A new row (the key: a payment's id, another row's tmst) that the list's Filter does not take is taken by the list's
                // query beside the Filter's rows while it is the list payer's, so the list shows it and its form opens on it.
                string cKluc = Core.At("uhrady", Core.Lower(cSQL)) > 0 && Core.At("euhrady", Core.Lower(cSQL)) == 0 ? (RT.Len(TimeStamp) == 24 ? "id" : "") : "tmst";
                // The last order by is used so that the count below runs on the query without its
                // ordering, and so that the extra condition goes in before it.
                int nOrder = cSQL.LastIndexOf(" order by ", System.StringComparison.OrdinalIgnoreCase);
                // Widening happens only when no record number is given, TimeStamp is a real key
                // rather than EOF, and wrapping the query as a derived table t shows zero rows
                // with that key.
                if (RT.IsNil(GoToRecno) && RT.Len(TimeStamp) != 0 && !USUAL.__InexactEquals(TimeStamp, "EOF") && cKluc != ""
                    && (int)DialogUtils.Functions.SelectPocet("(" + cSQL.Substring(0, nOrder < 0 ? cSQL.Length : nOrder) + ") t", cKluc + "='" + SqlText(TimeStamp) + "'") == 0)
                {
                    // SQL's AND binds tighter than OR, so the extra row must have both the key and
                    // the payer number of the window; for example " or tmst='X' and rodcis=123" is
                    // inserted before " order by ...".
                    cSQL = cSQL.Insert(nOrder < 0 ? cSQL.Length : nOrder, " or " + cKluc + "='" + SqlText(TimeStamp) + "' and rodcis="
                        + Core.AllTrim(RT.Str(Global.Functions.oShellOkno.PoplatnikOkna(USUAL.ToObject(pSelf) as VO.Window))));
                }

                // The select runs on the shared connection oSpojenie1, not on the window's own
                // server.
                aSel = new VO.SQLSelect(cSQL, Global.Functions.oSpojenie1);
                RT.__InternalSend( aSel, "execute" );
                // On an error the owner of pSelf rolls back and NIL is returned, so callers must
                // handle a NIL instead of a select.
                if (!DialogUtils.Functions.ShowSelError_xide(false, false, aSel))
                {
                    RT.__InternalSend( RT.IVarGet(USUAL.ToObject(pSelf), "owner"), "Rollback" );
                    return USUAL._NIL;
                };

                // EOF and BOF both true means the query returned no rows.
                if ((bool)RT.IVarGet(USUAL.ToObject(aSel), "EOF") && (bool)RT.IVarGet(USUAL.ToObject(aSel), "BOF"))
                {
                    // When the caller asked to close on an empty list, F_Návrat takes over for
                    // pSelf and nothing is positioned.
                    if (!RT.IsNil(EndWindow_Ak_Prazdny) && (bool)EndWindow_Ak_Prazdny)
                    {
                        DialogUtils.Functions.F_Návrat( USUAL._NIL, pSelf );   // an edit form's list reads its rows again
                        return USUAL._NIL;
                    };

                    /* pri editacii medzi kontrolou ci neplati medzitym niekto dal do hry */
                    /*119358 -  zle sa zobrazuju Uhrady v okne Unicavofilter;Ak je v GUI Uhrady.Id*/
                    // a Uhrady.IdIdent.NOT.EMPTY() tak sa zobrazuju aj Uhrady via IdIdent a nie 
                    // iba v tejto platbe 
                    Global.Functions.UnicavoFilter = "";
                    // A 24-character TimeStamp is a payment id; the fallback reads that payment
                    // straight from G_DBUHRADY, and a given Timestamp1 narrows it further by
                    // idbadc.
                    if ( RT.Len(TimeStamp) == 24 )
                    {
                        cSQL = "select * from " + Global.Functions.G_DBUHRADY + " where id = '" + SqlText(TimeStamp) + "'";
                            if (!RT.IsNil(Timestamp1))
                            {
                                cSQL += " and idbadc = '" + SqlText(Timestamp1) + "'";
                            };

                        aSel = new VO.SQLSelect(cSQL, Global.Functions.oSpojenie1);
                        RT.__InternalSend( aSel, "execute" );
                        if (!DialogUtils.Functions.ShowSelError_xide(false, false, aSel))
                        {
                            RT.__InternalSend( RT.IVarGet(USUAL.ToObject(pSelf), "owner"), "Rollback" );
                            return USUAL._NIL;
                        };
                    }
                    else
                    {
                        // Other keys fall back to a lookup by idIdent only when GUhradyCezIdent is
                        // set; otherwise aSel stays the empty result.
                        if (Global.Functions.GUhradyCezIdent)
                        {
                            cSQL = "select * from " + Global.Functions.G_DBUHRADY + " where idIdent = '" + SqlText(TimeStamp) + "'";
                            aSel = new VO.SQLSelect(cSQL, Global.Functions.oSpojenie1);
                            RT.__InternalSend( aSel, "execute" );
                            if (!DialogUtils.Functions.ShowSelError_xide(false, false, aSel))
                            {
                                RT.__InternalSend( RT.IVarGet(USUAL.ToObject(pSelf), "owner"), "Rollback" );
                                return USUAL._NIL;
                            };
                        };
                    };
                };

                // A record number wins over TimeStamp; with neither, the select stays where
                // execute left it.
                if (!RT.IsNil(GoToRecno))
                {
                    RT.__InternalSend( aSel, "GoTo", GoToRecno );
                }
                else
                {
                    if (RT.Len(TimeStamp) != 0)
                    {
                        RT.__InternalSend( aSel, "GoTop" );
                        // A TimeStamp that matches "EOF" moves to the last row instead of
                        // searching.
                        if (USUAL.__InexactEquals(TimeStamp, "EOF"))
                        {
                            RT.__InternalSend( aSel, "GoBottom" );
                        }
                        else
                        {

                            // A linear scan from the top. When no row matches, the select ends at
                            // EOF, not on the first row.
                            while (!(bool)RT.IVarGet(USUAL.ToObject(aSel), "EOF"))
                            {
                                
                                // cSQL may by now be one of the fallback queries, so the payments
                                // test is made again on the current text.
                                if (Core.At("uhrady", Core.Lower(cSQL)) > 0 && Core.At("euhrady", Core.Lower(cSQL)) == 0)
                                {
                                    if (RT.Len(TimeStamp) == 24)
                                    {
                                        if (RT.IVarGet(USUAL.ToObject(aSel), "id") == TimeStamp)
                                        {
                                            break;
                                        };
                                    }
                                    else
                                    {
                                        // idident is compared as trimmed text, so a numeric column
                                        // still matches a TimeStamp passed as a string.
                                        if ((USUAL)Core.AllTrim(RT.Str(RT.IVarGet(USUAL.ToObject(aSel), "idident"))) == TimeStamp)
                                        {
                                            break;
                                        };
                                    };
                                }
                                else
                                {
                                    // Queries that are not on payments match on the tmst column.
                                    if (RT.IVarGet(USUAL.ToObject(aSel), "tmst") == TimeStamp)
                                    {
                                        break;
                                    };
                                };
                                // Skip advances one row; the loop stops at the first match.
                                RT.__InternalSend( aSel, "Skip" );
                            };
                        };
                    };
                };

                // From an edit form that works on its list's server (its OK writes the row that server stands on), rows read on another
                // row (the next after Vymaž vetu) are the list's, and the form shows that row, as its steps do. The new row of a Nová veta
                // made in the form is shown by the form its Oprava opens: this form keeps its row, which its OK writes (ZoznamNaRiadokFormy).
                object oZoznam = RT.IsAccess(pSelf, "oAktBrowser") ? USUAL.ToObject(RT.IVarGet(USUAL.ToObject(pSelf), "oAktBrowser")) : null;
                // The server is read before Use swaps it, so it still stands on the row the form
                // shows now.
                object oServer = USUAL.ToObject(RT.IVarGet(USUAL.ToObject(pSelf), "Server"));
                // The same key column as the widening, but never empty: a payments query without a
                // 24-character key still compares id.
                XSharp.__Symbol sKluc = new XSharp.__Symbol(cKluc == "tmst" ? "tmst" : "id");
                // The list gets the select when it is a separate window on the same server object,
                // the select stands on a different key, and the form is not already keeping a row
                // whose list row is the server's current one.
                bool lInyRiadok = oZoznam != null && oZoznam != USUAL.ToObject(pSelf) && oServer == USUAL.ToObject(RT.IVarGet(oZoznam, "Server"))
                    && RT.AsString(RT.__InternalSend(aSel, "FIELDGET", sKluc)) != RT.AsString(RT.__InternalSend(oServer, "FIELDGET", sKluc))
                    && !(aRiadkyForiem.TryGetValue(USUAL.ToObject(pSelf), out string[] aDrzany) && aDrzany[2] == RT.AsString(RT.__InternalSend(oServer, "FIELDGET", sKluc)));	// the new row's form left it (Opustiť): this form keeps its row
                // Only the reopen for the form and key recorded by oNovaVeta counts as the new-row
                // case.
                bool lNovaVeta = lInyRiadok && oNovaVeta != null && oNovaVeta.Item1 == USUAL.ToObject(pSelf) && oNovaVeta.Item2 == RT.AsString(TimeStamp);
                // Cleared on every reopen that gets this far, so a recorded new row affects only
                // the next such reopen.
                oNovaVeta = null;
                // Moving to another row ends any row the form was keeping.
                if (lInyRiadok)
                {
                    aRiadkyForiem.Remove(USUAL.ToObject(pSelf));
                };
                // Add would throw on an existing key, but lNovaVeta implies lInyRiadok, so the
                // entry was just removed. The array keeps the key column, the form's current row
                // key and the new row key.
                if (lNovaVeta)
                {
                    aRiadkyForiem.Add(USUAL.ToObject(pSelf), new[] { cKluc == "tmst" ? "tmst" : "id", RT.AsString(RT.__InternalSend(oServer, "FIELDGET", sKluc)), RT.AsString(TimeStamp) });
                };
                // aRiadok is read again after the changes above, so it reflects the entry just
                // added or removed.
                bool lDrziRiadok = aRiadkyForiem.TryGetValue(USUAL.ToObject(pSelf), out string[] aRiadok);
                // Use goes to the list whenever the form keeps its row or the row changed, so the
                // form's own displayed row is not replaced.
                RT.__InternalSend( lInyRiadok || lDrziRiadok ? oZoznam : pSelf, "Use", aSel );
                // A form that keeps its row does not refresh its status line from the new select.
                if (!lDrziRiadok)
                {
                    RT.__InternalSend( pSelf, "StavRiadok" );
                };
                if (lInyRiadok || lDrziRiadok)
                {
                    RT.__InternalSend( oZoznam, "StavRiadok" );
                    // When the select is back on the kept row (its key equals element 1), the form
                    // is refilled; a kept form on another row is left as it shows.
                    if (!lDrziRiadok || RT.AsString(RT.__InternalSend(aSel, "FIELDGET", sKluc)) == aRiadok[1])	// its own row read again (its command): it shows it
                    {
                        RT.__InternalSend( pSelf, "NaplnOkno" );
                    };
                };

                DialogUtils.Functions.MONITOR("######### koniec ReOpenPomSQL");

            // The select is returned for every path that reaches here; the early returns give NIL.
            return aSel;
}
finally
{
    // Runs on every exit, including the error returns, so a caller passing TimeStamp by reference
    // always sees the final value.
    if (x != null && x.Length >= 2) x[1] = TimeStamp;
}

        }

        /// <summary>The form and the key of the row its Nová veta made (VlozVetuPoplatnikaZoznamu), until the reopen on that row.</summary>
        private static System.Tuple<object, string> oNovaVeta;
        /// <summary>An edit form's row (the key column, its value) and its list's new row (the key), while a Nová veta made in the form put the list on the new one.</summary>
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<object, string[]> aRiadkyForiem = new System.Runtime.CompilerServices.ConditionalWeakTable<object, string[]>();

        /// <summary>An edit form's OK (and Vymaž vetu, a document's storno) acts on the row it shows: after a Nová veta made in it, its list stands again on that row (while the list is
        /// still on the new row: a form that moved shows where the list stands).</summary>
        public static void ZoznamNaRiadokFormy(VO.Window oOkno)
        {
            // Nothing happens unless a Nová veta made in this form left an entry.
            if (!aRiadkyForiem.TryGetValue(oOkno, out string[] aRiadok)) return;
            // The entry is dropped whether or not the list is moved, so this works once per new
            // row.
            aRiadkyForiem.Remove(oOkno);
            object oZoznam = USUAL.ToObject(RT.IVarGet(oOkno, "oAktBrowser"));
            object oServer = USUAL.ToObject(RT.IVarGet(oZoznam, "Server"));
            // The list is moved back only while its server still stands on the new row (element
            // 2); if the user moved the list, it stays where it is.
            if (RT.AsString(RT.__InternalSend(oServer, "FIELDGET", new XSharp.__Symbol(aRiadok[0]))) == aRiadok[2])
            {
                // The reopen runs on the list itself with the form's row key as TimeStamp, so the
                // scan in SP4_ReOpenPomSQL positions it on that row.
                SP4_ReOpenPomSQL(USUAL._NIL, aRiadok[1], USUAL._NIL, USUAL._NIL, new USUAL(oZoznam));
            }
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling quotes, e.g. a'b
        /// becomes a''b.
        /// </summary>
        private static string SqlText(USUAL value)
        {
            return RT.AsString(value).Replace("'", "''");
        }

        /// <summary>
        /// zvys_sadzba is written back to the caller, so a by-reference argument receives the
        /// second rate read from the table.
        /// </summary>
        [ClipperCallingConvention(new string[] { "datspl", "zvys_sadzba" })]
        public static USUAL ZistiSadzbuECB(params USUAL[] x)
        {
            USUAL
                #pragma warning disable 219
                datspl = x == null || x.Length < 1 ? USUAL._NIL : x[0],
                zvys_sadzba = x == null || x.Length < 2 ? USUAL._NIL : x[1]
                #pragma warning restore 219
            ;

try
{

          FLOAT nI;
          string cSql = "";

          // An empty date gives a rate of 0 without any query.
          if (RT.Empty(datspl))
          {
            return 0;
          }

          // The table branch is used only when sysobjects lists an object named sadzbaECB.
          if ( (int)DialogUtils.Functions.SelectPocet("sysobjects", @"name='" + ("sadzbaECB") + @"'") > 0 )
          {
            // The row is chosen by datumod <= date and (date <= datumdo or datumdo empty); style
            // 103 reads the dates as day/month/year text, and an empty datumdo makes the range
            // open-ended.
            cSql = "convert(datetime,'" + RT.DToC( (DATE)datspl ) + "',103)" + ">=" + "convert(datetime,datumod,103) and " + 
            			            "(convert(datetime,'"+ RT.DToC( (DATE)datspl ) + "',103)" + "<="     + "convert(datetime,datumdo,103) or len(datumdo)=0)";
            nI = (FLOAT)DialogUtils.Functions.SelectValueNumeric("SadzbaECB","sadzba", cSql );

                // Both values come from separate queries with the same condition.
                zvys_sadzba = DialogUtils.Functions.SelectValueNumeric("SadzbaECB","zvys_sadzba", cSql );
          }
          else
          {
              // Without the table, fixed contiguous ranges are tested in order; for example a date
              // in the second range gives 4.25 with 2 decimals. zvys_sadzba keeps whatever the
              // caller passed.
              if ( (DATE)datspl >= RT.CToD( "28.03.2007" ) && (DATE)datspl <= RT.CToD( "24.04.2007" ) )
              {
                 nI = new FLOAT(4.5, 0, 1);
              }
              else
              {
                  if ( (DATE)datspl >= RT.CToD( "25.04.2007" ) && (DATE)datspl <= RT.CToD( "28.10.2008" ) )
                  {
                     nI = new FLOAT(4.25, 0, 2);
                  }
                  else
                  {
                      if ( (DATE)datspl >= RT.CToD( "29.10.2008" ) && (DATE)datspl <= RT.CToD( "11.11.2008" ) )
                      {
                         nI = new FLOAT(3.75, 0, 2);
                      }
                      else
                      {
                          if ( (DATE)datspl >= RT.CToD( "12.11.2008" ) && (DATE)datspl <= RT.CToD( "09.12.2008" ) )
                          {
                             nI = new FLOAT(3.25, 0, 2);
                          }
                          else
                          {
                              if ( (DATE)datspl >= RT.CToD( "10.12.2008" ) && (DATE)datspl <= RT.CToD( "20.01.2009" ) )
                              {
                                 nI = new FLOAT(2.5, 0, 2);
                              }
                              else
                              {
                                  // The last range has no end, so every later date gets 2.0.
                                  if ( (DATE)datspl >= RT.CToD( "21.01.2009" ) )
                                  {
                                     nI = new FLOAT(2.0, 0, 2);
                                  }
                                  else
                                  {
                                     // A date before the first range shows a message and gives 0.
                                     DialogUtils.Functions.OZT("Dátum splatnosti:" + RT.DToC( (DATE)datspl ), @"Neznáma úroková sadzba ECB pre obdobie");
                                     return 0;
                                  };
                              };
                          };
                      };
                  };
              };
          };

            return nI;
}
finally
{
    // Also runs after the early returns, so an empty date or an unknown period hands zvys_sadzba
    // back unchanged.
    if (x != null && x.Length >= 2) x[1] = zvys_sadzba;
}

        }

        [ClipperCallingConvention(new string[] { "p_pointer", "RODCIS" })]
        public static USUAL ReopenOkno(params USUAL[] x)
        {
            USUAL
                #pragma warning disable 219
                p_pointer = x == null || x.Length < 1 ? USUAL._NIL : x[0],
                RODCIS = x == null || x.Length < 2 ? USUAL._NIL : x[1]
                #pragma warning restore 219
            ;

try
{

                        string cTyp = "";

                        // For example a caption "[Úhrady] 3/10" is cut to "[Úhrady]". Without a
                        // "]", At gives 0, the cut gives an empty string, and no branch matches.
                        cTyp = (string)RT.IVarGet(USUAL.ToObject(p_pointer), "caption");
                        // the caption carries the record position after the window's name in brackets (StavRiadok)
                        cTyp = RT.SubStr(cTyp, 1, Core.At("]", cTyp));

                        // Each known caption closes the window, clears p_pointer and reopens the
                        // matching list for RODCIS through OpenPomSQL.
                        if (cTyp == "[Úhrady]")
                        {
                            RT.__InternalSend( p_pointer, "EndWindow", true );
                            // p_pointer is cleared because the window is gone; the finally block
                            // hands the NIL back to the caller.
                            p_pointer = USUAL._NIL;
                              OpenPomSQL(RODCIS,"uhrady",true);
                        }
                        else
                        {
                            if (cTyp == "[Pokuty]")
                            {
                                RT.__InternalSend( p_pointer, "EndWindow", true );
                                p_pointer = USUAL._NIL;
                                  OpenPomSQL(RODCIS,"pokuty",true);
                            }
                            else
                            {
                                if (cTyp == "[Nedoplatok]" || cTyp == "[Nevymožiteľný nedoplatok]")
                                {
                                    RT.__InternalSend( p_pointer, "EndWindow", true );
                                    p_pointer = USUAL._NIL;
                                      OpenPomSQL(RODCIS,cTyp == "[Nedoplatok]" ? "nedopl" : "nv_nedopl",true);
                                }
                                else
                                {
                                    if (cTyp == "[Dovyrubený predpis]")
                                    {
                                        RT.__InternalSend( p_pointer, "EndWindow", true );
                                        p_pointer = USUAL._NIL;
                                          OpenPomSQL(RODCIS,"dovpredpis",true);
                                    }
                                    else
                                    {
                                        if (cTyp == "[Sankčný úrok]")
                                        {
                                            RT.__InternalSend( p_pointer, "EndWindow", true );
                                            p_pointer = USUAL._NIL;
                                              OpenPomSQL(RODCIS,"penale",true);
                                        }
                                        else
                                        {
                                            if (cTyp == "[Doklady]")
                                            {
                                                RT.__InternalSend( p_pointer, "EndWindow", true );
                                                p_pointer = USUAL._NIL;
                                                  OpenPomSQL(RODCIS,"doklady",true);
                                            }
                                            else
                                            {
                                                if (cTyp == "[Splátky]")
                                                {
                                                    RT.__InternalSend( p_pointer, "EndWindow", true );
                                                    p_pointer = USUAL._NIL;
                                                      OpenPomSQL(RODCIS,"splatky",true);
                                                }
                                                else
                                                {
                                                    if (cTyp == "[Úrok]")
                                                    {
                                                        RT.__InternalSend( p_pointer, "EndWindow", true );
                                                        p_pointer = USUAL._NIL;
                                                          // The Úrok caption opens urok or penale1 depending
                                                          // on GPenale1.
                                                          OpenPomSQL(RODCIS,!Global.Functions.GPenale1 ? "urok" : "penale1",true);
                                                    }
                                                    else
                                                    {
                                                        if (cTyp == "[Úrok1]")
                                                        {
                                                            // the penale1 list is an Úrok1 window too, opened for its table
                                                            string cTabulka = (USUAL.ToObject(p_pointer) as Urok1Okno)?.P_UROK1_PENALE1 == "penale1" ? "penale1" : "urok1";
                                                            RT.__InternalSend( p_pointer, "EndWindow", true );
                                                            p_pointer = USUAL._NIL;
                                                              OpenPomSQL(RODCIS,cTabulka,true);
                                                        };
                                                    };
                                                };
                                            };
                                        };
                                    };
                                };
                            };
                        };

                        // The result is always NIL. A window with an unknown caption is left open
                        // and p_pointer keeps it.
                        return USUAL._NIL;
}
finally
{
    // Writes p_pointer back on every exit, so a caller passing it by reference loses the closed
    // window.
    if (x != null && x.Length >= 1) x[0] = p_pointer;
}
        }


    }
}
