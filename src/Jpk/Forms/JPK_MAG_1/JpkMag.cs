using System;
using System.Xml.Serialization;

namespace Jpk.Forms.JPK_MAG_1
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/", IsNullable=false)]
    public partial class JPK {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TNaglowek Naglowek { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public JPKPodmiot1 Podmiot1 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Magazyn { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public JPKPZ PZ { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public JPKRW RW { get; set; }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public partial class TNaglowek {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TNaglowekKodFormularza KodFormularza { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public sbyte WariantFormularza { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public sbyte CelZlozenia { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime DataWytworzeniaJPK { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=4)]
        public System.DateTime DataOd { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=5)]
        public System.DateTime DataDo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public currCode_Type DomyslnyKodWaluty { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public TKodUS KodUrzedu { get; set; }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public partial class TNaglowekKodFormularza {

        public TNaglowekKodFormularza() {
            this.kodSystemowy = "JPK_MAG (1)";
            this.wersjaSchemy = "1-0";
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodSystemowy { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string wersjaSchemy { get; set; }

        [System.Xml.Serialization.XmlTextAttribute()]
        public TKodFormularza Value { get; set; }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public partial class JPKPodmiot1 {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TIdentyfikatorOsobyNiefizycznej IdentyfikatorPodmiotu { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TAdresPolski AdresPodmiotu { get; set; }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/")]
    public partial class TIdentyfikatorOsobyNiefizycznej {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NIP { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PelnaNazwa { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string REGON { get; set; }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/")]
    public partial class TAdresPolski {

        public TAdresPolski() {
            this.KodKraju = TKodKraju.PL;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TKodKraju KodKraju { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Wojewodztwo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Powiat { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Gmina { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Ulica { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string NrDomu { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string NrLokalu { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Miejscowosc { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string KodPocztowy { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Poczta { get; set; }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public partial class JPKPZ {

        [System.Xml.Serialization.XmlElementAttribute("PZWartosc", Order=0)]
        public JPKPZPZWartosc[] PZWartosc { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("PZWiersz", Order=1)]
        public JPKPZPZWiersz[] PZWiersz { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public JPKPZPZCtrl PZCtrl { get; set; }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public partial class JPKPZPZWartosc {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NumerPZ { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime DataPZ { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal WartoscPZ { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=3)]
        public System.DateTime DataOtrzymaniaPZ { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Dostawca { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string NumerFaPZ { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=6)]
        public System.DateTime DataFaPZ { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataFaPZSpecified { get; set; }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public partial class JPKPZPZWiersz {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Numer2PZ { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string KodTowaruPZ { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string NazwaTowaruPZ { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal IloscPrzyjetaPZ { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string JednostkaMiaryPZ { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal CenaJednPZ { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal WartoscPozycjiPZ { get; set; }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public partial class JPKPZPZCtrl {

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string LiczbaPZ { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal SumaPZ { get; set; }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public partial class JPKRW {

        [System.Xml.Serialization.XmlElementAttribute("RWWartosc", Order=0)]
        public JPKRWRWWartosc[] RWWartosc { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("RWWiersz", Order=1)]
        public JPKRWRWWiersz[] RWWiersz { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public JPKRWRWCtrl RWCtrl { get; set; }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public partial class JPKRWRWWartosc {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NumerRW { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime DataRW { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal WartoscRW { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=3)]
        public System.DateTime DataWydaniaRW { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string SkadRW { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string DokadRW { get; set; }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public partial class JPKRWRWWiersz {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Numer2RW { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string KodTowaruRW { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string NazwaTowaruRW { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal IloscWydanaRW { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string JednostkaMiaryRW { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal CenaJednRW { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal WartoscPozycjiRW { get; set; }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public partial class JPKRWRWCtrl {

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string LiczbaRW { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal SumaRW { get; set; }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2013/05/23/eD/KodyCECHKRAJOW/")]
    public enum currCode_Type {
        PLN,
    }
}
