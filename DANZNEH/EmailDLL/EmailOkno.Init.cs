/*
 * Constructor of the mail window. It creates the sender, recipient, subject, text and attachment
 * fields, their labels and a Send button, with control IDs 100 to 109, all owned by this window
 * through the wrapper o.
 */
using XSharp;

public partial class EmailOkno
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
	public EmailOkno(params __Usual[] x) : base(x)
	{
		__Usual o = new __Usual(this);
		oDCFixedText1 = new VO.FixedText(o, 100, __Usual._NIL, __Usual._NIL, "EmailFrom");
		oDCEmailFrom = new VO.SingleLineEdit(o, 101);
		oDCFixedText2 = new VO.FixedText(o, 102, __Usual._NIL, __Usual._NIL, "EmailTo");
		oDCEmailTo = new VO.SingleLineEdit(o, 103);
		oDCFixedText3 = new VO.FixedText(o, 104, __Usual._NIL, __Usual._NIL, "EmailSubject");
		oDCEmailSubject = new VO.SingleLineEdit(o, 105);
		oDCEmailText = new VO.MultiLineEdit(o, 106);
		oDCFixedText4 = new VO.FixedText(o, 107, __Usual._NIL, __Usual._NIL, "EmailPrilohy");
		oDCEmailPrilohy = new VO.MultiLineEdit(o, 108);
		oCCbtnSend = new VO.PushButton(o, 109, __Usual._NIL, __Usual._NIL, "Send");
		Caption = "EmailOkno";
	}
}
