// Stand-in for VO members that the fee windows of parts 036-038, 029 and 030 use: the state and list
// columns their project base window had, and the select's error check and the connection's login that the accounting transfer reads.
using XSharp;

namespace VO
{
	public partial class DataWindow
	{
		/// <summary>The record was edited since it was loaded (journal on save).</summary>
		public bool BolaZmena;
		/// <summary>The browser window that opened this window as its edit form.</summary>
		public object oAktBrowser;
		/// <summary>The position (from 1) of the fee's kind in the rate arrays G_A_*.</summary>
		public __Usual P_poz;

		/// <summary>Adds a column named by the field symbol to a list view (width in characters).</summary>
		public virtual __Usual PridajColumn(ListView oLv, __Usual symPole, __Usual nSirka, __Usual cNadpis)
		{
			return oLv.AddColumn(new ListViewColumn(nSirka, new HyperLabel(symPole, cNadpis)));
		}

		/// <summary>Shows the position of the current record ("3/10") in the status bar.</summary>
		public virtual __Usual StavRiadok(params __Usual[] x)
		{
			StatusBar = DS == null ? "" : XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(DS.RecNo)) + "/" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(DS.RecCount));
			return StatusBar;
		}
	}

	public partial class SQLSelect
	{
		/// <summary>ShowSelError(lA, lB) (part 025's address-book number): true when the select ran, otherwise shows its error.</summary>
		public virtual __Usual ShowSelError(params __Usual[] x)
		{
			if (XSharp.RT.Functions.IsNil(Status)) return true;
			ErrInfo?.ShowErrorMsg();
			return false;
		}
	}

	public partial class SQLConnection
	{
		/// <summary>The login the connection was opened with (the accounting rows' operator).</summary>
		public string USERID => _conn?.UserName ?? "";
	}
}
