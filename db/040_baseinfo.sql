-- BaseInfo and the CommonUI DAOs its jobs go through: goods, contact units,
-- warehouses, areas, channels, organisations and display policies; the cache check
-- (CRMpGet_N_CheckCacheValidity) that CacheHelper fills its lists from, for every cached type.
-- Parameters are positional, in the order the DAOs pass them; result columns are the ones the
-- DAOs' Build* methods read. "uid" parameters (the current user's ObjectID) are accepted and not used.
-- The stock and the stock bills are StorageManage's (db/060_storage.sql); the checks before goods or
-- a warehouse are deleted read them. The users, the franchisers' place in the organisation and the
-- operation log are SystemInfo's (db/050_systeminfo.sql).

CREATE TABLE Commodity (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PCenterID BIGINT NOT NULL DEFAULT 0,           -- > 0: imported, may not be changed or deleted
  ClassID BIGINT NOT NULL DEFAULT 0,             -- Structure (StructureID 0): the custom class
  Brand VARCHAR(50) NULL,
  CommoditySort VARCHAR(50) NULL,
  CommodityCode VARCHAR(50) NOT NULL,
  CommodityName VARCHAR(100) NULL,
  CommodityNickName VARCHAR(100) NULL,
  ScaleName VARCHAR(50) NULL,
  BarCode VARCHAR(50) NULL,
  CommodityUOM VARCHAR(20) NULL,
  Volume DECIMAL(18,2) NOT NULL DEFAULT 0,
  VolumeUnit VARCHAR(20) NULL,
  Weight DECIMAL(18,2) NOT NULL DEFAULT 0,
  WeightUnit VARCHAR(20) NULL,
  Price DECIMAL(18,2) NOT NULL DEFAULT 0,
  SalePrice DECIMAL(18,2) NOT NULL DEFAULT 0,
  Enterprise VARCHAR(100) NULL,
  ProductorAddr VARCHAR(100) NULL,
  MinSafetyStock DECIMAL(18,2) NOT NULL DEFAULT 0,
  MaxSafetyStock DECIMAL(18,2) NOT NULL DEFAULT 0,
  PurchaseLeadTime DECIMAL(18,2) NOT NULL DEFAULT 0,
  ShelfLife DECIMAL(18,2) NOT NULL DEFAULT 0,
  ShelfLifeUnit VARCHAR(20) NULL,
  Supplier VARCHAR(100) NULL,
  Picture VARCHAR(200) NULL,
  SubsetCommodityID BIGINT NOT NULL DEFAULT 0,
  Conversion BIGINT NOT NULL DEFAULT 0,
  Description VARCHAR(500) NULL,
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FranchiserID BIGINT NOT NULL DEFAULT 0,
  AccountID BIGINT NOT NULL DEFAULT 0,
  UNIQUE KEY UX_Commodity_Code (CommodityCode)
);

-- UnitType: CommonUI.Common.ContactUnitType (0 supplier, 1 client, 2 both).
CREATE TABLE ContactUnit (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ClassID BIGINT NOT NULL DEFAULT 0,             -- Structure (StructureID 1): the unit's class
  UnitType INT NOT NULL DEFAULT 0,
  UName VARCHAR(100) NOT NULL,
  Code VARCHAR(50) NULL,
  TaxNo VARCHAR(50) NULL,
  Tel VARCHAR(50) NULL,
  Fax VARCHAR(50) NULL,
  WebAddr VARCHAR(100) NULL,
  ZipCode VARCHAR(20) NULL,
  Linkman1 VARCHAR(50) NULL, Linkman1Rank VARCHAR(50) NULL, Linkman1Phone VARCHAR(50) NULL,
  Linkman2 VARCHAR(50) NULL, Linkman2Rank VARCHAR(50) NULL, Linkman2Phone VARCHAR(50) NULL,
  Linkman3 VARCHAR(50) NULL, Linkman3Rank VARCHAR(50) NULL, Linkman3Phone VARCHAR(50) NULL,
  Legalrepresent VARCHAR(50) NULL,
  Address VARCHAR(200) NULL,
  Bank VARCHAR(100) NULL,
  LineCode VARCHAR(50) NULL,
  Longitude DECIMAL(18,6) NOT NULL DEFAULT 0,
  Latitude DECIMAL(18,6) NOT NULL DEFAULT 0,
  Description VARCHAR(500) NULL,
  PCenterID BIGINT NOT NULL DEFAULT 0,           -- > 0: imported
  CustomerName VARCHAR(200) NULL,
  ChannelName VARCHAR(50) NULL,
  adscriptionManID BIGINT NOT NULL DEFAULT 0,    -- the salesman (UserInfo)
  adscriptionMan VARCHAR(50) NULL,
  FranchiserName VARCHAR(100) NULL,
  PFranchiserID BIGINT NOT NULL DEFAULT 0,       -- > 0: the unit is a franchiser
  LiscenseNO VARCHAR(50) NULL,
  CustomerGrade VARCHAR(10) NULL,
  CountyID BIGINT NOT NULL DEFAULT 0,            -- SystemArea
  Street VARCHAR(100) NULL,
  RouteCode VARCHAR(50) NULL,
  KAUnitType VARCHAR(10) NULL,                   -- '1': a KA store
  KAUnitTypeName VARCHAR(50) NULL,
  KaSystem VARCHAR(50) NULL,
  KaSystemName VARCHAR(100) NULL,
  ChannelId BIGINT NOT NULL DEFAULT 0,           -- ChannelInfo
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FranchiserID BIGINT NOT NULL DEFAULT 0,
  AccountID BIGINT NOT NULL DEFAULT 0,
  KEY IX_ContactUnit_Class (ClassID)
);

-- BatchFlag, QualityFlag, CarFlag: 批次管理, 保质期管理, 车销仓库 (1 yes).
CREATE TABLE WareHouse (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CName VARCHAR(100) NOT NULL,
  Code VARCHAR(50) NULL,
  Description VARCHAR(500) NULL,
  BusinessManID BIGINT NOT NULL DEFAULT 0,
  BusinessMan VARCHAR(50) NULL,
  BatchFlag INT NOT NULL DEFAULT 0,
  QualityFlag INT NOT NULL DEFAULT 0,
  CarFlag INT NOT NULL DEFAULT 0,
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FranchiserID BIGINT NOT NULL DEFAULT 0,
  AccountID BIGINT NOT NULL DEFAULT 0
);

-- Provinces (AreaType 2) below the country (1), cities below them, counties below those.
CREATE TABLE SystemArea (
  AreaID BIGINT NOT NULL PRIMARY KEY,
  ParentAreaID BIGINT NOT NULL DEFAULT 0,
  AreaType INT NOT NULL,
  AreaChnName VARCHAR(50) NOT NULL,
  ClassCode VARCHAR(50) NULL,
  AreaEngName VARCHAR(100) NULL,
  Postalcode VARCHAR(20) NULL,
  AreaNumber VARCHAR(20) NULL,
  LonMax DECIMAL(18,6) NULL, LatMax DECIMAL(18,6) NULL, LonMin DECIMAL(18,6) NULL, LatMin DECIMAL(18,6) NULL,
  CenterX DECIMAL(18,6) NULL, CenterY DECIMAL(18,6) NULL,
  Flag VARCHAR(10) NULL,
  CreateManID BIGINT NOT NULL DEFAULT -1,
  CreateTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyManID BIGINT NOT NULL DEFAULT -1,
  ModifyTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Channel types (ClassType 1, 2) and channels (3); ObjectClassCode nests: a channel's code starts
-- with its type's.
CREATE TABLE ChannelInfo (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ObjectName VARCHAR(50) NOT NULL,
  ObjectCodeName VARCHAR(50) NULL,
  ObjectClassCode VARCHAR(50) NOT NULL,
  PObjectID BIGINT NOT NULL DEFAULT -1,
  ClassType INT NOT NULL,
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The sales organisation: OrgType 1 营销部, 2 营业部, 3 市场区域, 4 服务处; ParentID the unit above.
-- A franchiser belongs to a 服务处 (Franchiser.OrganizeID, db/050_systeminfo.sql).
CREATE TABLE Organize (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  OrgName VARCHAR(100) NOT NULL,
  OrgType INT NOT NULL,
  ParentID BIGINT NOT NULL DEFAULT 0
);

-- Display policies (陈列方案) and their groups; the shops that register for one are SystemInfo's
-- (DisplayShopRegister). DisplayType: the kind a display picker asks for (1 the payout report's,
-- 2 the running policies', 3 the shop registrations').
CREATE TABLE DisplayGroup (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  GroupName VARCHAR(100) NOT NULL,
  FranchiserID BIGINT NOT NULL DEFAULT 0
);

CREATE TABLE DisplayPolicy (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Title VARCHAR(200) NOT NULL,
  DisplayType INT NOT NULL,
  GroupID BIGINT NOT NULL DEFAULT 0,
  BeginTime DATETIME NOT NULL,
  EndTime DATETIME NOT NULL,
  DisplayDays INT NOT NULL DEFAULT 0,
  Demand VARCHAR(500) NULL,
  AwardType VARCHAR(50) NULL,
  AllotMoney DECIMAL(18,2) NOT NULL DEFAULT 0,
  FranchiserID BIGINT NOT NULL DEFAULT 0
);

-- The rows deleted from the cached tables, by CommonUI.Model.EnumCacheType, so that the cache
-- check can tell the clients to drop them. Written by the triggers below.
CREATE TABLE CacheDeleted (
  CacheType INT NOT NULL,
  ObjectID BIGINT NOT NULL,
  DeleteDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY IX_CacheDeleted (CacheType, DeleteDate)
);

CREATE TRIGGER Commodity_Deleted AFTER DELETE ON Commodity FOR EACH ROW
  INSERT INTO CacheDeleted (CacheType, ObjectID) VALUES (1, OLD.ObjectID);
CREATE TRIGGER ContactUnit_Deleted AFTER DELETE ON ContactUnit FOR EACH ROW
  INSERT INTO CacheDeleted (CacheType, ObjectID) VALUES (2, OLD.ObjectID);
CREATE TRIGGER UserInfo_Deleted AFTER DELETE ON UserInfo FOR EACH ROW
  INSERT INTO CacheDeleted (CacheType, ObjectID) VALUES (3, OLD.ObjectID);
CREATE TRIGGER Structure_Deleted AFTER DELETE ON Structure FOR EACH ROW
  INSERT INTO CacheDeleted (CacheType, ObjectID) VALUES (4, OLD.ObjectID);
CREATE TRIGGER WareHouse_Deleted AFTER DELETE ON WareHouse FOR EACH ROW
  INSERT INTO CacheDeleted (CacheType, ObjectID) VALUES (8, OLD.ObjectID);

DELIMITER //

-- ---------------------------------------------------------------- the cache (SystemDao.CheckCacheValidity)

-- CRMpGet_N_CheckCacheValidity type, 'lastUpdate', uid: 1 when nothing of the type changed since
-- lastUpdate; else 0, the rows created or changed since then, and the ObjectIDs deleted since
-- then. Types: 1 goods, 2 contact units, 3 users (the people of the user's franchiser, without
-- their passwords), 4 classes, 5 areas, 8 warehouses, 11 channels; the others (6 settings, 7 unit
-- conversions, 9 dictionaries, 10 routes) are never cached here (1), so their DAOs read the database.
CREATE PROCEDURE CRMpGet_N_CheckCacheValidity(IN p_Type INT, IN p_LastUpdate VARCHAR(40), IN p_UserID BIGINT)
BEGIN
  DECLARE v_since DATETIME DEFAULT IFNULL(CAST(p_LastUpdate AS DATETIME), '1900-01-01');
  DECLARE v_changed INT DEFAULT 0;
  DECLARE v_franchiser BIGINT;
  SET v_franchiser = (SELECT FranchiserID FROM UserInfo WHERE ObjectID = p_UserID);
  CASE p_Type
    WHEN 1 THEN SELECT COUNT(*) INTO v_changed FROM Commodity WHERE GREATEST(CreateDate, ModifyDate) >= v_since;
    WHEN 2 THEN SELECT COUNT(*) INTO v_changed FROM ContactUnit WHERE GREATEST(CreateDate, ModifyDate) >= v_since;
    WHEN 3 THEN SELECT COUNT(*) INTO v_changed FROM UserInfo WHERE FranchiserID = v_franchiser AND GREATEST(CreateDate, ModifyDate) >= v_since;
    WHEN 4 THEN SELECT COUNT(*) INTO v_changed FROM Structure WHERE GREATEST(CreateDate, ModifyDate) >= v_since;
    WHEN 5 THEN SELECT COUNT(*) INTO v_changed FROM SystemArea WHERE GREATEST(CreateTime, ModifyTime) >= v_since;
    WHEN 8 THEN SELECT COUNT(*) INTO v_changed FROM WareHouse WHERE GREATEST(CreateDate, ModifyDate) >= v_since;
    WHEN 11 THEN SELECT COUNT(*) INTO v_changed FROM ChannelInfo WHERE GREATEST(CreateDate, ModifyDate) >= v_since;
    ELSE BEGIN END;
  END CASE;
  SET v_changed = v_changed + (SELECT COUNT(*) FROM CacheDeleted WHERE CacheType = p_Type AND DeleteDate >= v_since);
  IF v_changed = 0 THEN
    SELECT 1;
  ELSE
    SELECT 0;
    CASE p_Type
      WHEN 1 THEN SELECT * FROM Commodity WHERE GREATEST(CreateDate, ModifyDate) >= v_since;
      WHEN 2 THEN SELECT * FROM ContactUnit WHERE GREATEST(CreateDate, ModifyDate) >= v_since;
      WHEN 3 THEN SELECT ObjectID AS UserID, ObjectID, CreateUserID, ModifyUserID, CreateDate, ModifyDate, UserName, NULL AS PassWord,
                         UserProv, UserCity, UserType, NewMac, PCenterID, FranchiserID, AccountID, Flag, Description, Name, Sex,
                         MobilePhone, HomeAddress, Birthday
                    FROM UserInfo WHERE FranchiserID = v_franchiser AND GREATEST(CreateDate, ModifyDate) >= v_since ORDER BY ObjectID;
      WHEN 4 THEN SELECT * FROM Structure WHERE GREATEST(CreateDate, ModifyDate) >= v_since;
      WHEN 5 THEN SELECT * FROM SystemArea WHERE GREATEST(CreateTime, ModifyTime) >= v_since;
      WHEN 8 THEN SELECT * FROM WareHouse WHERE GREATEST(CreateDate, ModifyDate) >= v_since;
      WHEN 11 THEN SELECT * FROM ChannelInfo WHERE GREATEST(CreateDate, ModifyDate) >= v_since;
      ELSE SELECT NULL AS ObjectID FROM DUAL WHERE FALSE;
    END CASE;
    SELECT ObjectID, ObjectID AS AreaID FROM CacheDeleted WHERE CacheType = p_Type AND DeleteDate >= v_since;
  END IF;
END //

-- ---------------------------------------------------------------- goods (CommodityDAO, BaseInfo.DAO.Commodity)

-- exec CRMpGet_CommodityInfo ObjectID
CREATE PROCEDURE CRMpGet_CommodityInfo(IN p_ObjectID BIGINT)
BEGIN
  SELECT * FROM Commodity WHERE ObjectID = p_ObjectID;
END //

-- EXEC CRMpGet_CommodityUOMByCID ObjectID → the goods' base unit.
CREATE PROCEDURE CRMpGet_CommodityUOMByCID(IN p_ObjectID BIGINT)
BEGIN
  SELECT CommodityUOM FROM Commodity WHERE ObjectID = p_ObjectID;
END //

-- exec CRM_Commodity_ADD 'Brand', 'Sort', 'Code', 'Name', 'NickName', 'Scale', 'BarCode', 'UOM', Volume,
-- 'VolumeUnit', Weight, 'WeightUnit', Price, SalePrice, 'Enterprise', 'ProductorAddr', MinSafetyStock,
-- MaxSafetyStock, PurchaseLeadTime, ShelfLife, 'ShelfLifeUnit', 'Supplier', Conversion, 'Description',
-- ClassID, uid, F, A → the new ObjectID; -2 when the code is taken.
CREATE PROCEDURE CRM_Commodity_ADD(IN p_Brand VARCHAR(50), IN p_Sort VARCHAR(50), IN p_Code VARCHAR(50),
  IN p_Name VARCHAR(100), IN p_NickName VARCHAR(100), IN p_Scale VARCHAR(50), IN p_BarCode VARCHAR(50),
  IN p_UOM VARCHAR(20), IN p_Volume DECIMAL(18,2), IN p_VolumeUnit VARCHAR(20), IN p_Weight DECIMAL(18,2),
  IN p_WeightUnit VARCHAR(20), IN p_Price DECIMAL(18,2), IN p_SalePrice DECIMAL(18,2), IN p_Enterprise VARCHAR(100),
  IN p_ProductorAddr VARCHAR(100), IN p_MinSafetyStock DECIMAL(18,2), IN p_MaxSafetyStock DECIMAL(18,2),
  IN p_PurchaseLeadTime DECIMAL(18,2), IN p_ShelfLife DECIMAL(18,2), IN p_ShelfLifeUnit VARCHAR(20),
  IN p_Supplier VARCHAR(100), IN p_Conversion BIGINT, IN p_Description VARCHAR(500), IN p_ClassID BIGINT,
  IN p_CreateUserID BIGINT, IN p_FranchiserID BIGINT, IN p_AccountID BIGINT)
BEGIN
  IF EXISTS (SELECT 1 FROM Commodity WHERE CommodityCode = IFNULL(p_Code, '')) THEN
    SELECT -2;
  ELSE
    INSERT INTO Commodity (Brand, CommoditySort, CommodityCode, CommodityName, CommodityNickName, ScaleName, BarCode,
      CommodityUOM, Volume, VolumeUnit, Weight, WeightUnit, Price, SalePrice, Enterprise, ProductorAddr, MinSafetyStock,
      MaxSafetyStock, PurchaseLeadTime, ShelfLife, ShelfLifeUnit, Supplier, Conversion, Description, ClassID,
      CreateUserID, CreateDate, ModifyUserID, ModifyDate, FranchiserID, AccountID)
    VALUES (p_Brand, p_Sort, IFNULL(p_Code, ''), p_Name, p_NickName, p_Scale, p_BarCode, p_UOM, IFNULL(p_Volume, 0),
      p_VolumeUnit, IFNULL(p_Weight, 0), p_WeightUnit, IFNULL(p_Price, 0), IFNULL(p_SalePrice, 0), p_Enterprise,
      p_ProductorAddr, IFNULL(p_MinSafetyStock, 0), IFNULL(p_MaxSafetyStock, 0), IFNULL(p_PurchaseLeadTime, 0),
      IFNULL(p_ShelfLife, 0), p_ShelfLifeUnit, p_Supplier, IFNULL(p_Conversion, 0), p_Description, IFNULL(p_ClassID, 0),
      IFNULL(p_CreateUserID, -1), NOW(), IFNULL(p_CreateUserID, -1), NOW(), IFNULL(p_FranchiserID, 0), IFNULL(p_AccountID, 0));
    SELECT LAST_INSERT_ID();
  END IF;
END //

-- exec CRM_Commodity_Update ObjectID, (the values of CRM_Commodity_ADD up to ClassID), 'ModifyDate', uid
-- → '-1' no such goods, '-2' changed by someone else since ModifyDate, else the new ModifyDate.
CREATE PROCEDURE CRM_Commodity_Update(IN p_ObjectID BIGINT, IN p_Brand VARCHAR(50), IN p_Sort VARCHAR(50),
  IN p_Code VARCHAR(50), IN p_Name VARCHAR(100), IN p_NickName VARCHAR(100), IN p_Scale VARCHAR(50),
  IN p_BarCode VARCHAR(50), IN p_UOM VARCHAR(20), IN p_Volume DECIMAL(18,2), IN p_VolumeUnit VARCHAR(20),
  IN p_Weight DECIMAL(18,2), IN p_WeightUnit VARCHAR(20), IN p_Price DECIMAL(18,2), IN p_SalePrice DECIMAL(18,2),
  IN p_Enterprise VARCHAR(100), IN p_ProductorAddr VARCHAR(100), IN p_MinSafetyStock DECIMAL(18,2),
  IN p_MaxSafetyStock DECIMAL(18,2), IN p_PurchaseLeadTime DECIMAL(18,2), IN p_ShelfLife DECIMAL(18,2),
  IN p_ShelfLifeUnit VARCHAR(20), IN p_Supplier VARCHAR(100), IN p_Conversion BIGINT, IN p_Description VARCHAR(500),
  IN p_ClassID BIGINT, IN p_ModifyDate VARCHAR(40), IN p_ModifyUserID BIGINT)
BEGIN
  DECLARE v_date DATETIME;
  DECLARE v_now DATETIME DEFAULT NOW();
  SELECT ModifyDate INTO v_date FROM Commodity WHERE ObjectID = p_ObjectID;
  IF v_date IS NULL THEN
    SELECT '-1';
  ELSEIF CAST(p_ModifyDate AS DATETIME) IS NULL OR v_date <> CAST(p_ModifyDate AS DATETIME) THEN
    SELECT '-2';
  ELSE
    UPDATE Commodity SET Brand = p_Brand, CommoditySort = p_Sort, CommodityName = p_Name, CommodityNickName = p_NickName,
           ScaleName = p_Scale, BarCode = p_BarCode, CommodityUOM = p_UOM, Volume = IFNULL(p_Volume, 0),
           VolumeUnit = p_VolumeUnit, Weight = IFNULL(p_Weight, 0), WeightUnit = p_WeightUnit, Price = IFNULL(p_Price, 0),
           SalePrice = IFNULL(p_SalePrice, 0), Enterprise = p_Enterprise, ProductorAddr = p_ProductorAddr,
           MinSafetyStock = IFNULL(p_MinSafetyStock, 0), MaxSafetyStock = IFNULL(p_MaxSafetyStock, 0),
           PurchaseLeadTime = IFNULL(p_PurchaseLeadTime, 0), ShelfLife = IFNULL(p_ShelfLife, 0),
           ShelfLifeUnit = p_ShelfLifeUnit, Supplier = p_Supplier, Conversion = IFNULL(p_Conversion, 0),
           Description = p_Description, ClassID = IFNULL(p_ClassID, 0),
           ModifyUserID = IFNULL(p_ModifyUserID, -1), ModifyDate = v_now
     WHERE ObjectID = p_ObjectID;
    SELECT DATE_FORMAT(v_now, '%Y-%m-%d %H:%i:%s');
  END IF;
END //

-- exec CRM_Commodity_Del 'ids' ("5,8,12") → 0 after deleting them with their unit conversions; -3 when
-- one is imported, -1 when one is in stock or on a stock bill; then nothing is deleted.
CREATE PROCEDURE CRM_Commodity_Del(IN p_IDs VARCHAR(4000))
BEGIN
  IF EXISTS (SELECT 1 FROM Commodity WHERE FIND_IN_SET(ObjectID, p_IDs) AND PCenterID > 0) THEN
    SELECT -3;
  ELSEIF EXISTS (SELECT 1 FROM WareHouseInventory WHERE FIND_IN_SET(CommodityID, p_IDs))
      OR EXISTS (SELECT 1 FROM WareHouseBillDetail WHERE FIND_IN_SET(CommodityID, p_IDs))
      OR EXISTS (SELECT 1 FROM CountingBillDetail WHERE FIND_IN_SET(CommodityID, p_IDs))
      OR EXISTS (SELECT 1 FROM AllotBillDetail WHERE FIND_IN_SET(CommodityID, p_IDs)) THEN
    SELECT -1;
  ELSE
    DELETE FROM ConvertStandard WHERE FIND_IN_SET(CommodityID, p_IDs);
    DELETE FROM Commodity WHERE FIND_IN_SET(ObjectID, p_IDs);
    SELECT 0;
  END IF;
END //

-- ---------------------------------------------------------------- contact units (ContactUnitDAO, BaseInfo.DAO.ContactUnit)

-- exec CRMpGet_StructureIDByName 'UName', uid → the ObjectID of the contact-unit class of that name.
CREATE PROCEDURE CRMpGet_StructureIDByName(IN p_Name VARCHAR(50), IN p_UserID BIGINT)
BEGIN
  SELECT ObjectID FROM Structure WHERE StructureID = 1 AND ObjectName = p_Name ORDER BY ObjectID LIMIT 1;
END //

-- exec CRMpGet_ContactInfoByID ObjectID, uid
CREATE PROCEDURE CRMpGet_ContactInfoByID(IN p_ObjectID BIGINT, IN p_UserID BIGINT)
BEGIN
  SELECT * FROM ContactUnit WHERE ObjectID = p_ObjectID;
END //

-- exec CRM_ContactUnit_ADD ClassID, UnitType, 'UName', 'Code', 'TaxNo', 'Tel', 'Fax', 'WebAddr', 'ZipCode',
-- 'Linkman1', 'Rank1', 'Phone1', 'Linkman2', 'Rank2', 'Phone2', 'Linkman3', 'Rank3', 'Phone3', 'Legalrepresent',
-- 'Address', 'Bank', 'LineCode', Longitude, Latitude, 'Description', 'CustomerName', 'ChannelName',
-- adscriptionManID, 'adscriptionMan', 'LiscenseNO', 'CustomerGrade', CountyID, 'Street', 'RouteCode',
-- 'KAUnitType', 'KaSystem', ChannelId, uid, F, A → the new ObjectID.
CREATE PROCEDURE CRM_ContactUnit_ADD(IN p_ClassID BIGINT, IN p_UnitType INT, IN p_UName VARCHAR(100),
  IN p_Code VARCHAR(50), IN p_TaxNo VARCHAR(50), IN p_Tel VARCHAR(50), IN p_Fax VARCHAR(50), IN p_WebAddr VARCHAR(100),
  IN p_ZipCode VARCHAR(20), IN p_Linkman1 VARCHAR(50), IN p_Rank1 VARCHAR(50), IN p_Phone1 VARCHAR(50),
  IN p_Linkman2 VARCHAR(50), IN p_Rank2 VARCHAR(50), IN p_Phone2 VARCHAR(50), IN p_Linkman3 VARCHAR(50),
  IN p_Rank3 VARCHAR(50), IN p_Phone3 VARCHAR(50), IN p_Legalrepresent VARCHAR(50), IN p_Address VARCHAR(200),
  IN p_Bank VARCHAR(100), IN p_LineCode VARCHAR(50), IN p_Longitude DECIMAL(18,6), IN p_Latitude DECIMAL(18,6),
  IN p_Description VARCHAR(500), IN p_CustomerName VARCHAR(200), IN p_ChannelName VARCHAR(50),
  IN p_adscriptionManID BIGINT, IN p_adscriptionMan VARCHAR(50), IN p_LiscenseNO VARCHAR(50),
  IN p_CustomerGrade VARCHAR(10), IN p_CountyID BIGINT, IN p_Street VARCHAR(100), IN p_RouteCode VARCHAR(50),
  IN p_KAUnitType VARCHAR(10), IN p_KaSystem VARCHAR(50), IN p_ChannelId BIGINT, IN p_CreateUserID BIGINT,
  IN p_FranchiserID BIGINT, IN p_AccountID BIGINT)
BEGIN
  INSERT INTO ContactUnit (ClassID, UnitType, UName, Code, TaxNo, Tel, Fax, WebAddr, ZipCode, Linkman1, Linkman1Rank,
    Linkman1Phone, Linkman2, Linkman2Rank, Linkman2Phone, Linkman3, Linkman3Rank, Linkman3Phone, Legalrepresent, Address,
    Bank, LineCode, Longitude, Latitude, Description, CustomerName, ChannelName, adscriptionManID, adscriptionMan,
    LiscenseNO, CustomerGrade, CountyID, Street, RouteCode, KAUnitType, KaSystem, ChannelId,
    CreateUserID, CreateDate, ModifyUserID, ModifyDate, FranchiserID, AccountID)
  VALUES (IFNULL(p_ClassID, 0), IFNULL(p_UnitType, 0), IFNULL(p_UName, ''), p_Code, p_TaxNo, p_Tel, p_Fax, p_WebAddr,
    p_ZipCode, p_Linkman1, p_Rank1, p_Phone1, p_Linkman2, p_Rank2, p_Phone2, p_Linkman3, p_Rank3, p_Phone3,
    p_Legalrepresent, p_Address, p_Bank, p_LineCode, IFNULL(p_Longitude, 0), IFNULL(p_Latitude, 0), p_Description,
    p_CustomerName, p_ChannelName, IFNULL(p_adscriptionManID, 0), p_adscriptionMan, p_LiscenseNO, p_CustomerGrade,
    IFNULL(p_CountyID, 0), p_Street, p_RouteCode, p_KAUnitType, p_KaSystem, IFNULL(p_ChannelId, 0),
    IFNULL(p_CreateUserID, -1), NOW(), IFNULL(p_CreateUserID, -1), NOW(), IFNULL(p_FranchiserID, 0), IFNULL(p_AccountID, 0));
  SELECT LAST_INSERT_ID();
END //

-- exec CRM_ContactUnit_Update ObjectID, (the values of CRM_ContactUnit_ADD up to ChannelId), 'ModifyDate', uid
-- → '-1' no such unit, '-2' changed by someone else since ModifyDate, else the new ModifyDate.
CREATE PROCEDURE CRM_ContactUnit_Update(IN p_ObjectID BIGINT, IN p_ClassID BIGINT, IN p_UnitType INT,
  IN p_UName VARCHAR(100), IN p_Code VARCHAR(50), IN p_TaxNo VARCHAR(50), IN p_Tel VARCHAR(50), IN p_Fax VARCHAR(50),
  IN p_WebAddr VARCHAR(100), IN p_ZipCode VARCHAR(20), IN p_Linkman1 VARCHAR(50), IN p_Rank1 VARCHAR(50),
  IN p_Phone1 VARCHAR(50), IN p_Linkman2 VARCHAR(50), IN p_Rank2 VARCHAR(50), IN p_Phone2 VARCHAR(50),
  IN p_Linkman3 VARCHAR(50), IN p_Rank3 VARCHAR(50), IN p_Phone3 VARCHAR(50), IN p_Legalrepresent VARCHAR(50),
  IN p_Address VARCHAR(200), IN p_Bank VARCHAR(100), IN p_LineCode VARCHAR(50), IN p_Longitude DECIMAL(18,6),
  IN p_Latitude DECIMAL(18,6), IN p_Description VARCHAR(500), IN p_CustomerName VARCHAR(200),
  IN p_ChannelName VARCHAR(50), IN p_adscriptionManID BIGINT, IN p_adscriptionMan VARCHAR(50),
  IN p_LiscenseNO VARCHAR(50), IN p_CustomerGrade VARCHAR(10), IN p_CountyID BIGINT, IN p_Street VARCHAR(100),
  IN p_RouteCode VARCHAR(50), IN p_KAUnitType VARCHAR(10), IN p_KaSystem VARCHAR(50), IN p_ChannelId BIGINT,
  IN p_ModifyDate VARCHAR(40), IN p_ModifyUserID BIGINT)
BEGIN
  DECLARE v_date DATETIME;
  DECLARE v_now DATETIME DEFAULT NOW();
  SELECT ModifyDate INTO v_date FROM ContactUnit WHERE ObjectID = p_ObjectID;
  IF v_date IS NULL THEN
    SELECT '-1';
  ELSEIF CAST(p_ModifyDate AS DATETIME) IS NULL OR v_date <> CAST(p_ModifyDate AS DATETIME) THEN
    SELECT '-2';
  ELSE
    UPDATE ContactUnit SET ClassID = IFNULL(p_ClassID, ClassID), UnitType = IFNULL(p_UnitType, 0), UName = IFNULL(p_UName, ''),
           Code = p_Code, TaxNo = p_TaxNo, Tel = p_Tel, Fax = p_Fax, WebAddr = p_WebAddr, ZipCode = p_ZipCode,
           Linkman1 = p_Linkman1, Linkman1Rank = p_Rank1, Linkman1Phone = p_Phone1, Linkman2 = p_Linkman2,
           Linkman2Rank = p_Rank2, Linkman2Phone = p_Phone2, Linkman3 = p_Linkman3, Linkman3Rank = p_Rank3,
           Linkman3Phone = p_Phone3, Legalrepresent = p_Legalrepresent, Address = p_Address, Bank = p_Bank,
           LineCode = p_LineCode, Longitude = IFNULL(p_Longitude, 0), Latitude = IFNULL(p_Latitude, 0),
           Description = p_Description, CustomerName = p_CustomerName, ChannelName = p_ChannelName,
           adscriptionManID = IFNULL(p_adscriptionManID, 0), adscriptionMan = p_adscriptionMan, LiscenseNO = p_LiscenseNO,
           CustomerGrade = p_CustomerGrade, CountyID = IFNULL(p_CountyID, 0), Street = p_Street, RouteCode = p_RouteCode,
           KAUnitType = p_KAUnitType, KaSystem = p_KaSystem, ChannelId = IFNULL(p_ChannelId, 0),
           ModifyUserID = IFNULL(p_ModifyUserID, -1), ModifyDate = v_now
     WHERE ObjectID = p_ObjectID;
    SELECT DATE_FORMAT(v_now, '%Y-%m-%d %H:%i:%s');
  END IF;
END //

-- exec CRM_ContactUnit_Del 'ids' ("5,8,12") → 0 after deleting them; -1 when none of them exists.
CREATE PROCEDURE CRM_ContactUnit_Del(IN p_IDs VARCHAR(4000))
BEGIN
  DELETE FROM ContactUnit WHERE FIND_IN_SET(ObjectID, p_IDs);
  SELECT IF(ROW_COUNT() > 0, 0, -1);
END //

-- ---------------------------------------------------------------- warehouses (BaseInfo.DAO.WareHouse, WareHouseDAO)

-- exec CRM_WareHouse_ADD_117 'CName', 'Code', 'Desc', uid, BatchFlag, QualityFlag, CarFlag, F, A,
-- BusinessManID, 'BusinessMan' → the new ObjectID.
CREATE PROCEDURE CRM_WareHouse_ADD_117(IN p_CName VARCHAR(100), IN p_Code VARCHAR(50), IN p_Description VARCHAR(500),
  IN p_CreateUserID BIGINT, IN p_BatchFlag INT, IN p_QualityFlag INT, IN p_CarFlag INT, IN p_FranchiserID BIGINT,
  IN p_AccountID BIGINT, IN p_BusinessManID BIGINT, IN p_BusinessMan VARCHAR(50))
BEGIN
  INSERT INTO WareHouse (CName, Code, Description, BusinessManID, BusinessMan, BatchFlag, QualityFlag, CarFlag,
    CreateUserID, CreateDate, ModifyUserID, ModifyDate, FranchiserID, AccountID)
  VALUES (IFNULL(p_CName, ''), p_Code, p_Description, IFNULL(p_BusinessManID, 0), p_BusinessMan, IFNULL(p_BatchFlag, 0),
    IFNULL(p_QualityFlag, 0), IFNULL(p_CarFlag, 0), IFNULL(p_CreateUserID, -1), NOW(), IFNULL(p_CreateUserID, -1), NOW(),
    IFNULL(p_FranchiserID, 0), IFNULL(p_AccountID, 0));
  SELECT LAST_INSERT_ID();
END //

-- exec CRM_WareHouse_Update_117 ObjectID, 'CName', 'Code', 'Desc', uid, 'ModifyDate', BatchFlag, QualityFlag,
-- CarFlag, BusinessManID, 'BusinessMan' → '-1' no such warehouse, '-2' changed by someone else since
-- ModifyDate, else the new ModifyDate.
CREATE PROCEDURE CRM_WareHouse_Update_117(IN p_ObjectID BIGINT, IN p_CName VARCHAR(100), IN p_Code VARCHAR(50),
  IN p_Description VARCHAR(500), IN p_ModifyUserID BIGINT, IN p_ModifyDate VARCHAR(40), IN p_BatchFlag INT,
  IN p_QualityFlag INT, IN p_CarFlag INT, IN p_BusinessManID BIGINT, IN p_BusinessMan VARCHAR(50))
BEGIN
  DECLARE v_date DATETIME;
  DECLARE v_now DATETIME DEFAULT NOW();
  SELECT ModifyDate INTO v_date FROM WareHouse WHERE ObjectID = p_ObjectID;
  IF v_date IS NULL THEN
    SELECT '-1';
  ELSEIF CAST(p_ModifyDate AS DATETIME) IS NULL OR v_date <> CAST(p_ModifyDate AS DATETIME) THEN
    SELECT '-2';
  ELSE
    UPDATE WareHouse SET CName = IFNULL(p_CName, ''), Code = p_Code, Description = p_Description,
           BusinessManID = IFNULL(p_BusinessManID, 0), BusinessMan = p_BusinessMan, BatchFlag = IFNULL(p_BatchFlag, 0),
           QualityFlag = IFNULL(p_QualityFlag, 0), CarFlag = IFNULL(p_CarFlag, 0),
           ModifyUserID = IFNULL(p_ModifyUserID, -1), ModifyDate = v_now
     WHERE ObjectID = p_ObjectID;
    SELECT DATE_FORMAT(v_now, '%Y-%m-%d %H:%i:%s');
  END IF;
END //

-- exec CRM_WareHouse_Del ObjectID → 0; -1 no such warehouse.
CREATE PROCEDURE CRM_WareHouse_Del(IN p_ObjectID BIGINT)
BEGIN
  DELETE FROM WareHouse WHERE ObjectID = p_ObjectID;
  SELECT IF(ROW_COUNT() > 0, 0, -1);
END //

-- EXEC CRMpGet_WareHouseBillByID ObjectID → how many stock bills (出入库单 of either side, 盘点单, 调拨单
-- of either side), month closes and stock rows name the warehouse (0: none, it may go).
CREATE PROCEDURE CRMpGet_WareHouseBillByID(IN p_ObjectID BIGINT)
BEGIN
  SELECT (SELECT COUNT(*) FROM WareHouseBill WHERE WareHouseID = p_ObjectID OR InWarehouseID = p_ObjectID)
       + (SELECT COUNT(*) FROM CountingBill WHERE WareHouseID = p_ObjectID)
       + (SELECT COUNT(*) FROM AllotBill WHERE OutWarehouseID = p_ObjectID OR InWarehouseID = p_ObjectID)
       + (SELECT COUNT(*) FROM MonthSettle WHERE WareHouseID = p_ObjectID)
       + (SELECT COUNT(*) FROM WareHouseInventory WHERE WareHouseID = p_ObjectID);
END //

-- exec CRMpGet_CheckWareHouseSameName uid, 'CName' → the warehouses of that name.
CREATE PROCEDURE CRMpGet_CheckWareHouseSameName(IN p_UserID BIGINT, IN p_CName VARCHAR(100))
BEGIN
  SELECT ObjectID FROM WareHouse WHERE CName = p_CName;
END //

-- EXEC CRMpGet_WareHouseByBMID BusinessManID, ObjectID, uid → 1 when another warehouse has the salesman, else 0.
CREATE PROCEDURE CRMpGet_WareHouseByBMID(IN p_BusinessManID BIGINT, IN p_ObjectID BIGINT, IN p_UserID BIGINT)
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM WareHouse WHERE BusinessManID = p_BusinessManID AND ObjectID <> p_ObjectID), 1, 0);
END //

-- ---------------------------------------------------------------- organisations and display policies (OrganizeDAO, DisplayGroupDAO, DisplayPolicyDAO)

-- exec CRMpGet_OrganizeIDByName 'type', 'IDs' (ServiceSelectForm) → the 营业部 ('营业部'), or the 服务处
-- of the 营业部 whose IDs are given ('服务处', IDs joined by commas).
CREATE PROCEDURE CRMpGet_OrganizeIDByName(IN p_TypeName VARCHAR(20), IN p_ServiceIDs VARCHAR(4000))
BEGIN
  SELECT o.ObjectID, o.ObjectID AS PersonGroupID, o.ParentID AS ParentGroupID, o.OrgName
    FROM Organize o LEFT JOIN Organize sxqy ON sxqy.ObjectID = o.ParentID
   WHERE (p_TypeName = '营业部' AND o.OrgType = 2)
      OR (p_TypeName = '服务处' AND o.OrgType = 4 AND FIND_IN_SET(sxqy.ParentID, IFNULL(p_ServiceIDs, '')))
   ORDER BY o.ObjectID;
END //

-- EXEC CRM_Organize_GetYYB → the 营业部.
CREATE PROCEDURE CRM_Organize_GetYYB()
BEGIN
  SELECT ObjectID, OrgName FROM Organize WHERE OrgType = 2 ORDER BY ObjectID;
END //

-- EXEC CRM_Organize_GetFWC yybID → the 服务处 of a 营业部 (in its 市场区域).
CREATE PROCEDURE CRM_Organize_GetFWC(IN p_YYB BIGINT)
BEGIN
  SELECT fwc.ObjectID, fwc.OrgName FROM Organize fwc JOIN Organize sxqy ON sxqy.ObjectID = fwc.ParentID
   WHERE fwc.OrgType = 4 AND sxqy.ParentID = p_YYB ORDER BY fwc.ObjectID;
END //

-- EXEC CRM_FranchiserInfo_GetByGroupID yybID, fwcID → the franchisers of the 服务处 (fwcID 0: of every
-- 服务处 of the 营业部; both 0: all), as ObjectID (the Franchiser) and OrgName.
CREATE PROCEDURE CRM_FranchiserInfo_GetByGroupID(IN p_YYB BIGINT, IN p_FWC BIGINT)
BEGIN
  SELECT f.ObjectID, f.FranchiserName AS OrgName
    FROM Franchiser f JOIN Organize fwc ON fwc.ObjectID = f.OrganizeID JOIN Organize sxqy ON sxqy.ObjectID = fwc.ParentID
   WHERE (p_FWC = 0 OR fwc.ObjectID = p_FWC) AND (p_YYB = 0 OR sxqy.ParentID = p_YYB)
   ORDER BY f.ObjectID;
END //

-- EXEC CRM_DisplayPolicy_GetGroup UserID
CREATE PROCEDURE CRM_DisplayPolicy_GetGroup(IN p_UserID BIGINT)
BEGIN
  SELECT ObjectID, GroupName FROM DisplayGroup ORDER BY ObjectID;
END //

-- EXEC CRM_DisplayPolicy_GetDisplay UserID, QueryType → the display policies of that kind.
CREATE PROCEDURE CRM_DisplayPolicy_GetDisplay(IN p_UserID BIGINT, IN p_QueryType INT)
BEGIN
  SELECT ObjectID, Title AS DisplayTitle FROM DisplayPolicy WHERE DisplayType = p_QueryType ORDER BY ObjectID;
END //

DELIMITER ;

-- ---------------------------------------------------------------- seed rows: enough to see each list filled

-- Class trees: 商品 with two custom classes; 往来单位 with its three kinds (ClassType 1 供货单位,
-- 2 分销客户, 3 下游售点); the suppliers stand in 供应商 below 供货单位 and the distribution customers
-- in 客户 below 分销客户, the classes SystemInfo's 数据权限 finds by name.
INSERT INTO Structure (ObjectID, ObjectName, PObjectID, StructureID, ClassType, FranchiserID, AccountID) VALUES
 (1001, '商品', -1, 0, 0, 1, 1),
 (1002, '饮品', 1001, 0, 0, 1, 1),
 (1003, '休闲食品', 1001, 0, 0, 1, 1),
 (1101, '往来单位', -1, 1, 0, 1, 1),
 (1102, '供货单位', 1101, 1, 1, 1, 1),
 (1103, '分销客户', 1101, 1, 2, 1, 1),
 (1104, '下游售点', 1101, 1, 3, 1, 1),
 (1105, '供应商', 1102, 1, 1, 1, 1),
 (1106, '客户', 1103, 1, 2, 1, 1);

-- The stock (db/060_storage.sql) keeps 矿泉水, 饼干, 可乐 and 方便面; a stock outside the safety
-- stock (MinSafetyStock, MaxSafetyStock; 0: none) raises an alarm.
INSERT INTO Commodity (ObjectID, ClassID, Brand, CommoditySort, CommodityCode, CommodityName, ScaleName, BarCode, CommodityUOM, Price,
                       SalePrice, ShelfLife, ShelfLifeUnit, Enterprise, ProductorAddr, MinSafetyStock, MaxSafetyStock, FranchiserID, AccountID) VALUES
 (1, 1002, '晨光', '牛奶', 'SP0001', '晨光纯牛奶', '250ml', '6900000000011', '盒', 2.10, 3.00, 6, '月', '晨光乳业', '广州', 0, 0, 1, 1),
 (2, 1002, '晨光', '酸奶', 'SP0002', '晨光酸奶', '200g', '6900000000028', '杯', 3.20, 4.50, 21, '天', '晨光乳业', '广州', 0, 0, 1, 1),
 (3, 1002, '清泉', '饮用水', 'SP0003', '清泉矿泉水', '550ml', '6900000000035', '瓶', 0.80, 1.50, 12, '月', '清泉饮品', '厦门', 50, 2000, 1, 1),
 (4, 1003, '好味', '饼干', 'SP0004', '好味苏打饼干', '400g', '6900000000042', '袋', 5.00, 7.80, 9, '月', '好味食品', '福州', 30, 0, 1, 1),
 (5, 1002, '可口', '汽水', 'SP0005', '可乐', '330ml', '6900000000059', '罐', 2.50, 3.50, 12, '月', '可口饮品', '厦门', 0, 0, 1, 1),
 (6, 1003, '美味', '方便面', 'SP0006', '方便面', '100g', '6900000000066', '袋', 3.00, 4.50, 6, '月', '美味食品', '福州', 40, 0, 1, 1);
INSERT INTO ConvertStandard (CommodityID, MUnit, Proportion, CommodityUOM, FranchiserID, AccountID) VALUES
 (1, '箱', 24, '盒', 1, 1), (3, '箱', 24, '瓶', 1, 1);

-- The goods' codes: SP + a four-digit serial; the units GoodsModify offers; codes are given out
-- automatically (商品编码方式 0).
INSERT INTO BillCode (Identify, DisplayName, LastBillHead, LastSerialNO)
SELECT '商品', '商品编码', 'SP', 6 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM BillCode WHERE Identify = '商品');
INSERT INTO BillCodeDetail (CodeID, OrderNumber, BType, Length, BValue)
SELECT b.ObjectID, d.OrderNumber, d.BType, d.Length, d.BValue
  FROM BillCode b JOIN (SELECT 1 AS OrderNumber, '通配符' AS BType, 2 AS Length, 'SP' AS BValue
                        UNION ALL SELECT 2, '流水号', 4, NULL) d
 WHERE b.Identify = '商品' AND NOT EXISTS (SELECT 1 FROM BillCodeDetail x WHERE x.CodeID = b.ObjectID);
INSERT INTO SystemParm (Type, KeyWord, DisplayName, InstallValue, DefaultValue, Memo)
SELECT '基础信息', 7, '商品编码方式', '0', '0', '0 自动编码，1 手工输入' FROM DUAL
 WHERE NOT EXISTS (SELECT 1 FROM SystemParm WHERE KeyWord = 7);
INSERT IGNORE INTO DataDictionary (KeyWord, DisplayName, IsFlag) VALUES
 ('WeightUnit', '重量单位', 1), ('DateUnit', '时间单位', 1), ('VolUnit', '体积单位', 1), ('ItemUnit', '计量单位', 1);
INSERT INTO DataDictionaryDetail (ID, DisplayName)
SELECT d.ObjectID, v.DisplayName
  FROM DataDictionary d JOIN (SELECT 'WeightUnit' AS KeyWord, 'g' AS DisplayName UNION ALL SELECT 'WeightUnit', 'kg'
    UNION ALL SELECT 'DateUnit', '天' UNION ALL SELECT 'DateUnit', '月' UNION ALL SELECT 'DateUnit', '年'
    UNION ALL SELECT 'VolUnit', 'ml' UNION ALL SELECT 'VolUnit', 'L'
    UNION ALL SELECT 'ItemUnit', '盒' UNION ALL SELECT 'ItemUnit', '瓶' UNION ALL SELECT 'ItemUnit', '袋'
    UNION ALL SELECT 'ItemUnit', '杯' UNION ALL SELECT 'ItemUnit', '罐' UNION ALL SELECT 'ItemUnit', '箱') v ON v.KeyWord = d.KeyWord
 WHERE NOT EXISTS (SELECT 1 FROM DataDictionaryDetail x WHERE x.ID = d.ObjectID);

INSERT INTO SystemArea (AreaID, ParentAreaID, AreaType, AreaChnName, ClassCode) VALUES
 (1, 0, 1, '中国', '1'),
 (35, 1, 2, '福建省', '35'), (44, 1, 2, '广东省', '44'),
 (3501, 35, 3, '福州市', '3501'), (3502, 35, 3, '厦门市', '3502'), (4401, 44, 3, '广州市', '4401'),
 (350102, 3501, 4, '鼓楼区', '350102'), (350203, 3502, 4, '思明区', '350203'), (350206, 3502, 4, '湖里区', '350206'),
 (440106, 4401, 4, '天河区', '440106');

INSERT INTO ChannelInfo (ObjectID, ObjectName, ObjectClassCode, PObjectID, ClassType) VALUES
 (1, '渠道类型', '01', -1, 1),
 (2, '现代渠道', '0101', 1, 2), (3, '传统渠道', '0102', 1, 2),
 (4, '大卖场', '010101', 2, 3), (5, '连锁超市', '010102', 2, 3), (6, '便利店', '010201', 3, 3), (7, '食杂店', '010202', 3, 3);

INSERT INTO ContactUnit (ObjectID, ClassID, UnitType, UName, Code, CustomerName, Tel, Linkman1, Linkman1Phone, Address,
                         CountyID, CustomerGrade, FranchiserID, AccountID) VALUES
 (1, 1105, 0, '晨光乳业', 'GYS001', '广州晨光乳业有限公司', '020-80000001', '陈经理', '13900000001', '广州市天河区', 440106, '', 1, 1),
 (2, 1106, 1, '湖里分销', 'FX001', '厦门湖里食品分销部', '0592-5000001', '林经理', '13900000002', '厦门市湖里区', 350206, 'A', 1, 1);
-- The salesman of 思明便利店 and of the 车销一号仓 is 李业务 (UserInfo 2, the login clerk, db/050_systeminfo.sql).
INSERT INTO ContactUnit (ObjectID, ClassID, UnitType, UName, Code, CustomerName, Tel, Address, CountyID, CustomerGrade,
                         ChannelId, ChannelName, adscriptionManID, adscriptionMan, FranchiserID, AccountID)
VALUES (3, 1104, 1, '思明便利店', 'MD001', '厦门思明区好邻居便利店', '0592-2000001', '厦门市思明区', 350203, 'B', 6, '便利店',
        2, '李业务', 1, 1);

INSERT INTO WareHouse (ObjectID, CName, Code, Description, BatchFlag, QualityFlag, CarFlag, FranchiserID, AccountID)
VALUES (1, '总仓', 'CK001', '主仓库', 1, 1, 0, 1, 1);
INSERT INTO WareHouse (ObjectID, CName, Code, Description, BusinessManID, BusinessMan, CarFlag, FranchiserID, AccountID)
VALUES (2, '车销一号仓', 'CK002', '李业务的车销仓', 2, '李业务', 1, 1, 1);
INSERT INTO WareHouse (ObjectID, CName, Code, Description, FranchiserID, AccountID) VALUES (3, '新仓库', 'CK003', '尚未初始化', 1, 1);

-- 华南营销部 > 厦门营业部 (闽南市场区域: 思明, 湖里 and 泉州服务处) and 福州营业部 (闽东市场区域:
-- 鼓楼服务处). The demo franchiser is 思明服务处's (db/050_systeminfo.sql places the franchisers).
INSERT INTO Organize (ObjectID, OrgName, OrgType, ParentID) VALUES
 (1, '厦门营业部', 2, 6), (2, '福州营业部', 2, 6),
 (3, '思明服务处', 4, 7), (4, '湖里服务处', 4, 7), (5, '鼓楼服务处', 4, 8),
 (6, '华南营销部', 1, 0), (7, '闽南市场区域', 3, 1), (8, '闽东市场区域', 3, 2), (9, '泉州服务处', 4, 7);

-- The demo franchiser's display policies, running around the day the schema is loaded.
INSERT INTO DisplayGroup (ObjectID, GroupName, FranchiserID) VALUES (1, '饮品陈列组', 1), (2, '食品陈列组', 1);
INSERT INTO DisplayPolicy (ObjectID, Title, DisplayType, GroupID, BeginTime, EndTime, DisplayDays, Demand, AwardType, AllotMoney, FranchiserID) VALUES
 (1, '端架陈列方案', 1, 1, CURDATE() - INTERVAL 20 DAY, CURDATE() + INTERVAL 40 DAY, 60, '端架整层陈列晨光纯牛奶', '现金', 5000.00, 1),
 (2, '堆头陈列方案', 2, 1, CURDATE() - INTERVAL 10 DAY, CURDATE() + INTERVAL 20 DAY, 30, '可乐堆头不少于20箱', '货补', 3000.00, 1),
 (3, '冰柜陈列方案', 3, 2, CURDATE() - INTERVAL 5 DAY, CURDATE() + INTERVAL 25 DAY, 30, '冰柜整层陈列晨光酸奶', '现金', 2000.00, 1);
