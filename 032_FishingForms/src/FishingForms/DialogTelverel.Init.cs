using XSharp;

public partial class DialogTelverel
{
	/// <summary>DialogTelverel(oOwner, cRodcisDruh): the TELVEREL options of a payer's run (the caller passes "rodcis"+kind in the resource's place).</summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
	public DialogTelverel(params __Usual[] x) : base(VO.Window.Arg(x, 0))
	{
		__CreateControls();
		Caption = "TELVEREL " + XSharp.RT.Functions.AsString(VO.Window.Arg(x, 1)).Trim();
		oDCcmbTypZmluvy.FillUsing(new __Array("", "nadoba", "nehnutelnost", "rozhodnutie", "subjekt", "subjektnehnutelnost"));
	}

	/// <summary>OK: the choices go to their E_ fields (a check box chkX to E_X, the contract type, the end date).</summary>
	public virtual __Usual btnOK(params __Usual[] x)
	{
		foreach (var f in typeof(DialogTelverel).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
		{
			var e = f.Name.StartsWith("oDCchk") ? typeof(DialogTelverel).GetField("E_" + f.Name.Substring(6)) : null;
			if (e != null && e.FieldType == typeof(bool))
			{
				e.SetValue(this, (bool)((VO.CheckBox)f.GetValue(this)).Value);
			}
		}
		E_TypZmluvy = XSharp.RT.Functions.AsString(oDCcmbTypZmluvy.Value);
		E_DATUMDO = XSharp.RT.Functions.CToD(oDCDatumDo.TextValue);
		E_NAVRAT = false;
		return EndDialog(true);
	}

	/// <summary>Return: the run is left (E_NAVRAT).</summary>
	public virtual __Usual btnNavrat(params __Usual[] x)
	{
		E_NAVRAT = true;
		return EndDialog(false);
	}
}
