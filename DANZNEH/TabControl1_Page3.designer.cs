using VO;

public partial class TabControl1_Page3 : DataWindow
	{
		protected FixedText oDCFixedText1,oDCFixedText2,oDCFixedText3,oDCFixedText4;
		protected MultiLineEdit oDCdeti_spolocne,oDCdeti_dohodaPriezvisko;
		protected SingleLineEdit oDCdeti_priezviskoMR,oDCdeti_priezviskoZR;
		protected object oAktBrowser;

		protected bool BolaZmena;
	};
