#pragma warning disable 1591

#region Using
using XSharp;
using VO;
#endregion

public class W_CiselnikOkno_sub : DataWindow
{
	/// <summary>
	/// Column objects exist only for KS through DatPlatDo and DatumZmeny; PSC, Mesto and the other
	/// later properties have no matching column field here.
	/// </summary>
	protected DataColumn oDBKS;
	protected DataColumn oDBRozdel;
	protected DataColumn oDBKod;
	protected DataColumn oDBcislo;
	protected DataColumn oDBText;
	protected DataColumn oDBDatPlatOd;
	protected DataColumn oDBDatPlatDo;
	protected DataColumn oDBDatumZmeny;

	public virtual __Usual KS
	{
		get
		{
			// The field is named by a symbol that is the only element of the argument array, and
			// the value comes back untyped as __Usual.
			return FieldGet(new __Usual[] { new __Symbol("KS") });
		}
		set
		{
			// Uses the same symbol as the getter, followed by the new value, so a read after a
			// write addresses the same field.
			FieldPut(new __Usual[] { new __Symbol("KS"), value });
		}
	}

	public virtual __Usual Rozdel
	{
		get
		{
			return FieldGet(new __Usual[] { new __Symbol("ROZDEL") });
		}
		set
		{
			FieldPut(new __Usual[] { new __Symbol("ROZDEL"), value });
		}
	}

	public virtual __Usual Kod
	{
		get
		{
			return FieldGet(new __Usual[] { new __Symbol("KOD") });
		}
		set
		{
			FieldPut(new __Usual[] { new __Symbol("KOD"), value });
		}
	}

	public virtual __Usual cislo
	{
		get
		{
			// The symbol is uppercase even though the property name is lowercase, so the field
			// name does not follow the property's casing; tmst does the same.
			return FieldGet(new __Usual[] { new __Symbol("CISLO") });
		}
		set
		{
			FieldPut(new __Usual[] { new __Symbol("CISLO"), value });
		}
	}

	public virtual __Usual Text
	{
		get
		{
			return FieldGet(new __Usual[] { new __Symbol("TEXT") });
		}
		set
		{
			FieldPut(new __Usual[] { new __Symbol("TEXT"), value });
		}
	}

	public virtual __Usual DatPlatOd
	{
		get
		{
			return FieldGet(new __Usual[] { new __Symbol("DATPLATOD") });
		}
		set
		{
			FieldPut(new __Usual[] { new __Symbol("DATPLATOD"), value });
		}
	}

	public virtual __Usual DatPlatDo
	{
		get
		{
			return FieldGet(new __Usual[] { new __Symbol("DATPLATDO") });
		}
		set
		{
			FieldPut(new __Usual[] { new __Symbol("DATPLATDO"), value });
		}
	}

	public virtual __Usual PSC
	{
		get
		{
			return FieldGet(new __Usual[] { new __Symbol("PSC") });
		}
		set
		{
			FieldPut(new __Usual[] { new __Symbol("PSC"), value });
		}
	}

	public virtual __Usual Mesto
	{
		get
		{
			return FieldGet(new __Usual[] { new __Symbol("MESTO") });
		}
		set
		{
			FieldPut(new __Usual[] { new __Symbol("MESTO"), value });
		}
	}

	public virtual __Usual Ulica
	{
		get
		{
			return FieldGet(new __Usual[] { new __Symbol("ULICA") });
		}
		set
		{
			FieldPut(new __Usual[] { new __Symbol("ULICA"), value });
		}
	}

	public virtual __Usual Meno
	{
		get
		{
			return FieldGet(new __Usual[] { new __Symbol("MENO") });
		}
		set
		{
			FieldPut(new __Usual[] { new __Symbol("MENO"), value });
		}
	}

	public virtual __Usual RC
	{
		get
		{
			return FieldGet(new __Usual[] { new __Symbol("RC") });
		}
		set
		{
			FieldPut(new __Usual[] { new __Symbol("RC"), value });
		}
	}

	public virtual __Usual TypZmeny
	{
		get
		{
			return FieldGet(new __Usual[] { new __Symbol("TYPZMENY") });
		}
		set
		{
			FieldPut(new __Usual[] { new __Symbol("TYPZMENY"), value });
		}
	}

	public virtual __Usual Stav
	{
		get
		{
			return FieldGet(new __Usual[] { new __Symbol("STAV") });
		}
		set
		{
			FieldPut(new __Usual[] { new __Symbol("STAV"), value });
		}
	}

	public virtual __Usual tmst
	{
		get
		{
			return FieldGet(new __Usual[] { new __Symbol("TMST") });
		}
		set
		{
			FieldPut(new __Usual[] { new __Symbol("TMST"), value });
		}
	}

	public virtual __Usual Pozn
	{
		get
		{
			return FieldGet(new __Usual[] { new __Symbol("POZN") });
		}
		set
		{
			FieldPut(new __Usual[] { new __Symbol("POZN"), value });
		}
	}

	public virtual __Usual DatumZmeny
	{
		get
		{
			return FieldGet(new __Usual[] { new __Symbol("DATUMZMENY") });
		}
		set
		{
			// As in every accessor here, a new argument array and symbol are built on each call,
			// with nothing cached between calls.
			FieldPut(new __Usual[] { new __Symbol("DATUMZMENY"), value });
		}
	}
}
