/*
 * Sets up the reason or breed dialog's data: a list window passed fourth lends its server;
 * otherwise, with no server given, the dialog opens its own select ordered by id.
 */
using XSharp;
using XSharp.Internal;

namespace TaxForms
{
	public partial class W_DovodUhryz2013 : VO.DataDialog
	{
		/// <summary>The list of bite reasons (Ciselnik "DOVOD") or breeds, or with uExtra its edit form.</summary>
		[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
		public W_DovodUhryz2013(params __Usual[] x) : base(x)
		{
			Prvky.Vytvor(this, typeof(DeliveryReasonFieldIds));
			oDBDOVOD = new VO.DataColumn(30, new __Symbol("dovod"));
			if (x.Length > 3 && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam)
			{
				Use(oZoznam.Server);
			}
			else if (x.Length < 3 || x[2].IsNil)
			{
				// A Ciselnik equal to DOVOD selects pes_dovod_uhryz, and any other value selects
				// pes_plemena.
				var oSel = new VO.SQLSelect("select * from " + (XSharp.RT.Functions.__StringEquals(Functions.Ciselnik, "DOVOD") ? "pes_dovod_uhryz" : "pes_plemena") + " order by id", Global.Functions.oSpojenie1);
				oSel.Execute();
				Use(oSel);
			}
			PostInit(x);
		}
	}
}
