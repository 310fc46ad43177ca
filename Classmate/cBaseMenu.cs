/*
 * Serves as the root of the menu classes: the constructor accepts Clipper-style arguments and
 * discards them, and InitMenu is an empty hook that subclasses can override.
 */
using global::Classmate_Function;
using global::VOWin32APILibrary.Error;
using global::VOWin32APILibrary;
using VO;
using XSharp;
using global::Classmate_Gui;
namespace Classmate {	
	public class cBaseMenu {	 

		[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "oParent","hExistingMenu" })]
		public cBaseMenu(params XSharp.__Usual[] args)
		{
		}	


		public virtual void InitMenu(cEvent oEvent) 
		{		}	


	}
	
}
