-- Data.fmdb: the template each data file (.ndat) is copied from. work_list holds the samples the
-- recorders write and the viewer reads, XTCS the file's settings; empty of rows.
-- TUpgradeDB.UpDataFile adds Ah, Ahxsw, Wh and Whxsw to work_list at start. The N1200 and N3410
-- recorders create their own tables (N1200WorkList, N1200ChlList, N3410WorkList, N3410ChlList) in
-- each new file.
CREATE TABLE [work_list] (
[ID] INTEGER PRIMARY KEY,
[DetailRunTime] DOUBLE DEFAULT(-99),
[SysTime] VARCHAR(50),
[SysTimeF] DOUBLE,
[VValue] DOUBLE DEFAULT(-99),
[Vxsw] INTEGER DEFAULT 3,
[AValue] DOUBLE DEFAULT(-99),
[Axsw] INTEGER DEFAULT 3,
[PValue] DOUBLE DEFAULT(-99),
[Pxsw] INTEGER DEFAULT 3,
[RValue] DOUBLE DEFAULT(-99),
[Rxsw] INTEGER DEFAULT 3,
[QValue] DOUBLE DEFAULT(-99),
[Qxsw] INTEGER DEFAULT 3,
[TValue] DOUBLE DEFAULT(-99),
[Txsw] INTEGER DEFAULT 3
);
CREATE TABLE [XTCS] (
[ID] INTEGER PRIMARY KEY,
[CSName] VARCHAR(50),
[CSValue] VARCHAR(255)
);
