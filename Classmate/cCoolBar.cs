using XSharp;
using Core = XSharp.Core.Functions;

namespace Classmate
{
	/// <summary>The cCoolBar class which represents Coolbar controls (a.k.a. rebar windows) on a Windows form.<br/>
	/// Coolbar controls commonly contain one or more toolbar controls, just like VO's dockable toolbars.<br/>
	/// However, the controls don't need to be toolbars and can be nested to produce multiple "rows" of coolbars.
	/// </summary>
	public partial class cCoolBar : cToolbar
	{
		private const uint WM_SIZE = 0x0005;
		private const uint RB_DELETEBAND = 0x0402;
		private const uint RB_SETBANDINFO = 0x0406;
		private const uint RB_HITTEST = 0x0408;
		private const uint RB_GETRECT = 0x0409;
		private const uint RB_GETBANDCOUNT = 0x040C;
		private const uint RB_GETROWCOUNT = 0x040D;
		private const uint RB_GETROWHEIGHT = 0x040E;
		private const uint RB_SETBKCOLOR = 0x0413;
		private const uint RB_GETBKCOLOR = 0x0414;
		private const uint RB_SETTEXTCOLOR = 0x0415;
		private const uint RB_GETTEXTCOLOR = 0x0416;
		private const uint RB_SIZETORECT = 0x0417;
		private const uint RB_BEGINDRAG = 0x0418;
		private const uint RB_ENDDRAG = 0x0419;
		private const uint RB_DRAGMOVE = 0x041A;
		private const uint RB_GETBARHEIGHT = 0x041B;
		private const uint RB_MINIMIZEBAND = 0x041E;
		private const uint RB_MAXIMIZEBAND = 0x041F;
		private const uint RB_GETBANDBORDERS = 0x0422;
		private const uint RB_SHOWBAND = 0x0423;
		private const uint RB_MOVEBAND = 0x0427;
		private const uint RB_GETDROPTARGET = 0x2004;
		/// <summary>
		/// This is the notification code -831 stored as an unsigned value.
		/// </summary>
		private const uint RBN_HEIGHTCHANGE = 0xFFFFFCC1;

		#region Fields

		protected cImageList oImageList;
		protected __Array aBitmaps;

		#endregion

		/// <summary>Sets or gets the background color of the coolbar.</summary>
		public override cColor BackgroundColor
		{
			get
			{
				// The COLORREF is read from the control into a new cColor each time.
				return new cColor(new __Usual[0]) { ColorRef = (uint)SendMessage(RB_GETBKCOLOR, 0, 0) };
			}
			set
			{
				this.SendMessage(RB_SETBKCOLOR, 0, (int)value.ColorRef);
			}
		}

		/// <summary>Retrieves the number of bands in the coolbar.</summary>
		public virtual int BandCount
		{
			get
			{
				return this.SendMessage(RB_GETBANDCOUNT, 0, 0);
			}
		}

		/// <summary>Returns the height of the coolbar.</summary>
		public virtual int Height
		{
			get
			{
				return this.SendMessage(RB_GETBARHEIGHT, 0, 0);
			}
		}

		/// <summary>Sets or gets the address of the IDropTarget interface associated with the coolbar.</summary>
		public virtual unsafe cIDropTarget IDropTarget
		{
			get
			{
				cIDropTarget abIDropTarget;

				// The rebar writes the interface pointer into this local.
				this.SendMessage(RB_GETDROPTARGET, 0, (int)(&abIDropTarget));
				return abIDropTarget;
			}
		}

		/// <summary>Returns the number of rows of bands in the cool bar.</summary>
		public virtual int RowCount
		{
			get
			{
				return this.SendMessage(RB_GETROWCOUNT, 0, 0);
			}
		}

		/// <summary>Sets or gets the text color of the coolbar.</summary>
		public virtual cColor TextColor
		{
			get
			{
				return new cColor(new __Usual[0]) { ColorRef = (uint)SendMessage(RB_GETTEXTCOLOR, 0, 0) };
			}
			set
			{
				this.SendMessage(RB_SETTEXTCOLOR, 0, (int)value.ColorRef);
			}
		}

		/// <exclude />
		public override bool _AutoAlign(cBoundingBox oCanvasArea)
		{
			// A rebar recalculates its own size and position when it gets WM_SIZE, so zero
			// arguments are enough.
			this.SendMessage(WM_SIZE, 0, 0);

			return true;
		}

		/// <exclude />
		public override int _ProcessNotifyMsg(cControlNotifyEvent oEvent)
		{
			switch (oEvent.NotifyCode)
			{
				case RBN_HEIGHTCHANGE:
					// When the bar's height changes, the parent is resized so the other children
					// are laid out again.
					oParent.SendMessage(WM_SIZE, 0, 0);
					break;
			}

			return base._ProcessNotifyMsg(oEvent);
		}

		/// <summary>Appends a band to the coolbar.</summary>
		public virtual bool AddBand(cCoolBarBandInfo oBand)
		{
			// Index -1 appends the band at the end.
			return this.InsertBand(-1, oBand);
		}

		/// <summary>Marks the start of a drag operation for a specified band in a coolbar.</summary>
		public virtual void BeginDrag(int nBand, cPoint oPosition)
		{
			uint dwTemp;
			if ((object)oPosition == null)
			{
				// 0xFFFFFFFF tells the rebar to use the last mouse position.
				dwTemp = 0xffffffff;
			}
			else
			{
				// Y goes in the high word and X in the low word: x=10, y=20 gives 0x0014000A. Each
				// coordinate is cut to 16 bits.
				dwTemp = (uint)Core.LoWord((uint)oPosition.Y) << 16;
				dwTemp += Core.LoWord((uint)oPosition.X);
			}

			this.SendMessage(RB_BEGINDRAG, nBand, (int)dwTemp);
		}

		/// <summary>Deletes a band from the coolbar.</summary>
		public virtual bool DeleteBand(int nBand)
		{
			return this.SendMessage(RB_DELETEBAND, nBand, 0) != 0;
		}

		/// <summary>Marks the logical end of a drag operation in a coolbar.</summary>
		public virtual void DragMove(cPoint oPosition)
		{
			uint dwTemp;
			if ((object)oPosition == null)
			{
				dwTemp = 0xffffffff;
			}
			else
			{
				// Packed the same way as in BeginDrag: Y in the high word, X in the low word.
				dwTemp = (uint)Core.LoWord((uint)oPosition.Y) << 16;
				dwTemp += Core.LoWord((uint)oPosition.X);
			}

			this.SendMessage(RB_DRAGMOVE, 0, (int)dwTemp);
		}

		/// <summary>Marks the logical end of a drag operation in a coolbar.</summary>
		public virtual void EndDrag()
		{
			this.SendMessage(RB_ENDDRAG, 0, 0);
		}

		/// <summary>Retrieves the bounding box of a band in a coolbar.</summary>
		public virtual unsafe cBoundingBox GetBandBorders(int nBand)
		{
			VO._winRECT rect;
			cBoundingBox oRect;

			this.SendMessage(RB_GETBANDBORDERS, nBand, (int)(&rect));
			oRect = new cBoundingBox(new __Usual[0]);
			oRect.GetRect(&rect);

			return oRect;
		}

		/// <summary>Retrieves the bounding rectangle of a specified band in a coolbar.</summary>
		public virtual unsafe cBoundingBox GetBandBoundingBox(int nBand)
		{
			VO._winRECT rect;
			cBoundingBox oRect;

			// A zero result means the band's rectangle could not be read, and null is returned.
			if (this.SendMessage(RB_GETRECT, nBand, (int)(&rect)) == 0)
			{
				return null;
			}

			oRect = new cBoundingBox(new __Usual[0]);
			oRect.GetRect(&rect);

			return oRect;
		}

		/// <summary>Determines which band, if any, is located at a specified point on the screen.</summary>
		public virtual unsafe uint GetBandFromPoint(cPoint oPoint, ref int nBand)
		{
			// flags reports which part of the bar was hit, and iBand is the band index found.
			_winRBHITTESTINFO HitTestBand = default(_winRBHITTESTINFO);

			HitTestBand.pt.x = oPoint.X;
			HitTestBand.pt.y = oPoint.Y;

			this.SendMessage(RB_HITTEST, 0, (int)(&HitTestBand));

			nBand = HitTestBand.iBand;
			return HitTestBand.flags;
		}

		/// <summary>Returns the height of a row of bands in a coolbar.</summary>
		public virtual int GetRowHeight(int nBand)
		{
			return this.SendMessage(RB_GETROWHEIGHT, nBand, 0);
		}

		/// <summary>Maximizes the specified band in a coolbar.</summary>
		public virtual void MaximizeBand(int nBand, int lIdeal)
		{
			this.SendMessage(RB_MAXIMIZEBAND, nBand, lIdeal);
		}

		/// <summary>Minimizes the specified band in a coolbar.</summary>
		public virtual void MinimizeBand(int nBand)
		{
			this.SendMessage(RB_MINIMIZEBAND, nBand, 0);
		}

		/// <summary>Moves a band to a new position in a coolbar.</summary>
		public virtual bool MoveBand(int nFrom, int nTo)
		{
			return this.SendMessage(RB_MOVEBAND, nFrom, nTo) != 0;
		}

		/// <summary>Sets the attributes of a band in a coolbar.</summary>
		public virtual unsafe bool SetBandInfo(int nBand, cCoolBarBandInfo oBand)
		{
			bool lRetCode;
			VO._winREBARBANDINFO rbBand;

			// The native structure is filled from oBand. Its resources are freed after the send,
			// whatever the result.
			oBand._SetRebarBandInfo(&rbBand);

			lRetCode = this.SendMessage(RB_SETBANDINFO, nBand, (int)(&rbBand)) != 0;
			Classmate_Gui.RebarBands.FreeRebarBandInfo(&rbBand);

			return lRetCode;
		}

		/// <summary>Shows or hides a specific band in a coolbar.</summary>
		public virtual bool ShowBand(int nBand, bool lShow)
		{
			return this.SendMessage(RB_SHOWBAND, nBand, lShow ? 1 : 0) != 0;
		}

		/// <summary>Sets the minimum required width for a coolbar.</summary>
		public virtual unsafe bool Size2BoundingBox(cBoundingBox oBB)
		{
			VO._winRECT rect;

			oBB.SetRect(&rect);

			// Nonzero means the layout changed to fit the rectangle.
			return this.SendMessage(RB_SIZETORECT, 0, (int)(&rect)) != 0;
		}
	}
}
