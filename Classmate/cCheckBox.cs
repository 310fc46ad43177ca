/*
 * Keeps a check box's checked state readable and settable whether or not its window exists. With a
 * window, Checked uses BM_GETCHECK and BM_SETCHECK; without one, it reads and writes
 * lSavedChecked. Destroy copies the live state into that field before the window goes, so later
 * reads still return it.
 */
using System;

namespace Classmate
{
	/// <summary>The cCheckBox class</summary>
	public partial class cCheckBox : cPushButton
	{
		private const uint BM_GETCHECK = 0x00F0;
		private const uint BM_SETCHECK = 0x00F1;
		private const int BST_UNCHECKED = 0;
		private const int BST_CHECKED = 1;

		protected bool lSavedChecked;

		/// <summary>Checks or unchecks the check box.</summary>
		public virtual bool Checked
		{
			get
			{
				if (this.hWnd == IntPtr.Zero)
				{
					return lSavedChecked;
				}
				return SendMessage(BM_GETCHECK, 0, 0) != 0;
			}
			set
			{
				bool lValue;

				lValue = value;
				if (this.hWnd == IntPtr.Zero)
				{
					lSavedChecked = lValue;
					return;
				}

				if (lValue)
				{
					SendMessage(BM_SETCHECK, BST_CHECKED, 0);
				}
				else
				{
					SendMessage(BM_SETCHECK, BST_UNCHECKED, 0);
				}
			}
		}

		/// <exclude />
		public override bool Destroy()
		{
			this.lSavedChecked = this.Checked;
			return base.Destroy();
		}
	}
}
