-- Mandanten database of the SQL Server stand-in: the tenants and where their ERP database lives.
-- DBSERVER empty: the tenant database is on the same server as this one (the program falls back to it).
CREATE TABLE tab_Mandant (ID UNIQUEIDENTIFIER PRIMARY KEY, NUMMER INT, DBSERVER NVARCHAR(100) COLLATE NOCASE, DBINSTANZ NVARCHAR(60) COLLATE NOCASE, DBNAME NVARCHAR(60) COLLATE NOCASE,
  DBUSER NVARCHAR(60) COLLATE NOCASE, DBPASSWORD NVARCHAR(200) COLLATE NOCASE, KEY1 NVARCHAR(100) COLLATE NOCASE, KEY2 NVARCHAR(100) COLLATE NOCASE);
INSERT INTO tab_Mandant VALUES ('9a000000-0000-0000-0000-000000000001', 1, '', '', 'Produktion', 'leitstand', '', '', '');
