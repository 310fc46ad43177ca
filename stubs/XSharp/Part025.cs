// Stand-in for the namespaces of the X# runtime that part 025 imports (RDD, RDD.Enums, RDD.Support, RDD.SqlRDD, RT.Enums, Data, VO.SQL); they hold nothing it uses.
namespace XSharp.RDD { internal static class Part025 { } }
namespace XSharp.RDD.Enums { internal static class Part025 { } }
namespace XSharp.RDD.Support { internal static class Part025 { } }
namespace XSharp.RDD.SqlRDD { internal static class Part025 { } }
namespace XSharp.RT.Enums { internal static class Part025 { } }
namespace XSharp.Data { internal static class Part025 { } }
namespace XSharp.VO.SQL { internal static class Part025 { } }

namespace XSharp
{
	/// <summary>Comparing a usual with a numeric literal picks neither the usual nor the float operator; a usual passed by reference in an argument array.</summary>
	public readonly partial struct __Usual
	{
		public static bool operator ==(int a, __Usual b) => ExactEquals(a, b);
		public static bool operator !=(int a, __Usual b) => !ExactEquals(a, b);
	}
}
