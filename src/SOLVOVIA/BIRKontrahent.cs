namespace Bravafen.SOLVOVIA {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class BIRKontrahent {
        private string nazwaField;
        
        private string nazwaSkroconaField;
        
        private string adSiedzKraj_SymbolField;
        
        private string adSiedzKraj_NazwaField;
        
        private string adSiedzWojewodztwo_SymbolField;
        
        private string adSiedzWojewodztwo_NazwaField;
        
        private string adSiedzPowiat_SymbolField;
        
        private string adSiedzPowiat_NazwaField;
        
        private string adSiedzGmina_SymbolField;
        
        private string adSiedzGmina_NazwaField;
        
        private string adSiedzKodPocztowyField;
        
        private string adSiedzMiejscowoscPoczty_SymbolField;
        
        private string adSiedzMiejscowoscPoczty_NazwaField;
        
        private string adSiedzMiejscowosc_SymbolField;
        
        private string adSiedzMiejscowosc_NazwaField;
        
        private string adSiedzUlica_SymbolField;
        
        private string adSiedzUlica_NazwaField;
        
        private string adSiedzNumerNieruchomosciField;
        
        private string adSiedzNumerLokaluField;
        
        private string numerTelefonuField;
        
        private string numerFaksuField;
        
        private string adresEmailField;
        
        private string adresStronyinternetowejField;
        
        private string nipField;
        
        private string regonField;
        
        private string krsField;
        
        private bool fizycznaField;
        
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        
        public string nazwaSkrocona {
            get {
                return this.nazwaSkroconaField;
            }
            set {
                this.nazwaSkroconaField = value;
            }
        }
        
        public string adSiedzKraj_Symbol {
            get {
                return this.adSiedzKraj_SymbolField;
            }
            set {
                this.adSiedzKraj_SymbolField = value;
            }
        }
        
        public string adSiedzKraj_Nazwa {
            get {
                return this.adSiedzKraj_NazwaField;
            }
            set {
                this.adSiedzKraj_NazwaField = value;
            }
        }
        
        public string adSiedzWojewodztwo_Symbol {
            get {
                return this.adSiedzWojewodztwo_SymbolField;
            }
            set {
                this.adSiedzWojewodztwo_SymbolField = value;
            }
        }
        
        public string adSiedzWojewodztwo_Nazwa {
            get {
                return this.adSiedzWojewodztwo_NazwaField;
            }
            set {
                this.adSiedzWojewodztwo_NazwaField = value;
            }
        }
        
        public string adSiedzPowiat_Symbol {
            get {
                return this.adSiedzPowiat_SymbolField;
            }
            set {
                this.adSiedzPowiat_SymbolField = value;
            }
        }
        
        public string adSiedzPowiat_Nazwa {
            get {
                return this.adSiedzPowiat_NazwaField;
            }
            set {
                this.adSiedzPowiat_NazwaField = value;
            }
        }
        
        public string adSiedzGmina_Symbol {
            get {
                return this.adSiedzGmina_SymbolField;
            }
            set {
                this.adSiedzGmina_SymbolField = value;
            }
        }
        
        public string adSiedzGmina_Nazwa {
            get {
                return this.adSiedzGmina_NazwaField;
            }
            set {
                this.adSiedzGmina_NazwaField = value;
            }
        }
        
        public string adSiedzKodPocztowy {
            get {
                return this.adSiedzKodPocztowyField;
            }
            set {
                this.adSiedzKodPocztowyField = value;
            }
        }
        
        public string adSiedzMiejscowoscPoczty_Symbol {
            get {
                return this.adSiedzMiejscowoscPoczty_SymbolField;
            }
            set {
                this.adSiedzMiejscowoscPoczty_SymbolField = value;
            }
        }
        
        public string adSiedzMiejscowoscPoczty_Nazwa {
            get {
                return this.adSiedzMiejscowoscPoczty_NazwaField;
            }
            set {
                this.adSiedzMiejscowoscPoczty_NazwaField = value;
            }
        }
        
        public string adSiedzMiejscowosc_Symbol {
            get {
                return this.adSiedzMiejscowosc_SymbolField;
            }
            set {
                this.adSiedzMiejscowosc_SymbolField = value;
            }
        }
        
        public string adSiedzMiejscowosc_Nazwa {
            get {
                return this.adSiedzMiejscowosc_NazwaField;
            }
            set {
                this.adSiedzMiejscowosc_NazwaField = value;
            }
        }
        
        public string adSiedzUlica_Symbol {
            get {
                return this.adSiedzUlica_SymbolField;
            }
            set {
                this.adSiedzUlica_SymbolField = value;
            }
        }
        
        public string adSiedzUlica_Nazwa {
            get {
                return this.adSiedzUlica_NazwaField;
            }
            set {
                this.adSiedzUlica_NazwaField = value;
            }
        }
        
        public string adSiedzNumerNieruchomosci {
            get {
                return this.adSiedzNumerNieruchomosciField;
            }
            set {
                this.adSiedzNumerNieruchomosciField = value;
            }
        }
        
        public string adSiedzNumerLokalu {
            get {
                return this.adSiedzNumerLokaluField;
            }
            set {
                this.adSiedzNumerLokaluField = value;
            }
        }
        
        public string numerTelefonu {
            get {
                return this.numerTelefonuField;
            }
            set {
                this.numerTelefonuField = value;
            }
        }
        
        public string numerFaksu {
            get {
                return this.numerFaksuField;
            }
            set {
                this.numerFaksuField = value;
            }
        }
        
        public string adresEmail {
            get {
                return this.adresEmailField;
            }
            set {
                this.adresEmailField = value;
            }
        }
        
        public string adresStronyinternetowej {
            get {
                return this.adresStronyinternetowejField;
            }
            set {
                this.adresStronyinternetowejField = value;
            }
        }
        
        public string nip {
            get {
                return this.nipField;
            }
            set {
                this.nipField = value;
            }
        }
        
        public string regon {
            get {
                return this.regonField;
            }
            set {
                this.regonField = value;
            }
        }
        
        public string krs {
            get {
                return this.krsField;
            }
            set {
                this.krsField = value;
            }
        }
        
        public bool fizyczna {
            get {
                return this.fizycznaField;
            }
            set {
                this.fizycznaField = value;
            }
        }
    }
}
