#pragma warning disable 1591

namespace vs2008lib.WSRegReference {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1590.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://www.brilarex.cz/NS/WS/SSL")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResultClass))]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback DejDokumentyKPrevzetiDoExtAppOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrevezmiDokumentDoExtAppOperationCompleted;
        
        private System.Threading.SendOrPostCallback ZalozSpisNadDokumentemOperationCompleted;
        
        private System.Threading.SendOrPostCallback VlozObjektDoSpisuOperationCompleted;
        
        private System.Threading.SendOrPostCallback VratDokumentZExtAppOperationCompleted;
        
        private System.Threading.SendOrPostCallback ZmenSpisNazevOperationCompleted;
        
        private System.Threading.SendOrPostCallback ZmenSpisZnakOperationCompleted;
        
        private System.Threading.SendOrPostCallback ZalozVlastniDokumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ZalozVypraveniOperationCompleted;
        
        private System.Threading.SendOrPostCallback DejCiselnikOperationCompleted;
        
        private System.Threading.SendOrPostCallback VyridSpisOperationCompleted;
        
        private System.Threading.SendOrPostCallback ZmenDrziteleObjektuOperationCompleted;
        
        private System.Threading.SendOrPostCallback StornoDokumentuOperationCompleted;
        
        private System.Threading.SendOrPostCallback DejElektronickeObrazyOperationCompleted;
        
        private System.Threading.SendOrPostCallback DejSouborOperationCompleted;
        
        private System.Threading.SendOrPostCallback UlozSouborOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public Service() {
            this.Url = global::vs2008lib.Properties.Settings.Default.vs2008lib_WSRegReference_Service;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event DejDokumentyKPrevzetiDoExtAppCompletedEventHandler DejDokumentyKPrevzetiDoExtAppCompleted;
        
        /// <remarks/>
        public event PrevezmiDokumentDoExtAppCompletedEventHandler PrevezmiDokumentDoExtAppCompleted;
        
        /// <remarks/>
        public event ZalozSpisNadDokumentemCompletedEventHandler ZalozSpisNadDokumentemCompleted;
        
        /// <remarks/>
        public event VlozObjektDoSpisuCompletedEventHandler VlozObjektDoSpisuCompleted;
        
        /// <remarks/>
        public event VratDokumentZExtAppCompletedEventHandler VratDokumentZExtAppCompleted;
        
        /// <remarks/>
        public event ZmenSpisNazevCompletedEventHandler ZmenSpisNazevCompleted;
        
        /// <remarks/>
        public event ZmenSpisZnakCompletedEventHandler ZmenSpisZnakCompleted;
        
        /// <remarks/>
        public event ZalozVlastniDokumentCompletedEventHandler ZalozVlastniDokumentCompleted;
        
        /// <remarks/>
        public event ZalozVypraveniCompletedEventHandler ZalozVypraveniCompleted;
        
        /// <remarks/>
        public event DejCiselnikCompletedEventHandler DejCiselnikCompleted;
        
        /// <remarks/>
        public event VyridSpisCompletedEventHandler VyridSpisCompleted;
        
        /// <remarks/>
        public event ZmenDrziteleObjektuCompletedEventHandler ZmenDrziteleObjektuCompleted;
        
        /// <remarks/>
        public event StornoDokumentuCompletedEventHandler StornoDokumentuCompleted;
        
        /// <remarks/>
        public event DejElektronickeObrazyCompletedEventHandler DejElektronickeObrazyCompleted;
        
        /// <remarks/>
        public event DejSouborCompletedEventHandler DejSouborCompleted;
        
        /// <remarks/>
        public event UlozSouborCompletedEventHandler UlozSouborCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.brilarex.cz/NS/WS/SSL/DejDokumentyKPrevzetiDoExtApp", RequestNamespace="http://www.brilarex.cz/NS/WS/SSL", ResponseNamespace="http://www.brilarex.cz/NS/WS/SSL", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DejDokumentyKPrevzetiDoExtAppClass DejDokumentyKPrevzetiDoExtApp(string USER_NAME, string EXT_APP_KOD, string ODBOR) {
            object[] results = this.Invoke("DejDokumentyKPrevzetiDoExtApp", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR});
            return ((DejDokumentyKPrevzetiDoExtAppClass)(results[0]));
        }
        
        /// <remarks/>
        public void DejDokumentyKPrevzetiDoExtAppAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR) {
            this.DejDokumentyKPrevzetiDoExtAppAsync(USER_NAME, EXT_APP_KOD, ODBOR, null);
        }
        
        /// <remarks/>
        public void DejDokumentyKPrevzetiDoExtAppAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, object userState) {
            if ((this.DejDokumentyKPrevzetiDoExtAppOperationCompleted == null)) {
                this.DejDokumentyKPrevzetiDoExtAppOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDejDokumentyKPrevzetiDoExtAppOperationCompleted);
            }
            this.InvokeAsync("DejDokumentyKPrevzetiDoExtApp", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR}, this.DejDokumentyKPrevzetiDoExtAppOperationCompleted, userState);
        }
        
        private void OnDejDokumentyKPrevzetiDoExtAppOperationCompleted(object arg) {
            if ((this.DejDokumentyKPrevzetiDoExtAppCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DejDokumentyKPrevzetiDoExtAppCompleted(this, new DejDokumentyKPrevzetiDoExtAppCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.brilarex.cz/NS/WS/SSL/PrevezmiDokumentDoExtApp", RequestNamespace="http://www.brilarex.cz/NS/WS/SSL", ResponseNamespace="http://www.brilarex.cz/NS/WS/SSL", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrevezmiDokumentDoExtAppClass PrevezmiDokumentDoExtApp(string USER_NAME, string EXT_APP_KOD, string ODBOR, string OBJEKT_ID) {
            object[] results = this.Invoke("PrevezmiDokumentDoExtApp", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        OBJEKT_ID});
            return ((PrevezmiDokumentDoExtAppClass)(results[0]));
        }
        
        /// <remarks/>
        public void PrevezmiDokumentDoExtAppAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string OBJEKT_ID) {
            this.PrevezmiDokumentDoExtAppAsync(USER_NAME, EXT_APP_KOD, ODBOR, OBJEKT_ID, null);
        }
        
        /// <remarks/>
        public void PrevezmiDokumentDoExtAppAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string OBJEKT_ID, object userState) {
            if ((this.PrevezmiDokumentDoExtAppOperationCompleted == null)) {
                this.PrevezmiDokumentDoExtAppOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrevezmiDokumentDoExtAppOperationCompleted);
            }
            this.InvokeAsync("PrevezmiDokumentDoExtApp", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        OBJEKT_ID}, this.PrevezmiDokumentDoExtAppOperationCompleted, userState);
        }
        
        private void OnPrevezmiDokumentDoExtAppOperationCompleted(object arg) {
            if ((this.PrevezmiDokumentDoExtAppCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PrevezmiDokumentDoExtAppCompleted(this, new PrevezmiDokumentDoExtAppCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.brilarex.cz/NS/WS/SSL/ZalozSpisNadDokumentem", RequestNamespace="http://www.brilarex.cz/NS/WS/SSL", ResponseNamespace="http://www.brilarex.cz/NS/WS/SSL", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ZalozSpisNadDokumentemClass ZalozSpisNadDokumentem(string USER_NAME, string EXT_APP_KOD, string ODBOR, string OBJEKT_ID) {
            object[] results = this.Invoke("ZalozSpisNadDokumentem", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        OBJEKT_ID});
            return ((ZalozSpisNadDokumentemClass)(results[0]));
        }
        
        /// <remarks/>
        public void ZalozSpisNadDokumentemAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string OBJEKT_ID) {
            this.ZalozSpisNadDokumentemAsync(USER_NAME, EXT_APP_KOD, ODBOR, OBJEKT_ID, null);
        }
        
        /// <remarks/>
        public void ZalozSpisNadDokumentemAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string OBJEKT_ID, object userState) {
            if ((this.ZalozSpisNadDokumentemOperationCompleted == null)) {
                this.ZalozSpisNadDokumentemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnZalozSpisNadDokumentemOperationCompleted);
            }
            this.InvokeAsync("ZalozSpisNadDokumentem", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        OBJEKT_ID}, this.ZalozSpisNadDokumentemOperationCompleted, userState);
        }
        
        private void OnZalozSpisNadDokumentemOperationCompleted(object arg) {
            if ((this.ZalozSpisNadDokumentemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ZalozSpisNadDokumentemCompleted(this, new ZalozSpisNadDokumentemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.brilarex.cz/NS/WS/SSL/VlozObjektDoSpisu", RequestNamespace="http://www.brilarex.cz/NS/WS/SSL", ResponseNamespace="http://www.brilarex.cz/NS/WS/SSL", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VlozObjektDoSpisuClass VlozObjektDoSpisu(string USER_NAME, string EXT_APP_KOD, string ODBOR, string OBJEKT_ID, string SPIS_ID) {
            object[] results = this.Invoke("VlozObjektDoSpisu", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        OBJEKT_ID,
                        SPIS_ID});
            return ((VlozObjektDoSpisuClass)(results[0]));
        }
        
        /// <remarks/>
        public void VlozObjektDoSpisuAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string OBJEKT_ID, string SPIS_ID) {
            this.VlozObjektDoSpisuAsync(USER_NAME, EXT_APP_KOD, ODBOR, OBJEKT_ID, SPIS_ID, null);
        }
        
        /// <remarks/>
        public void VlozObjektDoSpisuAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string OBJEKT_ID, string SPIS_ID, object userState) {
            if ((this.VlozObjektDoSpisuOperationCompleted == null)) {
                this.VlozObjektDoSpisuOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVlozObjektDoSpisuOperationCompleted);
            }
            this.InvokeAsync("VlozObjektDoSpisu", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        OBJEKT_ID,
                        SPIS_ID}, this.VlozObjektDoSpisuOperationCompleted, userState);
        }
        
        private void OnVlozObjektDoSpisuOperationCompleted(object arg) {
            if ((this.VlozObjektDoSpisuCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VlozObjektDoSpisuCompleted(this, new VlozObjektDoSpisuCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.brilarex.cz/NS/WS/SSL/VratDokumentZExtApp", RequestNamespace="http://www.brilarex.cz/NS/WS/SSL", ResponseNamespace="http://www.brilarex.cz/NS/WS/SSL", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VratDokumentZExtAppClass VratDokumentZExtApp(string USER_NAME, string EXT_APP_KOD, string ODBOR, string OBJEKT_ID) {
            object[] results = this.Invoke("VratDokumentZExtApp", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        OBJEKT_ID});
            return ((VratDokumentZExtAppClass)(results[0]));
        }
        
        /// <remarks/>
        public void VratDokumentZExtAppAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string OBJEKT_ID) {
            this.VratDokumentZExtAppAsync(USER_NAME, EXT_APP_KOD, ODBOR, OBJEKT_ID, null);
        }
        
        /// <remarks/>
        public void VratDokumentZExtAppAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string OBJEKT_ID, object userState) {
            if ((this.VratDokumentZExtAppOperationCompleted == null)) {
                this.VratDokumentZExtAppOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVratDokumentZExtAppOperationCompleted);
            }
            this.InvokeAsync("VratDokumentZExtApp", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        OBJEKT_ID}, this.VratDokumentZExtAppOperationCompleted, userState);
        }
        
        private void OnVratDokumentZExtAppOperationCompleted(object arg) {
            if ((this.VratDokumentZExtAppCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VratDokumentZExtAppCompleted(this, new VratDokumentZExtAppCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.brilarex.cz/NS/WS/SSL/ZmenSpisNazev", RequestNamespace="http://www.brilarex.cz/NS/WS/SSL", ResponseNamespace="http://www.brilarex.cz/NS/WS/SSL", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ZmenSpisNazevClass ZmenSpisNazev(string USER_NAME, string EXT_APP_KOD, string ODBOR, string SPIS_ID, string VEC) {
            object[] results = this.Invoke("ZmenSpisNazev", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        SPIS_ID,
                        VEC});
            return ((ZmenSpisNazevClass)(results[0]));
        }
        
        /// <remarks/>
        public void ZmenSpisNazevAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string SPIS_ID, string VEC) {
            this.ZmenSpisNazevAsync(USER_NAME, EXT_APP_KOD, ODBOR, SPIS_ID, VEC, null);
        }
        
        /// <remarks/>
        public void ZmenSpisNazevAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string SPIS_ID, string VEC, object userState) {
            if ((this.ZmenSpisNazevOperationCompleted == null)) {
                this.ZmenSpisNazevOperationCompleted = new System.Threading.SendOrPostCallback(this.OnZmenSpisNazevOperationCompleted);
            }
            this.InvokeAsync("ZmenSpisNazev", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        SPIS_ID,
                        VEC}, this.ZmenSpisNazevOperationCompleted, userState);
        }
        
        private void OnZmenSpisNazevOperationCompleted(object arg) {
            if ((this.ZmenSpisNazevCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ZmenSpisNazevCompleted(this, new ZmenSpisNazevCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.brilarex.cz/NS/WS/SSL/ZmenSpisZnak", RequestNamespace="http://www.brilarex.cz/NS/WS/SSL", ResponseNamespace="http://www.brilarex.cz/NS/WS/SSL", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ZmenSpisZnakClass ZmenSpisZnak(string USER_NAME, string EXT_APP_KOD, string ODBOR, string SPIS_ID, string SPISOVY_ZNAK) {
            object[] results = this.Invoke("ZmenSpisZnak", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        SPIS_ID,
                        SPISOVY_ZNAK});
            return ((ZmenSpisZnakClass)(results[0]));
        }
        
        /// <remarks/>
        public void ZmenSpisZnakAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string SPIS_ID, string SPISOVY_ZNAK) {
            this.ZmenSpisZnakAsync(USER_NAME, EXT_APP_KOD, ODBOR, SPIS_ID, SPISOVY_ZNAK, null);
        }
        
        /// <remarks/>
        public void ZmenSpisZnakAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string SPIS_ID, string SPISOVY_ZNAK, object userState) {
            if ((this.ZmenSpisZnakOperationCompleted == null)) {
                this.ZmenSpisZnakOperationCompleted = new System.Threading.SendOrPostCallback(this.OnZmenSpisZnakOperationCompleted);
            }
            this.InvokeAsync("ZmenSpisZnak", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        SPIS_ID,
                        SPISOVY_ZNAK}, this.ZmenSpisZnakOperationCompleted, userState);
        }
        
        private void OnZmenSpisZnakOperationCompleted(object arg) {
            if ((this.ZmenSpisZnakCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ZmenSpisZnakCompleted(this, new ZmenSpisZnakCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.brilarex.cz/NS/WS/SSL/ZalozVlastniDokument", RequestNamespace="http://www.brilarex.cz/NS/WS/SSL", ResponseNamespace="http://www.brilarex.cz/NS/WS/SSL", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ZalozVlastniDokumentClass ZalozVlastniDokument(string USER_NAME, string EXT_APP_KOD, string ODBOR, string SPIS_ID, string VEC) {
            object[] results = this.Invoke("ZalozVlastniDokument", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        SPIS_ID,
                        VEC});
            return ((ZalozVlastniDokumentClass)(results[0]));
        }
        
        /// <remarks/>
        public void ZalozVlastniDokumentAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string SPIS_ID, string VEC) {
            this.ZalozVlastniDokumentAsync(USER_NAME, EXT_APP_KOD, ODBOR, SPIS_ID, VEC, null);
        }
        
        /// <remarks/>
        public void ZalozVlastniDokumentAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string SPIS_ID, string VEC, object userState) {
            if ((this.ZalozVlastniDokumentOperationCompleted == null)) {
                this.ZalozVlastniDokumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnZalozVlastniDokumentOperationCompleted);
            }
            this.InvokeAsync("ZalozVlastniDokument", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        SPIS_ID,
                        VEC}, this.ZalozVlastniDokumentOperationCompleted, userState);
        }
        
        private void OnZalozVlastniDokumentOperationCompleted(object arg) {
            if ((this.ZalozVlastniDokumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ZalozVlastniDokumentCompleted(this, new ZalozVlastniDokumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.brilarex.cz/NS/WS/SSL/ZalozVypraveni", RequestNamespace="http://www.brilarex.cz/NS/WS/SSL", ResponseNamespace="http://www.brilarex.cz/NS/WS/SSL", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ZalozVypraveniClass ZalozVypraveni(string USER_NAME, string EXT_APP_KOD, string ODBOR, string OBJEKT_ID, string ZPUSOB, string TYP_ZASILKY, string FORMA_ZASILKY, string TYP_OSOBA, string UZEL_ID, string PRIJMENI, string JMENO, string NAZEV_FIRMY, string HLAVNI_NAZEV, string UTVAR, string PROSTREDNIK, string T1, string T2, string RC, string ICO, string OBEC, string CASTOBCE, string ULICE, string CP, string CO, string CO_ZNAK, string PSC, string STAT, string ID_DS, string EL_ADRESA) {
            object[] results = this.Invoke("ZalozVypraveni", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        OBJEKT_ID,
                        ZPUSOB,
                        TYP_ZASILKY,
                        FORMA_ZASILKY,
                        TYP_OSOBA,
                        UZEL_ID,
                        PRIJMENI,
                        JMENO,
                        NAZEV_FIRMY,
                        HLAVNI_NAZEV,
                        UTVAR,
                        PROSTREDNIK,
                        T1,
                        T2,
                        RC,
                        ICO,
                        OBEC,
                        CASTOBCE,
                        ULICE,
                        CP,
                        CO,
                        CO_ZNAK,
                        PSC,
                        STAT,
                        ID_DS,
                        EL_ADRESA});
            return ((ZalozVypraveniClass)(results[0]));
        }
        
        /// <remarks/>
        public void ZalozVypraveniAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string OBJEKT_ID, string ZPUSOB, string TYP_ZASILKY, string FORMA_ZASILKY, string TYP_OSOBA, string UZEL_ID, string PRIJMENI, string JMENO, string NAZEV_FIRMY, string HLAVNI_NAZEV, string UTVAR, string PROSTREDNIK, string T1, string T2, string RC, string ICO, string OBEC, string CASTOBCE, string ULICE, string CP, string CO, string CO_ZNAK, string PSC, string STAT, string ID_DS, string EL_ADRESA) {
            this.ZalozVypraveniAsync(USER_NAME, EXT_APP_KOD, ODBOR, OBJEKT_ID, ZPUSOB, TYP_ZASILKY, FORMA_ZASILKY, TYP_OSOBA, UZEL_ID, PRIJMENI, JMENO, NAZEV_FIRMY, HLAVNI_NAZEV, UTVAR, PROSTREDNIK, T1, T2, RC, ICO, OBEC, CASTOBCE, ULICE, CP, CO, CO_ZNAK, PSC, STAT, ID_DS, EL_ADRESA, null);
        }
        
        /// <remarks/>
        public void ZalozVypraveniAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string OBJEKT_ID, string ZPUSOB, string TYP_ZASILKY, string FORMA_ZASILKY, string TYP_OSOBA, string UZEL_ID, string PRIJMENI, string JMENO, string NAZEV_FIRMY, string HLAVNI_NAZEV, string UTVAR, string PROSTREDNIK, string T1, string T2, string RC, string ICO, string OBEC, string CASTOBCE, string ULICE, string CP, string CO, string CO_ZNAK, string PSC, string STAT, string ID_DS, string EL_ADRESA, object userState) {
            if ((this.ZalozVypraveniOperationCompleted == null)) {
                this.ZalozVypraveniOperationCompleted = new System.Threading.SendOrPostCallback(this.OnZalozVypraveniOperationCompleted);
            }
            this.InvokeAsync("ZalozVypraveni", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        OBJEKT_ID,
                        ZPUSOB,
                        TYP_ZASILKY,
                        FORMA_ZASILKY,
                        TYP_OSOBA,
                        UZEL_ID,
                        PRIJMENI,
                        JMENO,
                        NAZEV_FIRMY,
                        HLAVNI_NAZEV,
                        UTVAR,
                        PROSTREDNIK,
                        T1,
                        T2,
                        RC,
                        ICO,
                        OBEC,
                        CASTOBCE,
                        ULICE,
                        CP,
                        CO,
                        CO_ZNAK,
                        PSC,
                        STAT,
                        ID_DS,
                        EL_ADRESA}, this.ZalozVypraveniOperationCompleted, userState);
        }
        
        private void OnZalozVypraveniOperationCompleted(object arg) {
            if ((this.ZalozVypraveniCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ZalozVypraveniCompleted(this, new ZalozVypraveniCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.brilarex.cz/NS/WS/SSL/DejCiselnik", RequestNamespace="http://www.brilarex.cz/NS/WS/SSL", ResponseNamespace="http://www.brilarex.cz/NS/WS/SSL", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DejCiselnikClass DejCiselnik(string EXT_APP_KOD, string CISELNIK) {
            object[] results = this.Invoke("DejCiselnik", new object[] {
                        EXT_APP_KOD,
                        CISELNIK});
            return ((DejCiselnikClass)(results[0]));
        }
        
        /// <remarks/>
        public void DejCiselnikAsync(string EXT_APP_KOD, string CISELNIK) {
            this.DejCiselnikAsync(EXT_APP_KOD, CISELNIK, null);
        }
        
        /// <remarks/>
        public void DejCiselnikAsync(string EXT_APP_KOD, string CISELNIK, object userState) {
            if ((this.DejCiselnikOperationCompleted == null)) {
                this.DejCiselnikOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDejCiselnikOperationCompleted);
            }
            this.InvokeAsync("DejCiselnik", new object[] {
                        EXT_APP_KOD,
                        CISELNIK}, this.DejCiselnikOperationCompleted, userState);
        }
        
        private void OnDejCiselnikOperationCompleted(object arg) {
            if ((this.DejCiselnikCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DejCiselnikCompleted(this, new DejCiselnikCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.brilarex.cz/NS/WS/SSL/VyridSpis", RequestNamespace="http://www.brilarex.cz/NS/WS/SSL", ResponseNamespace="http://www.brilarex.cz/NS/WS/SSL", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VyridSpisClass VyridSpis(string USER_NAME, string EXT_APP_KOD, string ODBOR, string SPIS_ID, System.DateTime DATUM_VYRIZENI, string POZNAMKA) {
            object[] results = this.Invoke("VyridSpis", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        SPIS_ID,
                        DATUM_VYRIZENI,
                        POZNAMKA});
            return ((VyridSpisClass)(results[0]));
        }
        
        /// <remarks/>
        public void VyridSpisAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string SPIS_ID, System.DateTime DATUM_VYRIZENI, string POZNAMKA) {
            this.VyridSpisAsync(USER_NAME, EXT_APP_KOD, ODBOR, SPIS_ID, DATUM_VYRIZENI, POZNAMKA, null);
        }
        
        /// <remarks/>
        public void VyridSpisAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string SPIS_ID, System.DateTime DATUM_VYRIZENI, string POZNAMKA, object userState) {
            if ((this.VyridSpisOperationCompleted == null)) {
                this.VyridSpisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVyridSpisOperationCompleted);
            }
            this.InvokeAsync("VyridSpis", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        SPIS_ID,
                        DATUM_VYRIZENI,
                        POZNAMKA}, this.VyridSpisOperationCompleted, userState);
        }
        
        private void OnVyridSpisOperationCompleted(object arg) {
            if ((this.VyridSpisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VyridSpisCompleted(this, new VyridSpisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.brilarex.cz/NS/WS/SSL/ZmenDrziteleObjektu", RequestNamespace="http://www.brilarex.cz/NS/WS/SSL", ResponseNamespace="http://www.brilarex.cz/NS/WS/SSL", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ZmenDrziteleObjektuClass ZmenDrziteleObjektu(string USER_NAME, string EXT_APP_KOD, string ODBOR, string TYP_OBJEKTU, string OBJEKT_ID, string CILOVY_USER_NAME, string CILOVY_ODBOR) {
            object[] results = this.Invoke("ZmenDrziteleObjektu", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        TYP_OBJEKTU,
                        OBJEKT_ID,
                        CILOVY_USER_NAME,
                        CILOVY_ODBOR});
            return ((ZmenDrziteleObjektuClass)(results[0]));
        }
        
        /// <remarks/>
        public void ZmenDrziteleObjektuAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string TYP_OBJEKTU, string OBJEKT_ID, string CILOVY_USER_NAME, string CILOVY_ODBOR) {
            this.ZmenDrziteleObjektuAsync(USER_NAME, EXT_APP_KOD, ODBOR, TYP_OBJEKTU, OBJEKT_ID, CILOVY_USER_NAME, CILOVY_ODBOR, null);
        }
        
        /// <remarks/>
        public void ZmenDrziteleObjektuAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string TYP_OBJEKTU, string OBJEKT_ID, string CILOVY_USER_NAME, string CILOVY_ODBOR, object userState) {
            if ((this.ZmenDrziteleObjektuOperationCompleted == null)) {
                this.ZmenDrziteleObjektuOperationCompleted = new System.Threading.SendOrPostCallback(this.OnZmenDrziteleObjektuOperationCompleted);
            }
            this.InvokeAsync("ZmenDrziteleObjektu", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        TYP_OBJEKTU,
                        OBJEKT_ID,
                        CILOVY_USER_NAME,
                        CILOVY_ODBOR}, this.ZmenDrziteleObjektuOperationCompleted, userState);
        }
        
        private void OnZmenDrziteleObjektuOperationCompleted(object arg) {
            if ((this.ZmenDrziteleObjektuCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ZmenDrziteleObjektuCompleted(this, new ZmenDrziteleObjektuCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.brilarex.cz/NS/WS/SSL/StornoDokumentu", RequestNamespace="http://www.brilarex.cz/NS/WS/SSL", ResponseNamespace="http://www.brilarex.cz/NS/WS/SSL", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StornoDokumentuClass StornoDokumentu(string USER_NAME, string EXT_APP_KOD, string ODBOR, string OBJEKT_ID) {
            object[] results = this.Invoke("StornoDokumentu", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        OBJEKT_ID});
            return ((StornoDokumentuClass)(results[0]));
        }
        
        /// <remarks/>
        public void StornoDokumentuAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string OBJEKT_ID) {
            this.StornoDokumentuAsync(USER_NAME, EXT_APP_KOD, ODBOR, OBJEKT_ID, null);
        }
        
        /// <remarks/>
        public void StornoDokumentuAsync(string USER_NAME, string EXT_APP_KOD, string ODBOR, string OBJEKT_ID, object userState) {
            if ((this.StornoDokumentuOperationCompleted == null)) {
                this.StornoDokumentuOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStornoDokumentuOperationCompleted);
            }
            this.InvokeAsync("StornoDokumentu", new object[] {
                        USER_NAME,
                        EXT_APP_KOD,
                        ODBOR,
                        OBJEKT_ID}, this.StornoDokumentuOperationCompleted, userState);
        }
        
        private void OnStornoDokumentuOperationCompleted(object arg) {
            if ((this.StornoDokumentuCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StornoDokumentuCompleted(this, new StornoDokumentuCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.brilarex.cz/NS/WS/SSL/DejElektronickeObrazy", RequestNamespace="http://www.brilarex.cz/NS/WS/SSL", ResponseNamespace="http://www.brilarex.cz/NS/WS/SSL", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DejElektronickeObrazyClass DejElektronickeObrazy(string USER_NAME, string ODBOR, string EXT_APP_KOD, string OBJEKT_ID) {
            object[] results = this.Invoke("DejElektronickeObrazy", new object[] {
                        USER_NAME,
                        ODBOR,
                        EXT_APP_KOD,
                        OBJEKT_ID});
            return ((DejElektronickeObrazyClass)(results[0]));
        }
        
        /// <remarks/>
        public void DejElektronickeObrazyAsync(string USER_NAME, string ODBOR, string EXT_APP_KOD, string OBJEKT_ID) {
            this.DejElektronickeObrazyAsync(USER_NAME, ODBOR, EXT_APP_KOD, OBJEKT_ID, null);
        }
        
        /// <remarks/>
        public void DejElektronickeObrazyAsync(string USER_NAME, string ODBOR, string EXT_APP_KOD, string OBJEKT_ID, object userState) {
            if ((this.DejElektronickeObrazyOperationCompleted == null)) {
                this.DejElektronickeObrazyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDejElektronickeObrazyOperationCompleted);
            }
            this.InvokeAsync("DejElektronickeObrazy", new object[] {
                        USER_NAME,
                        ODBOR,
                        EXT_APP_KOD,
                        OBJEKT_ID}, this.DejElektronickeObrazyOperationCompleted, userState);
        }
        
        private void OnDejElektronickeObrazyOperationCompleted(object arg) {
            if ((this.DejElektronickeObrazyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DejElektronickeObrazyCompleted(this, new DejElektronickeObrazyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.brilarex.cz/NS/WS/SSL/DejSoubor", RequestNamespace="http://www.brilarex.cz/NS/WS/SSL", ResponseNamespace="http://www.brilarex.cz/NS/WS/SSL", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DejSouborClass DejSoubor(string USER_NAME, string ODBOR, string EXT_APP_KOD, string SOUBOR_ID) {
            object[] results = this.Invoke("DejSoubor", new object[] {
                        USER_NAME,
                        ODBOR,
                        EXT_APP_KOD,
                        SOUBOR_ID});
            return ((DejSouborClass)(results[0]));
        }
        
        /// <remarks/>
        public void DejSouborAsync(string USER_NAME, string ODBOR, string EXT_APP_KOD, string SOUBOR_ID) {
            this.DejSouborAsync(USER_NAME, ODBOR, EXT_APP_KOD, SOUBOR_ID, null);
        }
        
        /// <remarks/>
        public void DejSouborAsync(string USER_NAME, string ODBOR, string EXT_APP_KOD, string SOUBOR_ID, object userState) {
            if ((this.DejSouborOperationCompleted == null)) {
                this.DejSouborOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDejSouborOperationCompleted);
            }
            this.InvokeAsync("DejSoubor", new object[] {
                        USER_NAME,
                        ODBOR,
                        EXT_APP_KOD,
                        SOUBOR_ID}, this.DejSouborOperationCompleted, userState);
        }
        
        private void OnDejSouborOperationCompleted(object arg) {
            if ((this.DejSouborCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DejSouborCompleted(this, new DejSouborCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.brilarex.cz/NS/WS/SSL/UlozSoubor", RequestNamespace="http://www.brilarex.cz/NS/WS/SSL", ResponseNamespace="http://www.brilarex.cz/NS/WS/SSL", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UlozSouborClass UlozSoubor(string USER_NAME, string ODBOR, string EXT_APP_KOD, string OBJEKT_ID, string SOUBOR_ID, string FILENAME, string NAZEV, string ROLE, string ENCODING, string DATA) {
            object[] results = this.Invoke("UlozSoubor", new object[] {
                        USER_NAME,
                        ODBOR,
                        EXT_APP_KOD,
                        OBJEKT_ID,
                        SOUBOR_ID,
                        FILENAME,
                        NAZEV,
                        ROLE,
                        ENCODING,
                        DATA});
            return ((UlozSouborClass)(results[0]));
        }
        
        /// <remarks/>
        public void UlozSouborAsync(string USER_NAME, string ODBOR, string EXT_APP_KOD, string OBJEKT_ID, string SOUBOR_ID, string FILENAME, string NAZEV, string ROLE, string ENCODING, string DATA) {
            this.UlozSouborAsync(USER_NAME, ODBOR, EXT_APP_KOD, OBJEKT_ID, SOUBOR_ID, FILENAME, NAZEV, ROLE, ENCODING, DATA, null);
        }
        
        /// <remarks/>
        public void UlozSouborAsync(string USER_NAME, string ODBOR, string EXT_APP_KOD, string OBJEKT_ID, string SOUBOR_ID, string FILENAME, string NAZEV, string ROLE, string ENCODING, string DATA, object userState) {
            if ((this.UlozSouborOperationCompleted == null)) {
                this.UlozSouborOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUlozSouborOperationCompleted);
            }
            this.InvokeAsync("UlozSoubor", new object[] {
                        USER_NAME,
                        ODBOR,
                        EXT_APP_KOD,
                        OBJEKT_ID,
                        SOUBOR_ID,
                        FILENAME,
                        NAZEV,
                        ROLE,
                        ENCODING,
                        DATA}, this.UlozSouborOperationCompleted, userState);
        }
        
        private void OnUlozSouborOperationCompleted(object arg) {
            if ((this.UlozSouborCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UlozSouborCompleted(this, new UlozSouborCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
