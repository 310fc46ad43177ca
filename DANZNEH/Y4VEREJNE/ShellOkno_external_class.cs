/*
 * Derives from ShellOkno without adding behavior, passing all constructor arguments straight to
 * the base.
 */
using XSharp;
#pragma warning disable 1591


public class ShellOkno_external_class : ShellOkno
{
    #region Constructors
    /// <summary>
    /// Names the Clipper-convention parameters that the args array carries.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "oParent", "uExtra" })]
public ShellOkno_external_class(params XSharp.__Usual[] args) : base(args) 
    { 
    }
    #endregion Constructors
}
#pragma warning restore 1591
