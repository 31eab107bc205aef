/*
 * Registers a kiosk as a terminal from a 'device/entity' path, using a fixed nip and the order
 * 'LogujTylko'. It then returns the licence result for that nip and device.
 */
using System;
using static SyteTor.orders;
using threadServer = SyteTor.threadServer;

namespace SyteTor.InfoKiosk
{
    class login
    {
        public threadServer.Err ZapiszTerminal(string get)
        {
            string[] s = get.Split('/');
            string device_id = s[0];
            string podmiot = s[1];
            string nip = "1234567890";
            Login log = new Login() { device_id = device_id, nazwa_terminala = "Kiosk", podmiot = podmiot, nip = nip, order = "LogujTylko" };
            threadServer ts = new threadServer();
            ts.AppendToTerminals(log);
            return ts.Licencja(nip, device_id);
        }
    }
}
