/*
 * Builds the print preview toolbar and keeps a page number text at its right end. AddToolbarItems
 * adds the print, page navigation, go to page, single/double page and split bar buttons with
 * separators, then creates the text control. _AutoAlign, after the base layout, stretches that
 * control over the space right of the last button, and SetPageNo fills it from language strings.
 * The text control exists only after AddToolbarItems, so earlier layouts skip it.
 */
using XSharp;
using XSharp.VO;
using static Classmate_Gui.Functions;
using static Classmate_Function.Functions;
namespace Classmate
{
public partial class cPreviewToolBar : cToolbar
{
	/// <summary>
	/// Win32 toolbar button style and state flags.
	/// </summary>
	private const int SW_SHOW = 1;
	private const int TBSTYLE_BUTTON = 0;
	private const int TBSTYLE_SEP = 1;
	private const int TBSTYLE_CHECK = 2;
	private const int TBSTYLE_CHECKGROUP = 6;
	private const int TBSTATE_CHECKED = 1;
	private const int TBSTATE_ENABLED = 4;
	private const int TBSTATE_INDETERMINATE = 16;

	/// <summary>
	/// Resource ids for tooltips and the page text, resolved through LanguageString.
	/// </summary>
	private const uint IDS_PREVIEWPRINT = 1005;
	private const uint IDS_PREVIEWFIRSTPAGE = 1006;
	private const uint IDS_PREVIEWPREVPAGE = 1007;
	private const uint IDS_PREVIEWNEXTPAGE = 1008;
	private const uint IDS_PREVIEWLASTPAGE = 1009;
	private const uint IDS_PREVIEWGOTOPAGE = 1010;
	private const uint IDS_PREVIEWSINGLEPAGE = 1011;
	private const uint IDS_PREVIEWDOUBLEPAGE = 1012;
	private const uint IDS_PREVIEWSPLITBAR = 1013;
	private const uint IDS_PREVIEWSTATUSNOPAGES = 1014;
	private const uint IDS_PREVIEWONLYPAGETEXT = 1015;
	private const uint IDS_PREVIEWSTATUSMIDDLETEXT = 1017;

	/// <summary>
	/// Shows the page numbers; null until AddToolbarItems creates it.
	/// </summary>
	protected cTextControl oPgText;
	 public override bool _AutoAlign(cBoundingBox oCanvasArea)
	 {
			cBoundingBox oBounds, oLastItem;
			base._AutoAlign(oCanvasArea);
			if (oPgText != null)
			{
				oBounds   = this.CanvasArea;
				// The last item's rectangle becomes the strip from its right edge to the toolbar's
				// right edge.
				oLastItem = this.GetItemBoundingBox((uint)(this.ButtonCount - 1));
				oLastItem.Left = oLastItem.Right;
				oLastItem.Right = oBounds.Right;
				// With no room left, the text is hidden instead of given an empty or negative
				// width.
				if (oLastItem.Width < 1)
				{
					oPgText.Hide();
				}
				else
				{
					oPgText.WindowArea = oLastItem;
					if (!oPgText.IsVisible())
					{
						oPgText.Show(SW_SHOW);
					}
				}
			}
			return true;
	 }
	public virtual void AddToolbarItems()
	{
			cToolBarItem oTB;
			// One item object is reused for every AddItem call; fields not set again keep earlier
			// values, e.g. the empty caption, and state INDETERMINATE stays on the navigation and
			// go to page buttons.
			oTB = new cToolBarItem();
			oTB.Caption      = "";
			oTB.ImageIndex   = 5;
			oTB.MenuID       = 10001;
			oTB.ButtonStyle  = TBSTYLE_BUTTON;
			oTB.ButtonState	 = TBSTATE_INDETERMINATE;
			oTB.symCommand   = new __Symbol("ONTOOLBARPRINT");
			oTB.ToolTip      = LanguageString(IDS_PREVIEWPRINT);
			this.AddItem(oTB);
			// Style 1 is TBSTYLE_SEP, so this second add is a separator after the print button.
			oTB.ButtonStyle  = 1;
			this.AddItem(oTB);
			//--------------------------------------------
			oTB.ImageIndex  = 32;
			oTB.MenuID      = 10002;
			oTB.ButtonStyle = TBSTYLE_BUTTON;
			oTB.symCommand  = new __Symbol("ONTOOLBARFIRSTPAGE");
			oTB.ToolTip     = LanguageString(IDS_PREVIEWFIRSTPAGE);
			this.AddItem(oTB);
			//
			oTB.ImageIndex  = 33;
			oTB.MenuID      = 10003;
			oTB.ButtonStyle = TBSTYLE_BUTTON;
			oTB.symCommand  = new __Symbol("ONTOOLBARPREVPAGE");
			oTB.ToolTip     = LanguageString(IDS_PREVIEWPREVPAGE);
			this.AddItem(oTB);
			//
			oTB.ImageIndex  = 34;
			oTB.MenuID      = 10004;
			oTB.ButtonStyle = TBSTYLE_BUTTON;
			oTB.symCommand  = new __Symbol("ONTOOLBARNEXTPAGE");
			oTB.ToolTip     = LanguageString(IDS_PREVIEWNEXTPAGE);
			this.AddItem(oTB);
			//
			oTB.ImageIndex  = 35;
			oTB.MenuID      = 10005;
			oTB.ButtonStyle = TBSTYLE_BUTTON;
			oTB.symCommand  = new __Symbol("ONTOOLBARLASTPAGE");
			oTB.ToolTip     = LanguageString(IDS_PREVIEWLASTPAGE);
			this.AddItem(oTB);
			//--------------------------------------------
			oTB.ButtonStyle = TBSTYLE_SEP;
			this.AddItem(oTB);
			//--------------------------------------------
			oTB.ImageIndex  = 74;
			oTB.MenuID      = 10006;
			oTB.ButtonStyle = TBSTYLE_BUTTON;
			oTB.symCommand  = new __Symbol("ONTOOLBARGOTOPAGE");
			oTB.ToolTip     = LanguageString(IDS_PREVIEWGOTOPAGE);
			this.AddItem(oTB);
			oTB.ButtonStyle = TBSTYLE_SEP;
			this.AddItem(oTB);
			//--------------------------------------------
			oTB.ImageIndex  = 60;
			oTB.MenuID      = 10007;
			// Single and double page form a check group, with single page checked at start.
			oTB.ButtonStyle = TBSTYLE_CHECKGROUP;
			oTB.ButtonState	= TBSTATE_CHECKED;
			oTB.symCommand  = new __Symbol("ONTOOLBARSINGLEPAGE");
			oTB.ToolTip     = LanguageString(IDS_PREVIEWSINGLEPAGE);
			this.AddItem(oTB);
			oTB.ImageIndex  = 61;
			oTB.MenuID      = 10008;
			oTB.ButtonStyle = TBSTYLE_CHECKGROUP;
			oTB.ButtonState	= TBSTATE_INDETERMINATE;
			oTB.symCommand  = new __Symbol("ONTOOLBARDOUBLEPAGE");
			oTB.ToolTip     = LanguageString(IDS_PREVIEWDOUBLEPAGE);
			this.AddItem(oTB);
			oTB.ButtonStyle = TBSTYLE_SEP;
			this.AddItem(oTB);
			//--------------------------------------------
			oTB.ImageIndex  = 73;
			oTB.MenuID      = 10009;
			// A separate check button that toggles on its own.
			oTB.ButtonStyle = TBSTYLE_CHECK;
			oTB.ButtonState	= TBSTATE_ENABLED;
			oTB.ToolTip     = LanguageString(IDS_PREVIEWSPLITBAR);
			oTB.symCommand  = new __Symbol("ONTOOLBARSPLITBARLOCK");
			this.AddItem(oTB);
			oTB.ButtonStyle = TBSTYLE_SEP;
			this.AddItem(oTB);
			//--------------------------------------------
			oPgText = new cTextControl((__Usual)(object)this, 100);
			oPgText.Font = new cFont(12);
	}
	public virtual void SetPageNo(int nFirstPage, int nLastPage)
	{
			// A negative first page shows the no-pages text, equal numbers one page, otherwise a
			// range; e.g. (3, 5) gives the page text, 3, the middle text and 5. Nothing happens
			// before oPgText exists.
			string cText = "";
			if (oPgText != null)
			{
				if (nFirstPage < 0)
				{
					cText = LanguageString(IDS_PREVIEWSTATUSNOPAGES);
				}
				else if (nLastPage == nFirstPage)
				{
					cText = LanguageString(IDS_PREVIEWONLYPAGETEXT) + Int2Str(nFirstPage);
				}
				else
				{
					cText = LanguageString(IDS_PREVIEWONLYPAGETEXT)+Int2Str(nFirstPage)+LanguageString(IDS_PREVIEWSTATUSMIDDLETEXT)+Int2Str(nLastPage);
				}
				oPgText.TextValue = cText;
			}
	}
}
}
