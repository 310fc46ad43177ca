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
	}
}
