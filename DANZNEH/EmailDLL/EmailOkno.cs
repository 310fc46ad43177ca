/*
 * Shows an email's sender, recipient, subject, body and attachment list in a dialog so the user
 * can review and edit them before sending. NaplnOkno fills the controls and resets E_Send to
 * false. The send button copies the current, possibly edited, control values into the public E_
 * fields and ends the dialog. Callers read E_Send and the E_ fields once the dialog has closed.
 */
using XSharp;

/// <summary>
/// The EmailOkno class.
/// </summary>
public partial class EmailOkno : VO.DialogWindow
{
	protected VO.SingleLineEdit oDCEmailFrom;
	protected VO.SingleLineEdit oDCEmailTo;
	protected VO.SingleLineEdit oDCEmailSubject;
	protected VO.MultiLineEdit oDCEmailText;
	protected VO.FixedText oDCFixedText1;
	protected VO.FixedText oDCFixedText2;
	protected VO.FixedText oDCFixedText3;
	protected VO.PushButton oCCbtnSend;
	protected VO.MultiLineEdit oDCEmailPrilohy;
	protected VO.FixedText oDCFixedText4;
	public bool E_Send;
	public string E_FROM;
	public string E_TO;
	public string E_SUBJECT;
	public string E_TEXT;
	public string E_PRILOHY;

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnSend(params __Usual[] args)
	{
		// The values are captured before EndDialog, so callers read them from these fields and not
		// from the window's controls.
		E_Send = true;
		E_FROM = (string)oDCEmailFrom.Value;
		E_TO = (string)oDCEmailTo.Value;
		E_SUBJECT = (string)oDCEmailSubject.Value;
		E_TEXT = (string)oDCEmailText.Value;
		E_PRILOHY = (string)oDCEmailPrilohy.Value;
		EndDialog();
		return new __Usual(this);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "pSubject", "pEmailFrom", "pEmailTo", "pText", "aPrilohy" })]
	public virtual __Usual NaplnOkno(params __Usual[] args)
	{
		__Usual pSubject = Arg(args, 0);
		__Usual pEmailFrom = Arg(args, 1);
		__Usual pEmailTo = Arg(args, 2);
		__Usual pText = Arg(args, 3);
		__Usual aPrilohy = Arg(args, 4);
		uint x;
		string cZoznamPrilohy = "";
		E_Send = false;
		oDCEmailFrom.Value = pEmailFrom;
		oDCEmailTo.Value = pEmailTo;
		oDCEmailSubject.Value = pSubject;
		oDCEmailText.Value = pText;
		// When no attachment array is passed, the attachment box and E_PRILOHY are left as they
		// were.
		if (!aPrilohy.IsNil)
		{
			cZoznamPrilohy = "";
			// Len counts from 1 while the indexer is 0-based, hence x - 1. For {"a.pdf","b.txt"}
			// the box gets "a.pdf\r\nb.txt\r\n", one line per file with a trailing break.
			for (x = 1; x <= XSharp.RT.Functions.Len(aPrilohy); x++)
			{
				cZoznamPrilohy = (string)((__Usual)cZoznamPrilohy + (((XSharp.IIndexer)aPrilohy)[(int)x - 1] + (__Usual)"\r\n"));
			}
			oDCEmailPrilohy.Value = cZoznamPrilohy;
		}
		// When the global email status is exactly "TEST", the send button is relabelled so the
		// user can see the mode.
		if (XSharp.RT.Functions.__StringEquals(Global.Functions.GEmailStatus, "TEST"))
		{
			oCCbtnSend.Caption = "TEST";
		}
		return new __Usual(this);
	}

	/// <summary>
	/// Missing trailing arguments become NIL, so callers may pass fewer values than the declared
	/// parameter names.
	/// </summary>
	private static __Usual Arg(__Usual[] args, int index)
	{
		return args != null && index < args.Length ? args[index] : __Usual._NIL;
	}
}
