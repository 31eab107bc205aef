/*
 * Reads one HTTP request from a NetworkStream in three steps driven by ObsluzUrl. The request line
 * gives the method and a URL-decoded path without its leading slash. Header lines are gathered
 * into a hashtable until a blank line. A body announced by Content-Length is read into a byte
 * buffer and decoded as UTF-8. Results stay in the public fields errMsg, get, post, method and
 * buf. Each call resets get, post, errMsg and the headers, but method and buf keep earlier values
 * when a request does not set them.
 */
using System.Collections;
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Web;
namespace SyteTor.InfoKiosk
{
    class HttpRequestHandler
    {
        /// <summary>
        /// Largest body accepted, and also the size buf is first allocated with before it is shrunk
        /// to the real body length.
        /// </summary>
        private const int BUF_SIZE = 1000000;
        private NetworkStream inputStream;
        /// <summary>
        /// Keys keep the spelling the client sent and are compared case-sensitively, which is why
        /// handlePOSTRequest looks for two spellings of Content-Length.
        /// </summary>
        Hashtable httpHeaders = new Hashtable();

        public string errMsg;
        public string get;
        public string post;
        public string method;
        public byte[] buf;

        /// <summary>
        /// The order matters because each step continues reading the stream where the previous one
        /// stopped, so headers must be consumed before the body.
        /// </summary>
        public void ObsluzUrl(NetworkStream inputStream)
        {
            this.inputStream = inputStream;

            this.errMsg = this.post = this.get = "";
            httpHeaders.Clear();
            parseRequest();
            readHeaders();
            handlePOSTRequest();
        }
        private void parseRequest()
        {
            string request = streamReadLine(inputStream);
            // An empty first line (blank, closed stream or timeout) leaves get empty, errMsg empty
            // and method unchanged.
            if (request == "") return;
            string[] tokens = request.Split(' ');
            if (tokens.Length != 3)
            {
                errMsg = "invalid http request line";
                return;
            }
            method = tokens[0];
            get = tokens[1];
            // Drops the leading slash: '/kiosk/' becomes 'kiosk/' and '/' alone becomes empty. Any
            // query string stays part of get.
            if (get.Length > 1) get = get.Substring(1);
            else get = "";
            get = HttpUtility.UrlDecode(get);
        }

        /// <summary>
        /// Builds a line byte by byte, skipping carriage returns and stopping at a newline or end
        /// of stream. Each byte maps to the char with the same code. A read error or the 3-second
        /// timeout ends the line like end of stream, so the result is never null.
        /// </summary>
        private String streamReadLine(Stream stream)
        {
            int next_char;
            string data = "";

            stream.ReadTimeout = 3000;
            while (true)
            {
                try { next_char = stream.ReadByte(); } 
                catch { next_char = -1; }
                if (next_char == '\n') break;
                if (next_char == '\r') continue;
                if (next_char == -1) break;
                data += Convert.ToChar(next_char);
            }
            return data;
        }
        private void readHeaders()
        {
            String line;
            // streamReadLine never returns null, so the loop ends only on an empty line, which is
            // also what end of stream produces.
            while ((line = streamReadLine(inputStream)) != null)
            {
                if (line.Equals(""))
                {
                    return;
                }

                int separator = line.IndexOf(':');
                if (separator == -1)
                {
                    errMsg = "invalid http header line: " + line;
                    // Only the last malformed line survives in errMsg, and reading continues.
                    continue;
                }
                try
                {
                    try
                    {
                        String name = line.Substring(0, separator);
                        int pos = separator + 1;
                        // Skips spaces after the colon, so 'Content-Length:  12' stores '12'.
                        while ((pos < line.Length) && (line[pos] == ' '))
                        {
                            pos++;
                        }
                        string value = line.Substring(pos, line.Length - pos);
                        httpHeaders[name] = value;
                    }
                    catch { }
                }
                catch { }
            }
        }
        /// <summary>
        /// Without either Content-Length spelling, post stays empty. The capitalised header is
        /// tried first. If it is missing, unparsable or zero, the lowercase one is used, and a
        /// missing lowercase header converts to 0.
        /// </summary>
        public void handlePOSTRequest()
        {
            int content_len = 0;
            if (httpHeaders.ContainsKey("Content-Length")|| httpHeaders.ContainsKey("content-length"))
            {
                try
                {
                    content_len = Convert.ToInt32(httpHeaders["Content-Length"]);
                    if (content_len == 0) throw new Exception();
                }
                catch
                {
                    content_len = Convert.ToInt32(httpHeaders["content-length"]);
                }
                if (content_len > BUF_SIZE)
                {
                    LogStart.WriteLogGT("POST Content-Length({0}) too big for this simple server");
                    return;
                }
                this.buf = new byte[BUF_SIZE];
                int to_read = content_len;
                if (to_read > BUF_SIZE)
                {
                    LogStart.WriteLogGT("client disconnected during post");
                    return;
                }
                inputStream.ReadTimeout = 3000;
                int numread = -1;
                // Read may return fewer bytes than asked, so the offset moves on. For example,
                // with 10 bytes expected and 4 returned, the next read fills from index 4 and asks
                // for 6. A zero return or any exception, including the 3-second timeout, ends the
                // loop.
                while (to_read > 0 && numread != 0)
                {
                    try { numread = inputStream.Read(this.buf, content_len - to_read, to_read); }
                    catch { numread = 0; }
                    to_read -= numread;
                }
                if (numread == 0)
                {
                    if (to_read > 0)
                    {
                        LogStart.WriteLogGT("client disconnected during post");
                        return;
                    }
                }
                // Shrinks buf from BUF_SIZE to the body length so that only the body is decoded.
                Array.Resize(ref this.buf, content_len);
                this.post = Encoding.UTF8.GetString(buf);
            }
        }
    }
}
