// Stand-in for the X# RDD namespaces that the parts import (XSharp.RDD, XSharp.RDD.Enums); no type of them is used.
namespace XSharp.RDD
{
	internal static class __Namespace
	{
	}
}

namespace XSharp.RDD.Enums
{
	internal static class __Namespace
	{
	}
}
