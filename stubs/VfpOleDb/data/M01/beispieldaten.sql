* Musterbetrieb: Kostengruppen 100 Zerspanung / 200 Montage, vier Maschinen im Zweischichtbetrieb
* (Mo-Fr 06:00-14:00 und 14:00-22:00), drei Artikel, zwei Kundenauftraege, drei Betriebsauftraege.
* Termine relativ zum Tag, an dem der Bestand gebaut wird (DATE()).
INSERT INTO kdparam VALUES ('TABLEVALID', .F., 0, '');
INSERT INTO kdparam VALUES ('LEITSTAND', .T., 0, '[KALENDER]'+CHR(13)+CHR(10)+'DEFAULT = STANDARD'+CHR(13)+CHR(10)+'[TERMINIERUNG]'+CHR(13)+CHR(10)+'WARTEZEITEINHEIT = TAGE'+CHR(13)+CHR(10)+'LIEGEZEITEINHEIT = TAGE');
INSERT INTO kdparam VALUES ('LEITSTAND2', .F., 0, '');
INSERT INTO kdparam VALUES ('BDEBUCH13', .F., 0, '');
INSERT INTO kdparam VALUES ('BETAPLA06', .F., 0, '');
INSERT INTO kdparam VALUES ('BDEUGRUND', .F., 0, '1: Material fehlt,2: Werkzeug defekt');
* Versandplanung (BDEVERSLOG) im Auftragsplanungscenter
INSERT INTO kdparam VALUES ('AUFTRAG68', .T., 0, '[EINSTELLUNGEN]'+CHR(13)+CHR(10)+'AKTIV = J');

INSERT INTO kostgru VALUES (100, 'Zerspanung');
INSERT INTO kostgru VALUES (200, 'Montage');
INSERT INTO kostst (kostst, kostgru, bezeich1, kalender, stdprotag, stdsatz, anzres, maxauslast, maschplan) VALUES ('110', 100, 'Drehmaschine', 'STANDARD', 16, 85, 1, 100, .T.);
INSERT INTO kostst (kostst, kostgru, bezeich1, kalender, stdprotag, stdsatz, anzres, maxauslast, maschplan) VALUES ('120', 100, 'Fräsmaschine', 'STANDARD', 16, 95, 1, 100, .T.);
INSERT INTO kostst (kostst, kostgru, bezeich1, kalender, stdprotag, stdsatz, anzres, maxauslast, maschplan) VALUES ('210', 200, 'Montageplatz 1', 'STANDARD', 16, 60, 1, 100, .T.);
INSERT INTO kostst (kostst, kostgru, bezeich1, kalender, stdprotag, stdsatz, anzres, maxauslast, maschplan) VALUES ('220', 200, 'Montageplatz 2', 'STANDARD', 16, 60, 1, 100, .T.);
* Ressourcengruppe 300 (internkz 2 Ressource): Kostenstelle 300 vertritt die Gruppe, 310 ist die Spannvorrichtung
INSERT INTO kostgru VALUES (300, 'Vorrichtungen');
INSERT INTO kostst (kostst, kostgru, bezeich1, kalender, stdprotag, anzres, maxauslast, internkz, maschplan) VALUES ('300', 300, 'Vorrichtungen', 'STANDARD', 16, 1, 100, 2, .T.);
INSERT INTO kostst (kostst, kostgru, bezeich1, kalender, stdprotag, anzres, maxauslast, internkz, maschplan) VALUES ('310', 300, 'Spannvorrichtung', 'STANDARD', 16, 1, 100, 2, .T.);

INSERT INTO schicht (schichtnr, schichtbez, beginn1, ende1, gesamtstd) VALUES ('1', 'Frühschicht', '06:00', '14:00', 8);
INSERT INTO schicht (schichtnr, schichtbez, beginn1, ende1, gesamtstd) VALUES ('2', 'Spätschicht', '14:00', '22:00', 8);
INSERT INTO kalkopf2 VALUES ('STANDARD', 'Zweischicht Montag bis Freitag');
CREATE TABLE ziffer FREE (n N(1));
INSERT INTO ziffer VALUES (0);
INSERT INTO ziffer VALUES (1);
INSERT INTO ziffer VALUES (2);
INSERT INTO ziffer VALUES (3);
INSERT INTO ziffer VALUES (4);
INSERT INTO ziffer VALUES (5);
INSERT INTO ziffer VALUES (6);
INSERT INTO ziffer VALUES (7);
INSERT INTO ziffer VALUES (8);
INSERT INTO ziffer VALUES (9);
* Arbeitstage von 60 Tagen zurueck bis 180 Tage voraus, je Frueh- und Spaetschicht
INSERT INTO kalend2 (kalname, datum, tag, kw, schicht, kapazitaet, anzres, neu_datum)
   SELECT 'STANDARD', DATE() - 60 + h.n * 100 + z.n * 10 + e.n,
          IIF(DOW(DATE() - 60 + h.n * 100 + z.n * 10 + e.n) = 2, 'Montag', IIF(DOW(DATE() - 60 + h.n * 100 + z.n * 10 + e.n) = 3, 'Dienstag',
          IIF(DOW(DATE() - 60 + h.n * 100 + z.n * 10 + e.n) = 4, 'Mittwoch', IIF(DOW(DATE() - 60 + h.n * 100 + z.n * 10 + e.n) = 5, 'Donnerstag', 'Freitag')))),
          RIGHT('0' + ALLTRIM(STR(WEEK(DATE() - 60 + h.n * 100 + z.n * 10 + e.n))), 2) + '/' + STR(YEAR(DATE() - 60 + h.n * 100 + z.n * 10 + e.n), 4), s.schichtnr, 8, 1, DATE()
   FROM ziffer h, ziffer z, ziffer e, schicht s
   WHERE h.n * 100 + z.n * 10 + e.n <= 240 AND DOW(DATE() - 60 + h.n * 100 + z.n * 10 + e.n) BETWEEN 2 AND 6;
DROP TABLE ziffer;
INSERT INTO terminar VALUES ('WARTUNG', 'Wartung', '', 255, 16777215);
INSERT INTO kapfarb VALUES (0, 'KAPBG', 'Unbearbeitet', 16777215);
INSERT INTO kapfarb VALUES (0, 'KAPTX', 'Unbearbeitet', 0);
INSERT INTO kapfarb VALUES (1, 'KAPBG', 'Terminiert', 12632256);
INSERT INTO kapfarb VALUES (1, 'KAPTX', 'Terminiert', 0);
INSERT INTO kapfarb VALUES (3, 'KAPBG', 'Ruesten', 65535);
INSERT INTO kapfarb VALUES (3, 'KAPTX', 'Ruesten', 0);
INSERT INTO kapfarb VALUES (5, 'KAPBG', 'Stoerung', 255);
INSERT INTO kapfarb VALUES (5, 'KAPTX', 'Stoerung', 16777215);
INSERT INTO kapfarb VALUES (6, 'KAPBG', 'Ruesten unterbrochen', 33023);
INSERT INTO kapfarb VALUES (6, 'KAPTX', 'Ruesten unterbrochen', 0);
INSERT INTO kapfarb VALUES (7, 'KAPBG', 'Ruesten ruht', 8454143);
INSERT INTO kapfarb VALUES (7, 'KAPTX', 'Ruesten ruht', 0);
INSERT INTO kapfarb VALUES (9, 'KAPBG', 'Gesucht', 16744448);
INSERT INTO kapfarb VALUES (9, 'KAPTX', 'Gesucht', 16777215);
INSERT INTO kapfarb VALUES (10, 'KAPBG', 'Ruesten beendet', 8421376);
INSERT INTO kapfarb VALUES (10, 'KAPTX', 'Ruesten beendet', 16777215);
INSERT INTO kapfarb VALUES (13, 'KAPBG', 'Produzieren', 65280);
INSERT INTO kapfarb VALUES (13, 'KAPTX', 'Produzieren', 0);
INSERT INTO kapfarb VALUES (15, 'KAPBG', 'Produzieren unterbrochen', 32768);
INSERT INTO kapfarb VALUES (15, 'KAPTX', 'Produzieren unterbrochen', 16777215);
INSERT INTO kapfarb VALUES (17, 'KAPBG', 'Produzieren ruht', 8453888);
INSERT INTO kapfarb VALUES (17, 'KAPTX', 'Produzieren ruht', 0);
INSERT INTO kapfarb VALUES (18, 'KAPBG', 'Arbeitsgang gestoppt', 128);
INSERT INTO kapfarb VALUES (18, 'KAPTX', 'Arbeitsgang gestoppt', 16777215);
INSERT INTO kapfarb VALUES (20, 'KAPBG', 'Fertigen beendet', 8421504);
INSERT INTO kapfarb VALUES (20, 'KAPTX', 'Fertigen beendet', 16777215);
INSERT INTO kapfarb VALUES (21, 'KAPBG', 'Freigegeben', 16776960);
INSERT INTO kapfarb VALUES (21, 'KAPTX', 'Freigegeben', 0);
INSERT INTO kapfarb VALUES (22, 'KAPBG', 'Fixiert', 16711935);
INSERT INTO kapfarb VALUES (22, 'KAPTX', 'Fixiert', 0);
INSERT INTO kapfarb VALUES (23, 'KAPBG', 'Fixiert und Freigegeben', 8388736);
INSERT INTO kapfarb VALUES (23, 'KAPTX', 'Fixiert und Freigegeben', 16777215);
INSERT INTO kapfarb VALUES (24, 'KAPBG', 'Simulativ', 14737632);
INSERT INTO kapfarb VALUES (24, 'KAPTX', 'Simulativ', 0);

INSERT INTO persgru VALUES ('FERT', 'Fertigung', .T.);
INSERT INTO personal VALUES (1, 'MUSTERMANN', 'Max', 'Mustermann', 'FERT', 'STANDARD');
INSERT INTO kdst VALUES (10001, 'MUSTER AG', 'Muster AG', 'Industriestraße 1', '70173', 'Stuttgart', 'D', 'A', 1);
INSERT INTO liefst VALUES (20001, 'ZULIEFER', 'Hafenweg 5', '28197', 'Bremen', 'D', '');

INSERT INTO arbgang VALUES ('DREHEN', 'Drehen', '', '');
INSERT INTO arbgang VALUES ('FRAESEN', 'Fräsen', '', '');
INSERT INTO arbgang VALUES ('MONTAGE', 'Montieren', '', '');
INSERT INTO artst (artnr, artsuch, artbez1, meinheit, kostst, lagerbest, mindbest, wbzeit) VALUES ('A-1000', 'WELLE', 'Welle', 'Stk', '110', .T., 2, 5);
INSERT INTO artst (artnr, artsuch, artbez1, meinheit, kostst, lagerbest, mindbest, wbzeit) VALUES ('A-2000', 'GEHAEUSE', 'Gehäuse', 'Stk', '120', .T., 2, 5);
INSERT INTO artst (artnr, artsuch, artbez1, meinheit, kostst, lagerbest, wbzeit) VALUES ('A-3000', 'BAUGRUPPE', 'Baugruppe', 'Stk', '210', .F., 10);
INSERT INTO stulipo (stulinr, posnr, artnr, menge, einheit) VALUES ('A-3000', 10, 'A-1000', 1, 1);
INSERT INTO stulipo (stulinr, posnr, artnr, menge, einheit) VALUES ('A-3000', 20, 'A-2000', 1, 1);
INSERT INTO arbplapo (arbplanr, posnr, arbgangnr, bezeich1, kostst, ruestzeit, stueckzeit, stzeitpro, anzres, maschplan, koststwech) VALUES ('A-1000', 10, 'DREHEN', 'Welle drehen', '110', 30, 12, 1, 1, .T., 1);
INSERT INTO arbplapo (arbplanr, posnr, arbgangnr, bezeich1, kostst, ruestzeit, stueckzeit, stzeitpro, anzres, maschplan, koststwech) VALUES ('A-1000', 20, 'FRAESEN', 'Nut fräsen', '120', 20, 6, 1, 1, .T., 1);
INSERT INTO arbplapo (arbplanr, posnr, arbgangnr, bezeich1, kostst, ruestzeit, stueckzeit, stzeitpro, anzres, maschplan, koststwech) VALUES ('A-2000', 10, 'FRAESEN', 'Gehäuse fräsen', '120', 45, 24, 1, 1, .T., 1);
INSERT INTO arbplapo (arbplanr, posnr, arbgangnr, bezeich1, kostst, ruestzeit, stueckzeit, stzeitpro, anzres, maschplan, koststwech) VALUES ('A-3000', 10, 'MONTAGE', 'Baugruppe montieren', '210', 15, 30, 1, 1, .T., 1);

INSERT INTO aufko (aufnr, auf_art, aufdat, thema) VALUES (5001, 0, DATE() - 7, 'Baugruppen für Muster AG');
INSERT INTO aufpo (aufnr, posnr, kdnr, artnr, menge, restmenge, meinheit, lieferdat, lieferkw, aendstamp, aend_datum) VALUES (5001, 1, 10001, 'A-3000', 10, 10, 'Stk', DATE() + 14, '', '0', DATE() - 7);
INSERT INTO aufpo (aufnr, posnr, kdnr, artnr, menge, restmenge, meinheit, lieferdat, lieferkw, aendstamp, aend_datum) VALUES (5001, 2, 10001, 'A-1000', 5, 5, 'Stk', DATE() + 21, '', '0', DATE() - 7);
INSERT INTO aufko (aufnr, auf_art, aufdat, thema) VALUES (5002, 0, DATE() - 2, 'Gehäuse für Muster AG');
INSERT INTO aufpo (aufnr, posnr, kdnr, artnr, menge, restmenge, meinheit, lieferdat, lieferkw, aendstamp, aend_datum) VALUES (5002, 1, 10001, 'A-2000', 2, 2, 'Stk', DATE() + 10, '', '0', DATE() - 2);
* Versandarbeitsgang VERSAND (Vorlage der Versandarbeitsgaenge) auf dem Montageplatz 210
INSERT INTO bdeverag (bdeverag, bezeich, kostst, maschplan, ruestzeit, stueckzeit, stzeitpro) VALUES ('VERSAND', 'Versenden', '210', .T., 0, 0, 1);
* Versandarbeitsgaenge der Positionen 5001/1 und 5002/1 auf dem Montageplatz 210
INSERT INTO bdeverslog (aufnr, aufposnr, arbgangnr, kostst, sollstart, sollstuhr, sollende, sollenduhr, prioritaet, freigabe, timestamp, neu_datum, aend_datum) VALUES (5001, 1, 'VERSAND', '210', DATE() + 5, '06:00', DATE() + 5, '10:00', 0, .F., '0', DATE() - 7, DATE() - 7);
INSERT INTO bdeverslog (aufnr, aufposnr, arbgangnr, kostst, sollstart, sollstuhr, sollende, sollenduhr, prioritaet, freigabe, timestamp, neu_datum, aend_datum) VALUES (5002, 1, 'VERSAND', '210', DATE() + 9, '06:00', DATE() + 9, '08:00', 0, .F., '0', DATE() - 2, DATE() - 2);

* Betriebsauftraege: 1003 montiert die Baugruppe aus 1001 (Welle) und 1002 (Gehaeuse)
* (der Hauptauftrag steht vor seinen Unterauftraegen: der Lader gibt ihnen seine Kommissionen nur, wenn er ihn schon gelesen hat)
INSERT INTO betauf (betaufnr, artnr, betaufart, status, gesmenge, restmenge, startdat, endedat, hauptaufnr, kdnr, aufnr, aufposnr, aufnr01, aufposnr01, kdnr01, kdsuch01, wunschtermin, aendstamp, neu_datum, aend_datum) VALUES (1003, 'A-3000', '1', 10, 10, 10, DATE() + 3, DATE() + 4, 0, 10001, 5001, 1, 5001, 1, 10001, 'MUSTER AG', '', '0', DATE() - 7, DATE() - 7);
INSERT INTO betauf (betaufnr, artnr, betaufart, status, gesmenge, restmenge, startdat, endedat, hauptaufnr, parentauf, vaterbanr, kdnr, aufnr, aufposnr, wunschtermin, aendstamp, neu_datum, aend_datum) VALUES (1001, 'A-1000', '1', 20, 10, 10, DATE() - 1, DATE() + 2, 1003, 1003, 1003, 10001, 0, 0, '', '0', DATE() - 7, DATE() - 1);
INSERT INTO betauf (betaufnr, artnr, betaufart, status, gesmenge, restmenge, startdat, endedat, hauptaufnr, parentauf, vaterbanr, kdnr, aufnr, aufposnr, wunschtermin, aendstamp, neu_datum, aend_datum) VALUES (1002, 'A-2000', '1', 10, 10, 10, DATE(), DATE() + 1, 1003, 1003, 1003, 10001, 0, 0, '', '0', DATE() - 7, DATE() - 7);
INSERT INTO betaufar VALUES ('1', 'Fertigung', 16777215, 0, 0);
INSERT INTO betstuli (betaufnr, posnr, artnr, menge, einheit) VALUES (1003, 10, 'A-1000', 10, 1);
INSERT INTO betstuli (betaufnr, posnr, artnr, menge, einheit) VALUES (1003, 20, 'A-2000', 10, 1);
* Arbeitsgaenge; 1001/10 laeuft bereits (Zustand 13 Produzieren, 4 Stueck gemeldet)
INSERT INTO betapla (betaufnr, posnr, arbgangnr, bezeich1, kostst, maschplan, zustand, sollstart, sollstuhr, sollende, sollenduhr, beg_datum, beg_uhr, ruestzeit, stueckzeit, stzeitpro, anzres, koststwech, gutmenge, sollstd, timestamp, mde_stamp, neu_datum, aend_datum) VALUES (1001, 10, 'DREHEN', 'Welle drehen', '110', .T., 13, DATE() - 1, '06:00', DATE(), '10:00', DATE() - 1, '06:15', 30, 12, 1, 1, 1, 4, 2.5, '0', '0', DATE() - 7, DATE() - 1);
INSERT INTO betapla (betaufnr, posnr, arbgangnr, bezeich1, kostst, maschplan, zustand, sollstart, sollstuhr, sollende, sollenduhr, ruestzeit, stueckzeit, stzeitpro, anzres, koststwech, sollstd, timestamp, mde_stamp, neu_datum, aend_datum) VALUES (1001, 20, 'FRAESEN', 'Nut fräsen', '120', .T., 1, DATE() + 1, '06:00', DATE() + 1, '08:00', 20, 6, 1, 1, 1, 1.33, '0', '0', DATE() - 7, DATE() - 7);
INSERT INTO betapla (betaufnr, posnr, arbgangnr, bezeich1, kostst, maschplan, zustand, sollstart, sollstuhr, sollende, sollenduhr, ruestzeit, stueckzeit, stzeitpro, anzres, koststwech, sollstd, timestamp, mde_stamp, neu_datum, aend_datum) VALUES (1002, 10, 'FRAESEN', 'Gehäuse fräsen', '120', .T., 1, DATE(), '06:00', DATE(), '11:00', 45, 24, 1, 1, 1, 4.75, '0', '0', DATE() - 7, DATE() - 7);
INSERT INTO betapla (betaufnr, posnr, arbgangnr, bezeich1, kostst, maschplan, zustand, sollstart, sollstuhr, sollende, sollenduhr, ruestzeit, stueckzeit, stzeitpro, anzres, koststwech, sollstd, timestamp, mde_stamp, neu_datum, aend_datum) VALUES (1003, 10, 'MONTAGE', 'Baugruppe montieren', '210', .T., 1, DATE() + 3, '06:00', DATE() + 3, '11:15', 15, 30, 1, 1, 1, 5.25, '0', '0', DATE() - 7, DATE() - 7);
* beide Fraesgaenge spannen in der Vorrichtung 310
INSERT INTO resba (betaufnr, aplapos, posnr, ressnr, bezeich1, typ, zeitzuord, timestamp) VALUES (1001, 20, 1, '310', 'Spannvorrichtung', 2, 1, '0');
INSERT INTO resba (betaufnr, aplapos, posnr, ressnr, bezeich1, typ, zeitzuord, timestamp) VALUES (1002, 10, 1, '310', 'Spannvorrichtung', 2, 1, '0');
INSERT INTO anabmeld VALUES ('1', 1001, 10, 1, DATE() - 1, '06:15', 7, 0, 0, 0, 0.5, '110', '1');
INSERT INTO anabmeld VALUES ('2', 1001, 10, 1, DATE() - 1, '06:45', 7, 4, 0, 0.8, 0, '110', '');

* Bestellungen und Lager
INSERT INTO bestko VALUES (7001, 0, DATE() - 3, 0);
INSERT INTO bestko VALUES (7002, 0, DATE() - 2, 0);
INSERT INTO bestpo (bestnr, posnr, liefnr, artnr, menge, restmenge, bestmenge, meinheit, umrechfakt, lieferdat, aendstamp, aend_datum) VALUES (7001, 1, 20001, 'A-2000', 10, 10, 10, 'Stk', 1, DATE() + 5, '0', DATE() - 3);
INSERT INTO bestpo (bestnr, posnr, liefnr, artnr, menge, restmenge, bestmenge, meinheit, umrechfakt, lieferdat, aendstamp, aend_datum) VALUES (7002, 1, 20001, 'A-1000', 5, 5, 5, 'Stk', 1, DATE() + 10, '0', DATE() - 2);
INSERT INTO lager (artnr, lagerort, lagerplatz, lagbest, aendstamp, aend_datum) VALUES ('A-1000', 'HL', '01-01', 2, '0', DATE() - 30);
INSERT INTO lager (artnr, lagerort, lagerplatz, lagbest, aendstamp, aend_datum) VALUES ('A-2000', 'HL', '01-02', 3, '0', DATE() - 30);
INSERT INTO lager (artnr, lagerort, lagerplatz, lagbest, aendstamp, aend_datum) VALUES ('A-3000', 'HL', '02-01', 0, '0', DATE() - 30);
INSERT INTO laghist VALUES ('A-1000', DATE() - 30, 6, 2);
INSERT INTO lfdnr3 VALUES ('PRODMELD', 0);
INSERT INTO lfdnr3 VALUES ('AVWORKFL', 0);
