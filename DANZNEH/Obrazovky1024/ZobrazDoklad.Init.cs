/*
 * Builds the read-only view of a single document. Each FixedText label, such as "Dátum" or
 * "Zostatok", is created just before the field it names. Controls get only their owner, with no
 * ID, position or size. The description uses a multi-line edit and the remaining fields
 * single-line edits. PostInit runs last, with the constructor's arguments.
 */
using XSharp;
using XSharp.Internal;
using VO;

public partial class ZobrazDoklad
{
	[ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
	public ZobrazDoklad(params __Usual[] x) : base(x)
	{
		// The three NILs leave the ID, position and size unset, and the last argument is the
		// caption.
		oDCSC_RODCIS = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "VS");
		oDCRODCIS = new SingleLineEdit(this);
		oDCrodcis1 = new SingleLineEdit(this);
		oDCrodcis2 = new SingleLineEdit(this);
		oDCSC_DATUM = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Dátum");
		oDCDATUM = new SingleLineEdit(this);
		oDCSC_DATDOR = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Dátum doručenia");
		oDCDATDOR = new SingleLineEdit(this);
		oDCSC_DATDOR1 = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Dátum právoplatnosti");
		oDCDATPRAV = new SingleLineEdit(this);
		oDCdruhdokl = new SingleLineEdit(this);
		oDCdruhdokl1 = new SingleLineEdit(this);
		oDCtxtPredpis2 = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Druh predpisu");
		oDCDruhPredpisu = new SingleLineEdit(this);
		oDCFixedText9 = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Suma dokladu");
		oDCsumadokl = new SingleLineEdit(this);
		oDCtxtSumaUhr = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Uhradené");
		oDCsumauhr = new SingleLineEdit(this);
		oDCtxtSumaZost = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Zostatok");
		oDCsumazost = new SingleLineEdit(this);
		oDCpopis = new MultiLineEdit(this);
		oDCsadzba = new SingleLineEdit(this);
		oDCrozhodnutie = new SingleLineEdit(this);
		oDCdatrozh = new SingleLineEdit(this);
		oDCciskon = new SingleLineEdit(this);
		PostInit(x);
	}
}
