/*
 * Holds one shared symbol per name, each created once when the class is first used and then reused
 * wherever the runtime expects a symbol, for example to key ListView columns and item values. The
 * strings are written in upper case, and the field names keep the spelling of the controls and
 * dialogs they refer to, such as oDCZoznamViev. Keeping one instance per name means lookups
 * compare the same object every time.
 */
using XSharp;

internal static class SymbolNames
{
	internal static readonly __Symbol Iban = new __Symbol("IBAN");
	internal static readonly __Symbol Bic = new __Symbol("BIC");
	internal static readonly __Symbol KonSym = new __Symbol("KONSYM");
	internal static readonly __Symbol _servername = new __Symbol("SERVERNAME");
	internal static readonly __Symbol To = new __Symbol("TO");
	/// <summary>
	/// EMAILFROM through FIXEDTEXT4 spell, in upper case, the control names used by the email
	/// dialog's fields such as oDCEmailFrom and oDCFixedText4.
	/// </summary>
	internal static readonly __Symbol EmailFrom = new __Symbol("EMAILFROM");
	internal static readonly __Symbol EmailTo = new __Symbol("EMAILTO");
	internal static readonly __Symbol EmailSubject = new __Symbol("EMAILSUBJECT");
	internal static readonly __Symbol EmailText = new __Symbol("EMAILTEXT");
	internal static readonly __Symbol FixedText1 = new __Symbol("FIXEDTEXT1");
	internal static readonly __Symbol FixedText2 = new __Symbol("FIXEDTEXT2");
	internal static readonly __Symbol FixedText3 = new __Symbol("FIXEDTEXT3");
	internal static readonly __Symbol BtnSend = new __Symbol("BTNSEND");
	internal static readonly __Symbol EmailPrilohy = new __Symbol("EMAILPRILOHY");
	internal static readonly __Symbol FixedText4 = new __Symbol("FIXEDTEXT4");
	internal static readonly __Symbol EmailOkno = new __Symbol("EMAILOKNO");
	/// <summary>
	/// STATUS, EDESK and NAZOV key the ListView columns in ZoznameDesk and are also used to read
	/// the selected row's values. Renaming one of them on only one side would leave its column
	/// values unreadable.
	/// </summary>
	internal static readonly __Symbol Status = new __Symbol("STATUS");
	internal static readonly __Symbol EDesk = new __Symbol("EDESK");
	/// <summary>
	/// The spelling ZOZNAMVIEV matches the control field oDCZoznamViev and has to stay identical to
	/// it.
	/// </summary>
	internal static readonly __Symbol ZoznamViev = new __Symbol("ZOZNAMVIEV");
	internal static readonly __Symbol BtnNavrat = new __Symbol("BTNNAVRAT");
	internal static readonly __Symbol BtnVyber = new __Symbol("BTNVYBER");
	internal static readonly __Symbol ZoznameDesk = new __Symbol("ZOZNAMEDESK");
	internal static readonly __Symbol Nazov = new __Symbol("NAZOV");
	internal static readonly __Symbol _idsubjekterp = new __Symbol("IDSUBJEKTERP");
	internal static readonly __Symbol _tmstodpady = new __Symbol("TMSTODPADY");
	internal static readonly __Symbol _cislobytu = new __Symbol("CISLOBYTU");
	internal static readonly __Symbol _stavspoplatnehnutelnosti = new __Symbol("STAVSPOPLATNEHNUTELNOSTI");
	internal static readonly __Symbol _masubjektdohoduokompostovani = new __Symbol("MASUBJEKTDOHODUOKOMPOSTOVANI");
	internal static readonly __Symbol _cislodohodyokompostovani = new __Symbol("CISLODOHODYOKOMPOSTOVANI");
	internal static readonly __Symbol _masubjektvrecovyzberzko = new __Symbol("MASUBJEKTVRECOVYZBERZKO");
	internal static readonly __Symbol _pocetosob = new __Symbol("POCETOSOB");
	internal static readonly __Symbol _platnost = new __Symbol("PLATNOST");
	internal static readonly __Symbol _datumkoncaplatnosti = new __Symbol("DATUMKONCAPLATNOSTI");
	internal static readonly __Symbol _datumzaciatkuplatnosti = new __Symbol("DATUMZACIATKUPLATNOSTI");
	internal static readonly __Symbol _rodcis1 = new __Symbol("RODCIS1");
	internal static readonly __Symbol _idnehnutelnost = new __Symbol("IDNEHNUTELNOST");
	internal static readonly __Symbol _idodpadovanadoba = new __Symbol("IDODPADOVANADOBA");
}
