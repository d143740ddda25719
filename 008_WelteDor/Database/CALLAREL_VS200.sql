-- Template of the main VS200 database (Database\CALLAREL_VS200.mdb), made at build time as an
-- SQLite file for the Jet stand-in in stubs/OleDb. Columns as declared in DbTableHosts,
-- DbTableHostAddress and DbTableCloud.
CREATE TABLE [Hosts] (
    [Id] INTEGER NOT NULL PRIMARY KEY,
    [HostRecordId] DOUBLE NOT NULL UNIQUE,
    [FirstName] VARCHAR(100),
    [Surname] VARCHAR(100),
    [Phone] VARCHAR(100),
    [Email] VARCHAR(100),
    [NickName] VARCHAR(100),
    [IDNumber] VARCHAR(16) NOT NULL,
    [LastUpdated] DATETIME NOT NULL
);
CREATE TABLE [HostAddress] (
    [Id] INTEGER NOT NULL PRIMARY KEY,
    [AddressRecordId] DOUBLE NOT NULL UNIQUE,
    [HostRecordId] DOUBLE NOT NULL,
    [Address] VARCHAR(100) NOT NULL,
    [VisitAG] INTEGER,
    [LastUpdated] DATETIME NOT NULL
);
CREATE TABLE [Cloud] (
    [Id] INTEGER NOT NULL PRIMARY KEY,
    [LastConnectedDt] DATETIME
);
