using XSharp;
using VO;
using G = Global.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace UTILDZN
{
	// The reopening of the object window (RozvojOkno, part 028).
	public partial class Functions
	{
		/// <summary>Runs the object window's select again and returns to the record nRecNo.</summary>
		public static __Usual SP4_ReOpenDzNOkno(__Usual nRecNo, __Usual cTmst, __Usual oOkno) => SP4_ReOpenPoplatokOkno(nRecNo, cTmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual.ToObject(oOkno));

		/// <summary>Before an edit form's OK writes: a Nová veta made from the form moved its list oZoznam to the new row, so the list stands
		/// again on the row cTmst that the form shows (the tmst it filled itself from), which OK then writes.</summary>
		public static void SP4_ReOpenNaRiadokFormy(__Usual cTmst, object oZoznam)
		{
			if (!Empty(cTmst) && !(IVarGet(__Usual.ToObject(IVarGet(oZoznam, "server")), "tmst") == cTmst))
			{
				SP4_ReOpenPoplatokOkno(__Usual._NIL, cTmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, oZoznam);
			}
		}
	}
}
