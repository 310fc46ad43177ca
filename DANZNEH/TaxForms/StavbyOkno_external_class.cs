/*
 * Subclass of StavbyOkno that only forwards its constructor arguments to the base.
 */
using XSharp;
using VO;
public class StavbyOkno_external_class : StavbyOkno
{
[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
public StavbyOkno_external_class(params __Usual[] x) : base(x)
{
}
}
