-- Stand-in for the built-in parts workbook sah/parts-<language>.xls that the built-in parts dialog (Fensarex.StrakonDialogs SahPartsDialog)
-- reads through the Excel ODBC driver: here a SQLite database (built into out/sah/parts.xls, copied into the host
-- folder's data folder), its sheet Parts$ a table with the columns the dialog's queries name. Empty cells are NULL,
-- as the Excel driver reads them. Part numbers: main parts below 5000, additional parts (nail plate, inner cap,
-- recess cone) from 5000 on, as Exports.ShowSahPartsDialog sorts the parts it is given.
CREATE TABLE [Parts$] (SerialNumber INTEGER, Kind TEXT, Diameter INTEGER, Load TEXT, Model TEXT, Type TEXT,
  Length INTEGER, PartNumber TEXT, Part TEXT, PartNumber01 TEXT, Part01 TEXT, PartNumber02 TEXT, Part02 TEXT,
  APN01 TEXT, AP01 TEXT, APN02 TEXT, AP02 TEXT, Overview TEXT, BarEnd TEXT, LockNut INTEGER);
INSERT INTO [Parts$] VALUES
(1, 'Connecting Bar', 12, 'Standard', 'Bar with coupler', 'Bar with coupler', 40, 'SP1012', 'Coupler d12', 'SP2012', 'Connecting bar d12, threaded', NULL, NULL, 'SP7012', 'Recess cone d12', NULL, NULL, NULL, NULL, 0),
(2, 'Connecting Bar', 12, 'Standard', 'Bar with position coupler', 'Bar with position coupler', 60, 'SP1112', 'Position coupler d12', 'SP2012', 'Connecting bar d12, threaded', 'SP3012', 'Lock nut d12', 'SP7012', 'Recess cone d12', NULL, NULL, NULL, NULL, 1),
(3, 'Connecting Bar', 12, 'Fatigue', 'Bar with coupler', 'Bar with coupler', 50, 'SP1212', 'Fatigue coupler d12', 'SP2212', 'Connecting bar d12, fatigue', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 0),
(4, 'Connecting Bar', 16, 'Standard', 'Bar with coupler', 'Bar with coupler', 50, 'SP1016', 'Coupler d16', 'SP2016', 'Connecting bar d16, threaded', NULL, NULL, 'SP7016', 'Recess cone d16', NULL, NULL, NULL, NULL, 0),
(5, 'Connecting Bar', 16, 'Fatigue', 'Bar with coupler', 'Bar with coupler', 64, 'SP1216', 'Fatigue coupler d16', 'SP2216', 'Connecting bar d16, fatigue', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 0),
(6, 'Connecting Bar', 20, 'Heavy', 'Bar with coupler', 'Bar with coupler', 80, 'SP1320', 'Heavy coupler d20', 'SP2320', 'Connecting bar d20, heavy', NULL, NULL, 'SP7020', 'Recess cone d20', NULL, NULL, NULL, NULL, 0),
(11, 'Coupling Bar', 12, 'Standard', 'Coupler', 'Coupler', 40, 'SP1012', 'Coupler d12', 'SP2512', 'Coupling bar d12, threaded', NULL, NULL, 'SP5012', 'Nail plate d12', 'SP6012', 'Inner cap d12', NULL, NULL, 0),
(12, 'Coupling Bar', 12, 'Standard', 'Position coupler', 'Position coupler', 60, 'SP1112', 'Position coupler d12', 'SP2512', 'Coupling bar d12, threaded', 'SP3012', 'Lock nut d12', 'SP5012', 'Nail plate d12', NULL, NULL, NULL, NULL, 1),
(13, 'Coupling Bar', 16, 'Standard', 'Coupler', 'Coupler', 50, 'SP1016', 'Coupler d16', 'SP2516', 'Coupling bar d16, threaded', NULL, NULL, 'SP5016', 'Nail plate d16', 'SP6016', 'Inner cap d16', NULL, NULL, 0),
(14, 'Coupling Bar', 16, 'Fatigue', 'Coupler', 'Coupler', 64, 'SP1216', 'Fatigue coupler d16', 'SP2616', 'Coupling bar d16, fatigue', NULL, NULL, NULL, NULL, 'SP6016', 'Inner cap d16', NULL, NULL, 0);
