-- The shop's database (SQL Server). Tables in the column order the DALs read them by position;
-- identity keys where the code never sets the key (the older layer adds user types without one);
-- non-key columns nullable, numbers and bits defaulting to 0 as the records' own fields do.

CREATE TABLE GameServer (
    ID varchar(255) NOT NULL,
    GAMEID varchar(255) NULL,
    GAMENAME varchar(255) NULL,
    AREA varchar(255) NULL,
    SERVER varchar(255) NULL,
    SX float NULL DEFAULT 0,
    PRIMARY KEY (ID)
)
GO

CREATE TABLE GarsaVan (
    Id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Mobile varchar(255) NULL,
    Money float NULL DEFAULT 0,
    CzDate datetime NULL,
    RealDate datetime NULL,
    Channel int NULL DEFAULT 0,
    Flag int NULL DEFAULT 0,
    OutMoney float NULL DEFAULT 0,
    CzType int NULL DEFAULT 0,
    UserName varchar(255) NULL,
    Status int NULL DEFAULT 0,
    BuyMoney float NULL DEFAULT 0,
    TelType int NULL DEFAULT 0,
    CradType varchar(255) NULL,
    CradNum varchar(255) NULL,
    CradPassword varchar(255) NULL,
    ComNum varchar(255) NULL
)
GO

CREATE TABLE GarsaVanCard (
    Id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserName varchar(255) NULL,
    AddName varchar(255) NULL,
    CardNo varchar(255) NULL,
    PassWord varchar(255) NULL,
    AddTime datetime NULL,
    Flag int NULL DEFAULT 0,
    UpdateTime datetime NULL,
    Ip varchar(255) NULL,
    ParValue float NULL DEFAULT 0,
    NoMoney bit NULL DEFAULT 0
)
GO

CREATE TABLE JGameRegion (
    CategoryCode varchar(255) NOT NULL,
    CategoryName varchar(255) NULL,
    RegionID varchar(255) NOT NULL,
    RegionName varchar(255) NULL,
    RegionValue varchar(255) NULL,
    List_Order varchar(255) NULL,
    PRIMARY KEY (CategoryCode, RegionID)
)
GO

CREATE TABLE JGameServer (
    RegionID varchar(255) NOT NULL,
    ServerID varchar(255) NOT NULL,
    ServerName varchar(255) NULL,
    ServerValue varchar(255) NULL,
    List_Order varchar(255) NULL,
    PRIMARY KEY (RegionID, ServerID)
)
GO

CREATE TABLE JProduct (
    CategoryCode varchar(255) NOT NULL,
    ProductCode varchar(255) NOT NULL,
    ProductFullName nvarchar(2000) NULL,
    UseType varchar(255) NULL,
    SupplierID bigint NULL DEFAULT 0,
    ParPrice float NULL DEFAULT 0,
    PurchasePrice float NULL DEFAULT 0,
    PRIMARY KEY (CategoryCode, ProductCode)
)
GO

CREATE TABLE OfBigCard (
    Classid varchar(255) NOT NULL,
    Cardname varchar(255) NULL,
    PRIMARY KEY (Classid)
)
GO

CREATE TABLE OfDetileCardInfo (
    Cardid varchar(255) NOT NULL,
    Pervalue money NULL DEFAULT 0,
    Inprice money NULL DEFAULT 0,
    Sysddprice money NULL DEFAULT 0,
    Sysdd1price money NULL DEFAULT 0,
    Sysdd2price money NULL DEFAULT 0,
    Memberprice money NULL DEFAULT 0,
    Innum int NULL DEFAULT 0,
    Cardname varchar(255) NULL,
    Othername varchar(255) NULL,
    Amounts varchar(255) NULL,
    Subclassid varchar(255) NULL,
    Classtype int NULL DEFAULT 0,
    Fullcostsite varchar(255) NULL,
    Caption varchar(255) NULL,
    Lastreftime varchar(255) NULL,
    Parentcardid varchar(255) NULL,
    Parentcardname varchar(255) NULL,
    PRIMARY KEY (Cardid)
)
GO

CREATE TABLE Ofsmallcard (
    Cardid varchar(255) NOT NULL,
    Classid varchar(255) NULL,
    Cardname varchar(255) NULL,
    DetailContent varchar(255) NULL,
    Compty varchar(255) NULL,
    Usecity varchar(255) NULL,
    Usemethod varchar(255) NULL,
    Fullcostsite varchar(255) NULL,
    Proare varchar(255) NULL,
    ServiceNum varchar(255) NULL,
    Classname varchar(255) NULL,
    PRIMARY KEY (Cardid)
)
GO

CREATE TABLE Sequences (
    TableName varchar(255) NOT NULL,
    NextID varchar(255) NULL,
    PRIMARY KEY (TableName)
)
GO

CREATE TABLE YbActivation (
    ActivationName varchar(255) NOT NULL,
    CreateUserName varchar(255) NOT NULL,
    State int NULL DEFAULT 0,
    CreateDate datetime NULL,
    UseUserName varchar(255) NULL,
    PRIMARY KEY (ActivationName, CreateUserName)
)
GO

CREATE TABLE YbAddMoney (
    Id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CardPassword varchar(255) NULL,
    UserName varchar(255) NULL,
    AddUser varchar(255) NULL,
    Money float NULL DEFAULT 0,
    AddDate datetime NULL
)
GO

CREATE TABLE YbAdminParameter (
    KeyName varchar(255) NOT NULL,
    Value nvarchar(2000) NULL,
    PRIMARY KEY (KeyName)
)
GO

CREATE TABLE YbAdminSysFun (
    NodeId int NOT NULL DEFAULT 0,
    DisplayName varchar(255) NULL,
    NodeURL varchar(255) NULL,
    DisplayOrder int NULL DEFAULT 0,
    ParentNodeId int NULL DEFAULT 0,
    PRIMARY KEY (NodeId)
)
GO

CREATE TABLE YbAffiche (
    Id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Message nvarchar(2000) NULL,
    UserName varchar(255) NULL,
    MessageTime datetime NULL
)
GO

CREATE TABLE YbAfficheInfo (
    ToUserName varchar(255) NOT NULL,
    AfficheId bigint NOT NULL DEFAULT 0,
    MessageState bit NULL DEFAULT 0,
    PRIMARY KEY (ToUserName, AfficheId)
)
GO

CREATE TABLE YbAgent (
    Id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AddUser varchar(255) NULL,
    UserName varchar(255) NULL,
    UserTypeID int NULL DEFAULT 0,
    Money float NULL DEFAULT 0,
    AddDate datetime NULL,
    Flag int NULL DEFAULT 0
)
GO

CREATE TABLE YbAutoAdd (
    Id varchar(255) NOT NULL,
    UserName varchar(255) NULL,
    AddTime datetime NULL,
    LogisticsId varchar(255) NULL,
    Cost float NULL DEFAULT 0,
    OrderId varchar(255) NULL,
    Flag int NULL DEFAULT 0,
    PRIMARY KEY (Id)
)
GO

CREATE TABLE YbAutoAddMoney (
    Id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserName varchar(255) NULL,
    AddTime datetime NULL,
    LogisticsID varchar(255) NULL,
    Cost float NULL DEFAULT 0,
    Wangwang varchar(255) NULL,
    Taobaosid varchar(255) NULL,
    Ischeck varchar(255) NULL
)
GO

CREATE TABLE YbBalance (
    UserName varchar(255) NOT NULL,
    Money float NULL DEFAULT 0,
    PRIMARY KEY (UserName)
)
GO

CREATE TABLE YbBlacklist (
    BlackName varchar(255) NOT NULL,
    UserName varchar(255) NOT NULL,
    Flag int NOT NULL DEFAULT 0,
    PRIMARY KEY (UserName, BlackName, Flag)
)
GO

CREATE TABLE YbBuyProduct (
    ProductId bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProductName varchar(255) NULL,
    TypeId bigint NULL DEFAULT 0,
    UserName varchar(255) NULL,
    BuyPrice float NULL DEFAULT 0,
    ProUpDate datetime NULL,
    ProDays int NULL DEFAULT 0,
    BeginDate datetime NULL,
    EndDate datetime NULL,
    ClickPrice float NULL DEFAULT 0,
    Images varchar(255) NULL,
    LinkAddress varchar(255) NULL,
    Flag int NULL DEFAULT 0
)
GO

CREATE TABLE YbCardType (
    CardTypeId varchar(255) NOT NULL,
    CardName varchar(255) NULL,
    Memo varchar(255) NULL,
    PRIMARY KEY (CardTypeId)
)
GO

CREATE TABLE YbClickRemark (
    Id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserName varchar(255) NULL,
    ClickUserName varchar(255) NULL,
    ProductId bigint NULL DEFAULT 0,
    ClickPrice float NULL DEFAULT 0,
    ClickDate datetime NULL,
    Ip varchar(255) NULL,
    BeginPrice float NULL DEFAULT 0,
    EndPrice float NULL DEFAULT 0,
    Flag int NULL DEFAULT 0
)
GO

CREATE TABLE YbDayRemark (
    ProductId bigint NOT NULL DEFAULT 0,
    UserName varchar(255) NOT NULL,
    PRIMARY KEY (ProductId, UserName)
)
GO

CREATE TABLE YbFriendList (
    UserName varchar(255) NOT NULL,
    FriendUserName varchar(255) NOT NULL,
    FriendNickName nvarchar(2000) NULL,
    Images varchar(255) NULL,
    Memo nvarchar(2000) NULL,
    GroupId int NULL DEFAULT 0,
    PRIMARY KEY (UserName, FriendUserName)
)
GO

CREATE TABLE YbGameProduct (
    ProductId bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    GameTypeId bigint NULL DEFAULT 0,
    ProductName varchar(255) NULL,
    BuyPrice float NULL DEFAULT 0,
    FullcostPrice float NULL DEFAULT 0,
    InterfaceName varchar(255) NULL,
    DiamondDisCountCost float NULL DEFAULT 0,
    PopulaceDisCountCost float NULL DEFAULT 0,
    UpdateDate datetime NULL,
    Amount int NULL DEFAULT 0,
    VictualerType int NULL DEFAULT 0,
    OnLine int NULL DEFAULT 0,
    InterfaceProName varchar(255) NULL
)
GO

CREATE TABLE YbGameType (
    GameTypeId bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    GameName varchar(255) NULL,
    Remark varchar(255) NULL
)
GO

CREATE TABLE YbInformation (
    Id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    FromUserName varchar(255) NULL,
    ToUserName varchar(255) NULL,
    Message nvarchar(2000) NULL,
    MessageState bit NULL DEFAULT 0,
    MessageTime datetime NULL
)
GO

CREATE TABLE YbLoginLog (
    Id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IPAddress varchar(255) NULL,
    City nvarchar(2000) NULL,
    LoginDate datetime NULL,
    UserName varchar(255) NULL
)
GO

CREATE TABLE YbLonginInfo (
    UserName varchar(255) NOT NULL,
    Ip varchar(255) NULL,
    LoginDate datetime NULL,
    PRIMARY KEY (UserName)
)
GO

CREATE TABLE YbMoneyCard (
    Id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CardNo varchar(255) NULL,
    Password varchar(255) NULL,
    AddTime datetime NULL,
    Status int NULL DEFAULT 0,
    UserDateTime datetime NULL,
    DiamondDisConntCost float NULL DEFAULT 0,
    BuyPrice float NULL DEFAULT 0,
    Person varchar(255) NULL,
    Cost float NULL DEFAULT 0,
    CardTypeId varchar(255) NULL,
    UserPath varchar(255) NULL,
    Flag int NULL DEFAULT 0,
    BuyPerson varchar(255) NULL,
    Area varchar(255) NULL,
    OperatorId int NULL DEFAULT 0
)
GO

CREATE TABLE YbNetGame (
    NetGameId bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    GameName varchar(255) NULL,
    AreaName varchar(255) NULL,
    ServerName varchar(255) NULL,
    Remark varchar(255) NULL
)
GO

CREATE TABLE YbNetGameProduct (
    ProductId bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    NetGameId bigint NULL DEFAULT 0,
    ProductName varchar(255) NULL,
    BuyPrice float NULL DEFAULT 0,
    FullcostPrice float NULL DEFAULT 0,
    InterfaceName varchar(255) NULL,
    DiamondDisCountCost float NULL DEFAULT 0,
    PopulaceDisCountCost float NULL DEFAULT 0,
    UpdateDate datetime NULL,
    Amount int NULL DEFAULT 0,
    VictualerType int NULL DEFAULT 0,
    OnLine int NULL DEFAULT 0,
    InterfaceProName varchar(255) NULL
)
GO

CREATE TABLE YbOrder (
    Id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserName varchar(255) NULL,
    ChargeNum varchar(255) NULL,
    OperatorId int NULL DEFAULT 0,
    DisCountCost float NULL DEFAULT 0,
    FullCost float NULL DEFAULT 0,
    Area varchar(255) NULL,
    AddTime datetime NULL,
    ChargeTime datetime NULL,
    Status int NULL DEFAULT 0,
    InterFaceFlag varchar(255) NULL,
    Ip varchar(255) NULL,
    OrderId varchar(255) NULL,
    ChargeType int NULL DEFAULT 0,
    InterfaceType int NULL DEFAULT 0,
    ChargeAmount int NULL DEFAULT 0,
    BuyUserName varchar(255) NULL,
    Sid varchar(255) NULL,
    SalePrice float NULL DEFAULT 0,
    LogisticeId varchar(255) NULL,
    Product varchar(255) NULL,
    Types int NULL DEFAULT 0,
    Title varchar(255) NULL,
    IsDownLoad int NULL DEFAULT 0,
    IsDelivery int NULL DEFAULT 0,
    ProductId varchar(255) NULL,
    TyporderId varchar(255) NULL,
    RemoteId varchar(255) NULL,
    BuyMoney float NULL DEFAULT 0,
    Flag int NULL DEFAULT 0,
    MsgState int NULL DEFAULT 0,
    GameServerName varchar(255) NULL,
    GameRegionName varchar(255) NULL,
    InterfaceOrderId varchar(255) NULL
)
GO

CREATE TABLE YbPaipai (
    UserName varchar(255) NOT NULL,
    PaipaiName varchar(255) NULL,
    PaipaiPassword varchar(255) NULL,
    DataType int NULL DEFAULT 0,
    PRIMARY KEY (UserName)
)
GO

CREATE TABLE YbPhoneAccess (
    Id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Number nvarchar(2000) NULL,
    Province nvarchar(2000) NULL,
    City nvarchar(2000) NULL,
    Code nvarchar(2000) NULL,
    PostNum nvarchar(2000) NULL,
    Simtype nvarchar(2000) NULL
)
GO

CREATE TABLE YbProduct (
    Id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProductId varchar(255) NULL,
    ProductName varchar(255) NULL,
    Cost float NULL DEFAULT 0,
    Area varchar(255) NULL,
    OperatorName varchar(255) NULL,
    OnLine int NULL DEFAULT 0,
    BuyPrice float NULL DEFAULT 0,
    InterfaceName varchar(255) NULL,
    TypeName varchar(255) NULL,
    DiamondDisCountCost float NULL DEFAULT 0,
    PopulaceDisCountCost float NULL DEFAULT 0,
    UpdateDate datetime NULL
)
GO

CREATE TABLE YbProductDiscount (
    ProductTypeId varchar(255) NOT NULL,
    UserTypeId int NULL DEFAULT 0,
    Discount float NULL DEFAULT 0,
    Person varchar(255) NULL,
    Date datetime NULL,
    PRIMARY KEY (ProductTypeId)
)
GO

CREATE TABLE YbProductType (
    TypeId varchar(255) NOT NULL,
    TypeName varchar(255) NULL,
    Memo varchar(255) NULL,
    InterfaceName varchar(255) NULL,
    PRIMARY KEY (TypeId)
)
GO

CREATE TABLE YbShopParameter (
    UserName varchar(255) NOT NULL,
    IsTbAuto bit NULL DEFAULT 0,
    TbKeyword varchar(255) NULL,
    IsTbBuyAppraise bit NULL DEFAULT 0,
    TbBuyAppraise nvarchar(2000) NULL,
    IsTbSaleAppraise bit NULL DEFAULT 0,
    TbSaleAppraise nvarchar(2000) NULL,
    IsPpAuto bit NULL DEFAULT 0,
    PpKeyword varchar(255) NULL,
    IsPpBuyAppraise bit NULL DEFAULT 0,
    PpBuyAppraise nvarchar(2000) NULL,
    IsPpSaleAppraise bit NULL DEFAULT 0,
    PpSaleAppraise nvarchar(2000) NULL,
    IsYaAuto bit NULL DEFAULT 0,
    YaKeyword varchar(255) NULL,
    IsYaBuyAppraise bit NULL DEFAULT 0,
    YaBuyAppraise nvarchar(2000) NULL,
    IsYaSaleAppraise bit NULL DEFAULT 0,
    YaSaleAppraise nvarchar(2000) NULL,
    IsGain bit NULL DEFAULT 0,
    Money float NULL DEFAULT 0,
    IsCount bit NULL DEFAULT 0,
    Amount bigint NULL DEFAULT 0,
    RefurbishDate bigint NULL DEFAULT 0,
    Franchiser varchar(255) NULL,
    LeaveWord nvarchar(2000) NULL,
    IsDiqu bit NULL DEFAULT 0,
    IsYunyingshang bit NULL DEFAULT 0,
    IsQipao bit NULL DEFAULT 0,
    IsCardSend bit NULL DEFAULT 0,
    CardKeyword varchar(255) NULL,
    CardLeaveWord nvarchar(2000) NULL,
    IsQudao bit NULL DEFAULT 0,
    PRIMARY KEY (UserName)
)
GO

CREATE TABLE YbShopRate (
    Id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Ip varchar(255) NULL,
    Created varchar(255) NULL,
    UrlReferrer varchar(255) NULL,
    Taobao varchar(255) NULL
)
GO

CREATE TABLE YbSysFun (
    SysId varchar(255) NOT NULL,
    SysName varchar(255) NULL,
    IsShow bit NULL DEFAULT 0,
    ParentId varchar(255) NULL,
    PRIMARY KEY (SysId)
)
GO

CREATE TABLE YbSysParameter (
    UserName varchar(255) NOT NULL,
    IsLanguage int NULL DEFAULT 0,
    Language varchar(255) NULL,
    Tel varchar(255) NULL,
    Failed int NULL DEFAULT 0,
    IsMoney int NULL DEFAULT 0,
    Money float NULL DEFAULT 0,
    Franchiser varchar(255) NULL,
    PayPwd int NULL DEFAULT 0,
    IsAutoOrder bit NULL DEFAULT 0,
    AutoOrderContent nvarchar(2000) NULL,
    PRIMARY KEY (UserName)
)
GO

CREATE TABLE YbTaobao (
    UserName varchar(255) NOT NULL,
    TaobaoName varchar(255) NULL,
    TaobaoPassword varchar(255) NULL,
    DataType int NULL DEFAULT 0,
    PRIMARY KEY (UserName)
)
GO

CREATE TABLE YbTrustServe (
    Num int NOT NULL DEFAULT 0,
    Note varchar(255) NULL,
    Price float NULL DEFAULT 0,
    PRIMARY KEY (Num)
)
GO

CREATE TABLE YbTrustUser (
    UserName varchar(255) NOT NULL,
    StartDate datetime NULL,
    EndDate datetime NULL,
    Num int NULL DEFAULT 0,
    Status int NULL DEFAULT 0,
    Flag int NOT NULL DEFAULT 0,
    PRIMARY KEY (UserName, Flag)
)
GO

CREATE TABLE YbUser (
    UserName varchar(255) NOT NULL,
    Password varchar(255) NULL,
    UserCode varchar(255) NULL,
    UserTypeID int NULL DEFAULT 0,
    EMail varchar(255) NULL,
    LoginTimes int NULL DEFAULT 0,
    LastTime datetime NULL,
    LastIP varchar(255) NULL,
    Money float NULL DEFAULT 0,
    Tel varchar(255) NULL,
    QQ varchar(255) NULL,
    Address varchar(255) NULL,
    Person varchar(255) NULL,
    BuyDate datetime NULL,
    RegeditDate datetime NULL,
    NetWorkBind bit NULL DEFAULT 0,
    HardMessage varchar(255) NULL,
    Status int NULL DEFAULT 0,
    SuperAgent varchar(255) NULL,
    LockForm bit NULL DEFAULT 0,
    City varchar(255) NULL,
    PayPassWord varchar(255) NULL,
    VipIntegral float NULL DEFAULT 0,
    PRIMARY KEY (UserName)
)
GO

CREATE TABLE YbUserFavor (
    UserName varchar(255) NOT NULL,
    SysNames varchar(255) NULL,
    PRIMARY KEY (UserName)
)
GO

CREATE TABLE YbUserFinance (
    Id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserName varchar(255) NULL,
    ChargeType varchar(255) NULL,
    Cost money NULL DEFAULT 0,
    AddTime datetime NULL,
    OrderId varchar(255) NULL,
    ChargeNum varchar(255) NULL,
    ChargeBefore money NULL DEFAULT 0,
    ChargeAfter money NULL DEFAULT 0,
    Memo nvarchar(2000) NULL,
    TableName varchar(255) NULL
)
GO

CREATE TABLE YbUserInfo (
    UserName varchar(255) NOT NULL,
    NickName varchar(255) NULL,
    Flag bit NULL DEFAULT 0,
    PRIMARY KEY (UserName)
)
GO

CREATE TABLE YbUserParameter (
    UserName varchar(255) NOT NULL,
    ShowTaoBao bit NULL DEFAULT 0,
    ShowYouA bit NULL DEFAULT 0,
    ShowPaiPai bit NULL DEFAULT 0,
    ShowAffiche bit NULL DEFAULT 0,
    ShowState bit NULL DEFAULT 0,
    PRIMARY KEY (UserName)
)
GO

CREATE TABLE YbUserType (
    TypeID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TypeName varchar(255) NULL,
    Level int NULL DEFAULT 0,
    SoftPrice float NULL DEFAULT 0,
    ReturnPrice1 float NULL DEFAULT 0,
    ReturnPrice2 float NULL DEFAULT 0
)
GO

CREATE TABLE YbVictualer (
    VictualerId int NOT NULL DEFAULT 0,
    VictualerName varchar(255) NULL,
    FlatRoof varchar(255) NULL,
    Address varchar(255) NULL,
    PRIMARY KEY (VictualerId)
)
GO

CREATE TABLE YbVipIntegral (
    Id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserName varchar(255) NULL,
    VipType varchar(255) NULL,
    CreateVip float NULL DEFAULT 0,
    UseUserName varchar(255) NULL,
    CreateDate datetime NULL,
    VipIntegral float NULL DEFAULT 0,
    VipIntegralBefore float NULL DEFAULT 0,
    VipIntegralAfter float NULL DEFAULT 0,
    Standby varchar(255) NULL
)
GO

CREATE TABLE YbYouA (
    UserName varchar(255) NOT NULL,
    YouAName varchar(255) NULL,
    YouAPassword varchar(255) NULL,
    DataType int NULL DEFAULT 0,
    PRIMARY KEY (UserName)
)
GO
-- Tables the code only joins to or reads by raw SQL.
CREATE TABLE YbStatus (StatusId int NOT NULL PRIMARY KEY, StatusName nvarchar(50) NULL)
GO
CREATE TABLE YbTypes (TypesId int NOT NULL PRIMARY KEY, TypesName nvarchar(50) NULL)
GO
CREATE TABLE ybChargeType (ChargeTypeId int NOT NULL PRIMARY KEY, ChargeTypeName nvarchar(50) NULL)
GO
CREATE TABLE YbOperator (OperatorId int NOT NULL PRIMARY KEY, OperatorName nvarchar(50) NULL, FlatRoof nvarchar(50) NULL)
GO
CREATE TABLE YbInterFace (InterFaceID int NOT NULL PRIMARY KEY, InterFaceName nvarchar(50) NULL)
GO
CREATE TABLE YbFlag (FlagId int NOT NULL PRIMARY KEY, FlagName nvarchar(50) NULL)
GO
CREATE TABLE YbUserStatus (Id int NOT NULL PRIMARY KEY, StatusName nvarchar(50) NULL)
GO
CREATE TABLE YbMoneyCardStatus (Id int NOT NULL PRIMARY KEY, StatusName nvarchar(50) NULL)
GO
CREATE TABLE YbMoneyCardFlag (Id int NOT NULL PRIMARY KEY, FlagName nvarchar(50) NULL)
GO
CREATE TABLE YbBuyProductType (TypeId bigint NOT NULL PRIMARY KEY, TypeName nvarchar(50) NULL)
GO

-- pagination: the page (@PageIndex from 1) of @tblname's rows that match @strWhere (a condition
-- without "where"), ordered by @fldName (@OrderType 0 ascending, else descending); then the
-- number of all rows that match.
CREATE PROCEDURE pagination
    @tblname varchar(255),
    @strGetFields varchar(1000) = '*',
    @fldName varchar(255) = '',
    @PageSize int = 10,
    @PageIndex int = 1,
    @OrderType int = 0,
    @strWhere varchar(2000) = ''
AS
BEGIN
    DECLARE @where varchar(2100), @order varchar(300), @sql varchar(8000)
    SET @where = CASE WHEN LTRIM(ISNULL(@strWhere, '')) = '' THEN '' ELSE ' where ' + @strWhere END
    SET @order = CASE WHEN LTRIM(ISNULL(@fldName, '')) = '' THEN '(select null)'
        ELSE @fldName + CASE WHEN @OrderType = 0 THEN ' asc' ELSE ' desc' END END
    SET @sql = 'select ' + @strGetFields + ' from ' + @tblname + @where + ' order by ' + @order
        + ' offset ' + CAST((@PageIndex - 1) * @PageSize AS varchar(20)) + ' rows fetch next '
        + CAST(@PageSize AS varchar(20)) + ' rows only; select count(*) from ' + @tblname + @where
    EXEC (@sql)
END
GO

-- Rows the code looks up.
SET IDENTITY_INSERT YbUserType ON;
INSERT INTO YbUserType (TypeID, TypeName, Level, SoftPrice, ReturnPrice1, ReturnPrice2) VALUES (1, N'会员', 1, 0, 0, 0);
INSERT INTO YbUserType (TypeID, TypeName, Level, SoftPrice, ReturnPrice1, ReturnPrice2) VALUES (2, N'分销商', 2, 100, 0.2, 0.1);
INSERT INTO YbUserType (TypeID, TypeName, Level, SoftPrice, ReturnPrice1, ReturnPrice2) VALUES (3, N'管理员', 3, 0, 0, 0);
SET IDENTITY_INSERT YbUserType OFF;
-- The administrator that heads the agent tree; it has no password and cannot log in.
INSERT INTO YbUser (UserName, UserTypeID, Status, RegeditDate) VALUES ('admin', 3, 1, '2026-01-01');
INSERT INTO YbAdminParameter (KeyName, Value) VALUES ('OpenAgentScore', '10');
INSERT INTO YbAdminParameter (KeyName, Value) VALUES ('ClickDiscount', '0.5');
INSERT INTO YbAdminParameter (KeyName, Value) VALUES ('SoftPrice', '100');
INSERT INTO YbAdminParameter (KeyName, Value) VALUES ('ScoreToMoney', '100');
INSERT INTO YbInterFace (InterFaceID, InterFaceName) VALUES (20, N'欧飞');
INSERT INTO YbInterFace (InterFaceID, InterFaceName) VALUES (21, N'骏网');
INSERT INTO YbInterFace (InterFaceID, InterFaceName) VALUES (22, N'捷迅');
INSERT INTO YbInterFace (InterFaceID, InterFaceName) VALUES (23, N'腾讯');
INSERT INTO YbInterFace (InterFaceID, InterFaceName) VALUES (24, N'天宇');
INSERT INTO YbOperator (OperatorId, OperatorName) VALUES (0, N'移动');
INSERT INTO YbOperator (OperatorId, OperatorName) VALUES (1, N'电信');
INSERT INTO YbOperator (OperatorId, OperatorName) VALUES (2, N'联通');
INSERT INTO YbOperator (OperatorId, OperatorName) VALUES (3, N'腾讯');
INSERT INTO YbOperator (OperatorId, OperatorName) VALUES (5, N'游戏');
INSERT INTO YbUserStatus (Id, StatusName) VALUES (1, N'正常');
INSERT INTO YbUserStatus (Id, StatusName) VALUES (2, N'锁定');
INSERT INTO YbProduct (ProductId, ProductName, Cost, OnLine, BuyPrice, InterfaceName, TypeName, DiamondDisCountCost, PopulaceDisCountCost) VALUES ('QB', N'Q币', 1, 1, 0.95, N'腾讯', N'Q币', 0.97, 0.98);
INSERT INTO YbProduct (ProductId, ProductName, Cost, OnLine, BuyPrice, InterfaceName, TypeName, DiamondDisCountCost, PopulaceDisCountCost) VALUES ('QD', N'Q点', 1, 1, 0.095, N'腾讯', N'Q点', 0.097, 0.098);
GO
