using System;
using XSharp;
using XSharp.Internal;

namespace Classmate
{
	public unsafe partial class cPrinter
	{
		[ClipperCallingConvention(new string[] { })]
		public cPrinter(params __Usual[] args)
		{
		}
	}
}
