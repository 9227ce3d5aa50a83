-- MDE database of the SQL Server stand-in: machine data per production order and operation position.
CREATE TABLE [Fertigung Auftrag] ([Auftr Nr] INT, [Arbg Nr] INT, [Losgröße] INT,
  [St Gesamt Ist] INT, [Ausschuß] INT, [Rüst/Fixzeit Std] DECIMAL(9,2), [Stillstandszeit 2] DECIMAL(9,2),
  [Soll sec/St] DECIMAL(9,1), [Ist sec/St] DECIMAL(9,1));
-- the running operation: order 1001, position 10 on the lathe 110
INSERT INTO [Fertigung Auftrag] VALUES (1001, 10, 10, 6, 0, 1.00, 1.25, 1800.0, 1750.0);
