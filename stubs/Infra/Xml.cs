// Stand-in for the maker's in-house library (Infra.Xml): XmlCreator<T>, which turns an
// xml-serializer class (such as the JPK_MAG schema classes) into an XmlDocument.
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Infra.Xml
{
    /// <summary>
    /// Serialises an object of type T with XmlSerializer into a UTF-8 XmlDocument. Unless told
    /// otherwise, the root namespace gets the prefix tns and the Ministry of Finance definition
    /// namespaces get etd and kck, as in the JPK schemas; with pBezPrefiksow the root namespace is
    /// the default one and the serializer names any other namespace itself.
    /// </summary>
    public class XmlCreator<T>
    {
        private const string NsEtd = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/";
        private const string NsKck = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2013/05/23/eD/KodyCECHKRAJOW/";

        private readonly bool bezPrefiksow;

        public XmlCreator(bool pBezPrefiksow)
        {
            bezPrefiksow = pBezPrefiksow;
        }

        public XmlDocument Create(T obiekt)
        {
            XmlRootAttribute root = typeof(T).GetCustomAttribute<XmlRootAttribute>();
            string nsGlowny = root != null ? root.Namespace ?? string.Empty : string.Empty;

            XmlSerializerNamespaces przestrzenie = new XmlSerializerNamespaces();
            if (bezPrefiksow)
                przestrzenie.Add(string.Empty, nsGlowny);
            else
            {
                przestrzenie.Add("etd", NsEtd);
                przestrzenie.Add("kck", NsKck);
                przestrzenie.Add("tns", nsGlowny);
            }

            XmlSerializer serializer = new XmlSerializer(typeof(T));
            XmlWriterSettings ustawienia = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
            using (MemoryStream strumien = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(strumien, ustawienia))
                    serializer.Serialize(writer, obiekt, przestrzenie);
                strumien.Position = 0;
                XmlDocument dokument = new XmlDocument();
                dokument.Load(strumien);
                return dokument;
            }
        }
    }
}
