/*
 * Shows a cBitmap in a static control: setting Bitmap stores it and sends STM_SETIMAGE with its
 * handle, or 0 to clear the image. Destroy destroys the held bitmap and drops the reference before
 * the base teardown.
 */
namespace Classmate
{
	/// <summary>The cBitmapControl class</summary>
	public partial class cBitmapControl : cControl
	{
		private const uint STM_SETIMAGE = 0x0172;
		private const int IMAGE_BITMAP = 0;

		protected cBitmap oBitmap;

		/// <summary>Returns or sets a bitmap associated with the bitmap control.</summary>
		public virtual unsafe cBitmap Bitmap
		{
			get
			{
				return this.oBitmap;
			}
			set
			{
				oBitmap = value;
				if (oBitmap == null)
				{
					SendMessage(STM_SETIMAGE, IMAGE_BITMAP, 0);
				}
				else
				{
					SendMessage(STM_SETIMAGE, IMAGE_BITMAP, oBitmap.Handle());
				}
			}
		}

		/// <exclude />
		public override bool Destroy()
		{
			if (this.oBitmap != null)
			{
				this.oBitmap.Destroy();
				this.oBitmap = null;
			}
			return base.Destroy();
		}
	}
}
