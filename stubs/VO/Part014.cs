// Stand-in for what part 014 needs of VO: VOWin32APILibrary's ShellExecute (a stored document printed or opened by the desktop),
// FIELDGET of any server, SQLSelect on a usual statement, an SQL error passed as a usual, HyperLabel with a context, Point from {x, y}.
using System;
using XSharp;

namespace VOWin32APILibrary
{
	public static partial class Functions
	{
		public static IntPtr ShellExecute(object hwnd, XSharp.__Psz cVerb, XSharp.__Psz cFile, IntPtr pParams, IntPtr pDir, int nShow)
		{
			try
			{
				System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(cFile.ToString()) { Verb = cVerb.ToString(), UseShellExecute = true });
				return new IntPtr(33);
			}
			catch (Exception)
			{
				return IntPtr.Zero;
			}
		}
	}
}

namespace VO
{
	public abstract partial class DataServer
	{
		public __Usual FIELDGET(__Usual uField) => FieldGet(uField);
	}

	public partial class SQLErrorInfo
	{
		public static implicit operator __Usual(SQLErrorInfo e) => new __Usual((object)e);
	}

	public partial class HyperLabel
	{
		public HyperLabel(__Usual symName, __Usual cCaption, __Usual cDescription, __Usual cHelpContext, __Usual nContext) : this(symName, cCaption, cDescription, cHelpContext) { }
	}

	public partial class Point
	{
		public Point(__Usual[] aXY) : this(aXY[0], aXY.Length > 1 ? aXY[1] : __Usual._NIL) { }
	}

	public partial class SQLSelect
	{
		public SQLSelect(XSharp.__Usual cStatement, SQLConnection oConn) : this(XSharp.RT.Functions.AsString(cStatement), oConn) { }
	}
}
