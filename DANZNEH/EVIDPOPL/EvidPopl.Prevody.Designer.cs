using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Win32;
using VO;
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class EvidOknoBr : DataWindow
{
    private sealed partial class ServerValues
    {
        internal __Usual ReferenceNumber(__Usual server)
        {
            object record = __Usual.ToObject(server);
            if (__Usual.__InexactEquals(RT.IVarGet(record, "rodcis1"), (__Usual)0))
            {
                return "";
            }

            return Core.AllTrim(RT.Str(RT.IVarGet(record, "rodcis1"))) + "/" + Core.AllTrim(RT.Str(RT.IVarGet(record, "rodcis2")));
        }

        internal __Usual Description(__Usual server)
        {
            return RT.IVarGet(__Usual.ToObject(server), "popis");
        }

        internal __Usual SumValue(__Usual server)
        {
            __Usual sum = RT.IVarGet(__Usual.ToObject(server), "suma");
            if (__Usual.__InexactEquals(sum, (__Usual)0))
            {
                return "";
            }

            return sum;
        }

        internal __Usual ReferenceLabel(__Usual server)
        {
            object record = __Usual.ToObject(server);
            if (__Usual.__InexactEquals(RT.IVarGet(record, "rodcis1"), (__Usual)0))
            {
                return "";
            }

            return Core.AllTrim(RT.Str(RT.IVarGet(record, "rodcis1"))) + "/" + Core.AllTrim(RT.Str(RT.IVarGet(record, "rodcis2")));
        }

        internal __Usual DescriptionText(__Usual server)
        {
            return RT.IVarGet(__Usual.ToObject(server), "popis");
        }

        internal __Usual ReferenceDisplay(__Usual server)
        {
            object record = __Usual.ToObject(server);
            if (__Usual.__InexactEquals(RT.IVarGet(record, "rodcis1"), (__Usual)0))
            {
                return "";
            }

            return Core.AllTrim(RT.Str(RT.IVarGet(record, "rodcis1"))) + "/" + Core.AllTrim(RT.Str(RT.IVarGet(record, "rodcis2")));
        }

        internal __Usual DescriptionValue(__Usual server)
        {
            return RT.IVarGet(__Usual.ToObject(server), "popis");
        }
    }
}

public class DataColumn_Color : DataColumn
{
    [ClipperCallingConvention(new string[] { "nWidth", "xColumnID" })]
    public DataColumn_Color(params __Usual[] x) : base(x)
    {
    }

    [ClipperCallingConvention(new string[] { "uValue" })]
    public virtual __Usual ValidSumaZost(params __Usual[] x)
    {
        __Usual uValue = (x == null || x.Length < 1) ? __Usual._NIL : x[0];

        if (__Usual.__InexactEquals(uValue, (__Usual)0))
        {
            this.CellBackground = (__Usual)(object)Global.Functions.COLOR_SUCCESS_BRUSH;
        }
        else
        {
            this.CellBackground = (__Usual)(object)Global.Functions.COLOR_DANGER_BRUSH;
        }

        return __Usual._NIL;
    }
}
