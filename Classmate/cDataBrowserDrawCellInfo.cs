/*
 * Bundles what drawing one browser cell needs: row and column, device context and rectangle, text,
 * colors, font, alignment, record number and deleted flag; TextValue defaults to empty.
 */
namespace Classmate
{
	public class cDataBrowserDrawCellInfo
	{
		public cDataBrowser DataBrowser;
		public cDataBrowserColumn BrowserColumn;
		public bool HasFocus;
		public int RowNo;
		public int ColumnNo;
		public unsafe void* hDC;
		public string TextValue;
		public cColor TextColor;
		public cColor TextBackGroundColor;
		public int TextAlignment;
		public cFont Font;
		public unsafe VO._winRECT* Rect;
		public int RecNo;
		public bool Deleted;

		public cDataBrowserDrawCellInfo() : base()
		{
			if (this.TextValue == null)
			{
				this.TextValue = "";
			}
		}
	}
}
