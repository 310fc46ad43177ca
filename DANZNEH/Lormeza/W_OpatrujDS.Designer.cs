using System.Windows.Forms;
using XSharp;


public partial class W_OpatrujDS : VO.DataWindow
{
	protected VO.DataColumn oDBRODCIS;
	protected VO.DataColumn SurnameColumn;
	protected VO.DataColumn TaxColumn;
	protected VO.DataColumn PaidTaxColumn;
	protected VO.DataColumn oDBSPOLU;
	protected VO.DataColumn NoteColumn;
	protected VO.DataColumn Total1Column;
	protected VO.DataColumn Total2Column;
	protected VO.DataColumn Total3Column;
	protected VO.DataColumn Total4Column;
	protected VO.DataColumn Total5Column;
	protected VO.DataColumn Total6Column;
	protected VO.DataColumn Total7Column;
	protected VO.DataColumn Total8Column;
	protected VO.DataColumn Total9Column;
	protected VO.DataColumn Total10Column;
	protected VO.DataColumn Total11Column;
	protected VO.DataColumn Total12Column;
	protected VO.FixedText oDCSC_RODCIS;
	protected VO.SingleLineEdit oDCRODCIS;
	protected VO.SingleLineEdit oDCrodcis1;
	protected VO.SingleLineEdit SurnameEdit;
	protected VO.SingleLineEdit ConstantSymbolEdit;
	protected VO.CheckBox oDCPrav;
	protected VO.SingleLineEdit oDCd_meno;
	protected VO.SingleLineEdit oDCd_priezvisko;
	protected VO.SingleLineEdit ChildBirthNumberEdit;
	protected VO.SingleLineEdit oDCd_ulica;
	protected VO.SingleLineEdit ChildPostalCodeEdit;
	protected VO.SingleLineEdit oDCd_mesto;
	protected VO.SingleLineEdit NoteEdit;
	protected VO.SingleLineEdit AccommodationEdit;
	protected VO.SingleLineEdit oDCcelkom;
	protected VO.SingleLineEdit oDCzariadenie;
	protected VO.SingleLineEdit oDCdatumod1;
	protected VO.SingleLineEdit oDCdatumdo1;
	protected VO.SingleLineEdit DayCount1Edit;
	protected VO.SingleLineEdit oDCPausal1;
	protected VO.SingleLineEdit AltDayCount1Edit;
	protected VO.SingleLineEdit oDCStrava1;
	protected VO.SingleLineEdit oDCcelkom1;
	protected VO.SingleLineEdit oDCdatumod2;
	protected VO.SingleLineEdit oDCdatumdo2;
	protected VO.SingleLineEdit DayCount2Edit;
	protected VO.SingleLineEdit oDCPausal2;
	protected VO.SingleLineEdit AltDayCount2Edit;
	protected VO.SingleLineEdit oDCStrava2;
	protected VO.SingleLineEdit oDCcelkom2;
	protected VO.FixedText NoteLabel;
	protected VO.FixedText oDCSC_SALDO1;
	protected VO.FixedText oDCFixedText27;
	protected VO.FixedText oDCtxtcelkom;
	protected VO.GroupBox oDCGroupBox6;
	protected VO.FixedText AssessmentNumberLabel;
	protected VO.FixedText TitleLabel;
	protected VO.FixedText oDCSC_RODCIS1;
	protected VO.GroupBox oDCGroupBox5;
	protected VO.FixedText oDCtxtMesiac;
	protected VO.GroupBox oDCGroupBox4;
	protected VO.FixedText oDCtxtmesiac1;
	protected VO.FixedText oDCtxtmesiac2;
	protected VO.SingleLineEdit oDCdatumod3;
	protected VO.SingleLineEdit oDCdatumdo3;
	protected VO.SingleLineEdit DayCount3Edit;
	protected VO.SingleLineEdit oDCPausal3;
	protected VO.SingleLineEdit AltDayCount3Edit;
	protected VO.SingleLineEdit oDCStrava3;
	protected VO.SingleLineEdit oDCcelkom3;
	protected VO.FixedText oDCtxtmesiac3;
	protected VO.SingleLineEdit oDCdatumod4;
	protected VO.SingleLineEdit oDCdatumdo4;
	protected VO.SingleLineEdit DayCount4Edit;
	protected VO.SingleLineEdit oDCPausal4;
	protected VO.SingleLineEdit AltDayCount4Edit;
	protected VO.SingleLineEdit oDCStrava4;
	protected VO.SingleLineEdit oDCcelkom4;
	protected VO.FixedText oDCtxtmesiac4;
	protected VO.SingleLineEdit oDCdatumod5;
	protected VO.SingleLineEdit oDCdatumdo5;
	protected VO.SingleLineEdit DayCount5Edit;
	protected VO.SingleLineEdit oDCPausal5;
	protected VO.SingleLineEdit AltDayCount5Edit;
	protected VO.SingleLineEdit oDCStrava5;
	protected VO.SingleLineEdit oDCcelkom5;
	protected VO.FixedText oDCtxtmesiac5;
	protected VO.SingleLineEdit oDCdatumod6;
	protected VO.SingleLineEdit oDCdatumdo6;
	protected VO.SingleLineEdit DayCount6Edit;
	protected VO.SingleLineEdit oDCPausal6;
	protected VO.SingleLineEdit AltDayCount6Edit;
	protected VO.SingleLineEdit oDCStrava6;
	protected VO.SingleLineEdit oDCcelkom6;
	protected VO.SingleLineEdit TaxEdit;
	protected VO.SingleLineEdit PaidTaxEdit;
	protected VO.SingleLineEdit oDCspolu;
	protected VO.SingleLineEdit IncreasedTaxEdit;
	protected VO.FixedText oDCtxtmesiac6;
	protected VO.SingleLineEdit oDCdatumod7;
	protected VO.SingleLineEdit oDCdatumdo7;
	protected VO.SingleLineEdit DayCount7Edit;
	protected VO.SingleLineEdit oDCPausal7;
	protected VO.SingleLineEdit AltDayCount7Edit;
	protected VO.SingleLineEdit oDCStrava7;
	protected VO.SingleLineEdit oDCcelkom7;
	protected VO.SingleLineEdit oDCdatumod8;
	protected VO.SingleLineEdit oDCdatumdo8;
	protected VO.SingleLineEdit DayCount8Edit;
	protected VO.SingleLineEdit oDCPausal8;
	protected VO.SingleLineEdit AltDayCount8Edit;
	protected VO.SingleLineEdit oDCStrava8;
	protected VO.SingleLineEdit oDCcelkom8;
	protected VO.SingleLineEdit oDCdatumod9;
	protected VO.SingleLineEdit oDCdatumdo9;
	protected VO.SingleLineEdit DayCount9Edit;
	protected VO.SingleLineEdit oDCPausal9;
	protected VO.SingleLineEdit AltDayCount9Edit;
	protected VO.SingleLineEdit oDCStrava9;
	protected VO.SingleLineEdit oDCcelkom9;
	protected VO.SingleLineEdit oDCdatumod10;
	protected VO.SingleLineEdit oDCdatumdo10;
	protected VO.SingleLineEdit DayCount10Edit;
	protected VO.SingleLineEdit oDCPausal10;
	protected VO.SingleLineEdit AltDayCount10Edit;
	protected VO.SingleLineEdit oDCStrava10;
	protected VO.SingleLineEdit oDCcelkom10;
	protected VO.SingleLineEdit oDCdatumod11;
	protected VO.SingleLineEdit oDCdatumdo11;
	protected VO.SingleLineEdit DayCount11Edit;
	protected VO.SingleLineEdit oDCPausal11;
	protected VO.SingleLineEdit AltDayCount11Edit;
	protected VO.SingleLineEdit oDCStrava11;
	protected VO.SingleLineEdit oDCcelkom11;
	protected VO.SingleLineEdit oDCdatumod12;
	protected VO.SingleLineEdit oDCdatumdo12;
	protected VO.SingleLineEdit DayCount12Edit;
	protected VO.SingleLineEdit oDCPausal12;
	protected VO.SingleLineEdit AltDayCount12Edit;
	protected VO.SingleLineEdit oDCStrava12;
	protected VO.SingleLineEdit oDCcelkom12;
	protected VO.FixedText oDCtxtmesiac7;
	protected VO.FixedText oDCtxtmesiac8;
	protected VO.FixedText oDCtxtmesiac9;
	protected VO.FixedText oDCtxtmesiac10;
	protected VO.FixedText oDCtxtmesiac11;
	protected VO.FixedText oDCtxtmesiac12;
	protected VO.SingleLineEdit oDCuhrady4;
	protected VO.SingleLineEdit oDCuhrady1;
	protected VO.SingleLineEdit oDCuhrady2;
	protected VO.SingleLineEdit oDCuhrady3;
	protected VO.SingleLineEdit oDCuhrady5;
	protected VO.SingleLineEdit oDCuhrady6;
	protected VO.SingleLineEdit oDCuhrady7;
	protected VO.SingleLineEdit oDCuhrady8;
	protected VO.SingleLineEdit oDCuhrady9;
	protected VO.SingleLineEdit oDCuhrady10;
	protected VO.SingleLineEdit oDCuhrady11;
	protected VO.SingleLineEdit oDCuhrady12;
	protected VO.SingleLineEdit oDCsaldo10;
	protected VO.SingleLineEdit oDCsaldo9;
	protected VO.SingleLineEdit oDCsaldo8;
	protected VO.SingleLineEdit oDCsaldo7;
	protected VO.SingleLineEdit oDCsaldo6;
	protected VO.SingleLineEdit oDCsaldo5;
	protected VO.SingleLineEdit oDCsaldo4;
	protected VO.SingleLineEdit oDCsaldo3;
	protected VO.SingleLineEdit oDCsaldo2;
	protected VO.SingleLineEdit oDCsaldo1;
	protected VO.SingleLineEdit oDCsaldo11;
	protected VO.SingleLineEdit oDCsaldo12;
	protected VO.GroupBox oDCGroupBox7;
	protected object oAktBrowser = null;
	protected bool BolaZmena=false;
	public virtual __Usual celkom
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._celkom });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._celkom, value1 });
			return;
		}
		
	}
	
	public virtual __Usual celkom1
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._celkom1 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._celkom1, value1 });
			return;
		}
		
	}
	
	public virtual __Usual celkom10
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._celkom10 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._celkom10, value1 });
			return;
		}
		
	}
	
	public virtual __Usual celkom11
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._celkom11 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._celkom11, value1 });
			return;
		}
		
	}
	
	public virtual __Usual celkom12
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._celkom12 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._celkom12, value1 });
			return;
		}
		
	}
	
	public virtual __Usual celkom2
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._celkom2 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._celkom2, value1 });
			return;
		}
		
	}
	
	public virtual __Usual celkom3
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._celkom3 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._celkom3, value1 });
			return;
		}
		
	}
	
	public virtual __Usual celkom4
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._celkom4 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._celkom4, value1 });
			return;
		}
		
	}
	
	public virtual __Usual celkom5
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._celkom5 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._celkom5, value1 });
			return;
		}
		
	}
	
	public virtual __Usual celkom6
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._celkom6 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._celkom6, value1 });
			return;
		}
		
	}
	
	public virtual __Usual celkom7
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._celkom7 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._celkom7, value1 });
			return;
		}
		
	}
	
	public virtual __Usual celkom8
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._celkom8 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._celkom8, value1 });
			return;
		}
		
	}
	
	public virtual __Usual celkom9
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._celkom9 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._celkom9, value1 });
			return;
		}
		
	}
	
	public virtual __Usual d_meno
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._d_meno });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._d_meno, value1 });
			return;
		}
		
	}
	
	public virtual __Usual d_mesto
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._d_mesto });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._d_mesto, value1 });
			return;
		}
		
	}
	
	public virtual __Usual d_priezvisko
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._d_priezvisko });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._d_priezvisko, value1 });
			return;
		}
		
	}
	
	public virtual __Usual ChildPostalCode
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._d_psc });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._d_psc, value1 });
			return;
		}
		
	}
	
	public virtual __Usual ChildBirthNumber
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._d_rc });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._d_rc, value1 });
			return;
		}
		
	}
	
	public virtual __Usual d_ulica
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._d_ulica });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._d_ulica, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumdo1
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumdo1 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumdo1, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumdo10
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumdo10 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumdo10, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumdo11
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumdo11 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumdo11, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumdo12
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumdo12 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumdo12, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumdo2
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumdo2 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumdo2, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumdo3
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumdo3 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumdo3, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumdo4
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumdo4 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumdo4, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumdo5
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumdo5 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumdo5, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumdo6
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumdo6 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumdo6, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumdo7
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumdo7 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumdo7, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumdo8
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumdo8 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumdo8, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumdo9
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumdo9 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumdo9, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumod1
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumod1 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumod1, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumod10
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumod10 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumod10, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumod11
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumod11 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumod11, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumod12
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumod12 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumod12, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumod2
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumod2 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumod2, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumod3
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumod3 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumod3, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumod4
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumod4 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumod4, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumod5
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumod5 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumod5, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumod6
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumod6 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumod6, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumod7
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumod7 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumod7, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumod8
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumod8 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumod8, value1 });
			return;
		}
		
	}
	
	public virtual __Usual datumod9
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._datumod9 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._datumod9, value1 });
			return;
		}
		
	}
	
	public virtual __Usual ConstantSymbol
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._ks });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._ks, value1 });
			return;
		}
		
	}
	
	public virtual __Usual Tax
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._p_dan });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._p_dan, value1 });
			return;
		}
		
	}
	
	public virtual __Usual Pausal1
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._pausal1 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._pausal1, value1 });
			return;
		}
		
	}
	
	public virtual __Usual Pausal10
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._pausal10 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._pausal10, value1 });
			return;
		}
		
	}
	
	public virtual __Usual Pausal11
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._pausal11 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._pausal11, value1 });
			return;
		}
		
	}
	
	public virtual __Usual Pausal12
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._pausal12 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._pausal12, value1 });
			return;
		}
		
	}
	
	public virtual __Usual Pausal2
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._pausal2 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._pausal2, value1 });
			return;
		}
		
	}
	
	public virtual __Usual Pausal3
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._pausal3 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._pausal3, value1 });
			return;
		}
		
	}
	
	public virtual __Usual Pausal4
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._pausal4 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._pausal4, value1 });
			return;
		}
		
	}
	
	public virtual __Usual Pausal5
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._pausal5 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._pausal5, value1 });
			return;
		}
		
	}
	
	public virtual __Usual Pausal6
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._pausal6 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._pausal6, value1 });
			return;
		}
		
	}
	
	public virtual __Usual Pausal7
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._pausal7 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._pausal7, value1 });
			return;
		}
		
	}
	
	public virtual __Usual Pausal8
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._pausal8 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._pausal8, value1 });
			return;
		}
		
	}
	
	public virtual __Usual Pausal9
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._pausal9 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._pausal9, value1 });
			return;
		}
		
	}
	
	public virtual __Usual DayCount1
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._pocdni1 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._pocdni1, value1 });
			return;
		}
		
	}
	
	public virtual __Usual DayCount10
	{
		get
		{
			return FIELDGET(new __Usual[]{ FieldSymbols._pocdni10 });
		}
		
		set
		{
			var value1=value;
			FIELDPUT(new __Usual[]{ FieldSymbols._pocdni10, value1 });
			return;
		}
		
	}
	
}
