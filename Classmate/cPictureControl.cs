using XSharp;
using static VOWin32APILibrary.Functions;

namespace Classmate
{
	public partial class cPictureControl : cCustomControl
	{
		protected cImage oImage;
		protected VO._winRECT sRect;
		public bool Stretch;
		public bool RetainAspect;

		public virtual cImage Image
		{
			get
			{
				return oImage;
			}
			set
			{
			}
		}

		public override bool Destroy()
		{
			if (oImage != null)
			{
				oImage.Destroy();
				oImage = null;
			}
			return base.Destroy();
		}

		public override unsafe int OnPaint(cEvent oEvent)
		{
			VO._winPAINTSTRUCT pa;
			BeginPaint((void*)hWnd, &pa);
			// Draws inside a 2-pixel margin on every side of sRect; nothing is drawn while oImage is null.
			if (oImage != null)
				oImage.Draw(pa.hdc, 2, 2, sRect.right - 4, sRect.bottom - 4, 0, 0, Stretch, RetainAspect);
			EndPaint((void*)hWnd, &pa);
			return 0;
		}
	}
}
