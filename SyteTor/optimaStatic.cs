using System;

namespace SyteTor
{
    /// <summary>
    /// Jedna sesja Optimy na proces: logowanie aplikacji (MelnoRio) i sesja ADO, z której
    /// korzystają optima, opCeny, opTowary i opDokument.
    /// </summary>
    public static class optimaStatic
    {
        const string progIdAplikacji = "MelnoRio.Application";

        static MelnoRio.IApplication aplikacja;
        static MelnoRio.ILogin logowanie;

        public static MelnoRio.IAdoSession Sesja;

        /// <summary>
        /// Loguje operatora terminala do firmy (podmiotu). Każdy błąd wraca jako Err 1.
        /// </summary>
        public static threadServer.Err Login(orders.Login login)
        {
            try
            {
                Logout();
                aplikacja = (MelnoRio.IApplication)Activator.CreateInstance(DajTypAplikacji());
                logowanie = aplikacja.Login(login.uzytkownik, login.uzytkownikHaslo, login.podmiot, _ModulFA: 1, _ModulMAG: 1);
                Sesja = logowanie.CreateSession();
                return new threadServer.Err();
            }
            catch (Exception ex)
            {
                Logout();
                return new threadServer.Err(ex.Message, 1);
            }
        }

        public static void Logout()
        {
            try
            {
                if (aplikacja != null)
                    aplikacja.LoginOut();
            }
            catch { }
            Sesja = null;
            logowanie = null;
            aplikacja = null;
        }

        /// <summary>
        /// Typ aplikacji z rejestru COM; bez zainstalowanej Optimy (i bez COM pod Mono) zwykły wyjątek.
        /// </summary>
        static Type DajTypAplikacji()
        {
            Type typ = null;
            try { typ = Type.GetTypeFromProgID(progIdAplikacji); } catch (NotImplementedException) { }
            if (typ == null)
                throw new InvalidOperationException($"Optima nie jest zainstalowana na tym komputerze (brak {progIdAplikacji})");
            return typ;
        }
    }
}
