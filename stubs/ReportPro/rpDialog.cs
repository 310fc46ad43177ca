// Stand-in for the ReportPro engine's dialog base (rpDialog): a Classmate modeless dialog, the
// base of the pages that part 021 puts on its configuration dialog's tabs.
using Classmate;
using XSharp;

namespace ReportPro3
{
	public class rpDialog : cDialog
	{
		/// <summary>Clipper style, as cDialog: owner, dialog template, extra value.</summary>
		public rpDialog(params __Usual[] args) : base(args)
		{
		}
	}
}
