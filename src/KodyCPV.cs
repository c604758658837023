/*
 * Sends a product name to a remote CPV code search service and turns the JSON reply into a
 * pipe-separated string by scanning for text markers rather than parsing the JSON. Each match
 * appends its code, its description and its additional info, each followed by "|", with an empty
 * field when the info is null. An empty string means no match.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Windows.Forms;

namespace Bravafen {
    class KodyCPV {

        // ======================================================================================
        // Wczytaj
        // ======================================================================================
        public static String Wczytaj(String pProdukt) {

            // ściagnij informje z internetu
            Encoding mojeKodowanie = Encoding.GetEncoding("iso-8859-2");
            

            // The product name is escaped as one query value.
            String url = "http://kody.uzp.gov.pl/cpv/searchJson?query=" + Uri.EscapeDataString(pProdukt);
            HttpWebRequest wrq = (HttpWebRequest)WebRequest.Create(url);
            using HttpWebResponse wrp = (HttpWebResponse)wrq.GetResponse();
            using StreamReader sr = new StreamReader(wrp.GetResponseStream(),mojeKodowanie);


            // Only the first line of the reply, decoded as ISO-8859-2, is scanned, so all results
            // must arrive on that line.
            String linia = sr.ReadLine();
            String wstawka = "";

            

            int po;
            while ((po = linia.IndexOf("\"code\":\"")) > 0) {
                // 8 is the length of the code marker, so the slice starts at the code's first
                // character.
                linia = linia.Substring(po + 8, linia.Length - po - 8);
                po = linia.IndexOf("\"");
                wstawka = wstawka + linia.Substring(0, po) + "|";
                po = linia.IndexOf("\"description\":\"");
                // 15 skips the description marker, and the po-1 below drops the closing quote
                // before the next ",\"".
                linia = linia.Substring(po + 15, linia.Length - po - 15);
                po = linia.IndexOf(",\"");
                wstawka = wstawka + linia.Substring(0, po-1) + "|";
                po = linia.IndexOf("\"additional_info\":");
                // 19 is the marker's 18 characters plus one more. For a string this skips the
                // opening quote; for null it leaves "ull", which the test below catches.
                linia = linia.Substring(po + 19, linia.Length - po - 19);
                po = linia.IndexOf("\"");
                if (po < 0 || linia.Substring(0,3)=="ull") 
                    wstawka = wstawka + "|";
                else
                    wstawka = wstawka + linia.Substring(0, po) + "|";
            }
            wrp.Close();
            return wstawka;
        }
        // ======================================================================================

    }
}
