/*
 * Subclasses the VO DataColumn with value handlers that recolor a cell based on the value they
 * receive. Each handler reads an optional first argument, sets the column's CellBackground and
 * CellTextColor, and returns NIL; ValidDruhUhrady also recolors the sibling column registered
 * under the _suma symbol.
 */
using XSharp;
using XSharp.Internal;

/// <exclude />
public class DataColumn_external_class : VO.DataColumn
{
    [ClipperCallingConvention(new string[] { "uValue" })]
    public virtual __Usual ValidDruhPredpisu(params __Usual[] args)
    {
        // When no argument is passed, uValue becomes NIL rather than the call failing on an index.
        __Usual uValue = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        // The value is cast to string and trimmed, so blank or whitespace-only input takes the
        // first color pair and anything else takes the second.
        if (XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim((string)uValue)) == 0)
        {
            CellBackground = new __Usual(new VO.Brush(new __Usual(new VO.Color(7))));
            CellTextColor = new __Usual(new VO.Color(0));
        }
        else
        {
            CellBackground = new __Usual(new VO.Brush(new __Usual(new VO.Color(4))));
            CellTextColor = new __Usual(new VO.Color(7));
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "uValue" })]
    public virtual __Usual ValidSumaZost(params __Usual[] args)
    {
        __Usual uValue = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        // The inexact comparison means only a value equal to 0 gets background color 2; every
        // other value gets color 4.
        if (__Usual.__InexactEquals(uValue, 0))
        {
            CellBackground = new __Usual(new VO.Brush(new __Usual(new VO.Color(2))));
            CellTextColor = new __Usual(new VO.Color(0));
        }
        else
        {
            CellBackground = new __Usual(new VO.Brush(new __Usual(new VO.Color(4))));
            CellTextColor = new __Usual(new VO.Color(7));
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "uValue" })]
    public virtual __Usual ValidDruhUhrady(params __Usual[] args)
    {
        __Usual uValue = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        VO.DataColumn oCol;
        // The sibling column is found at run time by sending GetColumn to the owner.
        oCol = (VO.DataColumn)__Usual.ToObject(XSharp.RT.Functions.__InternalSend(Owner, "GetColumn", new __Usual[] { FormFieldSymbols._suma }));
        // Only non-blank input changes colors here; blank input leaves both columns as they were.
        if (XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim((string)uValue)) != 0)
        {
            CellBackground = new __Usual(new VO.Brush(new __Usual(new VO.Color(2))));
            CellTextColor = new __Usual(new VO.Color(0));
            oCol.CellBackground = new __Usual(new VO.Brush(new __Usual(new VO.Color(2))));
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "uValue" })]
    public virtual __Usual ValidSumaUhrady(params __Usual[] args)
    {
        // The argument is ignored, so every call applies the same colors.
        CellBackground = new __Usual(new VO.Brush(new __Usual(new VO.Color(2))));
        CellTextColor = new __Usual(new VO.Color(0));
        return __Usual._NIL;
    }

    /// <summary>
    /// The arguments are passed to the base constructor unchanged.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nWidth", "xColumnID" })]
    public DataColumn_external_class(params __Usual[] args) : base(args)
    {
    }
}
