/*
 * Header item for a data browser column, with server column, data type, picture and edit mode;
 * Picture defaults to empty and Clone copies shallowly.
 */
namespace Classmate
{
	public class cDataBrowserColumn : cHeaderControlItem
	{
		public uint ServerCol;
		public int DataType;
		public string Picture;
		public int ExtEditMode;

		public cDataBrowserColumn() : base()
		{
			if (this.Picture == null)
			{
				this.Picture = "";
			}
		}

		public virtual cDataBrowserColumn Clone()
		{
			return (cDataBrowserColumn)this.MemberwiseClone();
		}
	}
}
