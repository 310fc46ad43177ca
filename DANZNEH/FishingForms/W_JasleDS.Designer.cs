#pragma warning disable

using System.Windows.Forms;
using XSharp;
using VO;

public partial class W_JasleDS : DataWindow {

	#region Fields

	public virtual __Usual d_ulica {
		get {
			return FIELDGET(ControlSymbols._d_ulica);
		}
		set {
			_ = FIELDPUT(ControlSymbols._d_ulica, value);
		}
	}
	public virtual __Usual datumdo1 {
		get {
			return FIELDGET(ControlSymbols._datumdo1);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumdo1, value);
		}
	}
	public virtual __Usual datumdo10 {
		get {
			return FIELDGET(ControlSymbols._datumdo10);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumdo10, value);
		}
	}
	public virtual __Usual datumdo11 {
		get {
			return FIELDGET(ControlSymbols._datumdo11);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumdo11, value);
		}
	}
	public virtual __Usual datumdo12 {
		get {
			return FIELDGET(ControlSymbols._datumdo12);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumdo12, value);
		}
	}
	public virtual __Usual datumdo2 {
		get {
			return FIELDGET(ControlSymbols._datumdo2);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumdo2, value);
		}
	}
	public virtual __Usual datumdo3 {
		get {
			return FIELDGET(ControlSymbols._datumdo3);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumdo3, value);
		}
	}
	public virtual __Usual datumdo4 {
		get {
			return FIELDGET(ControlSymbols._datumdo4);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumdo4, value);
		}
	}
	public virtual __Usual datumdo5 {
		get {
			return FIELDGET(ControlSymbols._datumdo5);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumdo5, value);
		}
	}
	public virtual __Usual datumdo6 {
		get {
			return FIELDGET(ControlSymbols._datumdo6);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumdo6, value);
		}
	}
	public virtual __Usual datumdo7 {
		get {
			return FIELDGET(ControlSymbols._datumdo7);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumdo7, value);
		}
	}
	public virtual __Usual datumdo8 {
		get {
			return FIELDGET(ControlSymbols._datumdo8);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumdo8, value);
		}
	}
	public virtual __Usual datumdo9 {
		get {
			return FIELDGET(ControlSymbols._datumdo9);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumdo9, value);
		}
	}
	public virtual __Usual datumod1 {
		get {
			return FIELDGET(ControlSymbols._datumod1);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumod1, value);
		}
	}
	public virtual __Usual datumod10 {
		get {
			return FIELDGET(ControlSymbols._datumod10);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumod10, value);
		}
	}
	public virtual __Usual datumod11 {
		get {
			return FIELDGET(ControlSymbols._datumod11);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumod11, value);
		}
	}
	public virtual __Usual datumod12 {
		get {
			return FIELDGET(ControlSymbols._datumod12);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumod12, value);
		}
	}
	public virtual __Usual datumod2 {
		get {
			return FIELDGET(ControlSymbols._datumod2);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumod2, value);
		}
	}
	public virtual __Usual datumod3 {
		get {
			return FIELDGET(ControlSymbols._datumod3);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumod3, value);
		}
	}
	public virtual __Usual datumod4 {
		get {
			return FIELDGET(ControlSymbols._datumod4);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumod4, value);
		}
	}
	public virtual __Usual datumod5 {
		get {
			return FIELDGET(ControlSymbols._datumod5);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumod5, value);
		}
	}
	public virtual __Usual datumod6 {
		get {
			return FIELDGET(ControlSymbols._datumod6);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumod6, value);
		}
	}
	public virtual __Usual datumod7 {
		get {
			return FIELDGET(ControlSymbols._datumod7);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumod7, value);
		}
	}
	public virtual __Usual datumod8 {
		get {
			return FIELDGET(ControlSymbols._datumod8);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumod8, value);
		}
	}
	public virtual __Usual datumod9 {
		get {
			return FIELDGET(ControlSymbols._datumod9);
		}
		set {
			_ = FIELDPUT(ControlSymbols._datumod9, value);
		}
	}
	public virtual __Usual KS {
		get {
			return FIELDGET(ControlSymbols._ks);
		}
		set {
			_ = FIELDPUT(ControlSymbols._ks, value);
		}
	}
	public virtual __Usual P_DAN {
		get {
			return FIELDGET(ControlSymbols._p_dan);
		}
		set {
			_ = FIELDPUT(ControlSymbols._p_dan, value);
		}
	}
	public virtual __Usual Pausal1 {
		get {
			return FIELDGET(ControlSymbols._pausal1);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pausal1, value);
		}
	}
	public virtual __Usual Pausal10 {
		get {
			return FIELDGET(ControlSymbols._pausal10);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pausal10, value);
		}
	}
	public virtual __Usual Pausal11 {
		get {
			return FIELDGET(ControlSymbols._pausal11);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pausal11, value);
		}
	}
	public virtual __Usual Pausal12 {
		get {
			return FIELDGET(ControlSymbols._pausal12);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pausal12, value);
		}
	}
	public virtual __Usual Pausal2 {
		get {
			return FIELDGET(ControlSymbols._pausal2);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pausal2, value);
		}
	}
	public virtual __Usual Pausal3 {
		get {
			return FIELDGET(ControlSymbols._pausal3);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pausal3, value);
		}
	}
	public virtual __Usual Pausal4 {
		get {
			return FIELDGET(ControlSymbols._pausal4);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pausal4, value);
		}
	}
	public virtual __Usual Pausal5 {
		get {
			return FIELDGET(ControlSymbols._pausal5);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pausal5, value);
		}
	}
	public virtual __Usual Pausal6 {
		get {
			return FIELDGET(ControlSymbols._pausal6);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pausal6, value);
		}
	}
	public virtual __Usual Pausal7 {
		get {
			return FIELDGET(ControlSymbols._pausal7);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pausal7, value);
		}
	}
	public virtual __Usual Pausal8 {
		get {
			return FIELDGET(ControlSymbols._pausal8);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pausal8, value);
		}
	}
	public virtual __Usual Pausal9 {
		get {
			return FIELDGET(ControlSymbols._pausal9);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pausal9, value);
		}
	}
	public virtual __Usual POCDNI1 {
		get {
			return FIELDGET(ControlSymbols._pocdni1);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pocdni1, value);
		}
	}
	public virtual __Usual POCDNI10 {
		get {
			return FIELDGET(ControlSymbols._pocdni10);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pocdni10, value);
		}
	}
	public virtual __Usual POCDNI11 {
		get {
			return FIELDGET(ControlSymbols._pocdni11);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pocdni11, value);
		}
	}
	public virtual __Usual POCDNI12 {
		get {
			return FIELDGET(ControlSymbols._pocdni12);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pocdni12, value);
		}
	}
	public virtual __Usual POCDNI2 {
		get {
			return FIELDGET(ControlSymbols._pocdni2);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pocdni2, value);
		}
	}
	public virtual __Usual POCDNI3 {
		get {
			return FIELDGET(ControlSymbols._pocdni3);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pocdni3, value);
		}
	}
	public virtual __Usual POCDNI4 {
		get {
			return FIELDGET(ControlSymbols._pocdni4);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pocdni4, value);
		}
	}
	public virtual __Usual POCDNI5 {
		get {
			return FIELDGET(ControlSymbols._pocdni5);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pocdni5, value);
		}
	}
	public virtual __Usual POCDNI6 {
		get {
			return FIELDGET(ControlSymbols._pocdni6);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pocdni6, value);
		}
	}
	public virtual __Usual POCDNI7 {
		get {
			return FIELDGET(ControlSymbols._pocdni7);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pocdni7, value);
		}
	}
	public virtual __Usual POCDNI8 {
		get {
			return FIELDGET(ControlSymbols._pocdni8);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pocdni8, value);
		}
	}
	public virtual __Usual POCDNI9 {
		get {
			return FIELDGET(ControlSymbols._pocdni9);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pocdni9, value);
		}
	}
	public virtual __Usual POZN {
		get {
			return FIELDGET(ControlSymbols._pozn);
		}
		set {
			_ = FIELDPUT(ControlSymbols._pozn, value);
		}
	}
	public virtual __Usual Prav {
		get {
			return FIELDGET(ControlSymbols._prav);
		}
		set {
			_ = FIELDPUT(ControlSymbols._prav, value);
		}
	}
	public virtual __Usual PRIEZVISKO {
		get {
			return FIELDGET(ControlSymbols._priezvisko);
		}
		set {
			_ = FIELDPUT(ControlSymbols._priezvisko, value);
		}
	}
	public virtual __Usual RODCIS {
		get {
			return FIELDGET(ControlSymbols._rodcis);
		}
		set {
			_ = FIELDPUT(ControlSymbols._rodcis, value);
		}
	}
	public virtual __Usual rodcis1 {
		get {
			return FIELDGET(ControlSymbols._rodcis1);
		}
		set {
			_ = FIELDPUT(ControlSymbols._rodcis1, value);
		}
	}
	public virtual __Usual saldo1 {
		get {
			return FIELDGET(ControlSymbols._saldo1);
		}
		set {
			_ = FIELDPUT(ControlSymbols._saldo1, value);
		}
	}
	public virtual __Usual saldo10 {
		get {
			return FIELDGET(ControlSymbols._saldo10);
		}
		set {
			_ = FIELDPUT(ControlSymbols._saldo10, value);
		}
	}
	public virtual __Usual saldo11 {
		get {
			return FIELDGET(ControlSymbols._saldo11);
		}
		set {
			_ = FIELDPUT(ControlSymbols._saldo11, value);
		}
	}
	public virtual __Usual saldo12 {
		get {
			return FIELDGET(ControlSymbols._saldo12);
		}
		set {
			_ = FIELDPUT(ControlSymbols._saldo12, value);
		}
	}
	public virtual __Usual saldo2 {
		get {
			return FIELDGET(ControlSymbols._saldo2);
		}
		set {
			_ = FIELDPUT(ControlSymbols._saldo2, value);
		}
	}
	public virtual __Usual saldo3 {
		get {
			return FIELDGET(ControlSymbols._saldo3);
		}
		set {
			_ = FIELDPUT(ControlSymbols._saldo3, value);
		}
	}
	public virtual __Usual saldo4 {
		get {
			return FIELDGET(ControlSymbols._saldo4);
		}
		set {
			_ = FIELDPUT(ControlSymbols._saldo4, value);
		}
	}
	public virtual __Usual saldo5 {
		get {
			return FIELDGET(ControlSymbols._saldo5);
		}
		set {
			_ = FIELDPUT(ControlSymbols._saldo5, value);
		}
	}
	public virtual __Usual saldo6 {
		get {
			return FIELDGET(ControlSymbols._saldo6);
		}
		set {
			_ = FIELDPUT(ControlSymbols._saldo6, value);
		}
	}
	public virtual __Usual saldo7 {
		get {
			return FIELDGET(ControlSymbols._saldo7);
		}
		set {
			_ = FIELDPUT(ControlSymbols._saldo7, value);
		}
	}
	public virtual __Usual saldo8 {
		get {
			return FIELDGET(ControlSymbols._saldo8);
		}
		set {
			_ = FIELDPUT(ControlSymbols._saldo8, value);
		}
	}
	public virtual __Usual saldo9 {
		get {
			return FIELDGET(ControlSymbols._saldo9);
		}
		set {
			_ = FIELDPUT(ControlSymbols._saldo9, value);
		}
	}
	public virtual __Usual spolu {
		get {
			return FIELDGET(ControlSymbols._spolu);
		}
		set {
			_ = FIELDPUT(ControlSymbols._spolu, value);
		}
	}
	public virtual __Usual Strava1 {
		get {
			return FIELDGET(ControlSymbols._strava1);
		}
		set {
			_ = FIELDPUT(ControlSymbols._strava1, value);
		}
	}
	public virtual __Usual Strava10 {
		get {
			return FIELDGET(ControlSymbols._strava10);
		}
		set {
			_ = FIELDPUT(ControlSymbols._strava10, value);
		}
	}
	public virtual __Usual Strava11 {
		get {
			return FIELDGET(ControlSymbols._strava11);
		}
		set {
			_ = FIELDPUT(ControlSymbols._strava11, value);
		}
	}
	public virtual __Usual Strava12 {
		get {
			return FIELDGET(ControlSymbols._strava12);
		}
		set {
			_ = FIELDPUT(ControlSymbols._strava12, value);
		}
	}
	public virtual __Usual Strava2 {
		get {
			return FIELDGET(ControlSymbols._strava2);
		}
		set {
			_ = FIELDPUT(ControlSymbols._strava2, value);
		}
	}
	public virtual __Usual Strava3 {
		get {
			return FIELDGET(ControlSymbols._strava3);
		}
		set {
			_ = FIELDPUT(ControlSymbols._strava3, value);
		}
	}
	public virtual __Usual Strava4 {
		get {
			return FIELDGET(ControlSymbols._strava4);
		}
		set {
			_ = FIELDPUT(ControlSymbols._strava4, value);
		}
	}
	public virtual __Usual Strava5 {
		get {
			return FIELDGET(ControlSymbols._strava5);
		}
		set {
			_ = FIELDPUT(ControlSymbols._strava5, value);
		}
	}
	public virtual __Usual Strava6 {
		get {
			return FIELDGET(ControlSymbols._strava6);
		}
		set {
			_ = FIELDPUT(ControlSymbols._strava6, value);
		}
	}
	public virtual __Usual Strava7 {
		get {
			return FIELDGET(ControlSymbols._strava7);
		}
		set {
			_ = FIELDPUT(ControlSymbols._strava7, value);
		}
	}
	public virtual __Usual Strava8 {
		get {
			return FIELDGET(ControlSymbols._strava8);
		}
		set {
			_ = FIELDPUT(ControlSymbols._strava8, value);
		}
	}
	public virtual __Usual Strava9 {
		get {
			return FIELDGET(ControlSymbols._strava9);
		}
		set {
			_ = FIELDPUT(ControlSymbols._strava9, value);
		}
	}
	public virtual __Usual UBYTKAP {
		get {
			return FIELDGET(ControlSymbols._ubytkap);
		}
		set {
			_ = FIELDPUT(ControlSymbols._ubytkap, value);
		}
	}
	public virtual __Usual uhrady1 {
		get {
			return FIELDGET(ControlSymbols._uhrady1);
		}
		set {
			_ = FIELDPUT(ControlSymbols._uhrady1, value);
		}
	}
	public virtual __Usual uhrady10 {
		get {
			return FIELDGET(ControlSymbols._uhrady10);
		}
		set {
			_ = FIELDPUT(ControlSymbols._uhrady10, value);
		}
	}
	public virtual __Usual uhrady11 {
		get {
			return FIELDGET(ControlSymbols._uhrady11);
		}
		set {
			_ = FIELDPUT(ControlSymbols._uhrady11, value);
		}
	}
	public virtual __Usual uhrady12 {
		get {
			return FIELDGET(ControlSymbols._uhrady12);
		}
		set {
			_ = FIELDPUT(ControlSymbols._uhrady12, value);
		}
	}
	public virtual __Usual uhrady2 {
		get {
			return FIELDGET(ControlSymbols._uhrady2);
		}
		set {
			_ = FIELDPUT(ControlSymbols._uhrady2, value);
		}
	}
	public virtual __Usual uhrady3 {
		get {
			return FIELDGET(ControlSymbols._uhrady3);
		}
		set {
			_ = FIELDPUT(ControlSymbols._uhrady3, value);
		}
	}
	public virtual __Usual uhrady4 {
		get {
			return FIELDGET(ControlSymbols._uhrady4);
		}
		set {
			_ = FIELDPUT(ControlSymbols._uhrady4, value);
		}
	}
	public virtual __Usual uhrady5 {
		get {
			return FIELDGET(ControlSymbols._uhrady5);
		}
		set {
			_ = FIELDPUT(ControlSymbols._uhrady5, value);
		}
	}
	public virtual __Usual uhrady6 {
		get {
			return FIELDGET(ControlSymbols._uhrady6);
		}
		set {
			_ = FIELDPUT(ControlSymbols._uhrady6, value);
		}
	}
	public virtual __Usual uhrady7 {
		get {
			return FIELDGET(ControlSymbols._uhrady7);
		}
		set {
			_ = FIELDPUT(ControlSymbols._uhrady7, value);
		}
	}
	public virtual __Usual uhrady8 {
		get {
			return FIELDGET(ControlSymbols._uhrady8);
		}
		set {
			_ = FIELDPUT(ControlSymbols._uhrady8, value);
		}
	}
	public virtual __Usual uhrady9 {
		get {
			return FIELDGET(ControlSymbols._uhrady9);
		}
		set {
			_ = FIELDPUT(ControlSymbols._uhrady9, value);
		}
	}
	public virtual __Usual uhrp_dan {
		get {
			return FIELDGET(ControlSymbols._uhrp_dan);
		}
		set {
			_ = FIELDPUT(ControlSymbols._uhrp_dan, value);
		}
	}
	public virtual __Usual zariadenie {
		get {
			return FIELDGET(ControlSymbols._zariadenie);
		}
		set {
			_ = FIELDPUT(ControlSymbols._zariadenie, value);
		}
	}

	#endregion

} 
