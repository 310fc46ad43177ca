using System.Windows.Forms;
using XSharp;

public partial class W_Verej : VO.DataWindow
{
	#region Accesses / Assigns
	/// <summary>
	/// Every member here forwards to the window's FIELDGET and FIELDPUT with one symbol from
	/// ControlSymbols. The stored field is chosen by that symbol, not by the property name, so
	/// renaming a property does not move its data. Because every member is virtual, a subclass may
	/// override one and a read need not reach FIELDGET.
	/// </summary>
	public virtual __Usual chkStvrtok9
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkstvrtok9 });
		}
		// The value is a __Usual, so nothing checks its type at compile time. A value of the wrong
		// kind compiles and only meets the field when FIELDPUT runs.
		set
		{
			__Usual x = value;
			// FIELDPUT receives a single array holding the symbol first and the value second.
			// Swapping them would pass the value where the symbol is expected.
			FIELDPUT(new __Usual[] { ControlSymbols._chkstvrtok9, x });
		}
	}

	/// <summary>
	/// chkUtorok reads _chkutorok, separate from chkUtorok1 to chkUtorok12. Clearing the unsuffixed
	/// box does not clear any numbered one.
	/// </summary>
	public virtual __Usual chkUtorok
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok, x });
		}
	}

	public virtual __Usual chkUtorok1
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok1 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok1, x });
		}
	}

	/// <summary>
	/// The numbered members are listed in text order of their symbols, so 10, 11 and 12 come before
	/// 2. Keep that in mind when looking for a period's field.
	/// </summary>
	public virtual __Usual chkUtorok10
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok10 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok10, x });
		}
	}

	public virtual __Usual chkUtorok11
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok11 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok11, x });
		}
	}

	public virtual __Usual chkUtorok12
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok12 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok12, x });
		}
	}

	public virtual __Usual chkUtorok2
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok2 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok2, x });
		}
	}

	public virtual __Usual chkUtorok3
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok3 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok3, x });
		}
	}

	public virtual __Usual chkUtorok4
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok4 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok4, x });
		}
	}

	public virtual __Usual chkUtorok5
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok5 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok5, x });
		}
	}

	public virtual __Usual chkUtorok6
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok6 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok6, x });
		}
	}

	public virtual __Usual chkUtorok7
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok7 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok7, x });
		}
	}

	public virtual __Usual chkUtorok8
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok8 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok8, x });
		}
	}

	public virtual __Usual chkUtorok9
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok9 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok9, x });
		}
	}

	/// <summary>
	/// UpvsId reads _id_upvs, with the two parts in the opposite order from the property name.
	/// </summary>
	public virtual __Usual UpvsId
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._id_upvs });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._id_upvs, x });
		}
	}

	/// <summary>
	/// Correction reads _korekcia. A search for the property name will not find the symbol.
	/// </summary>
	public virtual __Usual Correction
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._korekcia });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._korekcia, x });
		}
	}

	/// <summary>
	/// ConstantSymbol reads _ks.
	/// </summary>
	public virtual __Usual ConstantSymbol
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ks });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._ks, x });
		}
	}

	/// <summary>
	/// DueAmount reads _ma_dat, while DueAmount1 to DueAmount12 read _ma_dat1 to _ma_dat12. The
	/// unsuffixed field is separate from DueAmount1, so this series has thirteen amount fields, not
	/// twelve.
	/// </summary>
	public virtual __Usual DueAmount
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat, x });
		}
	}

	public virtual __Usual DueAmount1
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat1 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat1, x });
		}
	}

	public virtual __Usual DueAmount10
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat10 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat10, x });
		}
	}

	public virtual __Usual DueAmount11
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat11 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat11, x });
		}
	}

	public virtual __Usual DueAmount12
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat12 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat12, x });
		}
	}

	public virtual __Usual DueAmount2
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat2 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat2, x });
		}
	}

	public virtual __Usual DueAmount3
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat3 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat3, x });
		}
	}

	public virtual __Usual DueAmount4
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat4 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat4, x });
		}
	}

	public virtual __Usual DueAmount5
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat5 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat5, x });
		}
	}

	public virtual __Usual DueAmount6
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat6 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat6, x });
		}
	}

	public virtual __Usual DueAmount7
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat7 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat7, x });
		}
	}

	public virtual __Usual DueAmount8
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat8 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat8, x });
		}
	}

	public virtual __Usual DueAmount9
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat9 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat9, x });
		}
	}

	/// <summary>
	/// TaxPortion reads _p_dan, a different symbol from PaymentTax's _uhrp_dan and IncreasedTax's
	/// _zvysp_dan, although all three names end in Tax.
	/// </summary>
	public virtual __Usual TaxPortion
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._p_dan });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._p_dan, x });
		}
	}

	/// <summary>
	/// Percent reads _perc, a separate symbol from perc0. Writing Percent leaves perc0 unchanged,
	/// and the reverse holds too.
	/// </summary>
	public virtual __Usual Percent
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._perc, x });
		}
	}

	/// <summary>
	/// The perc series starts at zero and runs perc0 to perc10, eleven fields. DueAmount, TaxRate,
	/// VYMERA and chkUtorok instead run 1 to 12 beside an unsuffixed field. Code that turns a
	/// period number into a field name must not use the same offset for perc as for those.
	/// </summary>
	public virtual __Usual perc0
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc0 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._perc0, x });
		}
	}

	public virtual __Usual perc1
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc1 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._perc1, x });
		}
	}

	public virtual __Usual perc10
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc10 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._perc10, x });
		}
	}

	public virtual __Usual perc2
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc2 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._perc2, x });
		}
	}

	public virtual __Usual perc3
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc3 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._perc3, x });
		}
	}

	public virtual __Usual perc4
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc4 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._perc4, x });
		}
	}

	public virtual __Usual perc5
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc5 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._perc5, x });
		}
	}

	public virtual __Usual perc6
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc6 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._perc6, x });
		}
	}

	public virtual __Usual perc7
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc7 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._perc7, x });
		}
	}

	public virtual __Usual perc8
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc8 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._perc8, x });
		}
	}

	public virtual __Usual perc9
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc9 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._perc9, x });
		}
	}

	public virtual __Usual PocetPriloh
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._pocetpriloh });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._pocetpriloh, x });
		}
	}

	public virtual __Usual Pokuty
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._pokuty });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._pokuty, x });
		}
	}

	public virtual __Usual popis
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._popis });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._popis, x });
		}
	}

	public virtual __Usual popis_ws
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._popis_ws });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._popis_ws, x });
		}
	}

	public virtual __Usual povolvymera
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._povolvymera });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._povolvymera, x });
		}
	}

	/// <summary>
	/// Note reads _pozn.
	/// </summary>
	public virtual __Usual Note
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._pozn });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._pozn, x });
		}
	}

	/// <summary>
	/// Entitlement reads _prav.
	/// </summary>
	public virtual __Usual Entitlement
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._prav });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._prav, x });
		}
	}

	public virtual __Usual PRIEZVISKO
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._priezvisko });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._priezvisko, x });
		}
	}

	/// <summary>
	/// RegistrationRecord reads _r_z. It is a separate field from VehicleRegistration, which reads
	/// _spz.
	/// </summary>
	public virtual __Usual RegistrationRecord
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._r_z });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._r_z, x });
		}
	}

	/// <summary>
	/// RODCIS, rodcis_dodv and rodcis1 are three distinct symbols. Setting one leaves the other two
	/// as they were.
	/// </summary>
	public virtual __Usual RODCIS
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._rodcis });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._rodcis, x });
		}
	}

	public virtual __Usual rodcis_dodv
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._rodcis_dodv });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._rodcis_dodv, x });
		}
	}

	public virtual __Usual rodcis1
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._rodcis1 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._rodcis1, x });
		}
	}

	/// <summary>
	/// TaxRate reads _sadzba, separate from TaxRate1. As with DueAmount, there are thirteen rate
	/// fields, and the unsuffixed one is not period 1.
	/// </summary>
	public virtual __Usual TaxRate
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba, x });
		}
	}

	public virtual __Usual TaxRate1
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba1 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba1, x });
		}
	}

	public virtual __Usual TaxRate10
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba10 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba10, x });
		}
	}

	public virtual __Usual TaxRate11
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba11 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba11, x });
		}
	}

	public virtual __Usual TaxRate12
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba12 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba12, x });
		}
	}

	public virtual __Usual TaxRate2
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba2 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba2, x });
		}
	}

	public virtual __Usual TaxRate3
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba3 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba3, x });
		}
	}

	public virtual __Usual TaxRate4
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba4 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba4, x });
		}
	}

	public virtual __Usual TaxRate5
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba5 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba5, x });
		}
	}

	public virtual __Usual TaxRate6
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba6 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba6, x });
		}
	}

	public virtual __Usual TaxRate7
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba7 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba7, x });
		}
	}

	public virtual __Usual TaxRate8
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba8 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba8, x });
		}
	}

	public virtual __Usual TaxRate9
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba9 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba9, x });
		}
	}

	public virtual __Usual splatnost
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._splatnost });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._splatnost, x });
		}
	}

	public virtual __Usual spolu
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._spolu });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._spolu, x });
		}
	}

	/// <summary>
	/// VehicleRegistration reads _spz. Do not confuse it with RegistrationRecord.
	/// </summary>
	public virtual __Usual VehicleRegistration
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._spz });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._spz, x });
		}
	}

	/// <summary>
	/// TypeWs reads _typ_ws, which is a separate field from popis_ws.
	/// </summary>
	public virtual __Usual TypeWs
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._typ_ws });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._typ_ws, x });
		}
	}

	/// <summary>
	/// Unlike every other field here, _uhrada_bez_uhrady is read through a private method with no
	/// setter, so only code inside W_Verej can read it and nothing in this class writes it.
	/// </summary>
	private __Usual GetUnchargedFee()
	{
		return FIELDGET(new __Usual[] { ControlSymbols._uhrada_bez_uhrady });
	}

	/// <summary>
	/// PaymentTax reads _uhrp_dan and PaymentOk reads _uhrpok. The two are separate fields, so
	/// setting one never updates the other.
	/// </summary>
	public virtual __Usual PaymentTax
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._uhrp_dan });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._uhrp_dan, x });
		}
	}

	public virtual __Usual PaymentOk
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._uhrpok });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._uhrpok, x });
		}
	}

	public virtual __Usual ulava
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ulava });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._ulava, x });
		}
	}

	public virtual __Usual Umiestnenie
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._umiestnenie });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._umiestnenie, x });
		}
	}

	/// <summary>
	/// VYMERA reads _vymera, separate from VYMERA1 to VYMERA12, which gives thirteen area fields in
	/// all.
	/// </summary>
	public virtual __Usual VYMERA
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._vymera, x });
		}
	}

	public virtual __Usual VYMERA1
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera1 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._vymera1, x });
		}
	}

	public virtual __Usual VYMERA10
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera10 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._vymera10, x });
		}
	}

	public virtual __Usual VYMERA11
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera11 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._vymera11, x });
		}
	}

	public virtual __Usual VYMERA12
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera12 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._vymera12, x });
		}
	}

	public virtual __Usual VYMERA2
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera2 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._vymera2, x });
		}
	}

	public virtual __Usual VYMERA3
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera3 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._vymera3, x });
		}
	}

	public virtual __Usual VYMERA4
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera4 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._vymera4, x });
		}
	}

	public virtual __Usual VYMERA5
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera5 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._vymera5, x });
		}
	}

	public virtual __Usual VYMERA6
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera6 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._vymera6, x });
		}
	}

	public virtual __Usual VYMERA7
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera7 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._vymera7, x });
		}
	}

	public virtual __Usual VYMERA8
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera8 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._vymera8, x });
		}
	}

	public virtual __Usual VYMERA9
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera9 });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._vymera9, x });
		}
	}

	public virtual __Usual VYUZITIE
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vyuzitie });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._vyuzitie, x });
		}
	}

	public virtual __Usual ziadost
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ziadost });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._ziadost, x });
		}
	}

	/// <summary>
	/// SeverelyDisabled reads _ztp.
	/// </summary>
	public virtual __Usual SeverelyDisabled
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ztp });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._ztp, x });
		}
	}

	/// <summary>
	/// IncreasedTax reads _zvysp_dan and IncreasedOk reads _zvyspok. Like the payment pair, each
	/// must be written on its own.
	/// </summary>
	public virtual __Usual IncreasedTax
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._zvysp_dan });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._zvysp_dan, x });
		}
	}

	public virtual __Usual IncreasedOk
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._zvyspok });
		}
		set
		{
			__Usual x = value;
			FIELDPUT(new __Usual[] { ControlSymbols._zvyspok, x });
		}
	}
	#endregion
}
