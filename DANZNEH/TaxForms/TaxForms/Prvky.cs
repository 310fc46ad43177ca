using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using XSharp;

namespace TaxForms
{
	/// <summary>The control creation of the window editor: each control field a window declares, with its id from the id class.</summary>
	internal static class Prvky
	{
		/// <summary>Inserts an empty record nRodcis1 (1 without) of the payer of the list oZoznam into cTabulka; its tmst, "" when it fails.</summary>
		internal static __Usual Ins(VO.Window oZoznam, string cTabulka, __Usual nRodcis1) => ZaPoplatnikaZoznamu(oZoznam, () =>
		{
			string cTmst = XSharp.RT.Functions.AsString(UTILDZN.Functions.ZistiTimeStamp());
			Global.Functions.oSpojenie1.BeginTransaction();
			var oStmt = new VO.SQLStatement("insert into " + cTabulka + " (tmst, rodcis, rodcis1, priezvisko, ks, prav) values (?, ?, ?, ?, ?, ?)", Global.Functions.oSpojenie1);
			oStmt.Execute(cTmst, Global.Functions.G_RODCIS, nRodcis1.IsNil ? (__Usual)1 : nRodcis1, Global.Functions.G_PRIEZV, Global.Functions.G_KSYMBOL, Global.Functions.G_PRAV);
			bool lOk = XSharp.RT.Functions.IsNil(oStmt.Status);
			if (!lOk) oStmt.ErrInfo?.ShowErrorMsg();
			oStmt.FreeStmt(1);
			return lOk ? cTmst : "";
		});

		/// <summary>Runs fVloz, the insert of a list's new row or a command of the list or of its edit form, with the payer the list oZoznam (an
		/// edit form's: its uExtra) was opened for (whom the register may have left since) as the current one (G_RODCIS, his name and address);
		/// the register's payer is the current one again after.</summary>
		internal static __Usual ZaPoplatnikaZoznamu(VO.Window oZoznam, Func<__Usual> fVloz)
		{
			try
			{
				return Global.Functions.oShellOkno.ZaPoplatnikaOkna(oZoznam, () =>
				{
					Global.Functions.oShellOkno.ZistiIdentUdaje();
					return fVloz();
				});
			}
			finally
			{
				Global.Functions.oShellOkno.ZistiIdentUdaje();
			}
		}

		/// <summary>Creates the window's empty control fields in declaration order; the id is the constant cPredpona_NAME of oIds (0 without).</summary>
		internal static void Vytvor(VO.Window oOkno, Type oIds = null, string cPredpona = null)
		{
			var aTypy = new List<Type>();
			for (Type t = oOkno.GetType(); t != null && t.Assembly != typeof(VO.Window).Assembly; t = t.BaseType)
			{
				aTypy.Insert(0, t);
			}
			foreach (FieldInfo f in aTypy.SelectMany(t => t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)))
			{
				if (!typeof(VO.Control).IsAssignableFrom(f.FieldType) || f.FieldType.IsAbstract || f.GetValue(oOkno) != null)
				{
					continue;
				}
				string cMeno = f.Name.StartsWith("oDC") || f.Name.StartsWith("oCC") ? f.Name.Substring(3) : f.Name;
				object nId = oIds?.GetField((cPredpona ?? oOkno.GetType().Name).ToUpperInvariant() + "_" + cMeno.ToUpperInvariant(), BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.GetValue(null);
				f.SetValue(oOkno, Activator.CreateInstance(f.FieldType, new object[] { new __Usual[] { new __Usual(oOkno), nId is int n ? n : 0 } }));
			}
		}
	}
}
