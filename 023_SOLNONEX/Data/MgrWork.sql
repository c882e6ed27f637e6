-- MgrWork.db: one row per data file a recorder starts, as the history lists them; empty of rows.
-- TUpgradeDB.UpMgrWork adds the WorkChlZHRet table at start.
CREATE TABLE [Work] (
[ID] INTEGER PRIMARY KEY,
[ChlNID] VARCHAR(50),
[ChlCaption] VARCHAR(100),
[DH] VARCHAR(50),
[sDataFile] VARCHAR(255),
[KSDate] DATETIME
);
