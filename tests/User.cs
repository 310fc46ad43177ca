using System;
using System.IO;
using System.Linq;
using System.Reflection;
using VO;
using Xunit;
using WF = System.Windows.Forms;

[assembly: TestCollectionOrderer("InOrder", "tests")]
[assembly: TestCaseOrderer("InOrder", "tests")]
[assembly: CollectBetweenTests]

// Drives the program's windows as a user does, through the Windows Forms events the VO stand-in listens to:
// a menu item is clicked by its captions, a field is typed into and left, a button is pressed.
public static class User
{
	/// <summary>Ends the runner's process as soon as it returns, before Mono's shutdown finalizes drawing objects after libgdiplus was shut
	/// down (an occasional double free that aborted the run after its summary and hung in the crash dumper); test.sh reads the summary.</summary>
	static User() => AppDomain.CurrentDomain.ProcessExit += (s, e) => _exit(Environment.ExitCode);
	[System.Runtime.InteropServices.DllImport("libc")] private static extern void _exit(int nStatus);

	/// <summary>The program started as ./start.sh starts it (DANZNEH.ini beside it, the main window shown), once for the whole test run.</summary>
	public static ShellOkno Shell => Global.Functions.oShellOkno ?? Spusti();
	private static ShellOkno Spusti()
	{
		ShellOkno oShell = DANZNEH.Exe.Start.Spusti(Path.Combine(Path.GetDirectoryName(typeof(DANZNEH.Exe.Start).Assembly.Location), "DANZNEH.ini"));
		oShell.Show();
		return oShell;
	}

	/// <summary>Closes the windows earlier tests left in the shell, as the program starts with none: a fee list in front would give its
	/// fee back after each command.</summary>
	public static void CloseWindows()
	{
		var fAnswer = TextBox.Answer;
		TextBox.Answer = t => 7;	// a form asking whether to save what was typed there: no
		try { foreach (var u in Shell.GetAllChildren()) XSharp.RT.Functions.Send(u, "EndWindow"); }
		finally { TextBox.Answer = fAnswer; }
	}

	/// <summary>Runs a statement of a test's own data through the program's connection and commits it.</summary>
	public static void Sql(string c)
	{
		Assert.True(Shell.StmtExec(c));
		Shell.Commit();
	}

	/// <summary>Brings the window to the front, as the user's click into it does before he types there or chooses its menu.</summary>
	public static void Front(Window w)
	{
		if (!w.__Form.IsMdiChild || w.__Form.MdiParent.ActiveMdiChild == w.__Form) return;
		w.__Form.MdiParent.Activate();	// the main window, in front of a listing's window another test left open
		w.__Form.Activate();
	}

	private static void Raise(WF.Control c, string cOn) =>
		(typeof(WF.Control).GetMethod(cOn, BindingFlags.Instance | BindingFlags.NonPublic) ?? c.GetType().GetMethod(cOn, BindingFlags.Instance | BindingFlags.NonPublic)).Invoke(c, new object[] { EventArgs.Empty });

	private static string Plain(string c) => (c ?? "").Replace("&", "").Trim();

	/// <summary>Clicks the menu item reached by its captions (e.g. "Rôzne", "Ulož") in the window's menu; returns the window
	/// that the click opened (the first new window, not one inside another), else the window itself.</summary>
	public static Window Menu(Window w, params string[] aPath)
	{
		Front(w);
		WF.ToolStripMenuItem it = MenuItem(w, aPath);
		Assert.True(it.Enabled, "the menu item " + aPath.Last() + " is disabled");
		return Opening(w, () => it.PerformClick());
	}

	/// <summary>The menu item reached by its captions; the popups on the way are enabled.</summary>
	public static WF.ToolStripMenuItem MenuItem(Window w, params string[] aPath)
	{
		WF.ToolStripItemCollection items = MenuItems(w);
		Assert.True(items != null, "the window has no menu");
		WF.ToolStripMenuItem it = null;
		foreach (string c in aPath)
		{
			Assert.True(it == null || it.Enabled, "the menu item " + Plain(it?.Text) + " is disabled");
			it = items.OfType<WF.ToolStripMenuItem>().FirstOrDefault(i => string.Equals(Plain(i.Text), c, StringComparison.OrdinalIgnoreCase));
			Assert.True(it != null, "no menu item " + c + " in " + string.Join(", ", items.OfType<WF.ToolStripMenuItem>().Select(i => Plain(i.Text))));
			items = it.DropDownItems;
		}
		return it;
	}

	/// <summary>The items of the window's menu; while the window is the shell's active child they stand merged in the shell's menu.</summary>
	public static WF.ToolStripItemCollection MenuItems(Window w)
	{
		WF.ToolStripItemCollection items = w.Menu?.__Strip.Items ?? w.__Form.MainMenuStrip?.Items;
		return items != null && items.Count == 0 && w.__Form.MdiParent?.MainMenuStrip != null ? w.__Form.MdiParent.MainMenuStrip.Items : items;
	}

	/// <summary>Enters the field, types the text into it (an edit's text, a combo's text, a drop-down list's item) and leaves it.</summary>
	public static void Type(Window w, string cField, string cText)
	{
		Front(w);
		var c = Control(w, cField).__Control;
		Raise(c, "OnEnter");
		if (c is WF.ComboBox cb)
		{
			int i = cb.FindStringExact(cText);
			Assert.True(i >= 0 || cb.DropDownStyle != WF.ComboBoxStyle.DropDownList, "no item " + cText + " in " + cField);
			if (cb.DropDownStyle == WF.ComboBoxStyle.DropDownList) cb.SelectedIndex = i;
			else { ((WF.TextBox)typeof(WF.ComboBox).GetField("textbox_ctrl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cb)).Text = cText; Raise(cb, "OnTextUpdate"); }	// typed into its edit, as the keyboard does (no item picked)
		}
		else c.Text = cText;
		Raise(c, "OnLeave");
	}

	/// <summary>Enters the field, types the text into it and presses the key (Tab leaves it), as the keyboard does: the key goes through
	/// the window's dialog keys.</summary>
	public static void TypeKey(Window w, string cField, string cText, WF.Keys k)
	{
		var c = Control(w, cField).__Control;
		w.__Form.ActiveControl = c;
		c.Text = cText;
		typeof(WF.Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { k });
	}

	/// <summary>Ticks or clears a check box as a click does (the click turns it over).</summary>
	public static void Check(Window w, string cField, bool lOn)
	{
		Front(w);
		var c = (WF.CheckBox)Control(w, cField).__Control;
		if (c.Checked != lOn) Raise(c, "OnClick");
	}

	/// <summary>Presses the button; returns the window that the press opened, else the window itself.</summary>
	public static Window Press(Window w, string cButton)
	{
		Front(w);
		var c = Control(w, cButton).__Control;
		Assert.True(c.Enabled, "the button " + cButton + " is disabled");
		return Opening(w, () => Raise(c, "OnClick"));
	}

	public static VO.Control Control(Window w, string cField)
	{
		var c = w.GetControl(cField);
		Assert.True(c != null, "no field " + cField + " in " + w.GetType().Name);
		return c;
	}

	/// <summary>The open forms and the windows inside the shell.</summary>
	private static System.Collections.Generic.IEnumerable<WF.Form> Forms() =>
		WF.Application.OpenForms.Cast<WF.Form>().Concat(Global.Functions.oShellOkno?.__Form.MdiChildren ?? new WF.Form[0]).Distinct();

	private static Window Opening(Window w, Action a)
	{
		var aBefore = Forms().ToList();
		a();
		var oNew = Forms().Where(f => !aBefore.Contains(f) && f.Tag is Window).OrderBy(f => f.TopLevel || f.IsMdiChild ? 0 : 1).FirstOrDefault();
		return oNew?.Tag as Window ?? w;
	}
}

/// <summary>Runs the test classes, and the tests of a class, in the order of their names, the same in every run and on every machine
/// (xunit's own order of the classes changes from run to run, and the classes share the one program started).</summary>
public class InOrder : ITestCollectionOrderer, Xunit.Sdk.ITestCaseOrderer
{
	public System.Collections.Generic.IEnumerable<Xunit.Abstractions.ITestCollection> OrderTestCollections(System.Collections.Generic.IEnumerable<Xunit.Abstractions.ITestCollection> a) =>
		a.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
	public System.Collections.Generic.IEnumerable<T> OrderTestCases<T>(System.Collections.Generic.IEnumerable<T> a) where T : Xunit.Abstractions.ITestCase =>
		a.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
}

/// <summary>Before each test the garbage of the tests before it is collected, and its fonts freed, while no window draws: Mono frees them in
/// libgdiplus on its finalizer thread, which beside the windows' drawing now and then aborted the run (a double free). With the nursery test.sh
/// sets, a test seldom starts a collection of its own.</summary>
[System.AttributeUsage(System.AttributeTargets.Assembly)]
public class CollectBetweenTests : Xunit.Sdk.BeforeAfterTestAttribute
{
	public override void Before(MethodInfo m)
	{
		GC.Collect();
		GC.WaitForPendingFinalizers();
	}
}
