* Freie Tabelle MANDANT im Hauptverzeichnis der Datenbestände (neben M01).
CREATE TABLE mandant FREE (mandantnr C(3), mandantbez C(40));
INSERT INTO mandant VALUES ('M01', 'Musterfirma Zerspanung und Montage');
