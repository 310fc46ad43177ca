using System.Linq;
using XSharp;
using Xunit;
using G = Global.Functions;
public class Scratch036
{
	[Fact]
	public void Show()
	{
		var s = G.oShellOkno ?? DANZNEH.Exe.Start.Spusti(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(DANZNEH.Exe.Start).Assembly.Location), "DANZNEH.ini"));
		G.G_VERSION = "Dravelin"; G.G_ROK = "2026"; G.G_RODCIS = 36001;
		s.StmtExec("insert into odpady2026 (tmst, rodcis, rodcis1, priezvisko, typ_odpad, od1, do1, poc_nadob) values ('T036-X', 36001, 1, 'Screen036', '120 l', '01.01.2026', '31.12.2026', 2)"); s.Commit();
		var z = (W_OdpadyDravelin)__Usual.ToObject(XSharp.RT.Functions.Send(s, "W_OdpadyDravelin"));
		s.Show(); z.Rôzne_Oprava();
		var f = typeof(VO.Window).Assembly.GetType("System.Windows.Forms.Application") ?? System.Type.GetType("System.Windows.Forms.Application, System.Windows.Forms"); var m = f.GetMethod("DoEvents"); for (int i = 0; i < 80; i++) { m.Invoke(null, null); System.Threading.Thread.Sleep(100); }
		s.StmtExec("delete from odpady2026 where tmst='T036-X'"); s.Commit();
	}
}
