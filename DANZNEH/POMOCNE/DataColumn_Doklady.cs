/*
 * Recolours grid cells from their values: ValidDruhPredpisu sets background and text colour by
 * whether the value is blank text, and ValidSumaZost sets the background by whether the value
 * equals zero. Both take Clipper-style arguments and return NIL.
 */
using System;
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;
using VO;

public class DataColumn_Doklady : DataColumn
{
    [ClipperCallingConvention(new string[] { "uValue" })]
    public virtual __Usual ValidDruhPredpisu(params __Usual[] args)
    {
        // A missing or null argument list falls back to NIL instead of failing on the index.
        __Usual uValue = (args != null && args.Length > 0) ? args[0] : __Usual._NIL;
        // Empty or whitespace-only text gets colour 7 with black text, and anything else gets
        // colour 4 with white text.
        if ( (String.IsNullOrWhiteSpace((string)uValue)) )
        {
            this.CellBackground = ((Brush)new Brush(new Color(7)));
            this.CellTextColor = Global.Functions.COLOR_BLACK;
        }
        else
        {
            this.CellBackground = ((Brush)new Brush(new Color(4)));
            this.CellTextColor = Global.Functions.COLOR_WHITE;
        }
        return __Usual._NIL;
    }
    
    [ClipperCallingConvention(new string[] { "uValue" })]
    public virtual __Usual ValidSumaZost(params __Usual[] args)
    {
        __Usual uValue = (args != null && args.Length > 0) ? args[0] : __Usual._NIL;
        // A value inexactly equal to 0 gets the success brush, so 0 is success while 12.5 is
        // danger.
        if ( (__Usual.__InexactEquals(uValue, 0)) )
        {
            this.CellBackground = Global.Functions.COLOR_SUCCESS_BRUSH;
        }
        else
        {
            this.CellBackground = Global.Functions.COLOR_DANGER_BRUSH;
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// The width and column-ID arguments pass unchanged to the base constructor.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nWidth", "xColumnID" })]
    public DataColumn_Doklady(params __Usual[] args) : base(args)
    {
    }
} 
