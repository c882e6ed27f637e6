-- MgrMeasure.db: the devices (cards), their channels and hosts, and each channel's own settings,
-- as the device configurations write them and the hosts read them; empty of rows.
-- TUpgradeDB.UpMgrMeasure adds M_V_xsw, M_I_xsw, DevBB, DevLX and DevLXID to MC8K, M_U, M_I,
-- DevLX and DevLXID to MC8KChl, and DevLX and DevLXID to MC8KIP at start.
CREATE TABLE [MC8K] (
[ID] INTEGER PRIMARY KEY,
[NID] VARCHAR(50),
[TXMode] INTEGER DEFAULT 0,
[LanHost] VARCHAR(50),
[LanPort] INTEGER DEFAULT 0,
[LanMAC] VARCHAR(50),
[ComName] VARCHAR(50),
[ComBoudrate] INTEGER DEFAULT 0,
[ComCheck] INTEGER DEFAULT 0,
[SystemID] INTEGER DEFAULT 0,
[ChlCount] INTEGER DEFAULT 0,
[M_version] VARCHAR(50),
[LB] INTEGER DEFAULT 0,
[M_V] DOUBLE DEFAULT 0,
[M_VMin] DOUBLE DEFAULT 0,
[M_I] DOUBLE DEFAULT 0,
[M_IMin] DOUBLE DEFAULT 0,
[M_P] DOUBLE DEFAULT 0,
[M_PMin] DOUBLE DEFAULT 0,
[M_R] DOUBLE DEFAULT 0,
[M_RMin] DOUBLE DEFAULT 0,
[M_RatedV] DOUBLE DEFAULT 0,
[M_RatedA] DOUBLE DEFAULT 0,
[M_RatedP] DOUBLE DEFAULT 0
);
CREATE TABLE [MC8KChl] (
[ID] INTEGER PRIMARY KEY,
[CardID] VARCHAR(50),
[NID] VARCHAR(50),
[Address] INTEGER DEFAULT 0
);
CREATE TABLE [MC8KIP] (
[ID] INTEGER PRIMARY KEY,
[LanHost] VARCHAR(50),
[LanPort] INTEGER DEFAULT 0
);
CREATE TABLE [MCConfigChl] (
[ID] INTEGER PRIMARY KEY,
[ChlNID] VARCHAR(50),
[Caption] VARCHAR(100),
[Enabled] INTEGER DEFAULT 1
);
