using XSharp;

/// <summary>The field spec of a sum in euro: numeric, two decimals.</summary>
public class Euro : VO.FieldSpec
{
	public Euro() : base(new VO.HyperLabel(new __Symbol("Euro"), "Euro"), "N", 12, 2)
	{
	}
}
