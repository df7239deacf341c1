-- The sample DMS database: the tables and columns that Reporting's queries read, as SQLite
-- (the stand-in for the Jet provider in stubs/OleDb opens it). Test 10007 has two distribution
-- boards and 45 observations; test 10008 has no board.
CREATE TABLE [0100_Prüfung] (
  PrüfungID INTEGER PRIMARY KEY,
  Datum TEXT,
  ProtokollNr TEXT
);

CREATE TABLE [0100U_CertNic] (
  PID INTEGER PRIMARY KEY,
  CertNumber TEXT,
  CodeTW TEXT,
  Client TEXT,
  Installation TEXT,
  A6 TEXT,
  A7 TEXT,
  M1 TEXT,
  M2 TEXT,
  M3 TEXT,
  M4 TEXT,
  M5 TEXT,
  M6 TEXT,
  M7 TEXT,
  M8 TEXT,
  M9 TEXT,
  M10 TEXT,
  M11 TEXT,
  M12 TEXT,
  M13 TEXT,
  M14 TEXT,
  M15 TEXT,
  M16 TEXT,
  M17 TEXT,
  M18 TEXT,
  M19 TEXT,
  M20 TEXT,
  M21 TEXT,
  M22 TEXT,
  M23 TEXT,
  M24 TEXT,
  M25 TEXT,
  M26 TEXT,
  M27 TEXT,
  M28 TEXT,
  L1 TEXT,
  L2 TEXT,
  L3 TEXT,
  L4 TEXT,
  L5 TEXT,
  L6 TEXT,
  L7 TEXT,
  L8 TEXT,
  L9 TEXT,
  L10 TEXT
);

CREATE TABLE [0100U_CertNic_Extension] (
  PID INTEGER PRIMARY KEY,
  Inspector TEXT,
  NextInspection TEXT
);

CREATE TABLE [0100U_Observation] (
  ObservationID INTEGER PRIMARY KEY,
  PID INTEGER,
  row INTEGER,
  Description TEXT
);

CREATE TABLE [0100_Verteiler] (
  VerteilerID INTEGER PRIMARY KEY,
  PrüfungID INTEGER,
  Bezeichnung TEXT
);

CREATE TABLE [0100_Stromkreis] (
  StromkreisID INTEGER PRIMARY KEY,
  VerteilerID INTEGER,
  Bezeichnung TEXT
);

CREATE TABLE [0100_Messung] (
  MessungID INTEGER PRIMARY KEY,
  StromkreisID INTEGER,
  Wert REAL
);

INSERT INTO [0100_Prüfung] VALUES (10007, '2026-11-20', 'P-2026-0107'), (10008, '2026-11-27', 'P-2026-0108');

-- A6 holds 160 and A7 152 tab-separated fields.
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 160)
INSERT INTO [0100U_CertNic] (PID, CertNumber, CodeTW, Client, Installation, A6, A7, M1, M2, M3, L1, L2)
SELECT t.PID, t.CertNumber, t.CodeTW, t.Client, t.Installation,
  (SELECT group_concat('A6 field ' || i, char(9)) FROM n),
  (SELECT group_concat('A7 field ' || i, char(9)) FROM n WHERE i <= 152),
  'TN-C-S', '230 V', '50 Hz', '3 x 63 A', 'Type B'
FROM (SELECT 10007 AS PID, 'NIC-10007' AS CertNumber, 'TW1' AS CodeTW, 'Harbour Works Ltd' AS Client, '12 Quay Street, Galway' AS Installation
      UNION ALL SELECT 10008, 'NIC-10008', 'TW2', 'Ann Murphy', '3 Mill Lane, Sligo') AS t;

INSERT INTO [0100U_CertNic_Extension] VALUES (10007, 'J. Byrne', '2031-11-20'), (10008, 'J. Byrne', '2031-11-27');

WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 45)
INSERT INTO [0100U_Observation] (PID, row, Description) SELECT 10007, i, 'Observation ' || i FROM n;
INSERT INTO [0100U_Observation] (PID, row, Description) VALUES (10008, 2, 'Socket cover cracked'), (10008, 1, 'No RCD label');

INSERT INTO [0100_Verteiler] VALUES (1, 10007, 'Main board'), (2, 10007, 'Garage board');
INSERT INTO [0100_Stromkreis] VALUES (11, 1, 'Lighting'), (12, 1, 'Sockets'), (13, 1, 'Cooker'), (21, 2, 'Door'), (22, 2, 'Charger');
INSERT INTO [0100_Messung] VALUES (111, 11, 0.42), (121, 12, 0.61), (122, 12, 0.58), (131, 13, 0.35), (211, 21, 0.77), (221, 22, 0.29);
