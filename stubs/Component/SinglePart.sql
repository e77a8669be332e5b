-- Stand-in for the component library that the machine's software installs (SinglePart.mdb).
-- The OLE DB stand-in (stubs/OleDb) runs this script into a new SQLite database on first use.
-- Text compares ignore case, as Jet's do.
CREATE TABLE PART (
    Code TEXT COLLATE NOCASE,
    PkgCode TEXT COLLATE NOCASE,
    PkgType TEXT COLLATE NOCASE,
    Feeder TEXT,
    Reel TEXT,
    PickAngle REAL,
    Pick_Delay INTEGER,
    FeederIndexPitch TEXT,
    PickRetry INTEGER
);
INSERT INTO PART VALUES ('IC_QFP44', 'QFP44', 'LEAD', '24mm', 'Tray', 0, 3, '16mm', 3);
INSERT INTO PART VALUES ('R_0603', 'R0603', 'LEAD', '8mm', 'Paper', 0, 3, '4mm', 3);
INSERT INTO PART VALUES ('U_BGA64', 'BGA64', 'BGA', '16mm', 'Tray', 0, 3, '12mm', 3);
INSERT INTO PART VALUES ('U_BGA49_CHECKER', 'BGA49_CHK', 'BGA', '16mm', 'Tray', 0, 3, '12mm', 3);
INSERT INTO PART VALUES ('U_BGA16_MAP', 'BGA16_MAP', 'BGA', '12mm', 'Tray', 0, 3, '8mm', 3);
INSERT INTO PART VALUES ('J_CONN', 'CONN_ODD', 'ODD', '24mm', 'Tray', 90, 3, '16mm', 3);
