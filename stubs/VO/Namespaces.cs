// Stand-in for the namespaces of the VO class library and its SQL classes that part 025 imports
using XSharp;
// (VOSQLClasses, VOSQL, VO.GUI, LanguageAccess, VOWin32APILibrary, VO.VOControls, VO.VoOverrides) and of the
// accounting program (UctovnictvoCS, UCTOVNÍCTVO.WindowPOKLADNICA); they hold nothing it uses.
namespace VOSQLClasses { internal static class __Namespace { } }
namespace VOSQL { internal static class __Namespace { } }
namespace VO.GUI { internal static class __Namespace { } }
namespace LanguageAccess { internal static class __Namespace { } }
namespace VO
{
	public static partial class VOControls { }
	public static partial class VoOverrides { }
}
namespace UctovnictvoCS { internal static class __Namespace { } }
namespace UCTOVNÍCTVO { public static partial class WindowPOKLADNICA { } }

namespace VO
{
	public partial class SQLStatement
	{
		public short FreeStmt(__Usual[] x) => 0;
	}

	public partial class ListViewItem
	{
		public virtual __Usual GetValue(__Usual[] x) => GetValue(x[0]);
	}
}
