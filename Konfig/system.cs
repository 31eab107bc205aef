/*
 * Static helpers for the forms: a TCP probe that sends a ServerAlive login order and waits for an
 * Err reply, colouring of a DataGridView from kolory according to whether it is enabled, and a
 * list of the host's IPv4 addresses. Connect and ConnectToServer are private, and the probe
 * reports false when no client could be made or the reply is null.
 */
using SyteTor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Konfig
{
    public static class system
    {
        static TcpClient Connect()
        {
            try
            {
                // A failed connection gives null instead of an exception, and ConnectToServer
                // checks for it.
                return new TcpClient("", 8080);
            }
            catch
            {
                return null;
            }
        }

        //Wysyłam zapytanie o Login
        static bool ConnectToServer()
        {
            using TcpClient client = Connect();
            // The using declaration disposes the client when the method exits on any path; a null
            // client is allowed there and ends the probe with false.
            if (client == null)
                return false;

            //-------------
            orders.Login order = new orders.Login();
            order.order = "ServerAlive";

            socket socket = new socket(client);
            socket.Send(order);

            //-------------
            threadServer.Err err = socket.Receive<threadServer.Err>();
            // Any non-null Err reply counts as the server being alive; its contents are not
            // examined.
            if (err == null)
            {
                return false;
            }

            //-------------
            return true;
        }

        /// <summary>
        /// Tworzy gotowy kod SetColorGrid + Hook'a na zmianę koloru
        /// </summary>
        public static void SetColorGrid(DataGridView dg, Action a)
        {
            // Applies the colours first, then runs the caller's action.
            SetColorGrid(dg);
            a();
        }



        /// <summary>
        /// Once conctructing board or changing colors
        /// </summary>
        public static void SetColorGrid(DataGridView dg)
        {
            //---------------------
            if (dg.Enabled)
            {
                //---------------------
                dg.BackgroundColor = kolory.back;
                dg.ForeColor = kolory.fore;
                //---------------------
                System.Drawing.Font f = dg.ColumnHeadersDefaultCellStyle.Font;
                // Enabled grids get bold headers in kolory.fore; disabled grids get regular
                // headers and rows in kolory.foreOff.
                dg.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f.Name, f.Size, System.Drawing.FontStyle.Bold);
                dg.ColumnHeadersDefaultCellStyle.BackColor = kolory.fore;
                dg.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                dg.ColumnHeadersDefaultCellStyle.SelectionForeColor = kolory.back;
                // Header visual styles are switched off so the header colours set above take
                // effect.
                dg.EnableHeadersVisualStyles = false;
                //---------------------
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    // Only rows that exist now are styled; rows added later are not changed by
                    // this call.
                    dg.Rows[i].DefaultCellStyle.ForeColor = kolory.fore;
                    dg.Rows[i].DefaultCellStyle.BackColor = kolory.back;
                    dg.Rows[i].DefaultCellStyle.SelectionBackColor = kolory.back;
                    dg.Rows[i].DefaultCellStyle.SelectionForeColor = kolory.fore;
                }
                //---------------------
            }
            else
            {
                //---------------------
                dg.BackgroundColor = kolory.back;
                dg.ForeColor = kolory.fore;
                //---------------------
                System.Drawing.Font f = dg.ColumnHeadersDefaultCellStyle.Font;
                dg.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f.Name, f.Size, System.Drawing.FontStyle.Regular);
                dg.ColumnHeadersDefaultCellStyle.BackColor = kolory.foreOff;
                dg.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                dg.ColumnHeadersDefaultCellStyle.SelectionForeColor = kolory.back;
                dg.EnableHeadersVisualStyles = false;
                //---------------------
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    dg.Rows[i].DefaultCellStyle.ForeColor = kolory.foreOff;
                    dg.Rows[i].DefaultCellStyle.BackColor = kolory.back;
                    dg.Rows[i].DefaultCellStyle.SelectionBackColor = kolory.back;
                    dg.Rows[i].DefaultCellStyle.SelectionForeColor = kolory.foreOff;
                }
                //---------------------
            }
        }


        public static List<string> GetIP()
        {
            List<string> ips = new List<string>();
            string hostName = Dns.GetHostName();
            IPHostEntry localhost = Dns.GetHostEntry(hostName);
            IPAddress[] localIP = localhost.AddressList;

            for (int i = 0; i < localIP.Length; i++)
            {
                // Addresses whose text contains ':' (IPv6) are skipped, leaving IPv4 ones.
                if (localIP[i].ToString().Contains(":") == false)
                {
                    string ip = localIP[i].ToString();
                    // Each address string is cut to at most 64 characters.
                    if (ip.Length > 64) ip = ip.Substring(0, 64);
                    ips.Add(ip);
                }
            }
            return ips;
        }


    }
}
