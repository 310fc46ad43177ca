/*
 * Copies the numeric values of the oDCRODCIS and oDCRODCIS1 controls into globals G_RODCIS and
 * G_RODCIS1, then calls btnVytvorSplatku and returns this window wrapped as __Usual.
 */
using XSharp;
using VO;
using static Global.Functions;

    public partial class W_ZmluvyTorrolin : DataWindow
    {
        public virtual __Usual btnVytvorSplatku1(params __Usual[] args)
        {
            G_RODCIS = (int)oDCRODCIS.Value;

            G_RODCIS1 = (int)oDCRODCIS1.Value;

            this.btnVytvorSplatku();

            return new __Usual((object)this);
        }
    }
