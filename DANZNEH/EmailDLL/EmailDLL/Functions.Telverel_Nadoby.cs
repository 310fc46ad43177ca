/*
 * Sends waste-container records one at a time through an OleAutoObject login object returned by
 * Telverel_Prihlasenie. For each row of aNadoba, Telverel_Nadoby fills a container object with
 * codes, address and validity data. It attaches property models and flat subjects built from rows
 * of temp_telverel_nadoby1_new. Under G_THINK or the blocking flag nothing is sent; otherwise it
 * calls AktualizujOdpadoveNadoby and checks the reply's ErrorCode. Containers that get through are
 * stamped in the temp table and passed to Telverel_Nadoby_MIM, while failures are journaled and
 * skipped. With ptest set, each container's fields are shown in a panel for confirmation before
 * anything is sent.
 */
using XSharp;
using XSharp.RT;
using XSharp.Internal;
using Funcs = XSharp.RT.Functions;
using CoreFuncs = XSharp.Core.Functions;

/// <summary>
/// The EmailDLL namespace.
/// </summary>
namespace EmailDLL
{
    /// <summary>
    /// The Functions class.  (global::EmailDLL.Functions)
    /// </summary>
    public static partial class Functions
    {
        /// <summary>
        /// The Telverel_Nadoby function.
        /// </summary>
        [ClipperCallingConvention(new string[] { "aNadoba", "ptest", "pinit" })]
        public static __Usual Telverel_Nadoby(params __Usual[] q)
        {
            // Parameters arrive through the Clipper calling convention as one params array, and
            // any argument the caller leaves out stays NIL.
            var aNadoba = __Usual._NIL;
            var ptest = __Usual._NIL;
            var pinit = __Usual._NIL;
            // oEoPovModel lives outside the loops because the property model built most recently
            // is still passed to Telverel_Nadoby_MIM after the property loop for the row has
            // ended.
            object oEoPovModel = null;
            object answerOdpNad = null;
            // oInfoPanel is created only when aNadoba has more than 100 rows, which is why every
            // EndDialog call below repeats that same length test first.
            ProgressOkno oInfoPanel = null;
            XSharp.__Array aNehnutelnostUID;
            XSharp.__Array aNehnutelnostKUID = null;
            // A null q counts as zero arguments, so all three parameters stay NIL.
            int n = q == null ? 0 : q.Length;
            if ( n >= 1 ) aNadoba = q[0];
            if ( n >= 2 ) ptest = q[1];
            if ( n >= 3 ) pinit = q[2];
            // The try block is there for its finally block, which runs on every return path,
            // including the early returns of false.
            try
            {
                string cCISSYS = "";
                string sStr = "";
                int idOdpadovaNadoba = 0;
                // sStr2 receives the blocked-id list text read from paramsamo. An id counts as
                // listed when it appears wrapped in parentheses, e.g. id 10 matches the text (10).
                string sStr2 = "";
                // Only an empty pinit is replaced. The value is passed unchanged to
                // Telverel_Nadoby_MIM and written back in the finally block.
                if ( Funcs.Empty( pinit ) ) pinit = false;
                // cCISSYS is read once and sent with every AktualizujOdpadoveNadoby call made in
                // the loop.
                cCISSYS = Global.Functions.CCODE;
                // The login object is obtained first. When it comes back empty, the function
                // returns false before any panel is opened or any row is read.
                object _o_Telverel_Prihlasenie = __Usual.ToObject( Telverel_Prihlasenie( true, "Telverel_Nadoby" ) );
                var o_Telverel_Prihlasenie = (OleAutoObject) _o_Telverel_Prihlasenie;
                if ( Funcs.Empty( o_Telverel_Prihlasenie ) )
                {
                    return false;
                }
                if ( Funcs.Len( aNadoba ) > 100)
                {
                    // The panel's owner is read late-bound from the owner property of the shell
                    // window. Its range is set to the total row count.
                    oInfoPanel = new ProgressOkno(Funcs.IVarGet( Global.Functions.oShellOkno, "owner" ));
                    oInfoPanel.Show();
                    oInfoPanel.NastavRange(Funcs.Len(aNadoba), "Telverel_Nadoby");
                }
                // One list object serves all containers. Each container is added to it, and on the
                // sending path the list is cleared after the reply, so the next call does not
                // carry that container again.
                object oTELVERELNadoby = __Usual.ToObject( Funcs.__InternalSend( o_Telverel_Prihlasenie, "Vytvor_ZoznamOdpadovychNadob" ) );
                // Rows are counted from 1 for progress and log text, while aNadoba and its rows
                // are indexed from 0, hence nIndex - 1. Column 0 goes to ZapisDoTelverelResult and
                // Telverel_Nadoby_MIM. Column 1 is the id, and columns 2, 4, 7, 8 and 10 fill the
                // matching container fields. Columns 3, 5 and 6 choose the types, 11 is the
                // property index, 12 the stand name, 13 the record name and 14 the validity flag.
                for ( var nIndex = 1; nIndex <= Funcs.Len( aNadoba ); nIndex += 1 )
                {
                    // sStr is reset for each row, so the test panel shows only the current
                    // container's fields.
                    sStr = "";
                    if ( ptest )
                     {
                        // The test text starts with a header naming the row number.
                        sStr = sStr + ("Telverel_Nadoby " + CoreFuncs.AllTrim( Funcs.Str( nIndex ) ) + "\r\n------------------------\r\n");
                    }
                    // A null container object ends the whole run with false. Containers already
                    // sent earlier in the loop stay as they were.
                    object oNadoba = __Usual.ToObject( Funcs.__InternalSend( o_Telverel_Prihlasenie, "Vytvor_OdpadovaNadoba" ) );
                    if ( oNadoba == null )
                    {
                        UTILDZN.Functions.OZT( "oTELVEREL:Vytvor_OdpadovaNadoba()", "null" );
                        if ( Funcs.Len( aNadoba ) > 100)
                        {
                            oInfoPanel.EndDialog();
                        }
                        return false;
                    }
                    if ( Funcs.Len( aNadoba ) > 100)
                    {
                        // The panel count moves only on every 100th row, e.g. rows 100, 200 and
                        // 300. On a run of 250 rows it last shows 200.
                        if ( ( nIndex % 100 ) == 0 )
                         {
                            oInfoPanel.NastavPocet(nIndex);
                        }
                    }
                    // The cast to int expects a numeric id in column 1. The id is reused below in
                    // the temp table filters, the logs and the calls for this row.
                    idOdpadovaNadoba = (int) aNadoba[nIndex - 1][1];
                    Funcs.IVarPut( oNadoba, "idOdpadovaNadoba", idOdpadovaNadoba );
                    // Ids above 90900120 set systemVytvoril to 1 and all others to 2. For example,
                    // 90900121 gives 1, while 90900120 itself gives 2.
                    if ( idOdpadovaNadoba > 90900120 )
                     {
                        Funcs.IVarPut( oNadoba, "systemVytvoril", 1 );
                    }
                    else
                     {
                        Funcs.IVarPut( oNadoba, "systemVytvoril", 2 );
                    }
                    Funcs.IVarPut( oNadoba, "kodCipu", aNadoba[nIndex - 1][2] );
                    // Column 4 is translated through a fixed table into codes 1 to 19 in
                    // ObjemOdpadovejNadoby, e.g. 240 becomes 4 and 60 becomes 19. Any value not in
                    // the table, such as 250, becomes 99999.
                    var nOV_ODN = (int) aNadoba[nIndex - 1][4];
                    if ( nOV_ODN == 110 )
                     {
                        nOV_ODN = 1;
                    }
                    else if ( nOV_ODN == 120 )
                     {
                        nOV_ODN = 2;
                    }
                    else if ( nOV_ODN == 140 )
                     {
                        nOV_ODN = 3;
                    }
                    else if ( nOV_ODN == 240 )
                     {
                        nOV_ODN = 4;
                    }
                    else if ( nOV_ODN == 1100 )
                     {
                        nOV_ODN = 5;
                    }
                    else if ( nOV_ODN == 500 )
                     {
                        nOV_ODN = 6;
                    }
                    else if ( nOV_ODN == 660 )
                     {
                        nOV_ODN = 7;
                    }
                    else if ( nOV_ODN == 770 )
                     {
                        nOV_ODN = 8;
                    }
                    else if ( nOV_ODN == 800 )
                     {
                        nOV_ODN = 9;
                    }
                    else if ( nOV_ODN == 1300 )
                     {
                        nOV_ODN = 10;
                    }
                    else if ( nOV_ODN == 1500 )
                     {
                        nOV_ODN = 11;
                    }
                    else if ( nOV_ODN == 1600 )
                     {
                        nOV_ODN = 12;
                    }
                    else if ( nOV_ODN == 2000 )
                     {
                        nOV_ODN = 13;
                    }
                    else if ( nOV_ODN == 2400 )
                     {
                        nOV_ODN = 14;
                    }
                    else if ( nOV_ODN == 2500 )
                     {
                        nOV_ODN = 15;
                    }
                    else if ( nOV_ODN == 3000 )
                     {
                        nOV_ODN = 16;
                    }
                    else if ( nOV_ODN == 3200 )
                     {
                        nOV_ODN = 17;
                    }
                    else if ( nOV_ODN == 5000 )
                     {
                        nOV_ODN = 18;
                    }
                    else if ( nOV_ODN == 60 )
                     {
                        nOV_ODN = 19;
                    }
                    else
                    {
                        nOV_ODN = 99999;
                    }
                    Funcs.IVarPut( oNadoba, "ObjemOdpadovejNadoby", nOV_ODN );
                    // cDruh_odpadov_Id is kept for the rest of the row because it also decides the
                    // waste kind fallback and is passed to Telverel_Nadoby_MIM.
                    var cDruh_odpadov_Id = (string) aNadoba[nIndex - 1][3];
                    var cNAZOV_NADOBY = (string) aNadoba[nIndex - 1][5];
                    // The container type is chosen in order. A type id containing vrecia (a
                    // case-sensitive search) gives 3 before the name is looked at. After that,
                    // Plast gives 1, Plech gives 2, and any other name also gives 1.
                    if ( CoreFuncs.At( "vrecia", cDruh_odpadov_Id ) != 0)
                     {
                        Funcs.IVarPut( oNadoba, "typOdpadovejNadoby", 3 );
                    }
                    else if ( Funcs.__StringEquals( cNAZOV_NADOBY, "Plast" ) )
                     {
                        Funcs.IVarPut( oNadoba, "typOdpadovejNadoby", 1 );
                    }
                    else if ( Funcs.__StringEquals( cNAZOV_NADOBY, "Plech" ) )
                     {
                        Funcs.IVarPut( oNadoba, "typOdpadovejNadoby", 2 );
                    }
                    else
                    {
                        Funcs.IVarPut( oNadoba, "typOdpadovejNadoby", 1 );
                    }
                    // An empty waste kind falls back to the type id, which is lowered before the
                    // search so that BIO and Bio both give 7. Any other type id gives 1.
                    if ( Funcs.Empty( aNadoba[nIndex - 1][6] ) )
                     {
                        if ( CoreFuncs.At( "bio", CoreFuncs.Lower( cDruh_odpadov_Id ) ) != 0)
                         {
                            Funcs.IVarPut( oNadoba, "typOdpadu", 7 );
                        }
                        else
                        {
                            Funcs.IVarPut( oNadoba, "typOdpadu", 1 );
                        }
                    }
                    // 'Komunálny odpad'
                    else if ( __Usual.__InexactEquals( aNadoba[nIndex - 1][6], "Komunálny odpad" ) )
                     {
                        Funcs.IVarPut( oNadoba, "typOdpadu", 1 );
                    }
                    else if ( __Usual.__InexactEquals( aNadoba[nIndex - 1][6], "Plasty" ) )
                     {
                        Funcs.IVarPut( oNadoba, "typOdpadu", 2 );
                    }
                    else if ( __Usual.__InexactEquals( aNadoba[nIndex - 1][6], "Papier" ) )
                     {
                        Funcs.IVarPut( oNadoba, "typOdpadu", 3 );
                    }
                    else if ( __Usual.__InexactEquals( aNadoba[nIndex - 1][6], "Sklo" ) )
                     {
                        Funcs.IVarPut( oNadoba, "typOdpadu", 4 );
                    }
                    else if ( __Usual.__InexactEquals( aNadoba[nIndex - 1][6], "Kovy" ) )
                     {
                        Funcs.IVarPut( oNadoba, "typOdpadu", 5 );
                    }
                    else if ( __Usual.__InexactEquals( aNadoba[nIndex - 1][6], "Kombinovaníé" ) )
                     {
                        Funcs.IVarPut( oNadoba, "typOdpadu", 5 );
                    }
                    else if ( __Usual.__InexactEquals( aNadoba[nIndex - 1][6], "Bio odpad" ) )
                     {
                        Funcs.IVarPut( oNadoba, "typOdpadu", 7 );
                    }
                    else
                    {
                        // An unrecognised kind is still sent as 1. The logged message has the
                        // rejected text appended directly after the fixed wording.
                        Funcs.IVarPut( oNadoba, "typOdpadu", 1 );
                        UTILDZN.Functions.OZT( "Chyba", "Nesprávny typ odpadu - odoslaný komunálny odpad" + aNadoba[nIndex - 1][6] );
                    }
                    // The yearly count is cast to a float before it is stored, and the rate in
                    // column 8 is stored as it is. The sequence number is set to 1 for every
                    // container.
                    var nPocetV = (XSharp.__Float) aNadoba[nIndex - 1][7];
                    Funcs.IVarPut( oNadoba, "pocetVyvozovZaRok", nPocetV );
                    Funcs.IVarPut( oNadoba, "sadzbaZaVyvozNadoby", aNadoba[nIndex - 1][8] );
                    Funcs.IVarPut( oNadoba, "poradoveCisloOdpadovejNadoby", 1 );
                    Funcs.IVarPut( oNadoba, "stavOdpadovejNadoby", aNadoba[nIndex - 1][10] );
                    if ( ptest )
                     {
                        sStr = sStr + ("Nadoba:SystemVytvoril=" + CoreFuncs.AllTrim( Funcs.Str( Funcs.IVarGet( oNadoba, "systemVytvoril" ) ) ) + ";\r\n");
                        sStr = sStr + ("Nadoba:idOdpadovaNadoba=" + CoreFuncs.AllTrim( Funcs.Str( Funcs.IVarGet( oNadoba, "idOdpadovaNadoba" ) ) ) + ";\r\n");
                        sStr = sStr + ("Nadoba:kodCipu=" + Funcs.IVarGet( oNadoba, "kodCipu") + ";" + "\r\n");
                        sStr = sStr + ("Nadoba:ObjemOdpadovejNadoby=" + CoreFuncs.AllTrim( Funcs.Str( Funcs.IVarGet( oNadoba, "ObjemOdpadovejNadoby" ) ) ) + ";\r\n");
                        sStr = sStr + ("Nadoba:typOdpadovejNadoby=" + CoreFuncs.AllTrim( Funcs.Str( Funcs.IVarGet( oNadoba, "typOdpadovejNadoby" ) ) ) + ";\r\n");
                        sStr = sStr + ("Nadoba:typOdpadu=" + CoreFuncs.AllTrim( Funcs.Str( Funcs.IVarGet( oNadoba, "typOdpadu" ) ) ) + ";\r\n");
                        sStr = sStr + ("Nadoba:pocetVyvozovZaRok=" + CoreFuncs.AllTrim( Funcs.Str( Funcs.IVarGet( oNadoba, "pocetVyvozovZaRok" ) ) ) + ";\r\n");
                        // Unlike the other numeric fields, the rate is formatted to width 12 with
                        // 5 decimals and is not trimmed, so it keeps any leading spaces.
                        sStr = sStr + ("Nadoba:sadzbaZaVyvozNadoby=" + Funcs.Str( Funcs.IVarGet( oNadoba, "sadzbaZaVyvozNadoby" ), 12, 5 ) + ";\r\n");
                        sStr = sStr + ("Nadoba:poradoveCisloOdpadovejNadoby=" + CoreFuncs.AllTrim( Funcs.Str( Funcs.IVarGet( oNadoba, "poradoveCisloOdpadovejNadoby" ) ) ) + ";\r\n");
                        sStr = sStr + ("Nadoba:stavOdpadovejNadoby=" + CoreFuncs.AllTrim( Funcs.Str( Funcs.IVarGet( oNadoba, "stavOdpadovejNadoby" ) ) ) + ";\r\n");
                    }
                    // Column 11 is the property index passed to Napln_EO_ULICA. Positions 0, 2, 1
                    // joined with 7, 3 and 5 of the returned array fill the five address fields in
                    // the order set below.
                    var cNazovZaznamu = (string) aNadoba[nIndex - 1][13];
                    var nIndexNehnutelnostiERP = (int) aNadoba[nIndex - 1][11];
                    var aNehnutelnostUdaje = (XSharp.__Array)UTILDZN.Functions.Napln_EO_ULICA(nIndexNehnutelnostiERP);
                    Funcs.IVarPut( oNadoba, "adresaStojiskaNadobyUlica", aNehnutelnostUdaje[0] );
                    // An empty value in position 2 is stored as an empty string. Otherwise it is
                    // formatted with Str and trimmed.
                    Funcs.IVarPut( oNadoba, "adresaStojiskaNadobySC", (Funcs.Empty( aNehnutelnostUdaje[2] ) ? "" : CoreFuncs.AllTrim( Funcs.Str( aNehnutelnostUdaje[2] ) ) ) );
                    Funcs.IVarPut( oNadoba, "adresaStojiskaNadobyOC", aNehnutelnostUdaje[1] + aNehnutelnostUdaje[7] );
                    Funcs.IVarPut( oNadoba, "adresaStojiskaNadobyObec", aNehnutelnostUdaje[3] );
                    Funcs.IVarPut( oNadoba, "adresaStojiskaNadobyCastObce", aNehnutelnostUdaje[5] );
                    Funcs.IVarPut( oNadoba, "nazovStojiska", aNadoba[nIndex - 1][12] );
                    if ( ptest )
                     {
                        sStr = sStr + ("Nadoba:adresaStojiskaNadobyUlica=" + Funcs.IVarGet( oNadoba, "adresaStojiskaNadobyUlica") + ";" + "\r\n");
                        sStr = sStr + ("Nadoba:adresaStojiskaNadobySC=" + Funcs.IVarGet( oNadoba, "adresaStojiskaNadobySC") + ";" + "\r\n");
                        sStr = sStr + ("Nadoba:adresaStojiskaNadobyOC=" + Funcs.IVarGet( oNadoba, "adresaStojiskaNadobyOC") + ";" + "\r\n");
                        sStr = sStr + ("Nadoba:adresaStojiskaNadobyObec=" + Funcs.IVarGet( oNadoba, "adresaStojiskaNadobyObec") + ";" + "\r\n");
                        sStr = sStr + ("Nadoba:adresaStojiskaNadobyCastObce=" + Funcs.IVarGet( oNadoba, "adresaStojiskaNadobyCastObce") + ";" + "\r\n");
                        sStr = sStr + ("Nadoba:nazovStojiska=" + Funcs.IVarGet( oNadoba, "nazovStojiska") + ";" + "\r\n");
                    }
                    // Column 14 sets validity. F marks the container invalid and sets today's date
                    // as its end. N marks it valid from today, with the fixed far end date from
                    // the code. Any other value marks it valid with both dates empty.
                    if ( __Usual.__InexactEquals( aNadoba[nIndex - 1][14], "F" ) )
                     {
                        Funcs.IVarPut( oNadoba, "platnost", false );
                        Funcs.IVarPut( oNadoba, "DatumKOncaPLatnosti", Funcs.DToC( Funcs.Today() ) );
                    }
                    else if ( __Usual.__InexactEquals( aNadoba[nIndex - 1][14], "N" ) )
                     {
                        Funcs.IVarPut( oNadoba, "platnost", true );
                        Funcs.IVarPut( oNadoba, "DatumZaciatkuPLatnosti", Funcs.DToC( Funcs.Today() ) );
                        Funcs.IVarPut( oNadoba, "DatumKoncaPlatnosti", "31.12.9999" );
                    }
                    else if ( Funcs.__StringEquals( CoreFuncs.Lower( Global.Functions.SQL_KOD_LOGIN ), "tester01" ) )
                     {
                        Funcs.IVarPut( oNadoba, "platnost", true );
                        Funcs.IVarPut( oNadoba, "DatumZaciatkuPLatnosti", "" );
                        Funcs.IVarPut( oNadoba, "DatumKOncaPLatnosti", "" );
                    }
                    else
                    {
                        Funcs.IVarPut( oNadoba, "platnost", true );
                        Funcs.IVarPut( oNadoba, "DatumZaciatkuPLatnosti", "" );
                        Funcs.IVarPut( oNadoba, "DatumKOncaPLatnosti", "" );
                    }
                    if ( ptest )
                     {
                        sStr = sStr + ("---------------------------------------------\r\n");
                        // The validity flag is printed as the words false or true, because it is a
                        // logic value and not a number.
                        sStr = sStr + ("Nadoba:PLatnost=" + (!Funcs.IVarGet( oNadoba, "platnost") ? "false" : "true") + ";\r\n");
                        sStr = sStr + ("Nadoba:DatumZaciatkuPLatnosti=" + Funcs.IVarGet( oNadoba, "DatumZaciatkuPLatnosti") + ";" + "\r\n");
                        sStr = sStr + ("Nadoba:DatumKoncaPLatnosti=" + Funcs.IVarGet( oNadoba, "DatumKOncaPLatnosti") + ";" + "\r\n");
                        sStr = sStr + ("---------------------------------------------\r\n");
                    }
                    // The distinct property ids linked to this container are read from
                    // temp_telverel_nadoby1_new. Each one gets its own property model, and an
                    // empty result attaches none.
                    var aNehnutelnosti = (XSharp.__Array)UTILDZN.Functions.SelectPole( "temp_telverel_nadoby1_new", "distinct idNehnutelnost", 
                    "idOdpadovaNadoba=" + CoreFuncs.AllTrim( Funcs.Str( idOdpadovaNadoba ) ) );
                    for ( var ixn = 1; ixn <= Funcs.Len( aNehnutelnosti ); ixn += 1 )
                     {
                        oEoPovModel = __Usual.ToObject( Funcs.__InternalSend( o_Telverel_Prihlasenie, "Vytvor_NehnutelnostSubjekt" ) );
                        Funcs.IVarPut( oEoPovModel, "idNehnutelnost", aNehnutelnosti[ixn - 1] );
                        if ( ptest )
                         {
                            sStr = sStr + ("     Nehnutelnost:idNehnutelnost=" + CoreFuncs.AllTrim( Funcs.Str( Funcs.IVarGet( oEoPovModel, "idNehnutelnost" ) ) ) + ";\r\n");
                        }
                        // The column queries below share one filter and are read side by side at
                        // position iv, so the code relies on them returning matching rows in the
                        // same order. aNehnutelnostKUID feeds only the test text here and is also
                        // handed to Telverel_Nadoby_MIM.
                        aNehnutelnostKUID = (XSharp.__Array)UTILDZN.Functions.SelectPole( "temp_telverel_nadoby1_new", "tmstOdpady", 
                        "idNehnutelnost=" + CoreFuncs.AllTrim( Funcs.Str( Funcs.IVarGet( oEoPovModel, "idNehnutelnost" ) ) ) + 
                        " and idOdpadovaNadoba=" + CoreFuncs.AllTrim( Funcs.Str( idOdpadovaNadoba ) ) );
                        aNehnutelnostUID = (XSharp.__Array)UTILDZN.Functions.SelectPole( "temp_telverel_nadoby1_new", "idSubjektERP", 
                        "idNehnutelnost=" + CoreFuncs.AllTrim( Funcs.Str( Funcs.IVarGet( oEoPovModel, "idNehnutelnost" ) ) ) + 
                        " and idOdpadovaNadoba=" + CoreFuncs.AllTrim( Funcs.Str( idOdpadovaNadoba ) ) );
                        var aCisloBytu = (XSharp.__Array)UTILDZN.Functions.SelectPole( "temp_telverel_nadoby1_new", "CisloBytu", 
                        "idNehnutelnost=" + CoreFuncs.AllTrim( Funcs.Str( Funcs.IVarGet( oEoPovModel, "idNehnutelnost" ) ) ) + 
                        " and idOdpadovaNadoba=" + CoreFuncs.AllTrim( Funcs.Str( idOdpadovaNadoba ) ) );
                        var aplatnost = (XSharp.__Array)UTILDZN.Functions.SelectPole( "temp_telverel_nadoby1_new", "platnost", 
                        "idNehnutelnost=" + CoreFuncs.AllTrim( Funcs.Str( Funcs.IVarGet( oEoPovModel, "idNehnutelnost" ) ) ) + 
                        " and idOdpadovaNadoba=" + CoreFuncs.AllTrim( Funcs.Str( idOdpadovaNadoba ) ) );
                        var DatumZaciatkuPLatnosti = (XSharp.__Array)UTILDZN.Functions.SelectPole( "temp_telverel_nadoby1_new", "DatumZaciatkuPLatnosti", 
                        "idNehnutelnost=" + CoreFuncs.AllTrim( Funcs.Str( Funcs.IVarGet( oEoPovModel, "idNehnutelnost" ) ) ) + 
                        " and idOdpadovaNadoba=" + CoreFuncs.AllTrim( Funcs.Str( idOdpadovaNadoba ) ) );
                        var DatumKoncaPLatnosti = (XSharp.__Array)UTILDZN.Functions.SelectPole( "temp_telverel_nadoby1_new", "DatumKoncaPLatnosti", 
                        "idNehnutelnost=" + CoreFuncs.AllTrim( Funcs.Str( Funcs.IVarGet( oEoPovModel, "idNehnutelnost" ) ) ) + 
                        " and idOdpadovaNadoba=" + CoreFuncs.AllTrim( Funcs.Str( idOdpadovaNadoba ) ) );
                        // The loop length comes from the idSubjektERP result, and each position
                        // creates one flat subject.
                        for(int iv = 1; iv <= Funcs.Len( aNehnutelnostUID ); iv ++)
                        {
                            var oByt = __Usual.ToObject( Funcs.__InternalSend( o_Telverel_Prihlasenie, "Vytvor_subjektByt" ) );
                            Funcs.IVarPut( oByt, "idSubjektERP", aNehnutelnostUID[iv - 1] );
                            Funcs.IVarPut( oByt, "cisloBytu", CoreFuncs.AllTrim( aCisloBytu[iv - 1] ) );
                            // A platnost value matching T marks the subject valid. Any other value
                            // marks it invalid, and then only the trimmed end date is carried
                            // over.
                            Funcs.IVarPut( oByt, "platnost", __Usual.__InexactEquals( aplatnost[iv - 1], "T" ) );
                            if ( !Funcs.IVarGet( oByt, "platnost") )
                             {        // aby neboli NIL
                                Funcs.IVarPut( oByt, "DatumZaciatkuPLatnosti", "" );
                                Funcs.IVarPut( oByt, "DatumKOncaPLatnosti", CoreFuncs.AllTrim( DatumKoncaPLatnosti[iv - 1] ) );
                            }
                            else if ( Funcs.__StringEquals( Global.Functions.G_ROK, Global.Functions.G_ROK_PREDCH ) )
                             {
                                string cRokNovy = CoreFuncs.AllTrim( Global.Functions.G_ROK );
                                string cRokStary = CoreFuncs.AllTrim( Funcs.Str( Funcs.Val( cRokNovy ) - 1 ) );
                                UTILDZN.Functions.OZT_INI( Global.Functions.G_ROK + "sa rovná G_ROK_PREDCH:" + Global.Functions.G_ROK_PREDCH + " IDnadoba:" + CoreFuncs.AllTrim( Funcs.Str( idOdpadovaNadoba ) ) + "  IdNehnutelnost:" + CoreFuncs.AllTrim( Funcs.Str( nIndexNehnutelnostiERP ) ), "  Číslo bytu:" + Funcs.IVarGet( oByt, "cisloBytu") + "\r\n" + "\r\n" + "Zmena " + cRokStary + " na " + cRokNovy + " v TELVEREL");
                                Funcs.IVarPut( oByt, "DatumZaciatkuPLatnosti", Funcs.StrTran( DatumZaciatkuPLatnosti[iv - 1], cRokStary, cRokNovy ) );
                                Funcs.IVarPut( oByt, "DatumKoncaPlatnosti", Funcs.StrTran( DatumKoncaPLatnosti[iv - 1], cRokStary, cRokNovy ) );
                            }
                            else
                            {
                                // In every other valid case, both stored dates are passed on
                                // trimmed.
                                Funcs.IVarPut( oByt, "DatumZaciatkuPLatnosti", CoreFuncs.AllTrim( DatumZaciatkuPLatnosti[iv - 1] ) );
                                Funcs.IVarPut( oByt, "DatumKOncaPLatnosti", CoreFuncs.AllTrim( DatumKoncaPLatnosti[iv - 1] ) );
                            }
                            if ( ptest )
                             {
                                sStr = sStr + ("            Byt:idSubjektERP=" + CoreFuncs.AllTrim( Funcs.Str( Funcs.IVarGet( oByt, "idSubjektERP" ) ) ) + ";\r\n");
                                sStr = sStr + ("            Byt:cisloBytu=" + Funcs.IVarGet( oByt, "cisloBytu") + ";" + "\r\n");
                                sStr = sStr + ("             Byt:PLatnost=" + (!Funcs.IVarGet( oByt, "platnost" ) ? "false" : "true") + ";\r\n");
                                sStr = sStr + ("             Byt:DatumZaciatkuPLatnosti=" + Funcs.IVarGet( oByt, "DatumZaciatkuPLatnosti") + ";" + "\r\n");
                                sStr = sStr + ("             Byt:DatumKoncaPLatnosti=" + Funcs.IVarGet( oByt, "DatumKOncaPLatnosti") + ";" + "\r\n");
                                sStr = sStr + ("             tmst=" + aNehnutelnostKUID[iv - 1] + " iba pomocný text;" + "\r\n");
                            }
                            // Each flat subject is attached to the current property model. That
                            // model is then attached to the container once all its subjects are in
                            // place.
                            Funcs.__InternalSend( oEoPovModel, "Pridaj_SubjektByt", new __Usual(oByt) );
                        }
                        Funcs.__InternalSend( oNadoba, "Pridaj_nehnutelnostSubjekt", new __Usual(oEoPovModel) );
                    }
                    // The container joins the list before the test prompt, so declining at the
                    // prompt leaves it there unsent.
                    Funcs.__InternalSend( oTELVERELNadoby, "Add", new __Usual(oNadoba) );
                    // In test mode each row waits for confirmation. Declining ends the whole run
                    // with true, leaves the later rows unprocessed and does not stamp or forward
                    // this row.
                    if ( ptest )
                     {
                        Global.Functions.oInfoPanel = new InfoPanel(Global.Functions.oShellOkno);
                        Funcs.__InternalSend( Global.Functions.oInfoPanel, "napln", "AktualizujOdpadoveNadoby - Chceš naozaj", sStr );
                        Funcs.__InternalSend( Global.Functions.oInfoPanel, "show" );
                        if ( !Funcs.IVarGet( Global.Functions.oInfoPanel, "InfoPanel_OK") )
                        {
                            UTILDZN.Functions.OZT( "Koniec", "Bez AktualizujOdpadoveNadoby" );
                            if ( Funcs.Len( aNadoba ) > 100)
                            {
                                oInfoPanel.EndDialog();
                            }
                            return true;
                        }
                    }
                    // With G_THINK or the blocking flag, nothing is sent. Id 10 is then treated as
                    // an error: a message appears only when the paramsamo list for G_ROK lacks
                    // (10), but the journal entry, the result note and the skip past stamping and
                    // Telverel_Nadoby_MIM happen either way. Any other id gets a result note and
                    // continues with error code 0.
                    if ( Global.Functions.G_THINK || Global.Functions.G_TelverelBlokujAktualizaciuCezWeb )
                     {
                        if ( idOdpadovaNadoba == 10 )
                         {
                            // Single quotes in G_ROK are doubled so that the year stays a single
                            // SQL string literal inside the filter.
                            sStr2 = CoreFuncs.AllTrim( UTILDZN.Functions.SelectValueString( "paramsamo", "hodnota", "kod='idnadobablokujoznam' and a_rok='" + Funcs.StrTran( Global.Functions.G_ROK, "'", "''" ) + "'" ) );
                            if ( Funcs.Empty(sStr2) || CoreFuncs.At("(" + CoreFuncs.AllTrim( Funcs.Str( idOdpadovaNadoba ) ) + ")", sStr2) == 0)
                             {
                                UTILDZN.Functions.OZT( "Error Telverel_Nadoby:" + CoreFuncs.AllTrim( Funcs.Str( idOdpadovaNadoba ) ), "Nesprávne idOdpadovaNadoba " + CoreFuncs.AllTrim( Funcs.Str( idOdpadovaNadoba ) ) + "  (iba pre G_THINK .or. G_TelverelBlokujAktualizaciuCezWeb)" );
                            }
                            Telverel_Zurnal_MIM( "THINK", "Telverel_Nadoby_Error", "Error", 1, 0, idOdpadovaNadoba, nIndexNehnutelnostiERP );
                            ZapisDoTelverelResult( "nadoba", aNadoba[nIndex - 1][0], aNadoba[nIndex - 1][13], "Nesprávna Odpadova Nadoba" );
                            continue;
                        }
                        else
                        {
                            ZapisDoTelverelResult( "nadoba", aNadoba[nIndex - 1][0], aNadoba[nIndex - 1][13], "TelverelBlokujAktualizaciuCezWeb=true" );
                        }
                    }
                    else
                    {
                        // When G_ASUS is set, the user must confirm before each send. Answering no
                        // closes the panel and returns false.
                        if ( Global.Functions.G_ASUS )
                         {
                            if ( !UTILDZN.Functions.OznamOtazka( "som na THINKPAD " + Global.Functions.SQL_DATABAZA + " pred AktualizujOdpadoveNadoby", "Chceš pokračovať ?" ) )
                             {
                                if ( Funcs.Len( aNadoba ) > 100)
                                {
                                    oInfoPanel.EndDialog();
                                }
                                return false;
                            }
                        }
                        // The whole list goes out together with cCISSYS. A reply whose ErrorCode
                        // does not compare equal to 0 counts as a failure.
                        answerOdpNad = __Usual.ToObject( Funcs.__InternalSend( o_Telverel_Prihlasenie, "AktualizujOdpadoveNadoby", cCISSYS, new __Usual(oTELVERELNadoby) ) );
                        if ( __Usual.__InexactNotEquals( Funcs.IVarGet( answerOdpNad, "ErrorCode"), 0 ) )
                        {
                            // On failure the list is cleared so the failed container is not resent
                            // with the next one. Ids named in parentheses in the paramsamo list
                            // are shown only for G_THINK or one login and get no result note.
                            // Other ids get a logged error, with the reply's message as their
                            // result note. Every failure is journaled with the reply's code and
                            // skips stamping and Telverel_Nadoby_MIM.
                            Funcs.__InternalSend( oTELVERELNadoby, "Clear" );
                            sStr2 = CoreFuncs.AllTrim( UTILDZN.Functions.SelectValueString( "paramsamo", "hodnota", "kod='idnadobablokujoznam' and a_rok='" + Funcs.StrTran( Global.Functions.G_ROK, "'", "''" ) + "'" ) );
                            if ( !Funcs.Empty(sStr2) && CoreFuncs.At("(" + CoreFuncs.AllTrim( Funcs.Str( idOdpadovaNadoba ) ) + ")", sStr2) != 0)
                             {
                                if ( Global.Functions.G_THINK || Funcs.__StringEquals( CoreFuncs.Lower( Global.Functions.SQL_KOD_LOGIN ), "tester01" ) )
                                 {
                                    UTILDZN.Functions.OZT( CoreFuncs.AllTrim( Funcs.Str( nIndex ) ) + " Blokovaný oznam pre idOdpadovaNadoba:" + CoreFuncs.AllTrim( Funcs.Str( idOdpadovaNadoba ) ), Funcs.IVarGet( answerOdpNad, "ErrorMessage" ) );
                                }
                            }
                            else
                            {
                                UTILDZN.Functions.OZT( CoreFuncs.AllTrim( Funcs.Str( nIndex ) ) + " Error Telverel_Nadoby ID nádoby:" + CoreFuncs.AllTrim( Funcs.Str( idOdpadovaNadoba ) ), CoreFuncs.AllTrim( Funcs.IVarGet( answerOdpNad, "ErrorMessage" ) ) );
                                ZapisDoTelverelResult( "nadoba", aNadoba[nIndex - 1][0], aNadoba[nIndex - 1][13], CoreFuncs.AllTrim( Funcs.IVarGet( answerOdpNad, "ErrorMessage" ) ) );
                            }
                            Telverel_Zurnal_MIM( "", "Telverel_Nadoby_Error", "Error", Funcs.IVarGet( answerOdpNad, "ErrorCode"), 0, idOdpadovaNadoba, nIndexNehnutelnostiERP );
                            continue;
                        }
                        else
                        {
                            // Success writes an empty result text and clears the list for the next
                            // container.
                            ZapisDoTelverelResult( "nadoba", aNadoba[nIndex - 1][0], aNadoba[nIndex - 1][13], "" );
                            Funcs.__InternalSend( oTELVERELNadoby, "Clear" );
                        }
                    }
                    // Rows of temp_telverel_nadoby1_new for this container are stamped with stav_E
                    // set to E and today's date and time. Only containers that reach this point
                    // are stamped.
                    UTILDZN.Functions.UpdateTable( "temp_telverel_nadoby1_new", "stav_E='E',datum_E='" + Funcs.DToC( Funcs.Today() ) + "',cas_E='" + CoreFuncs.Time() + 
                    "'", "idOdpadovaNadoba=" + CoreFuncs.AllTrim( Funcs.Str( Funcs.IVarGet( oNadoba, "idOdpadovaNadoba" ) ) ), true );
                    // Without a send, Telverel_Nadoby_MIM receives error code 0. After a send it
                    // receives the reply's code, which, to reach this point, compared equal to 0.
                    // In both cases it also gets the property model built most recently and the
                    // row's record name.
                    if ( Global.Functions.G_THINK || Global.Functions.G_TelverelBlokujAktualizaciuCezWeb )
                     {
                        UTILDZN.Functions.debugwrite( __Usual._NIL, "PREVOD_ROKU", "Telverel_Nadoby - pred Telverel_Nadoby_MIM ", "idnadoby:" + CoreFuncs.AllTrim( Funcs.Str( Funcs.IVarGet( oNadoba, "idOdpadovaNadoba" ) ) ) + "   Pocc:" + CoreFuncs.AllTrim( Funcs.Str( nIndex ) ) );
                        Telverel_Nadoby_MIM( new __Usual(oNadoba), new __Usual(oEoPovModel), pinit, aNadoba[nIndex - 1][0], cDruh_odpadov_Id, idOdpadovaNadoba, cNazovZaznamu, aNadoba, nIndex, 0, aNehnutelnostKUID );
                    }
                    else
                    {
                        Telverel_Nadoby_MIM( new __Usual(oNadoba), new __Usual(oEoPovModel), pinit, aNadoba[nIndex - 1][0], cDruh_odpadov_Id, idOdpadovaNadoba, cNazovZaznamu, aNadoba, nIndex, Funcs.IVarGet( answerOdpNad, "ErrorCode"), aNehnutelnostKUID );
                    }
                }
                // Closes the panel on normal completion. The early returns at the test-cancel
                // and confirmation steps close it themselves.
                if ( Funcs.Len( aNadoba ) > 100)
                {
                    oInfoPanel.EndDialog();
                }
                // Reaching the end returns true even when some containers failed and were skipped.
                // Those failures show up only in the result notes, the journal and the logs.
                return true;
            }
            finally
            {
                // Only a caller that passed at least three arguments gets the value back. With
                // fewer arguments, the array has no slot to hold it.
                if ( n >= 3 ) q[2] = pinit;
            }
        }
    }
}
