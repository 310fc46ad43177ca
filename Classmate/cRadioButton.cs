/*
 * Exposes the inherited Checked state under the name Pressed.
 */
using XSharp;

namespace Classmate
{
	public partial class cRadioButton : cCheckBox
	{
		public virtual bool Pressed
		{
			get
			{
				return Checked;
			}
			set
			{
				Checked = value;
			}
		}
	}
}
