/*
 * Exposes the fields of the window's current record as seventeen virtual properties of the X#
 * usual type. Each getter reads a value with FIELDGET and each setter writes one with FIELDPUT,
 * keyed by a symbol from ControlSymbols. Reads and writes go through the DataWindow base class, so
 * the properties keep no state of their own. Eight protected DataColumn fields sit beside them for
 * some of the same columns.
 */
using XSharp;
using VO;

public partial class W_CiselnikOkno_VZN : DataWindow
{
	/// <summary>
	/// Column fields exist for only eight of the properties below. The properties never touch these
	/// fields; they go by symbol through FIELDGET and FIELDPUT instead.
	/// </summary>
	protected DataColumn oDBKS;
	protected DataColumn oDBRozdel;
	protected DataColumn oDBKod;
	protected DataColumn oDBcislo;
	protected DataColumn oDBText;
	protected DataColumn oDBDatPlatOd;
	protected DataColumn oDBDatPlatDo;
	protected DataColumn oDBDatumZmeny;

	/// <summary>
	/// Both accessors are virtual, so a subclass can change how this value is read or stored. The
	/// value stays an untyped __Usual, so no conversion happens here.
	/// </summary>
	public virtual __Usual KS
	{
		get
		{
			return FIELDGET(ControlSymbols._ks);
		}
		set
		{
			FIELDPUT(ControlSymbols._ks, value);
		}
	}

	public virtual __Usual Rozdel
	{
		get
		{
			return FIELDGET(ControlSymbols._rozdel);
		}
		set
		{
			FIELDPUT(ControlSymbols._rozdel, value);
		}
	}

	public virtual __Usual Kod
	{
		get
		{
			return FIELDGET(ControlSymbols._kod);
		}
		set
		{
			FIELDPUT(ControlSymbols._kod, value);
		}
	}

	public virtual __Usual cislo
	{
		get
		{
			return FIELDGET(ControlSymbols._cislo);
		}
		set
		{
			FIELDPUT(ControlSymbols._cislo, value);
		}
	}

	public virtual __Usual Text
	{
		get
		{
			return FIELDGET(ControlSymbols._text);
		}
		set
		{
			FIELDPUT(ControlSymbols._text, value);
		}
	}

	public virtual __Usual DatPlatOd
	{
		get
		{
			return FIELDGET(ControlSymbols._datplatod);
		}
		set
		{
			FIELDPUT(ControlSymbols._datplatod, value);
		}
	}

	public virtual __Usual DatPlatDo
	{
		get
		{
			return FIELDGET(ControlSymbols._datplatdo);
		}
		set
		{
			FIELDPUT(ControlSymbols._datplatdo, value);
		}
	}

	/// <summary>
	/// The properties from here on have no matching DataColumn field in this class. They still read
	/// and write by symbol, in the same way as the ones above.
	/// </summary>
	public virtual __Usual PSC
	{
		get
		{
			return FIELDGET(ControlSymbols._psc);
		}
		set
		{
			FIELDPUT(ControlSymbols._psc, value);
		}
	}

	public virtual __Usual Mesto
	{
		get
		{
			return FIELDGET(ControlSymbols._mesto);
		}
		set
		{
			FIELDPUT(ControlSymbols._mesto, value);
		}
	}

	public virtual __Usual Ulica
	{
		get
		{
			return FIELDGET(ControlSymbols._ulica);
		}
		set
		{
			FIELDPUT(ControlSymbols._ulica, value);
		}
	}

	public virtual __Usual Meno
	{
		get
		{
			return FIELDGET(ControlSymbols._meno);
		}
		set
		{
			FIELDPUT(ControlSymbols._meno, value);
		}
	}

	public virtual __Usual RC
	{
		get
		{
			return FIELDGET(ControlSymbols._rc);
		}
		set
		{
			FIELDPUT(ControlSymbols._rc, value);
		}
	}

	public virtual __Usual TypZmeny
	{
		get
		{
			return FIELDGET(ControlSymbols._typzmeny);
		}
		set
		{
			FIELDPUT(ControlSymbols._typzmeny, value);
		}
	}

	public virtual __Usual Stav
	{
		get
		{
			return FIELDGET(ControlSymbols._stav);
		}
		set
		{
			FIELDPUT(ControlSymbols._stav, value);
		}
	}

	public virtual __Usual tmst
	{
		get
		{
			return FIELDGET(ControlSymbols._tmst);
		}
		set
		{
			FIELDPUT(ControlSymbols._tmst, value);
		}
	}

	public virtual __Usual Pozn
	{
		get
		{
			return FIELDGET(ControlSymbols._pozn);
		}
		set
		{
			FIELDPUT(ControlSymbols._pozn, value);
		}
	}

	/// <summary>
	/// Unlike the nine properties before it, this one has a matching column field, oDBDatumZmeny.
	/// </summary>
	public virtual __Usual DatumZmeny
	{
		get
		{
			return FIELDGET(ControlSymbols._datumzmeny);
		}
		set
		{
			FIELDPUT(ControlSymbols._datumzmeny, value);
		}
	}
}
