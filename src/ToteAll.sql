-- ToteAll: the tables that src/DataClasses.designer.cs maps.
CREATE TABLE dbo.tbl_ReadyStatus (
    StatusReadyId INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    StatusName VARCHAR(50) NULL,
    Description VARCHAR(500) NULL
);

CREATE TABLE dbo.tbl_Port (
    PortId INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PortName VARCHAR(50) NULL,
    Address NVARCHAR(50) NULL,
    Phone INT NULL,
    Information NVARCHAR(500) NULL,
    CheckPortId INT NOT NULL
);

CREATE TABLE dbo.tbl_Crane (
    CraneId INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CraneName VARCHAR(50) NULL,
    MadeIn VARCHAR(50) NULL,
    CanLoad INT NULL,
    Weight VARCHAR(50) NULL,
    Height VARCHAR(50) NULL,
    PortId INT NOT NULL,
    IsReady INT NOT NULL,
    CONSTRAINT FK_tbl_Crane_tbl_Port FOREIGN KEY (PortId) REFERENCES dbo.tbl_Port (PortId) ON DELETE CASCADE,
    CONSTRAINT FK_tbl_Crane_tbl_ReadyStatus FOREIGN KEY (IsReady) REFERENCES dbo.tbl_ReadyStatus (StatusReadyId) ON DELETE CASCADE
);

CREATE TABLE dbo.tbl_Ship (
    ShipId INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ShipName VARCHAR(50) NULL,
    Manufacture VARCHAR(50) NULL,
    CanLoad INT NULL,
    ClientName INT NOT NULL,
    PortId INT NOT NULL,
    IsReady INT NOT NULL,
    ContainerAmount INT NOT NULL,
    ContainerNeedToUnload INT NULL,
    CONSTRAINT FK_tbl_Ship_tbl_Port FOREIGN KEY (PortId) REFERENCES dbo.tbl_Port (PortId) ON DELETE CASCADE,
    CONSTRAINT FK_tbl_Ship_tbl_ReadyStatus FOREIGN KEY (IsReady) REFERENCES dbo.tbl_ReadyStatus (StatusReadyId)
);

CREATE TABLE dbo.tbl_DockSide (
    DockSideId INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DockSideName VARCHAR(50) NULL,
    TimeDocking DATETIME NULL,
    PortId INT NOT NULL,
    IsReady INT NOT NULL,
    ContainerAmount INT NOT NULL,
    ContainerNeedToLoad INT NULL,
    CONSTRAINT FK_tbl_DockSide_tbl_Port FOREIGN KEY (PortId) REFERENCES dbo.tbl_Port (PortId) ON DELETE CASCADE,
    CONSTRAINT FK_tbl_DockSide_tbl_ReadyStatus FOREIGN KEY (IsReady) REFERENCES dbo.tbl_ReadyStatus (StatusReadyId) ON DELETE CASCADE
);
