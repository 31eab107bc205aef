/*
 * Runs a small HTTP/1.0 server for the kiosk. Start starts the listener, accepts connections in a
 * loop and hands each connected client to Run on its own thread. Run has HttpRequestHandler parse
 * the request, routes on the first path segment to the towary or Kiosk handlers, and writes the
 * response. Text bodies go through a StreamWriter, while png and ico files are sent as raw bytes
 * on the socket. Every response carries "Connection: close", and the client is closed once its one
 * request has been answered.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SyteTor.InfoKiosk
{
    class Transmisja : infoKiosk
    {
        /// <summary>
        /// Blocks the calling thread for the whole life of the service and returns only once
        /// accepting fails or rootServer.stop is found set after an accept.
        /// </summary>
        public void Start(TcpListener listener)
        {
            // If StartTCP failed, the listener is not running, so the first AcceptTcpClient throws
            // and the loop ends at once with a log entry.
            StartTCP(listener);
            while (true)
            {
                // Pending window messages are pumped only between connections, because
                // AcceptTcpClient blocks until a client arrives.
                Application.DoEvents();
                TcpClient client;
                try
                {
                    // Any exception here, for example on a listener that was never started or has
                    // been stopped, is logged with its message and ends the loop.
                    client = listener.AcceptTcpClient();
                }
                catch (Exception e)
                {
                    LogStart.WriteLogGT(null, "(InfoKiosk) Zakończenie usługi", e.Message);
                    break;
                }

                //Ze względu na to, że nie da się przerwać metody AcceptTcpClient poza obsługą zdarzenia
                //Dlatego natychmiast wychodzimy z pętli
                if (rootServer.stop)
                {
                    try
                    {
                        client.Close();
                    }
                    catch { }
                    LogStart.WriteLogGT(null, "(InfoKiosk) Zakończenie usługi - stop", "");
                    break;
                }

                if (client.Connected)
                {
                    // This pause runs on the accepting thread, so every accepted connection holds
                    // up the next accept by 100 ms.
                    Thread.Sleep(100);
                    try
                    {
                        // One new thread per connection with no upper limit; threads created this
                        // way are foreground by default, so handlers still running keep the
                        // process alive.
                        Thread myThread = new Thread(new ParameterizedThreadStart(Run));
                        myThread.Start(client);
                    }
                    catch { client.Close(); }
                }
                else
                {
                    try
                    {
                        client.Close();
                    }
                    catch { }
                }
            }
            LogStart.WriteLogGT(null, "(InfoKiosk) Koniec funkcji - Start", "");
        }

        /// <summary>
        /// Start failures are only logged, with the configured infokiosk port, and are not
        /// rethrown; the caller learns of them only when AcceptTcpClient throws.
        /// </summary>
        private void StartTCP(TcpListener listener)
        {
            try
            {
                listener.Start();
                System.Threading.Thread.Sleep(10);
            }
            catch (Exception e)
            {
                LogStart.WriteLogGT("", string.Format("(InfoKiosk) Listener error: {0}", e.Message), string.Format("konflikt portu: {0} lub brak karty sieciowej", Options.Settings.infokioskPort));
            }
        }

        /// <summary>
        /// Handles exactly one request per connection and always closes the client at the end, also
        /// on the early return for an empty path.
        /// </summary>
        private void Run(Object c)
        {
            TcpClient client = (TcpClient)c;
            NetworkStream stream = client.GetStream();
            // Headers and text bodies are buffered here and reach the socket only at the Flush in
            // the closing block.
            StreamWriter sw = new StreamWriter(new BufferedStream(client.GetStream()));
            HttpRequestHandler http = new HttpRequestHandler();
            // Reads the request from the stream and fills the handler's method, get and post
            // fields used below.
            http.ObsluzUrl(stream);
            if (string.IsNullOrEmpty(http.get))
            {
                client.Close();
                return;
            }

            // The route is url[0] and the file name is the last segment, e.g. get "kiosk/app.js"
            // gives url ["kiosk","app.js"] and plikStr "app.js".
            string[] url = http.get.Split('/');
            string typZwrotu = "";
            string retStr ="";
            string status = "200 OK";
            byte[] bytesToSend = null;
            string plikStr = url[url.Length - 1];
            string typPliku = "";
            if (plikStr != "")
            {
                // The text after the last dot, lowercased: "logo.PNG" gives "png"; a segment with
                // no dot gives the whole segment, e.g. "dajtowary"; a path ending in "/" leaves it
                // "".
                typPliku = plikStr.Split('.')[plikStr.Split('.').Length - 1].ToLower();
            }

            // OPTIONS
            if (url.Length > 0 && http.method != "OPTIONS")
            {
               try
               { 
                    // Routes not listed here match no case, leave retStr and bytesToSend empty,
                    // and fall through to the bodiless response further down.
                    switch (url[0].ToLower())
                    {
                        case "dajtowary":
                            retStr = new towary().DajTowary(http.post);
                            typZwrotu = "application/json";
                            break;
                        case "logowanie":
                            retStr = new Kiosk().Logowanie(http.post);
                            typZwrotu = "application/json";
                            break;
                        case "kiosk":
                            // The kiosk and konfig routes return file content as bytes; everything
                            // else here returns a JSON string or nothing.
                            bytesToSend = new Kiosk().DajPlik(http.get);
                            break;
                        case "konfig":
                            bytesToSend = new Kiosk().DajPlik(http.get);
                            break;
                        // The save routes produce no body, so they end in the bodiless branch with
                        // status "200 OK" and an empty Content-Type.
                        case "zapiszszablon":
                             new Kiosk().ZapiszSchemat(http.post);
                            break;
                        case "zapiszkonfig":
                            new Kiosk().ZapiszKonfig(http.post);
                            break;
                        case "zapiszkiosk":
                            new Kiosk().ZapiszKiosk(http.post);
                            break;
                        case "czytajkiosk":
                            retStr = new Kiosk().CzytajKiosk(http.get);
                            typZwrotu = "application/json";
                            break;
                        case "czytajkioski":
                            retStr = new Kiosk().CzytajKioski();
                            typZwrotu = "application/json";
                            break;
                        case "czytajpodmioty":
                            retStr = new Kiosk().CzytajPodmioty();
                            typZwrotu = "application/json";
                            break;
                        case "czytajschemat":
                            retStr = new Kiosk().CzytajSchemat(http.get);
                            typZwrotu = "application/json";
                            break;
                        case "czytajschematy":
                            retStr = new Kiosk().CzytajSchematy();
                            typZwrotu = "application/json";
                            break;
                        case "czytajkonfigi":
                            retStr = new Kiosk().CzytajKonfigi(http.get);
                            typZwrotu = "application/json";
                            break;
                        case "czytajpodmiotyschemat":
                            retStr = new Kiosk().CzytajPodmiotySchemat(http.get);
                            typZwrotu = "application/json";
                            break;
                    }

                    if (bytesToSend != null)
                    {
                        // Only png and ico stay binary; any other file is decoded as UTF-8 text so
                        // it goes out through the StreamWriter.
                        if (typPliku != "png" && typPliku != "ico")
                        {
                            retStr = Encoding.UTF8.GetString(bytesToSend);
                            bytesToSend = null;
                        }
                    }
                    // typ zwrotu
                    if (((retStr != "") || (bytesToSend != null)) && (typZwrotu == ""))
                    {
                        try
                        {

                            // Picks the type from the extension only when the handler did not set
                            // one, e.g. "app.js" gives application/javascript; other extensions
                            // leave typZwrotu empty, so Content-Type is sent blank.
                            switch (typPliku)
                            {
                                case "":
                                    typZwrotu = "text/html; charset=UTF-8";
                                    break;
                                case "css":
                                    typZwrotu = "text/css; charset=UTF-8";
                                    break;
                                case "js":
                                    typZwrotu = "application/javascript; charset=UTF-8";
                                    break;
                                case "json":
                                    typZwrotu = "application/json; charset=UTF-8";
                                    break;
                                case "ico":
                                    typZwrotu = "image/x-icon";
                                    break;
                                case "map":
                                    typZwrotu = "application/json; charset=UTF-8";
                                    break;
                                case "png":
                                    typZwrotu = "image/png";
                                    break;
                            }
                        }
                        catch
                        {
                        }

                    }
                }
                catch (Exception e)
                {
                    // Any exception from a handler turns into a 500 status whose message is logged
                    // after the response; a body set before the failure still wins, because the
                    // body check comes first.
                    status = "500 Internal Server Error";
                    http.errMsg = e.Message;
                }
            }
            
            // Whenever there is a body, the status line is hard-coded "200 OK" and the status
            // variable is not used.
            if (!string.IsNullOrEmpty(retStr) || bytesToSend != null)
            {
                if (bytesToSend ==null)
                {
                    try
                    {
                        sw.WriteLine("HTTP/1.0 200 OK");
                        sw.WriteLine(string.Format("Content-Type: {0}", typZwrotu));
                        // The length is counted in UTF-8 bytes, not characters, matching the
                        // StreamWriter's default UTF-8 encoding, e.g. "ó" is one character but two
                        // bytes.
                        sw.WriteLine(string.Format("Content-Length: {0}", Encoding.UTF8.GetBytes(retStr).Length));
                        sw.WriteLine("Access-Control-Allow-Origin: *");
                        sw.WriteLine("Access-Control-Allow-Methods: GET, POST, OPTIONS");
                        sw.WriteLine("Connection: close");
                        sw.WriteLine("");
                        sw.Write(retStr);
                    }
                    catch { }
                }
                else // tutaj zwracamy pliki graficzne jako tablicę bajtów
                {
                    // Binary files bypass the StreamWriter: headers are encoded as ASCII and both
                    // parts are sent straight on the socket, so the later Flush has nothing to
                    // write.
                    retStr = string.Format("HTTP/1.0 200 OK\r\nContent-Type: {0}\r\nContent-Length: {1}\r\nAccess-Control-Allow-Origin: *\r\n", typZwrotu, bytesToSend.Length);
                    retStr += "Access-Control-Allow-Methods: GET, POST, OPTIONS\r\nConnection: close\r\n\r\n";
                    Byte[] bSendData = Encoding.ASCII.GetBytes(retStr);
                    try
                    {
                        client.Client.Send(bSendData);
                        client.Client.Send(bytesToSend);
                    }
                    catch { }
                }
            }
            else
            {
                if (http.method != "OPTIONS")
                {
                    try
                    {
                        // Carries the status chosen above, "200 OK" or "500 Internal Server
                        // Error", with no body and no CORS headers.
                        sw.WriteLine("HTTP/1.0 " + status);
                        sw.WriteLine("Content-Type: ");
                        sw.WriteLine("Connection: close");
                        sw.WriteLine("");
                    }
                    catch { }
                    if (!string.IsNullOrEmpty(http.errMsg))
                        LogStart.WriteLogGT("", "InfoKiosk ERROR:", http.errMsg);

                }
                else
                {
                    try
                    {
                        // The OPTIONS method skips all routing and gets the preflight reply that
                        // allows any origin and the Content-Type and Authorization headers.
                        sw.WriteLine("HTTP/1.0 200 OK");
                        sw.WriteLine("Access-Control-Allow-Origin: *");
                        sw.WriteLine("Access-Control-Allow-Methods: GET, POST, OPTIONS");
                        sw.WriteLine("Access-Control-Allow-Headers: Content-Type, Authorization");
                        sw.WriteLine("Connection: close");
                        sw.WriteLine("");
                    }
                    catch { }
                }

            }
            try
            {
                // Flushing must come before closing the stream, otherwise the buffered response
                // would be lost; if any step throws, the catch still closes the client.
                sw.Flush();
                stream.Close();
                sw.Close();
                stream = null;
                sw = null;
                client.Close();
            }
            catch { client.Close(); }
        }

        /// <summary>
        /// Compares the method case-insensitively; for OPTIONS it writes a CORS reply to sw and
        /// returns true, otherwise it writes nothing and returns false.
        /// </summary>
        private bool ObsluzOptions(HttpRequestHandler http, StreamWriter sw)
        {
            if (http.method.ToUpper() == "OPTIONS")
            {
                sw.WriteLine("Access-Control-Allow-Origin: *");
                sw.WriteLine("Access-Control-Allow-Methods: GET, POST, OPTIONS");
                sw.WriteLine("Access-Control-Allow-Headers: Content-Type, Authorization");
                sw.WriteLine("HTTP/1.0 200 OK");
                sw.WriteLine("Connection: close");
                sw.WriteLine("");
                return true;
            }
            else
                return false;

        }

    }
}
