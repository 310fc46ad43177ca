/*
 * Holds point, size, rectangle, range and text-selection values as public int fields. Their
 * argument-list constructors set missing numbers to 0, and implicit conversions let them travel as
 * USUAL. cBoundingBox keeps the RECT edges, derives Width, Height, Origin and Size from them, and
 * copies to and from a native RECT.
 */
using System;
using VO;
using XSharp;
using XSharp.Internal;

namespace Classmate
{
	/// <summary>A point in pixels.</summary>
	public partial class cPoint
	{
		public static implicit operator __Usual(cPoint o) => new __Usual((object)o);

		public int X;
		public int Y;

		[ClipperCallingConvention(new string[] { "nX", "nY" })]
		public cPoint(params __Usual[] args)
		{
			// Missing arguments become 0, so cPoint() is (0, 0).
			X = args.Length > 0 ? (int)args[0] : 0;
			Y = args.Length > 1 ? (int)args[1] : 0;
		}

		public virtual cPoint Clone()
		{
			return new cPoint(X, Y);
		}
	}

	/// <summary>A width and height in pixels.</summary>
	public partial class cDimension
	{
		public static implicit operator __Usual(cDimension o) => new __Usual((object)o);

		public int Width;
		public int Height;

		[ClipperCallingConvention(new string[] { "nWidth", "nHeight" })]
		public cDimension(params __Usual[] args)
		{
			Width = args.Length > 0 ? (int)args[0] : 0;
			Height = args.Length > 1 ? (int)args[1] : 0;
		}
	}

	/// <summary>A rectangle: left and top inside, right and bottom outside, as a Win32 RECT.</summary>
	public unsafe partial class cBoundingBox
	{
		public static implicit operator __Usual(cBoundingBox o) => new __Usual((object)o);

		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		/// <summary>(nLeft, nTop, nRight, nBottom), (oOrigin, oSize) or nothing for an empty box.</summary>
		[ClipperCallingConvention(new string[] { "uLeft", "uTop", "nRight", "nBottom" })]
		public cBoundingBox(params __Usual[] args)
		{
			// Two arguments whose first is an object are read as a cPoint and a cDimension. Origin
			// is assigned before Size: Origin keeps the still-zero size, then Size moves Right and
			// Bottom. Four arguments set the edges, and any other count leaves an all-zero box.
			if (args.Length == 2 && args[0].IsObject)
			{
				Origin = (cPoint)__Usual.ToObject(args[0]);
				Size = (cDimension)__Usual.ToObject(args[1]);
			}
			else if (args.Length == 4)
			{
				Set(args[0], args[1], args[2], args[3]);
			}
		}

		public virtual int Width
		{
			get => Right - Left;
			// Changing Width or Height moves only Right or Bottom; Left and Top stay.
			set => Right = Left + value;
		}

		public virtual int Height
		{
			get => Bottom - Top;
			set => Bottom = Top + value;
		}

		public virtual cPoint Origin
		{
			get => new cPoint(Left, Top);
			set
			{
				// Moving the origin keeps the size: (10, 20, 110, 70) moved to (0, 0) becomes (0,
				// 0, 100, 50).
				int nWidth = Width, nHeight = Height;
				Left = value.X;
				Top = value.Y;
				Right = Left + nWidth;
				Bottom = Top + nHeight;
			}
		}

		public virtual cDimension Size
		{
			get => new cDimension(Width, Height);
			set
			{
				Right = Left + value.Width;
				Bottom = Top + value.Height;
			}
		}

		public virtual void Set(int nLeft, int nTop, int nRight, int nBottom)
		{
			Left = nLeft;
			Top = nTop;
			Right = nRight;
			Bottom = nBottom;
		}

		public virtual cBoundingBox Clone()
		{
			return new cBoundingBox(Left, Top, Right, Bottom);
		}

		public virtual void Offset(int nDeltaX, int nDeltaY)
		{
			Set(Left + nDeltaX, Top + nDeltaY, Right + nDeltaX, Bottom + nDeltaY);
		}

		public virtual bool PointInside(cPoint oPoint)
		{
			// Right and Bottom are outside the box: in (10, 20, 110, 70), the point (110, 30) is
			// not inside.
			return oPoint.X >= Left && oPoint.X < Right && oPoint.Y >= Top && oPoint.Y < Bottom;
		}

		public virtual void GetRect(_winRECT* sRect)
		{
			sRect->left = Left;
			sRect->top = Top;
			sRect->right = Right;
			sRect->bottom = Bottom;
		}

		public virtual void SetRect(_winRECT* sRect)
		{
			Set(sRect->left, sRect->top, sRect->right, sRect->bottom);
		}
	}

	/// <summary>A range of values (scroll bars, sliders, spinners).</summary>
	public partial class cRange
	{
		public static implicit operator __Usual(cRange o) => new __Usual((object)o);

		public int Min;
		public int Max;

		[ClipperCallingConvention(new string[] { "nMin", "nMax" })]
		public cRange(params __Usual[] args)
		{
			Min = args.Length > 0 ? (int)args[0] : 0;
			Max = args.Length > 1 ? (int)args[1] : 0;
		}
	}

	/// <summary>A text selection from Start to Finish; Finish -1 means to the end.</summary>
	public partial class cSelection
	{
		public static implicit operator __Usual(cSelection o) => new __Usual((object)o);

		public int Start;
		public int Finish;

		[ClipperCallingConvention(new string[] { "nStart", "nFinish" })]
		public cSelection(params __Usual[] args)
		{
			Start = args.Length > 0 ? (int)args[0] : 0;
			Finish = args.Length > 1 ? (int)args[1] : 0;
		}

		/// <summary>
		/// Start 3 and Finish 8 give 5.
		/// </summary>
		public virtual int Selected => Finish - Start;
	}
}
