// Stand-in for VO's GUI value classes (Point, Dimension, Color, Brush, Font, Pen, ResourceID, Icon,
// Pointer, HyperLabel, FieldSpec) on System.Drawing.
using System;
using XSharp;
using SD = System.Drawing;

namespace VO
{
	public partial class Point
	{
		public int X, Y;
		public Point() { }
		public Point(__Usual nX, __Usual nY = default) { X = (int)nX; Y = (int)nY; }
		public static implicit operator __Usual(Point p) => new __Usual((object)p);
		public static implicit operator Point(__Usual u) => (Point)__Usual.ToObject(u);
	}

	public partial class Dimension
	{
		public int Width, Height;
		public Dimension() { }
		public Dimension(__Usual nWidth, __Usual nHeight = default) { Width = (int)nWidth; Height = (int)nHeight; }
		public static implicit operator __Usual(Dimension d) => new __Usual((object)d);
		public static implicit operator Dimension(__Usual u) => (Dimension)__Usual.ToObject(u);
	}

	/// <summary>A colour: Color(r, g, b), Color(0-7: bit 4 red, 2 green, 1 blue - 0 black, 7 white) or Color(COLORREF).</summary>
	public partial class Color
	{
		public SD.Color Value;
		public Color(__Usual nRed, __Usual nGreen = default, __Usual nBlue = default)
		{
			if (nRed.IsObject && __Usual.ToObject(nRed) is Color c) Value = c.Value;
			else if (!nGreen.IsNil || !nBlue.IsNil) Value = SD.Color.FromArgb((int)nRed & 255, (int)nGreen & 255, (int)nBlue & 255);
			else if ((int)nRed >= 0 && (int)nRed < 8) { int n = (int)nRed; Value = SD.Color.FromArgb((n & 4) != 0 ? 255 : 0, (n & 2) != 0 ? 255 : 0, (n & 1) != 0 ? 255 : 0); }
			else { int n = (int)nRed; Value = SD.Color.FromArgb(n & 255, (n >> 8) & 255, (n >> 16) & 255); }
		}
		public int Red => Value.R;
		public int Green => Value.G;
		public int Blue => Value.B;
		public int ColorRef => Value.R | Value.G << 8 | Value.B << 16;
		public static SD.Color From(__Usual u, SD.Color def)
		{
			object o = __Usual.ToObject(u);
			if (o is Color c) return c.Value;
			if (o is Brush b) return b.Color;
			if (u.IsNumeric) return new Color(u).Value;
			return def;
		}
		public static implicit operator __Usual(Color c) => new __Usual((object)c);
		public static implicit operator Color(__Usual u) => __Usual.ToObject(u) as Color ?? (u.IsNumeric ? new Color(u) : null);
	}

	public partial class Brush
	{
		public SD.Color Color = SD.SystemColors.Control;
		/// <summary>
		/// The hatch style is ignored in this stub, so every brush is a plain colour, unlike VO's
		/// Brush, which draws the given hatch pattern.
		/// </summary>
		public Brush(__Usual xColor = default, __Usual kHatch = default) { Color = VO.Color.From(xColor, Color); }
		public static implicit operator __Usual(Brush b) => new __Usual((object)b);
		public static implicit operator Brush(__Usual u) => __Usual.ToObject(u) as Brush ?? (u.IsNil ? null : new Brush(u));
	}

	public partial class Pen
	{
		public SD.Color Color = SD.Color.Black;
		public int Width = 1;
		/// <summary>
		/// The line style is ignored in this stub, so every pen draws solid lines, whereas VO's Pen
		/// takes its dotted, dashed or other style from kStyle.
		/// </summary>
		public Pen(__Usual xColor = default, __Usual kStyle = default, __Usual nWidth = default) { Color = VO.Color.From(xColor, Color); if (!nWidth.IsNil) Width = (int)nWidth; }
	}

	/// <summary>Font(kFamily, nPointSize, cFaceName).</summary>
	public partial class Font
	{
		public string FaceName = "Microsoft Sans Serif";
		public int PointSize = 8;
		public bool Bold, Italic, Underline;
		/// <summary>
		/// kFamily is ignored in this stub, so only the face name picks the font, while VO's Font
		/// also uses the font family it is given.
		/// </summary>
		public Font(__Usual kFamily = default, __Usual nPointSize = default, __Usual cFaceName = default)
		{
			if (!nPointSize.IsNil) PointSize = Math.Abs((int)nPointSize);
			if (cFaceName.IsString) FaceName = (string)cFaceName;
		}
		public bool Normal { get => !Bold; set => Bold = !value; }
		public int Weight { get => Bold ? 700 : 400; set => Bold = value >= 600; }
		private static readonly System.Collections.Generic.Dictionary<string, SD.Font> aFonts = new System.Collections.Generic.Dictionary<string, SD.Font>();
		/// <summary>The drawing font: one for each face, size and style, kept while the program runs (Mono's GDI+ can fail
		/// when the finalizer frees fonts while windows draw).</summary>
		internal SD.Font ToFont()
		{
			var nStyle = (Bold ? SD.FontStyle.Bold : 0) | (Italic ? SD.FontStyle.Italic : 0) | (Underline ? SD.FontStyle.Underline : 0);
			string cKey = FaceName + "|" + PointSize + "|" + nStyle;
			lock (aFonts)
			{
				if (!aFonts.TryGetValue(cKey, out SD.Font f))
				{
					aFonts[cKey] = f = new SD.Font(FaceName, PointSize, nStyle);
					GC.SuppressFinalize(f);	// nor at the program's end, when GDI+ is being shut down
				}
				return f;
			}
		}
		public static implicit operator __Usual(Font f) => new __Usual((object)f);
		public static implicit operator Font(__Usual u) => __Usual.ToObject(u) as Font;
	}

	/// <summary>A resource: a numeric id or a name (the window templates themselves are not shipped).</summary>
	public partial class ResourceID
	{
		public __Usual ID;
		/// <summary>
		/// hInst is dropped in this stub and only the id is kept, whereas VO's ResourceID also
		/// keeps the module the resource is loaded from.
		/// </summary>
		public ResourceID(__Usual xID, __Usual hInst = default) { ID = xID; }
		public static implicit operator __Usual(ResourceID r) => new __Usual((object)r);
	}

	public partial class Icon
	{
		public __Usual ID;
		public Icon(params __Usual[] x) { ID = x != null && x.Length > 0 ? x[0] : default; }
	}

	public partial class Pointer
	{
		public __Usual ID;
		public Pointer(__Usual xID = default) { ID = xID; }
	}

	/// <summary>A name with caption, description and help context (NameSym names a control or menu item).</summary>
	public partial class HyperLabel
	{
		public __Symbol NameSym;
		public string Caption, Description, HelpContext;
		public HyperLabel(__Usual symName, __Usual cCaption = default, __Usual cDescription = default, __Usual cHelpContext = default)
		{
			NameSym = symName.IsSymbol ? (__Symbol)symName : new __Symbol((string)symName);
			Caption = cCaption.IsString ? (string)cCaption : "";
			Description = cDescription.IsString ? (string)cDescription : "";
			HelpContext = cHelpContext.IsString ? (string)cHelpContext : "";
		}
		public string Name => NameSym.ToString().ToUpperInvariant();
		public static implicit operator __Usual(HyperLabel h) => new __Usual((object)h);
		public static implicit operator HyperLabel(__Usual u) => __Usual.ToObject(u) as HyperLabel;
	}

	/// <summary>Describes a field's type, length, decimals and picture.</summary>
	public partial class FieldSpec
	{
		public HyperLabel HyperLabel;
		public string ValType = "C", Picture = "";
		public int Length = 10, Decimals;
		public FieldSpec(__Usual oHL = default, __Usual cType = default, __Usual nLen = default, __Usual nDec = default)
		{
			HyperLabel = __Usual.ToObject(oHL) as HyperLabel;
			if (cType.IsString) ValType = (string)cType;
			if (!nLen.IsNil) Length = (int)nLen;
			if (!nDec.IsNil) Decimals = (int)nDec;
		}
		public virtual __Usual Transform(__Usual uValue) => uValue.IsNil ? "" : Picture != "" ? XSharp.RT.Functions.Transform(uValue, Picture) : ValType == "N" ? XSharp.RT.Functions.Str(uValue, Length, Decimals)
			: uValue.IsDate && ((__Date)uValue).IsEmpty ? "" : uValue.ToString();	// an empty date shows empty, so a typed one is not put after blanks
		public virtual __Usual Val(__Usual cText) => ValType == "N" ? XSharp.RT.Functions.Val(cText) : ValType == "D" ? (__Usual)XSharp.RT.Functions.CToD(cText) : ValType == "L" ? (__Usual)((string)cText).Trim().StartsWith("T", StringComparison.OrdinalIgnoreCase) : cText;
		public static implicit operator __Usual(FieldSpec f) => new __Usual((object)f);
	}
}
