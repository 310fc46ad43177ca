/*
 * Gives four OLE classes constructors that take any number of USUAL arguments. Each passes them
 * unchanged to its parent's constructor, so these classes are built with the parent's argument
 * list.
 */
using System;
using XSharp;
using XSharp.Internal;

namespace Classmate
{
	// The constructors X# gave these classes from their parents (/vo16).
	public partial class cOleControl
	{
		public cOleControl(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cOleSite
	{
		public cOleSite(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cOleRichEdit
	{
		public cOleRichEdit(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cOleUIInsertObjectDialog
	{
		public cOleUIInsertObjectDialog(params __Usual[] args) : base(args)
		{
		}
	}
}
