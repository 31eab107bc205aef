-- Tabele podstawowe konfig.db, zakładane przez DB.Convert w nowej bazie (wersja 0).
CREATE TABLE IF NOT EXISTS konfig ([nazwa] varchar(200), [wartosc] varchar(500), [nr_szablonu] int);
CREATE TABLE IF NOT EXISTS szablony ([nazwa] varchar(100), [wartosc] varchar(500), [nr_szablonu] int, [podmiot] varchar(100));
CREATE TABLE IF NOT EXISTS terminale ([device_id] varchar(50), [nazwa] varchar(100), [ver] varchar(20), [ver_id] int, [token] varchar(200), [ak] varchar(200), [licencja] varchar(200), [zalogowany] int, [czas] varchar(20), [nip] varchar(20), [blokada] int, [pid] integer PRIMARY KEY AUTOINCREMENT NOT NULL);
CREATE TABLE IF NOT EXISTS startery ([data_instalacji] varchar(100), [ostatnia_data] varchar(100), [data_z_serwera] int, [ilosc_dni] varchar(100), [nip] varchar(20) UNIQUE);
CREATE TABLE IF NOT EXISTS info ([t1] varchar(200), [t2] varchar(200), [t3] varchar(200), [t4] varchar(200), [info2] varchar(1000), [link] varchar(500), [id_web] int, [lp] int, [nip] varchar(20), [pokazany_balon] int, [data] varchar(10), [pid] integer PRIMARY KEY AUTOINCREMENT NOT NULL);
CREATE TABLE IF NOT EXISTS schematy ([nazwa] varchar(100), [pid] integer PRIMARY KEY AUTOINCREMENT NOT NULL);
CREATE TABLE IF NOT EXISTS ceny ([id] int, [nazwa] varchar(100), [podmiot] varchar(100), UNIQUE ([id], [podmiot]));
CREATE TABLE IF NOT EXISTS ceny_dokumenty ([id] int, [nazwa] varchar(100), [podmiot] varchar(100), UNIQUE ([id], [podmiot]));
CREATE TABLE IF NOT EXISTS loginy ([podmiot] varchar(100), [uzytkownik] varchar(100), [haslo] varchar(100), [uzytkownik_sql] varchar(100), [haslo_sql] varchar(100), [serwer] varchar(100), [uwiezytelnienie] int);
