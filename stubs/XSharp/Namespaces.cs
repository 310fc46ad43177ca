// Stand-in for the namespaces of the X# runtime that parts import without using a type of them (RDD.SqlRDD, Data, VO.SQL).
namespace XSharp.RDD.SqlRDD { internal static class __Namespace { } }
namespace XSharp.Data { internal static class __Namespace { } }
namespace XSharp.VO.SQL { internal static class __Namespace { } }
