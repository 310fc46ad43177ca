/*
 * Collects an ordered list of entries, each an integer and a date string, under header fields.
 * Both Add overloads append to the list the constructor creates and return NIL, with no check for
 * null or duplicate entries.
 */
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;

public class SplatkaTemplate
{
	public int Perc;
	public string Datum;


	public SplatkaTemplate()
	{
		Datum = Datum ?? "";
	}

}

public class SplatkyTemplate
{
	public List<SplatkaTemplate> Splatky;
	public string Rok;
	public string KS = "";
	public int Rozdel;
	public int Rodcis;
	public string Priezvisko = "";
	public string Prav = "";
	public decimal Suma;
	public bool RozdelAuto;
	public int PoradoveCislo;

	[ClipperCallingConvention(new string[] { })]
	public SplatkyTemplate(params __Usual[] args)
	{
		Rok = Rok ?? "";

		Splatky = new List<SplatkaTemplate>();

		RozdelAuto = false;
	}

	public virtual __Usual Add(SplatkaTemplate splatka)
	{
		Splatky.Add(splatka);
		return __Usual._NIL;
	}

	public virtual __Usual Add(int perc, string datum)
	{
		SplatkaTemplate splatka = new SplatkaTemplate();
		splatka.Perc = perc;
		// This overwrites the empty string set by the SplatkaTemplate constructor, so Datum ends
		// up exactly as passed, even null.
		splatka.Datum = datum;

		Splatky.Add(splatka);
		return __Usual._NIL;
	}
}
