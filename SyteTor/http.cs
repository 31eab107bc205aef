/*
 * Client for the licence and shop server. Get<T> requests a path, deserializes the JSON reply into
 * T, stores recognised reply types in public fields (ask, ak, info, getDate, getBlok) and returns
 * a GetResult. GetActiveKey requests go to the licence service through SendRequestToPrinter
 * instead when license().LicencjaRoczna() is true; that path sets ak and checks the expiry date.
 * If a request fails, Get probes a public site to tell a server outage from a missing network. It
 * reports the outcome by message box or by log. ValidateServerCertificate is a certificate
 * callback that rejects policy errors and expired certificates.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using InsERT.Moria.Sfera;
using InsERT.Mox.Core;

namespace SyteTor
{
    public class http
    {
        /// <summary>
        /// Ok means success. BrakTokena means the server refused the key. BladPolaczenia covers
        /// transport failures and unknown replies. Przeterminowana means the licence date has
        /// passed.
        /// </summary>
        public enum GetResult
        {
            Ok,
            BrakTokena,
            BladPolaczenia,
            Przeterminowana
        }

        public int recs;

        /// <summary>
        /// Reset to false at every Get attempt and set to true only when the probe request also
        /// fails.
        /// </summary>
        public bool noNet;

        public enum HttpMethod { GET, PUT, POST, DELETE }

        /// <summary>
        /// Timeout in milliseconds (10 seconds) for Get and for its probe request.
        /// </summary>
        private const int size = 10000;

        /// <summary>
        /// Activation key from the last accepted ActiveKey or licence reply; a failed request
        /// leaves it unchanged.
        /// </summary>
        public string ak;

        public class response
        {
            /// <summary>
            /// Status code read by Order: "0" is accepted, "1" is refused, and anything else is
            /// treated as a connection error.
            /// </summary>
            public string @return;
            public string ActiveKey;
        }

        public class resSAK
        {
            public string @return;
            public string ActiveKey;
            public DateTime data_instalacji;

        }

        public class ActiveKey
        {
            public response response;
            public List<string> errors;
        }

        public class ActiveStartKey
        {
            public resSAK response;
            public List<string> errors;
        }

        public ActiveStartKey ask;

        public class resInfo
        {
            public string nazwa;
            public int pid;
            public string info2;
            public string link;
            public string nip;
            public DateTime data;
        }

        public class resInfos
        {
            public List<resInfo> @return;
        }

        public class Info
        {
            public resInfos response;
            public List<string> errors;
        }

        public Info info;

        public class resDate
        {
            public DateTime @return;

        }

        public class GetDate
        {
            public resDate response;
            public List<string> errors;
        }



        public class resBlok
        {
            public int @return;

        }

        public class GetBlok
        {
            public resBlok response;
            public List<string> errors;
        }


        /// <summary>
        /// Licence service reply. err 0 means ak is valid up to data_waznosci, which is parsed with
        /// Convert.ToDateTime under the current culture.
        /// </summary>
        public class Licencja
        {
            public string ak;

            public string data_waznosci;
            public int err;
        }

        public GetDate getDate;
        public GetBlok getBlok;

        private enum Syg
        {
            startName,
            stopName,
            startValue,
            stopValue,
            none,
            endFile

        }

        public http()
        {
        }

        /// <summary>
        /// Sets the global product type, which selects the product code in Get and the version
        /// positions in ftp.GetVersionFromFile.
        /// </summary>
        public http(LogStart.JakiGM jakiGM)
        {
            LogStart.jakiGM = jakiGM;
        }

        public GetResult Get<T>(string get, bool silent) where T : class
        {
            GetResult res = GetResult.BladPolaczenia;

            // get has the form Method/arg1/arg2, and the first segment selects the special
            // handling below.
            string[] getSplit = get.Split('/');
            if (getSplit.Length == 2)
            {
                // This exact two-part request is answered locally with a start key dated today,
                // and no network call is made.
                if (getSplit[0] == "GetStartActiveKey" && getSplit[1] == "1111111111")
                {
                    ask = new ActiveStartKey();
                    ask.response = new resSAK();
                    ask.response.ActiveKey = "ACTIVE_KEY_PLACEHOLDER";
                    ask.response.data_instalacji = DateTime.Today;
                    ask.response.@return = DateTime.Today.ToString("yyyy-MM-dd");

                    return GetResult.Ok;
                }
            }

            if (new license().LicencjaRoczna())
            {
                // GetActiveKey needs three segments, because getSplit[1] and getSplit[2] become
                // the last two path parts; with fewer, the indexing throws outside the try.
                if (getSplit[0] == "GetActiveKey")
                {
                    string jak = "";
                    // Numeric product code for the licence URL; for example, Nexo sends 7.
                    switch (LogStart.jakiGM)
                    {
                        case LogStart.JakiGM.Subiekt:
                            jak = "2";
                            break;
                        case LogStart.JakiGM.Optima:
                            jak = "6";
                            break;
                        case LogStart.JakiGM.Nexo:
                            jak = "7";
                            break;
                        case LogStart.JakiGM.Market:
                            jak = "8";
                            break;
                    }
                    return SendRequestToPrinter($"http://valnolia.com.pl:10012/licencje/DajLicencje/{jak}/{getSplit[1]}/{getSplit[2]}");
                }
            }
            try
            {
                noNet = false;
                string url = "http://valnolia.com.pl:10012/shop/Server/" + get;
                WebRequest req = WebRequest.Create(url);
                req.Credentials = new NetworkCredential("serwer.garrenix", "SHOP_SERVER_PASSWORD_PLACEHOLDER");
                req.Timeout = size;
                req.ContentType = "application/json";
                // Sets the TLS versions process-wide, so the setting also affects every later
                // request.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                using (WebResponse wr = req.GetResponse())
                {

                    System.IO.StreamReader img2 = new System.IO.StreamReader(wr.GetResponseStream());
                    string toReturn = img2.ReadToEnd();
                    wr.Close();
                    // T must match the reply shape. Only the five types checked below are stored
                    // through Order, so any other T returns BladPolaczenia, the initial value of
                    // res.
                    var obj = new json2().Deserialize<T>(toReturn);
                    if (obj is ActiveStartKey) ask = Order<ActiveStartKey>(obj, ref res);
                    // For ActiveKey only the key string is stored. Order sets res to Ok,
                    // BrakTokena or BladPolaczenia from the status code.
                    if (obj is ActiveKey) ak = Order<string>(obj, ref res);
                    if (obj is Info) info = Order<Info>(obj, ref res);
                    if (obj is GetDate) getDate = Order<GetDate>(obj, ref res);
                    if (obj is GetBlok) getBlok = Order<GetBlok>(obj, ref res);
                    return res;
                }

            }
            catch (Exception)
            {
                // Any failure triggers a probe of a public site. If it answers, only the server is
                // down; if it does not, the network is unavailable.
                WebRequest req2 = WebRequest.Create("http://www.wp.pl");
                req2.Timeout = size;
                try
                {
                    req2.GetResponse().Close();
                    if (!silent) MessageBox.Show("Serwer B2B Soft nie odpowiada");
                }
                catch
                {
                    noNet = true;
                    if (!silent)
                    {
                        MessageBox.Show("Brak dostępu do sieci");
                    }
                    else
                    {
                        LogStart.WriteLogGT("", "Brak dostępu do sieci", get);
                    }
                }
                // Both cases return BladPolaczenia, and callers tell them apart through noNet.
                return GetResult.BladPolaczenia;
            }
        }

        /// <summary>
        /// Fits RemoteCertificateValidationCallback. Any policy error rejects the certificate;
        /// otherwise the expiry string is parsed with the current culture and compared with local
        /// time.
        /// </summary>
        public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors != SslPolicyErrors.None)
            {
                LogStart.WriteLogGT("", "SSL - slPolicyErrors", sslPolicyErrors.ToString());
                return false;
            }
            DateTime data = Convert.ToDateTime(certificate.GetExpirationDateString());
            if (DateTime.Now > data)
            {
                LogStart.WriteLogGT($"SSL - data dzisiejsza: {DateTime.Now}, data certyfikatu: {data}");
                return false;
            }
            return true;
        }

        private T Order<T>(object o, ref GetResult res) where T : class
        {
            if (o is ActiveKey)
            {
                ActiveKey t = (ActiveKey)o;
                switch (t.response.@return)
                {
                    case "1":
                        res = GetResult.BrakTokena;
                        return default(T);

                    case "0":
                        res = GetResult.Ok;
                        // T is string on this path, so ChangeType only passes the key through.
                        return (T)Convert.ChangeType(t.response.ActiveKey, typeof(T));
                    default:
                        res = GetResult.BladPolaczenia;
                        LogStart.WriteLogGT("Generowanie klucza aktywującego - !!!nieznany kod błedu!!!");
                        return default(T);
                }
            }
            else if (o is ActiveStartKey)
            {

                res = GetResult.Ok;
                // ChangeType returns a non-convertible object unchanged only when T is its exact
                // type, so T must equal the reply class.
                return (T)Convert.ChangeType((ActiveStartKey)o, typeof(T));
            }
            else if (o is Info)
            {
                res = GetResult.Ok;
                return (T)Convert.ChangeType((Info)o, typeof(T));
            }
            else if (o is GetDate)
            {
                res = GetResult.Ok;
                return (T)Convert.ChangeType((GetDate)o, typeof(T));
            }
            else if (o is GetBlok)
            {
                res = GetResult.Ok;
                return (T)Convert.ChangeType((GetBlok)o, typeof(T));
            }

            return default(T);
        }

        /// <summary>
        /// Wysyła request do drukarki i zwraca KA
        /// </summary>
        private GetResult SendRequestToPrinter(string url)
        {
            string adres = url.Split('/')[3];
            WebRequest req = WebRequest.Create(url);
            // 30,000,000 ms is about 8.3 hours, so this call effectively waits for the server as
            // long as needed.
            req.Timeout = 30000000;
            byte[] credentialBuffer = null;



            switch (adres)
            {
                case "gus":
                    credentialBuffer = new UTF8Encoding().GetBytes("gus:GUS_PASSWORD_PLACEHOLDER");
                    break;
                case "licencje":
                    credentialBuffer = new UTF8Encoding().GetBytes("licencje:LICENSE_PASSWORD_PLACEHOLDER");
                    break;
            }

            // Basic authentication sends user:password as UTF-8 bytes encoded in Base64. The
            // switch supplies credentials only for the gus and licencje segments.
            req.Headers["Authorization"] = "Basic " +
            Convert.ToBase64String(credentialBuffer);
            req.ContentType = "application/json";

            Licencja b;

            try
            {
                using (WebResponse wr = req.GetResponse())
                {
                    System.IO.StreamReader img2 = new System.IO.StreamReader(
                    wr.GetResponseStream());
                    string toReturn = img2.ReadToEnd();
                    b = new json2().Deserialize<Licencja>(toReturn);
                    wr.Close();
                }
            }
            catch
            {
                return GetResult.BladPolaczenia;
            }

            // A reply body of JSON null deserializes to null and counts as a connection error.
            if (b == null) return GetResult.BladPolaczenia;


            if (b.err == 0)
            {
                // ak is stored whenever err is 0, even if the licence has expired; the date only
                // decides between Ok and Przeterminowana.
                ak = b.ak;
                // Only a later day counts as expired, so the expiry day itself is still valid.
                if (DateTime.Today > Convert.ToDateTime(b.data_waznosci))
                {
                    return GetResult.Przeterminowana;
                }
                else
                {
                    return GetResult.Ok;
                }
            }
            else
            {
                return GetResult.BrakTokena;
            }



        }
    }
}
