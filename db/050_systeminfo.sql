-- 系统配置 (SystemInfo): users, roles and their rights (UserManageFrm, ApplyUserForm, RoleManageFrm),
-- bill-number patterns (ReceiptSet), system parameters (SystemFrm), the data dictionary (Dictionary),
-- the operation log (LogQueryForm), the administrator's tools (FindUserInfoFrm, FindK3ToTELNORIXOrderForm,
-- TimeAndMessageSetForm, UserMacSetForm, HideStorageOrderForm, MD5ToolForm), the five reports, the
-- unsent orders of the start page's warning and the notices' photo server. Tables of 010, 020 and 030
-- are used here, and BaseInfo's organisation, warehouses and display policies (db/040_baseinfo.sql)
-- and StorageManage's counting bills (db/060_storage.sql); the cache check (CRMpGet_N_CheckCacheValidity,
-- the user cache too) is BaseInfo's.
SET NAMES utf8mb4;

-- ---------------------------------------------------------------- tables

-- The operation log: the deletions (OperateType 删除) and changes (更改) that SystemDao.SaveOperateLog
-- writes, of every part (BaseInfo's goods, contact units and warehouses among them). OperateType and
-- TargetType are CommonUI.Common.OperateType and OperateTargetType values.
CREATE TABLE OperateLog (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID BIGINT NOT NULL,
  UserName VARCHAR(100) NULL,
  OperateType INT NOT NULL,
  TargetType INT NOT NULL,
  TargetID BIGINT NOT NULL DEFAULT 0,
  TargetCode VARCHAR(100) NULL,
  Description VARCHAR(500) NULL,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  IP VARCHAR(50) NULL,
  HostName VARCHAR(100) NULL,
  FranchiserID BIGINT NOT NULL DEFAULT 0,
  AccountID BIGINT NOT NULL DEFAULT 0,
  KEY IX_OperateLog_Date (CreateDate)
) ENGINE=InnoDB;

-- The MD5 of each program file (MD5ToolForm), by folder relative to the program's folder.
CREATE TABLE FileMD5 (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Value VARCHAR(64) NOT NULL,
  Path VARCHAR(500) NOT NULL DEFAULT ''
) ENGINE=InnoDB;

-- A franchiser's 服务处 (Organize, OrgType 4: db/040_baseinfo.sql), its kind (CommonUI.Common.FranchiserType: 1 经销商, 2 配送商) and
-- its number at the center.
ALTER TABLE Franchiser ADD COLUMN IF NOT EXISTS OrganizeID BIGINT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS DealerType INT NOT NULL DEFAULT 1,
  ADD COLUMN IF NOT EXISTS CenterID VARCHAR(50) NOT NULL DEFAULT '';

-- Sell orders (SaleManage, db/070_sales.sql: their lines, delivery bills and freezes), here for the start
-- page's warning too: an audited order (BillStatus: CommonUI.Common.BillStatusType, 2 已审核) of the
-- user's franchiser that is not sent yet (IsSend 0; 1: every line is sent or cancelled).
-- IsCancel 1: what was not sent is cancelled (订单取消单). IsRedBill 1: a return order (订单退货).
CREATE TABLE SellOrder (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  BillCode VARCHAR(50) NOT NULL,
  BillDate DATETIME NOT NULL,
  FranchiserID BIGINT NOT NULL,
  CreateUserID BIGINT NULL,
  BillStatus INT NOT NULL DEFAULT 1,
  IsSend INT NOT NULL DEFAULT 0,
  ContactID BIGINT NOT NULL DEFAULT 0,
  BusinessManID BIGINT NOT NULL DEFAULT 0,
  BusinessMan VARCHAR(50) NULL,
  OrderType VARCHAR(50) NULL,
  Payment VARCHAR(50) NULL,
  DeliveryPoint VARCHAR(200) NULL,
  Description VARCHAR(200) NULL,
  Principal VARCHAR(50) NULL,
  Auditby VARCHAR(50) NULL,
  AuditDate DATETIME NULL,
  IsRedBill INT NOT NULL DEFAULT 0,
  IsCancel INT NOT NULL DEFAULT 0,
  CancelDate DATETIME NULL,
  CancelUserName VARCHAR(50) NULL
) ENGINE=InnoDB;

-- The K3 orders' transfer to 政务通 (订单同步查询): one row per order and attempt, Result as reported.
CREATE TABLE K3ToTELNORIXOrder (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  BillCode VARCHAR(50) NOT NULL,
  Result VARCHAR(200) NOT NULL,
  SyncDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB;

-- The shops that registered for a display policy (DisplayPolicy, DisplayGroup: db/040_baseinfo.sql;
-- RouteID: RouteInfo). A registration is executed (paid out) once ExecuteTime is set.
CREATE TABLE DisplayShopRegister (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PolicyID BIGINT NOT NULL,
  GroupID BIGINT NOT NULL DEFAULT 0,
  RouteID BIGINT NOT NULL DEFAULT 0,
  PersonName VARCHAR(50) NULL,
  CustomerName VARCHAR(100) NOT NULL,
  CustomerAddress VARCHAR(200) NULL,
  LinkMobile VARCHAR(50) NULL,
  ResponsableMan VARCHAR(50) NULL,
  RegisterTime DATETIME NOT NULL,
  DisplayPlace VARCHAR(100) NULL,
  DisplayMode VARCHAR(100) NULL,
  DisplayCommoditys VARCHAR(200) NULL,
  DisplayMoney DECIMAL(18,2) NOT NULL DEFAULT 0,
  RegisterCheckMan VARCHAR(50) NULL,
  ExecuteMan VARCHAR(50) NULL,
  ExecuteTime DATETIME NULL,
  AwardMoney DECIMAL(18,2) NOT NULL DEFAULT 0,
  KEY IX_DisplayShopRegister_Policy (PolicyID)
) ENGINE=InnoDB;

DELIMITER //

-- ---------------------------------------------------------------- users (UserManageFrm, ApplyUserForm)

-- UserInfoDAO.CreateNewUser: exec CRM_UserInfo_ADD 'Prov','City','Desc',uid,'Name','Sex','Mobile','Address',
-- 'Birthday',uid,F,A → scalar: the new person's ObjectID. A person has no login until one is applied for.
CREATE PROCEDURE CRM_UserInfo_ADD(
  IN UserProv VARCHAR(50), IN UserCity VARCHAR(50), IN Description VARCHAR(500), IN CreateUserID BIGINT,
  IN Name VARCHAR(50), IN Sex VARCHAR(10), IN MobilePhone VARCHAR(50), IN HomeAddress VARCHAR(200),
  IN Birthday VARCHAR(20), IN ModifyUserID BIGINT, IN FranchiserID BIGINT, IN AccountID BIGINT)
BEGIN
  INSERT INTO UserInfo (CreateUserID, ModifyUserID, UserProv, UserCity, Description, Name, Sex, MobilePhone,
                        HomeAddress, Birthday, FranchiserID, AccountID, Flag)
  VALUES (CreateUserID, ModifyUserID, UserProv, UserCity, Description, Name, Sex, MobilePhone,
          HomeAddress, Birthday, FranchiserID, AccountID, 0);
  SELECT LAST_INSERT_ID() AS ObjectID;
END //

-- UserInfoDAO.UpdateModifiedUser: exec CRM_UserInfo_Update ObjectID,'Prov','City','Desc',uid,'Name','Sex',
-- 'Mobile','Address','Birthday',uid
CREATE PROCEDURE CRM_UserInfo_Update(
  IN ObjectID BIGINT, IN UserProv VARCHAR(50), IN UserCity VARCHAR(50), IN Description VARCHAR(500),
  IN ModifyUserID BIGINT, IN Name VARCHAR(50), IN Sex VARCHAR(10), IN MobilePhone VARCHAR(50),
  IN HomeAddress VARCHAR(200), IN Birthday VARCHAR(20), IN ModifyUserID2 BIGINT)
BEGIN
  UPDATE UserInfo u
  SET u.UserProv = UserProv, u.UserCity = UserCity, u.Description = Description, u.Name = Name, u.Sex = Sex,
      u.MobilePhone = MobilePhone, u.HomeAddress = HomeAddress, u.Birthday = Birthday,
      u.ModifyUserID = ModifyUserID, u.ModifyDate = NOW()
  WHERE u.ObjectID = ObjectID;
END //

-- UserInfoDAO.DelUserNoLoginName: exec CRM_UserInfo_Del ObjectID → scalar: 1 deleted, -1 not deleted
-- (the person has a login, or is not there).
CREATE PROCEDURE CRM_UserInfo_Del(IN ObjectID BIGINT)
BEGIN
  IF EXISTS (SELECT 1 FROM UserInfo u WHERE u.ObjectID = ObjectID AND COALESCE(u.UserName, '') = '') THEN
    DELETE FROM User_Re_Role WHERE User_Re_Role.UserID = ObjectID;
    DELETE FROM UserInfo WHERE UserInfo.ObjectID = ObjectID;
    SELECT 1 AS Result;
  ELSE
    SELECT -1 AS Result;
  END IF;
END //

-- UserInfoDAO.SaveNewLoginUser (ApplyUserForm without a person): exec CRM_NewLoginUser_ADD 'LoginName',
-- 'Name','Sex','Birthday','Mobile','Address',uid,F,A → Result: the new ObjectID, -2 = the login name is
-- taken. The account waits for activation (Flag 0) and has no password yet.
CREATE PROCEDURE CRM_NewLoginUser_ADD(
  IN LoginName VARCHAR(50), IN Name VARCHAR(50), IN Sex VARCHAR(10), IN Birthday VARCHAR(20),
  IN MobilePhone VARCHAR(50), IN HomeAddress VARCHAR(200), IN CreateUserID BIGINT, IN FranchiserID BIGINT,
  IN AccountID BIGINT)
BEGIN
  IF EXISTS (SELECT 1 FROM UserInfo u WHERE u.UserName = LoginName) THEN
    SELECT -2 AS Result;
  ELSE
    INSERT INTO UserInfo (CreateUserID, ModifyUserID, UserName, Name, Sex, Birthday, MobilePhone, HomeAddress,
                          FranchiserID, AccountID, Flag)
    VALUES (CreateUserID, CreateUserID, LoginName, Name, Sex, Birthday, MobilePhone, HomeAddress,
            FranchiserID, AccountID, 0);
    SELECT LAST_INSERT_ID() AS Result;
  END IF;
END //

-- UserInfoDAO.ApplyLoginNameForUser (ApplyUserForm for a person without a login): exec
-- CRM_ApplyLoginNameForUser ObjectID,'LoginName','Name','Sex','Birthday','Mobile','Address',uid,F,A
-- Gives the person the login name (waiting for activation) unless the name is taken. Its result code
-- (RETURN_VALUE, what ExecSql gives): 0 applied, -2 no such person, -1 not applied (the name empty or
-- taken, or the person has a login name already).
CREATE PROCEDURE CRM_ApplyLoginNameForUser(
  IN ObjectID BIGINT, IN LoginName VARCHAR(50), IN Name VARCHAR(50), IN Sex VARCHAR(10), IN Birthday VARCHAR(20),
  IN MobilePhone VARCHAR(50), IN HomeAddress VARCHAR(200), IN ModifyUserID BIGINT, IN FranchiserID BIGINT,
  IN AccountID BIGINT, OUT RETURN_VALUE INT)
BEGIN
  UPDATE UserInfo u
  SET u.UserName = LoginName, u.Sex = Sex, u.Birthday = Birthday, u.MobilePhone = MobilePhone,
      u.HomeAddress = HomeAddress, u.Flag = 0, u.ModifyUserID = ModifyUserID, u.ModifyDate = NOW()
  WHERE u.ObjectID = ObjectID AND COALESCE(u.UserName, '') = '' AND COALESCE(LoginName, '') <> ''
    AND NOT EXISTS (SELECT 1 FROM UserInfoView v WHERE v.UserName = LoginName);
  SET RETURN_VALUE = IF(ROW_COUNT() > 0, 0, IF(EXISTS (SELECT 1 FROM UserInfo u WHERE u.ObjectID = ObjectID), -1, -2));
END //

-- ---------------------------------------------------------------- roles and rights

-- UserInfoDAO.GetAllMenuPopedomInfos: exec CRMpGet_MenuPopedom_All uid
CREATE PROCEDURE CRMpGet_MenuPopedom_All(IN UserID BIGINT)
BEGIN
  SELECT m.* FROM MenuPopedom m ORDER BY m.ObjectID;
END //

-- UserInfoDAO.GetAllRoleInfos: exec CRMpGet_RoleInfo_All uid → the roles of the user's franchiser.
CREATE PROCEDURE CRMpGet_RoleInfo_All(IN UserID BIGINT)
BEGIN
  SELECT r.ObjectID, r.CreateUserID, r.ModifyUserID, r.CreateDate, r.ModifyDate, r.RoleName, r.GroupName,
         r.`Describe`, r.IsFlag, r.Description
  FROM RoleInfo r
  WHERE r.FranchiserID = (SELECT u.FranchiserID FROM UserInfo u WHERE u.ObjectID = UserID)
  ORDER BY r.ObjectID;
END //

-- UserInfoDAO.GetAllRole_Re_MenuPopedomList: exec CRMpGet_AllRole_Re_MenuPopedom uid
CREATE PROCEDURE CRMpGet_AllRole_Re_MenuPopedom(IN UserID BIGINT)
BEGIN
  SELECT rm.ObjectID, rm.CreateUserID, rm.ModifyUserID, rm.CreateDate, rm.ModifyDate, rm.RoleID,
         rm.MenuPopedomID, rm.Flag, rm.Description
  FROM Role_Re_MenuPopedom rm ORDER BY rm.ObjectID;
END //

-- UserInfoDAO.GetAllUserToRoleInfos: exec CRMpGet_User_Re_Role uid
CREATE PROCEDURE CRMpGet_User_Re_Role(IN UserID BIGINT)
BEGIN
  SELECT ur.ObjectID, ur.CreateUserID, ur.ModifyUserID, ur.CreateDate, ur.ModifyDate, ur.UserID, ur.RoleID,
         ur.Flag, ur.Description
  FROM User_Re_Role ur ORDER BY ur.ObjectID;
END //

-- UserInfoDAO.AddUser_Re_RoleItem: EXEC CRM_User_Re_Role_ADD UserID,RoleID,Flag,'Desc',uid,F,A
CREATE PROCEDURE CRM_User_Re_Role_ADD(
  IN UserID BIGINT, IN RoleID BIGINT, IN Flag INT, IN Description VARCHAR(500), IN CreateUserID BIGINT,
  IN FranchiserID BIGINT, IN AccountID BIGINT)
BEGIN
  INSERT INTO User_Re_Role (CreateUserID, ModifyUserID, UserID, RoleID, Flag, Description, FranchiserID, AccountID)
  VALUES (CreateUserID, CreateUserID, UserID, RoleID, COALESCE(Flag, 0), Description, FranchiserID, AccountID);
END //

-- UserInfoDAO.DelUser_Re_RoleItem: EXEC CRMpDel_User_Re_RoleByOID ObjectID
CREATE PROCEDURE CRMpDel_User_Re_RoleByOID(IN ObjectID BIGINT)
BEGIN
  DELETE FROM User_Re_Role WHERE User_Re_Role.ObjectID = ObjectID;
END //

-- UserInfoDAO.SaveRoleInfo (new): exec CRM_RoleInfo_ADD @RoleName,@GroupName,@Describe,@IsFlag,@Description,
-- @CreateUserID,@FranchiserID,@AccountID → the new ObjectID.
CREATE PROCEDURE CRM_RoleInfo_ADD(
  IN RoleName VARCHAR(100), IN GroupName VARCHAR(100), IN `Describe` VARCHAR(200), IN IsFlag INT,
  IN Description VARCHAR(500), IN CreateUserID BIGINT, IN FranchiserID BIGINT, IN AccountID BIGINT)
BEGIN
  INSERT INTO RoleInfo (CreateUserID, ModifyUserID, RoleName, GroupName, `Describe`, IsFlag, Description, FranchiserID, AccountID)
  VALUES (CreateUserID, CreateUserID, COALESCE(RoleName, ''), GroupName, `Describe`, COALESCE(IsFlag, 0), Description,
          FranchiserID, AccountID);
  SELECT LAST_INSERT_ID() AS ObjectID;
END //

-- UserInfoDAO.SaveRoleInfo (edit): exec CRM_RoleInfo_Update @ObjectID,@RoleName,@GroupName,@Describe,@IsFlag,
-- @Description,@ModifyUserID,@ModifyDate → ObjectID, -2 = changed by someone else since ModifyDate.
CREATE PROCEDURE CRM_RoleInfo_Update(
  IN ObjectID BIGINT, IN RoleName VARCHAR(100), IN GroupName VARCHAR(100), IN `Describe` VARCHAR(200),
  IN IsFlag INT, IN Description VARCHAR(500), IN ModifyUserID BIGINT, IN ModifyDate VARCHAR(50))
BEGIN
  IF EXISTS (SELECT 1 FROM RoleInfo r WHERE r.ObjectID = ObjectID AND r.ModifyDate <> ClientDateTime(ModifyDate)) THEN
    SELECT -2 AS ObjectID;
  ELSE
    UPDATE RoleInfo r
    SET r.RoleName = COALESCE(RoleName, ''), r.GroupName = GroupName, r.`Describe` = `Describe`,
        r.IsFlag = COALESCE(IsFlag, 0), r.Description = Description, r.ModifyUserID = ModifyUserID, r.ModifyDate = NOW()
    WHERE r.ObjectID = ObjectID;
    SELECT ObjectID AS ObjectID;
  END IF;
END //

-- UserInfoDAO.DeleteRole: EXEC CRMpDel_RoleInfoByOID ObjectID; the role's rights and assignments go with it.
CREATE PROCEDURE CRMpDel_RoleInfoByOID(IN ObjectID BIGINT)
BEGIN
  DELETE FROM Role_Re_MenuPopedom WHERE Role_Re_MenuPopedom.RoleID = ObjectID;
  DELETE FROM User_Re_Role WHERE User_Re_Role.RoleID = ObjectID;
  DELETE FROM RoleInfo WHERE RoleInfo.ObjectID = ObjectID;
END //

-- UserInfoDAO.SaveRoleAuth: EXEC CRM_Role_Re_MenuPopedom_ADD 'RoleID,MenuPopedomID,F,A;...' ('' = none)
CREATE PROCEDURE CRM_Role_Re_MenuPopedom_ADD(IN Items TEXT)
BEGIN
  DECLARE rest TEXT DEFAULT TRIM(COALESCE(Items, ''));
  DECLARE item VARCHAR(200);
  WHILE rest <> '' DO
    SET item = SUBSTRING_INDEX(rest, ';', 1);
    SET rest = IF(LOCATE(';', rest) > 0, SUBSTRING(rest, LOCATE(';', rest) + 1), '');
    IF item <> '' THEN
      INSERT INTO Role_Re_MenuPopedom (CreateUserID, RoleID, MenuPopedomID, FranchiserID, AccountID)
      VALUES (-1, SUBSTRING_INDEX(item, ',', 1), SUBSTRING_INDEX(SUBSTRING_INDEX(item, ',', 2), ',', -1),
              SUBSTRING_INDEX(SUBSTRING_INDEX(item, ',', 3), ',', -1), SUBSTRING_INDEX(item, ',', -1));
    END IF;
  END WHILE;
  SELECT 1 AS Result;
END //

-- UserInfoDAO.SaveRoleAuth: EXEC CRM_Role_Re_MenuPopedom_Del 'oid,oid,...' ('' = none)
CREATE PROCEDURE CRM_Role_Re_MenuPopedom_Del(IN ObjectIDs TEXT)
BEGIN
  DELETE FROM Role_Re_MenuPopedom WHERE FIND_IN_SET(Role_Re_MenuPopedom.ObjectID, REPLACE(COALESCE(ObjectIDs, ''), ' ', '')) > 0;
  SELECT 1 AS Result;
END //

-- ---------------------------------------------------------------- data rights (DataLimitFrm)

-- UserInfoDAO.GetDataPopedomList (数据权限, and BaseInfo's forms after a save): exec CRMpGet_DataPopedomByUserID
-- @UserID=uid → the user's data rights (PopedomType CommonUI.Common.AuthorityType: 0 仓库, 1 供应商, 2 客户, 3 商品).
CREATE PROCEDURE CRMpGet_DataPopedomByUserID(IN UserID BIGINT)
BEGIN
  SELECT p.ObjectID, p.CreateUserID, p.ModifyUserID, p.CreateDate, p.ModifyDate, p.UserID, p.PopedomType, p.ID, p.Flag,
         p.State, p.Description
  FROM DataPopedom p WHERE p.UserID = UserID ORDER BY p.ObjectID;
END //

-- UserInfoDAO.SaveUserAuthority: EXEC CRM_DataPopedom_ADD 'UserID,PopedomType,ID,null,null,null,null,F,A;...' → 0.
-- A right the user holds already is not added twice; the four middle fields (null as DataLimitFrm sends them)
-- are not kept.
CREATE PROCEDURE CRM_DataPopedom_ADD(IN Items TEXT)
BEGIN
  DECLARE rest TEXT DEFAULT TRIM(COALESCE(Items, ''));
  DECLARE item VARCHAR(500);
  WHILE rest <> '' DO
    SET item = SUBSTRING_INDEX(rest, ';', 1);
    SET rest = IF(LOCATE(';', rest) > 0, SUBSTRING(rest, LOCATE(';', rest) + 1), '');
    IF item <> '' THEN
      INSERT INTO DataPopedom (UserID, PopedomType, ID, FranchiserID, AccountID)
      SELECT t.u, t.k, t.i, t.f, t.a FROM (
        SELECT SUBSTRING_INDEX(item, ',', 1) AS u, SUBSTRING_INDEX(SUBSTRING_INDEX(item, ',', 2), ',', -1) AS k,
               SUBSTRING_INDEX(SUBSTRING_INDEX(item, ',', 3), ',', -1) AS i,
               SUBSTRING_INDEX(SUBSTRING_INDEX(item, ',', -2), ',', 1) AS f, SUBSTRING_INDEX(item, ',', -1) AS a) t
      WHERE NOT EXISTS (SELECT 1 FROM DataPopedom p WHERE p.UserID = t.u AND p.PopedomType = t.k AND p.ID = t.i);
    END IF;
  END WHILE;
  SELECT 0 AS Result;
END //

-- UserInfoDAO.SaveUserAuthority: EXEC CRM_DataPopedom_Del 'oid,oid,...' (DataPopedom ObjectIDs) → 0.
CREATE PROCEDURE CRM_DataPopedom_Del(IN ObjectIDs TEXT)
BEGIN
  DELETE FROM DataPopedom WHERE FIND_IN_SET(DataPopedom.ObjectID, REPLACE(COALESCE(ObjectIDs, ''), ' ', '')) > 0;
  SELECT 0 AS Result;
END //

-- ---------------------------------------------------------------- bill numbers (ReceiptSet)

-- ReceiptEncodeDao.ReadReceiptEncodeTbl: exec CRM_BillCode_GL uid
CREATE PROCEDURE CRM_BillCode_GL(IN UserID BIGINT)
BEGIN
  SELECT b.ObjectID, b.Identify, b.DisplayName, b.Memo, b.LastBillHead, b.LastSerialNO, b.CreateUserID,
         b.CreateDate, b.ModifyUserID, b.ModifyDate
  FROM BillCode b ORDER BY b.ObjectID;
END //

-- ReceiptEncodeDao.ReadFollowTbl1: exec CRM_BillCodeDetail_GL uid
CREATE PROCEDURE CRM_BillCodeDetail_GL(IN UserID BIGINT)
BEGIN
  SELECT d.ObjectID, d.CodeID, d.OrderNumber, d.BType, d.Length, d.BValue, d.Memo, d.CreateUserID,
         d.CreateDate, d.ModifyUserID, d.ModifyDate
  FROM BillCodeDetail d ORDER BY d.CodeID, d.OrderNumber, d.ObjectID;
END //

-- ReceiptEncodeDao.AddFollowTbl: exec CRM_BillCodeDetail_ADD CodeID,OrderNumber,'BType',Length,'BValue',uid,F,A
CREATE PROCEDURE CRM_BillCodeDetail_ADD(
  IN CodeID BIGINT, IN OrderNumber INT, IN BType VARCHAR(20), IN Length INT, IN BValue VARCHAR(50),
  IN CreateUserID BIGINT, IN FranchiserID BIGINT, IN AccountID BIGINT)
BEGIN
  INSERT INTO BillCodeDetail (CodeID, OrderNumber, BType, Length, BValue, CreateUserID, ModifyUserID, FranchiserID, AccountID)
  VALUES (CodeID, COALESCE(OrderNumber, 0), BType, COALESCE(Length, 0), BValue, CreateUserID, CreateUserID,
          COALESCE(FranchiserID, 0), COALESCE(AccountID, 0));
  SELECT LAST_INSERT_ID() AS ObjectID;
END //

-- ReceiptEncodeDao.UpdateFollowTbl: exec CRM_BillCodeDetail_Update ObjectID,OrderNumber,'BType',Length,'BValue',
-- uid,'ModifyDate' → 1, -2 = changed by someone else since ModifyDate.
CREATE PROCEDURE CRM_BillCodeDetail_Update(
  IN ObjectID BIGINT, IN OrderNumber INT, IN BType VARCHAR(20), IN Length INT, IN BValue VARCHAR(50),
  IN ModifyUserID BIGINT, IN ModifyDate VARCHAR(50))
BEGIN
  IF EXISTS (SELECT 1 FROM BillCodeDetail d WHERE d.ObjectID = ObjectID AND d.ModifyDate <> ClientDateTime(ModifyDate)) THEN
    SELECT -2 AS Result;
  ELSE
    UPDATE BillCodeDetail d
    SET d.OrderNumber = COALESCE(OrderNumber, d.OrderNumber), d.BType = BType, d.Length = COALESCE(Length, 0),
        d.BValue = BValue, d.ModifyUserID = ModifyUserID, d.ModifyDate = NOW()
    WHERE d.ObjectID = ObjectID;
    SELECT 1 AS Result;
  END IF;
END //

-- ReceiptEncodeDao.DelFollowTbl: exec CRM_BillCodeDetail_Del ObjectID
CREATE PROCEDURE CRM_BillCodeDetail_Del(IN ObjectID BIGINT)
BEGIN
  DELETE FROM BillCodeDetail WHERE BillCodeDetail.ObjectID = ObjectID;
  SELECT ROW_COUNT() AS Result;
END //

-- ReceiptEncodeDao.UpdateMainTbl: exec CRM_BillCode_Update ObjectID,'LastBillHead',LastSerialNO,uid,'ModifyDate'
-- → 1, -2 = changed by someone else since ModifyDate.
CREATE PROCEDURE CRM_BillCode_Update(
  IN ObjectID BIGINT, IN LastBillHead VARCHAR(100), IN LastSerialNO BIGINT, IN ModifyUserID BIGINT,
  IN ModifyDate VARCHAR(50))
BEGIN
  IF EXISTS (SELECT 1 FROM BillCode b WHERE b.ObjectID = ObjectID AND b.ModifyDate <> ClientDateTime(ModifyDate)) THEN
    SELECT -2 AS Result;
  ELSE
    UPDATE BillCode b
    SET b.LastBillHead = COALESCE(LastBillHead, ''), b.LastSerialNO = COALESCE(LastSerialNO, 0),
        b.ModifyUserID = ModifyUserID, b.ModifyDate = NOW()
    WHERE b.ObjectID = ObjectID;
    SELECT 1 AS Result;
  END IF;
END //

-- ReceiptSet (a save refused as changed by someone else): exec CRMpGet_BillCodeMDateByOID ObjectID
CREATE PROCEDURE CRMpGet_BillCodeMDateByOID(IN ObjectID BIGINT)
BEGIN
  SELECT b.ModifyDate FROM BillCode b WHERE b.ObjectID = ObjectID;
END //

-- ReceiptSet: exec CRMpGet_BillCodeMDateByBID ObjectID (of a part)
CREATE PROCEDURE CRMpGet_BillCodeMDateByBID(IN ObjectID BIGINT)
BEGIN
  SELECT d.ModifyDate FROM BillCodeDetail d WHERE d.ObjectID = ObjectID;
END //

-- ---------------------------------------------------------------- system parameters (SystemFrm)

-- SystemParm.GetSystemParm: exec CRM_SystemParm_GL uid → one row per SystemOptionType, in KeyWord order
-- (SystemFrm reads rows 0, 1, 2, 5, 6 and 7 by position).
CREATE PROCEDURE CRM_SystemParm_GL(IN UserID BIGINT)
BEGIN
  SELECT p.ObjectID, p.Type, p.KeyWord, p.DisplayName, p.InstallValue, p.DefaultValue, p.Memo
  FROM SystemParm p ORDER BY p.KeyWord, p.ObjectID;
END //

-- SystemParm.SystemParmEdit: exec CRM_SystemParm_Update ObjectID,'InstallValue','DefaultValue' → 1, -1 = no such row.
CREATE PROCEDURE CRM_SystemParm_Update(IN ObjectID BIGINT, IN InstallValue VARCHAR(200), IN DefaultValue VARCHAR(200))
BEGIN
  IF EXISTS (SELECT 1 FROM SystemParm p WHERE p.ObjectID = ObjectID) THEN
    UPDATE SystemParm p SET p.InstallValue = InstallValue, p.DefaultValue = DefaultValue, p.ModifyDate = NOW()
    WHERE p.ObjectID = ObjectID;
    SELECT 1 AS Result;
  ELSE
    SELECT -1 AS Result;
  END IF;
END //

-- ---------------------------------------------------------------- data dictionary (Dictionary)

-- DataDictionaryDao.ReadDataDictionary: exec CRM_DataDictionary_GL uid
CREATE PROCEDURE CRM_DataDictionary_GL(IN UserID BIGINT)
BEGIN
  SELECT d.ObjectID, d.DisplayName, d.IsFlag, d.KeyWord, d.CreateUserID, d.CreateDate, d.ModifyUserID, d.ModifyDate
  FROM DataDictionary d ORDER BY d.ObjectID;
END //

-- DataDictionaryDao.ReadDataDictionaryDetail: exec CRM_DataDictionarydetail_GL uid
CREATE PROCEDURE CRM_DataDictionarydetail_GL(IN UserID BIGINT)
BEGIN
  SELECT dd.ObjectID, dd.ID, dd.DisplayName, dd.Description, dd.CreateUserID, dd.CreateDate, dd.ModifyUserID, dd.ModifyDate
  FROM DataDictionaryDetail dd ORDER BY dd.ID, dd.ObjectID;
END //

-- DataDictionaryDao.AddDataDictionaryDetail: exec CRM_DataDictionarydetail_Add ID,'DisplayName','Description',uid,F,A
-- → the new ObjectID.
CREATE PROCEDURE CRM_DataDictionarydetail_Add(
  IN ID BIGINT, IN DisplayName VARCHAR(100), IN Description VARCHAR(200), IN CreateUserID BIGINT,
  IN FranchiserID BIGINT, IN AccountID BIGINT)
BEGIN
  INSERT INTO DataDictionaryDetail (ID, DisplayName, Description, CreateUserID, ModifyUserID, FranchiserID, AccountID)
  VALUES (ID, DisplayName, Description, CreateUserID, CreateUserID, COALESCE(FranchiserID, 0), COALESCE(AccountID, 0));
  SELECT LAST_INSERT_ID() AS ObjectID;
END //

-- DataDictionaryDao.UpdataDataDictionaryDetail: exec CRM_DataDictionarydetail_Update ObjectID,ID,'DisplayName',
-- 'Description',uid,'ModifyDate' → ObjectID, -2 = changed by someone else since ModifyDate.
CREATE PROCEDURE CRM_DataDictionarydetail_Update(
  IN ObjectID BIGINT, IN ID BIGINT, IN DisplayName VARCHAR(100), IN Description VARCHAR(200),
  IN ModifyUserID BIGINT, IN ModifyDate VARCHAR(50))
BEGIN
  IF EXISTS (SELECT 1 FROM DataDictionaryDetail dd WHERE dd.ObjectID = ObjectID AND dd.ModifyDate <> ClientDateTime(ModifyDate)) THEN
    SELECT -2 AS Result;
  ELSE
    UPDATE DataDictionaryDetail dd
    SET dd.DisplayName = DisplayName, dd.Description = Description, dd.ModifyUserID = ModifyUserID, dd.ModifyDate = NOW()
    WHERE dd.ObjectID = ObjectID;
    UPDATE DataDictionary d SET d.ModifyDate = NOW() WHERE d.ObjectID = ID;
    SELECT ObjectID AS Result;
  END IF;
END //

-- DataDictionaryDao.DelDataDictionaryDetail: exec CRM_DataDictionarydetail_Del 'oid,oid,...' ('' = none)
CREATE PROCEDURE CRM_DataDictionarydetail_Del(IN ObjectIDs TEXT)
BEGIN
  DELETE FROM DataDictionaryDetail WHERE FIND_IN_SET(DataDictionaryDetail.ObjectID, REPLACE(COALESCE(ObjectIDs, ''), ' ', '')) > 0;
  SELECT ROW_COUNT() AS Result;
END //

-- DataDictionaryDao.ReadDicModifyDateTime: exec CRMpGet_DDdetailMDateByOID ObjectID
CREATE PROCEDURE CRMpGet_DDdetailMDateByOID(IN ObjectID BIGINT)
BEGIN
  SELECT dd.ModifyDate FROM DataDictionaryDetail dd WHERE dd.ObjectID = ObjectID;
END //

-- ---------------------------------------------------------------- operation log (LogQueryForm)

-- SystemDao.SaveOperateLog: EXEC CRM_OperateLog_ADD uid,OperateType,TargetType,TargetID,'Code','Desc',F,A,
-- 'UserName','IP','HostName' → the new ObjectID.
CREATE PROCEDURE CRM_OperateLog_ADD(
  IN UserID BIGINT, IN OperateType INT, IN TargetType INT, IN TargetID BIGINT, IN TargetCode VARCHAR(100),
  IN Description VARCHAR(500), IN FranchiserID BIGINT, IN AccountID BIGINT, IN UserName VARCHAR(100),
  IN IP VARCHAR(50), IN HostName VARCHAR(100))
BEGIN
  INSERT INTO OperateLog (UserID, UserName, OperateType, TargetType, TargetID, TargetCode, Description, CreateDate,
                          IP, HostName, FranchiserID, AccountID)
  VALUES (UserID, UserName, OperateType, TargetType, COALESCE(TargetID, 0), TargetCode, Description, NOW(),
          IP, HostName, FranchiserID, AccountID);
  SELECT LAST_INSERT_ID() AS ObjectID;
END //

-- SystemDao.GetOperateLog: EXEC CRMpGet_OperateLog UserID,'begin','end',OperateType,TargetType,'Code',uid
-- UserID 0, OperateType 0 (全部), TargetType 0 (全部) and '' mean any; the code matches in part. Only the
-- log of the user's franchiser.
CREATE PROCEDURE CRMpGet_OperateLog(
  IN UserID BIGINT, IN BeginTime VARCHAR(50), IN EndTime VARCHAR(50), IN OperateType INT, IN TargetType INT,
  IN TargetCode VARCHAR(100), IN CurrentUserID BIGINT)
BEGIN
  SELECT l.UserID, COALESCE(u.Name, l.UserName) AS UserName, l.OperateType, l.TargetType, l.TargetID, l.TargetCode,
         l.Description, l.CreateDate, l.IP, l.HostName
  FROM OperateLog l LEFT JOIN UserInfo u ON u.ObjectID = l.UserID
  WHERE l.CreateDate >= ClientDateTime(BeginTime) AND l.CreateDate <= ClientDateTime(EndTime)
    AND (COALESCE(UserID, 0) = 0 OR l.UserID = UserID)
    AND (COALESCE(OperateType, 0) = 0 OR l.OperateType = OperateType)
    AND (COALESCE(TargetType, 0) = 0 OR l.TargetType = TargetType)
    AND (COALESCE(TargetCode, '') = '' OR l.TargetCode LIKE CONCAT('%', TargetCode, '%'))
    AND l.FranchiserID = (SELECT c.FranchiserID FROM UserInfo c WHERE c.ObjectID = CurrentUserID)
  ORDER BY l.CreateDate DESC, l.ObjectID DESC;
END //

-- ---------------------------------------------------------------- administrator's tools

-- UserInfoDeliverInfoDAO.QueryDeliverUserInfo (用户信息查询): exec CRMpGet_UserInfoIndependent 'FranchiserName',
-- 'FranchiserID','UserName','UserLoadName','FranchiserCenterID' ('' = any; names match in part).
CREATE PROCEDURE CRMpGet_UserInfoIndependent(
  IN FranchiserName VARCHAR(100), IN FranchiserID VARCHAR(20), IN UserName VARCHAR(50), IN UserLoadName VARCHAR(50),
  IN FranchiserCenterID VARCHAR(50))
BEGIN
  SELECT yyb.OrgName AS SalesDepartment, sxqy.OrgName AS MarketingResearch, fwc.OrgName AS RoomService,
         f.ObjectID AS FranchiserID, f.FranchiserName, u.UserName AS UserLoadName, u.PassWord, u.Name AS UserName,
         f.CenterID AS FranchiserCenterID
  FROM UserInfo u
  JOIN Franchiser f ON f.ObjectID = u.FranchiserID
  LEFT JOIN Organize fwc ON fwc.ObjectID = f.OrganizeID
  LEFT JOIN Organize sxqy ON sxqy.ObjectID = fwc.ParentID
  LEFT JOIN Organize yyb ON yyb.ObjectID = sxqy.ParentID
  WHERE COALESCE(u.UserName, '') <> ''
    AND (COALESCE(FranchiserName, '') = '' OR f.FranchiserName LIKE CONCAT('%', FranchiserName, '%'))
    AND (COALESCE(FranchiserID, '') = '' OR f.ObjectID = FranchiserID)
    AND (COALESCE(UserName, '') = '' OR u.Name LIKE CONCAT('%', UserName, '%'))
    AND (COALESCE(UserLoadName, '') = '' OR u.UserName LIKE CONCAT('%', UserLoadName, '%'))
    AND (COALESCE(FranchiserCenterID, '') = '' OR f.CenterID = FranchiserCenterID)
  ORDER BY f.ObjectID, u.ObjectID;
END //

-- FindK3ToTELNORIXOrderDAO (订单同步查询): exec CRMpGet_K3ToTELNORIXStatusInfo 'OrderCode' ('' = all) → BillCode, Result
CREATE PROCEDURE CRMpGet_K3ToTELNORIXStatusInfo(IN OrderCode VARCHAR(50))
BEGIN
  SELECT k.BillCode, k.Result
  FROM K3ToTELNORIXOrder k
  WHERE COALESCE(OrderCode, '') = '' OR k.BillCode LIKE CONCAT('%', TRIM(OrderCode), '%')
  ORDER BY k.SyncDate DESC, k.ObjectID DESC;
END //

-- TimeAndMessageSetParm.TimeAndMessageSetParmEdit (控制规则定义): exec CRM_EnterpriseSettingInfo_Update ObjectID,
-- 'ControlParam1','ControlParam2',Flag → 1, -1 = no such rule.
CREATE PROCEDURE CRM_EnterpriseSettingInfo_Update(
  IN ObjectID BIGINT, IN ControlParam1 VARCHAR(200), IN ControlParam2 VARCHAR(500), IN Flag INT)
BEGIN
  IF EXISTS (SELECT 1 FROM EnterpriseSetting e WHERE e.ObjectID = ObjectID) THEN
    UPDATE EnterpriseSetting e
    SET e.ControlParam1 = ControlParam1, e.ControlParam2 = ControlParam2, e.Flag = COALESCE(Flag, 0), e.ModifyDate = NOW()
    WHERE e.ObjectID = ObjectID;
    SELECT 1 AS Result;
  ELSE
    SELECT -1 AS Result;
  END IF;
END //

-- UserMacSetDAO.QueryUserOldMacAddress (帐号MAC绑定设置): exec CRMpGet_OldMacAddressByLoginName2 'login'
-- → one row per MAC bound to the login.
CREATE PROCEDURE CRMpGet_OldMacAddressByLoginName2(IN LoginName VARCHAR(50))
BEGIN
  DECLARE rest VARCHAR(1000);
  DROP TEMPORARY TABLE IF EXISTS tmp_mac;
  CREATE TEMPORARY TABLE tmp_mac (n INT AUTO_INCREMENT PRIMARY KEY, Mac VARCHAR(100));
  SET rest = COALESCE((SELECT u.NewMac FROM UserInfo u WHERE u.UserName = LoginName), '');
  WHILE rest <> '' DO
    INSERT INTO tmp_mac (Mac) VALUES (TRIM(SUBSTRING_INDEX(rest, ',', 1)));
    SET rest = IF(LOCATE(',', rest) > 0, SUBSTRING(rest, LOCATE(',', rest) + 1), '');
  END WHILE;
  SELECT t.Mac FROM tmp_mac t WHERE t.Mac <> '' ORDER BY t.n;
  DROP TEMPORARY TABLE tmp_mac;
END //

-- UserMacSetDAO.UpdateLoginMacAddress: exec CRM_FranchiserMAC_Update 'login','mac,mac' → [0][0] 1 = bound,
-- 2 = no such login, 0 = a MAC is bound to another login ([0][1] that MAC).
CREATE PROCEDURE CRM_FranchiserMAC_Update(IN LoginName VARCHAR(50), IN MacList VARCHAR(1000))
BEGIN
  DECLARE rest VARCHAR(1000) DEFAULT COALESCE(MacList, '');
  DECLARE mac VARCHAR(100);
  DECLARE taken VARCHAR(100) DEFAULT NULL;
  IF NOT EXISTS (SELECT 1 FROM UserInfo u WHERE u.UserName = LoginName) THEN
    SELECT 2 AS Result, '' AS Mac;
  ELSE
    WHILE rest <> '' AND taken IS NULL DO
      SET mac = TRIM(SUBSTRING_INDEX(rest, ',', 1));
      SET rest = IF(LOCATE(',', rest) > 0, SUBSTRING(rest, LOCATE(',', rest) + 1), '');
      IF mac <> '' AND EXISTS (SELECT 1 FROM UserInfo u WHERE u.UserName <> LoginName AND FIND_IN_SET(mac, u.NewMac) > 0) THEN
        SET taken = mac;
      END IF;
    END WHILE;
    IF taken IS NOT NULL THEN
      SELECT 0 AS Result, taken AS Mac;
    ELSE
      UPDATE UserInfo u SET u.NewMac = COALESCE(MacList, ''), u.ModifyDate = NOW() WHERE u.UserName = LoginName;
      SELECT 1 AS Result, '' AS Mac;
    END IF;
  END IF;
END //

-- CountingBillDAO.Search (盘点单显示管理): exec CRM_CountingBill_IsConceal_GetList 'BillCode','Begin','End',
-- 'IsConceal','FranchiserID','YYBGroupID','FWCGroupID' (dates culture-formatted; '' or '-1' = any). A
-- counting bill is the franchiser's whose warehouse it counts.
CREATE PROCEDURE CRM_CountingBill_IsConceal_GetList(
  IN BillCode VARCHAR(50), IN BeginTime VARCHAR(50), IN EndTime VARCHAR(50), IN IsConceal VARCHAR(10),
  IN FranchiserID VARCHAR(20), IN YYBGroupID VARCHAR(20), IN FWCGroupID VARCHAR(20))
BEGIN
  DECLARE b DATETIME DEFAULT DATE(ClientDateTime(BeginTime));
  DECLARE e DATETIME DEFAULT DATE(ClientDateTime(EndTime)) + INTERVAL 1 DAY;
  SELECT c.ObjectID, c.IsConceal, IF(c.IsConceal = 1, '隐藏', '显示') AS IsConcealName, yyb.OrgName AS YYBName,
         fwc.OrgName AS FWCName, f.FranchiserName, c.BillCode, DATE_FORMAT(c.BillDate, '%Y-%m-%d') AS BillDate, w.CName,
         c.Principal AS CreateManName, c.Auditby, DATE_FORMAT(c.AuditDate, '%Y-%m-%d') AS AuditDate,
         IF(c.BillStatus = 2, '已审核', '编辑') AS BillStatus
  FROM CountingBill c
  JOIN WareHouse w ON w.ObjectID = c.WareHouseID
  JOIN Franchiser f ON f.ObjectID = w.FranchiserID
  LEFT JOIN Organize fwc ON fwc.ObjectID = f.OrganizeID
  LEFT JOIN Organize sxqy ON sxqy.ObjectID = fwc.ParentID
  LEFT JOIN Organize yyb ON yyb.ObjectID = sxqy.ParentID
  WHERE (COALESCE(BillCode, '') = '' OR c.BillCode LIKE CONCAT('%', TRIM(BillCode), '%'))
    AND (b IS NULL OR c.BillDate >= b) AND (e IS NULL OR c.BillDate < e)
    AND (COALESCE(IsConceal, '') IN ('', '-1') OR c.IsConceal = IsConceal)
    AND (COALESCE(FranchiserID, '') IN ('', '0') OR w.FranchiserID = FranchiserID)
    AND (COALESCE(YYBGroupID, '') IN ('', '0') OR yyb.ObjectID = YYBGroupID)
    AND (COALESCE(FWCGroupID, '') IN ('', '0') OR fwc.ObjectID = FWCGroupID)
  ORDER BY c.BillDate DESC, c.ObjectID DESC;
END //

-- CountingBillDAO.UpdateCountingBill_IsConceal: exec CRM_CountingBill_IsConceal_Update 'oid,flag;oid,flag;...'
-- → the number of bills set.
CREATE PROCEDURE CRM_CountingBill_IsConceal_Update(IN Items TEXT)
BEGIN
  DECLARE rest TEXT DEFAULT TRIM(COALESCE(Items, ''));
  DECLARE item VARCHAR(100);
  DECLARE n INT DEFAULT 0;
  WHILE rest <> '' DO
    SET item = SUBSTRING_INDEX(rest, ';', 1);
    SET rest = IF(LOCATE(';', rest) > 0, SUBSTRING(rest, LOCATE(';', rest) + 1), '');
    IF item <> '' THEN
      UPDATE CountingBill c SET c.IsConceal = SUBSTRING_INDEX(item, ',', -1) WHERE c.ObjectID = SUBSTRING_INDEX(item, ',', 1);
      SET n = n + 1;
    END IF;
  END WHILE;
  SELECT n AS Result;
END //

-- MD5ToolForm (PublicDAO.InsertMd5): EXEC CRM_MD5_Update 'HEX;dir,HEX;dir,...' → 1 after the list replaced
-- the stored one.
CREATE PROCEDURE CRM_MD5_Update(IN Items LONGTEXT)
BEGIN
  DECLARE rest LONGTEXT DEFAULT TRIM(COALESCE(Items, ''));
  DECLARE item VARCHAR(1000);
  DELETE FROM FileMD5;
  WHILE rest <> '' DO
    SET item = SUBSTRING_INDEX(rest, ',', 1);
    SET rest = IF(LOCATE(',', rest) > 0, SUBSTRING(rest, LOCATE(',', rest) + 1), '');
    IF item <> '' THEN
      INSERT INTO FileMD5 (Value, Path) VALUES (SUBSTRING_INDEX(item, ';', 1), SUBSTRING(item, LOCATE(';', item) + 1));
    END IF;
  END WHILE;
  SELECT 1 AS Result;
END //

-- ---------------------------------------------------------------- reports

-- UserInfoDeliverInfoDAO.QueryDeliverFranchiserByTime (经销商盘点情况跟踪表): exec
-- CRMpGet_CheckFranchiserCountingBill 'since',FranchiserType (0 = all kinds). Table 0: the franchisers with a
-- counting bill since then (its latest date), table 1: those without.
CREATE PROCEDURE CRMpGet_CheckFranchiserCountingBill(IN StartDate VARCHAR(50), IN FranchiserType INT)
BEGIN
  DECLARE since DATETIME DEFAULT DATE(COALESCE(ClientDateTime(StartDate), NOW()));
  DROP TEMPORARY TABLE IF EXISTS tmp_fr;
  CREATE TEMPORARY TABLE tmp_fr AS
    SELECT yxb.OrgName AS yxbname, yyb.OrgName AS yybname, sxqy.OrgName AS sxqyname, fwc.OrgName AS fwcname,
           f.FranchiserName AS franchisername,
           (SELECT MAX(c.BillDate) FROM CountingBill c JOIN WareHouse w ON w.ObjectID = c.WareHouseID
             WHERE w.FranchiserID = f.ObjectID AND c.BillDate >= since) AS CountingBillDate,
           f.DealerType AS type, f.ObjectID
    FROM Franchiser f
    LEFT JOIN Organize fwc ON fwc.ObjectID = f.OrganizeID
    LEFT JOIN Organize sxqy ON sxqy.ObjectID = fwc.ParentID
    LEFT JOIN Organize yyb ON yyb.ObjectID = sxqy.ParentID
    LEFT JOIN Organize yxb ON yxb.ObjectID = yyb.ParentID
    WHERE COALESCE(FranchiserType, 0) = 0 OR f.DealerType = FranchiserType;
  SELECT yxbname, yybname, sxqyname, fwcname, franchisername, CountingBillDate, type
  FROM tmp_fr WHERE CountingBillDate IS NOT NULL ORDER BY ObjectID;
  SELECT yxbname, yybname, sxqyname, fwcname, franchisername, CountingBillDate, type
  FROM tmp_fr WHERE CountingBillDate IS NULL ORDER BY ObjectID;
  DROP TEMPORARY TABLE tmp_fr;
END //

-- UserInfoDeliverInfoDAO.QueryDeliverFranchiserForAcc (服务处月盘点表): exec
-- CRMpGet_QueryFranchiserCountingBillFWC 'date',FranchiserType → per franchiser with counting bills in the
-- month of the date, the boxes counted (natural, standard, assessed).
CREATE PROCEDURE CRMpGet_QueryFranchiserCountingBillFWC(IN StartDate VARCHAR(50), IN FranchiserType INT)
BEGIN
  DECLARE since DATETIME DEFAULT DATE_FORMAT(COALESCE(ClientDateTime(StartDate), NOW()), '%Y-%m-01');
  SELECT f.ObjectID AS franchiserid, yxb.OrgName AS yxbname, yyb.OrgName AS yybname, sxqy.OrgName AS sxqyname,
         fwc.OrgName AS fwcname, f.FranchiserName AS franchisername, SUM(c.NaturalBox) AS zramount,
         SUM(c.NormalBox) AS bzamount, SUM(c.CheckBox) AS khamount
  FROM CountingBill c
  JOIN WareHouse w ON w.ObjectID = c.WareHouseID
  JOIN Franchiser f ON f.ObjectID = w.FranchiserID
  LEFT JOIN Organize fwc ON fwc.ObjectID = f.OrganizeID
  LEFT JOIN Organize sxqy ON sxqy.ObjectID = fwc.ParentID
  LEFT JOIN Organize yyb ON yyb.ObjectID = sxqy.ParentID
  LEFT JOIN Organize yxb ON yxb.ObjectID = yyb.ParentID
  WHERE c.BillDate >= since AND c.BillDate < since + INTERVAL 1 MONTH
    AND (COALESCE(FranchiserType, 0) = 0 OR f.DealerType = FranchiserType)
  GROUP BY f.ObjectID, yxb.OrgName, yyb.OrgName, sxqy.OrgName, fwc.OrgName, f.FranchiserName
  ORDER BY fwc.OrgName, f.ObjectID;
END //

-- DisplayPolicyQueryDAO (经销商方案费用发放情况): exec CRMPGet_N_DisplayDeductibleQuery 'begin','end',DisplayID,
-- GroupID,RouteID,'CustomerName','ExecuteMan',uid (0 / '' = any) → the registrations paid out in the time.
CREATE PROCEDURE CRMPGet_N_DisplayDeductibleQuery(
  IN BeginTime VARCHAR(50), IN EndTime VARCHAR(50), IN DisplayID BIGINT, IN GroupID BIGINT, IN RouteID BIGINT,
  IN CustomerName VARCHAR(100), IN ExecuteMan VARCHAR(50), IN UserID BIGINT)
BEGIN
  SELECT r.ObjectID, fwc.OrgName AS FwcName, g.GroupName, ri.RouteName, r.PersonName, r.CustomerName, r.CustomerAddress,
         r.LinkMobile, r.ResponsableMan, p.Title, r.AwardMoney, r.DisplayMode,
         DATE_FORMAT(p.BeginTime, '%Y-%m-%d') AS BeginTime, DATE_FORMAT(p.EndTime, '%Y-%m-%d') AS EndTime,
         r.RegisterCheckMan, r.ExecuteMan, DATE_FORMAT(r.ExecuteTime, '%Y-%m-%d') AS ExecuteTime
  FROM DisplayShopRegister r
  JOIN DisplayPolicy p ON p.ObjectID = r.PolicyID
  JOIN Franchiser f ON f.ObjectID = p.FranchiserID
  LEFT JOIN Organize fwc ON fwc.ObjectID = f.OrganizeID
  LEFT JOIN DisplayGroup g ON g.ObjectID = r.GroupID
  LEFT JOIN RouteInfo ri ON ri.ObjectID = r.RouteID
  WHERE r.ExecuteTime >= ClientDateTime(BeginTime) AND r.ExecuteTime <= ClientDateTime(EndTime)
    AND (COALESCE(DisplayID, 0) = 0 OR r.PolicyID = DisplayID)
    AND (COALESCE(GroupID, 0) = 0 OR r.GroupID = GroupID)
    AND (COALESCE(RouteID, 0) = 0 OR r.RouteID = RouteID)
    AND (COALESCE(CustomerName, '') = '' OR r.CustomerName LIKE CONCAT('%', CustomerName, '%'))
    AND (COALESCE(ExecuteMan, '') = '' OR r.ExecuteMan LIKE CONCAT('%', ExecuteMan, '%'))
    AND p.FranchiserID = (SELECT u.FranchiserID FROM UserInfo u WHERE u.ObjectID = UserID)
  ORDER BY r.ExecuteTime, r.ObjectID;
END //

-- DisplayExecQueryDAO (经销商执行方案查询): exec CRMPGet_N_ExecPolicyDisplayQuery 'begin','end',DisplayID,uid
-- → the policies running in the time (0 = any policy).
CREATE PROCEDURE CRMPGet_N_ExecPolicyDisplayQuery(IN BeginTime VARCHAR(50), IN EndTime VARCHAR(50), IN DisplayID BIGINT, IN UserID BIGINT)
BEGIN
  SELECT p.ObjectID, p.Title, DATE_FORMAT(p.BeginTime, '%Y-%m-%d') AS BeginTime, DATE_FORMAT(p.EndTime, '%Y-%m-%d') AS EndTime,
         p.DisplayDays, p.Demand, p.AwardType, p.AllotMoney
  FROM DisplayPolicy p
  WHERE p.BeginTime <= ClientDateTime(EndTime) AND p.EndTime >= ClientDateTime(BeginTime)
    AND (COALESCE(DisplayID, 0) = 0 OR p.ObjectID = DisplayID)
    AND p.FranchiserID = (SELECT u.FranchiserID FROM UserInfo u WHERE u.ObjectID = UserID)
  ORDER BY p.BeginTime, p.ObjectID;
END //

-- DisplayShopRegisterDAO (经销商门店签订查询): exec CRMPGet_N_ShopPolicyDisplayRegisterQuery 'begin','end',DisplayID,
-- 'CustomerName',uid → the shops registered in the time.
CREATE PROCEDURE CRMPGet_N_ShopPolicyDisplayRegisterQuery(
  IN BeginTime VARCHAR(50), IN EndTime VARCHAR(50), IN DisplayID BIGINT, IN CustomerName VARCHAR(100), IN UserID BIGINT)
BEGIN
  SELECT r.ObjectID, r.CustomerName, DATE_FORMAT(r.RegisterTime, '%Y-%m-%d') AS RegisterTime, ri.RouteName AS PCRouteName,
         r.PersonName AS PCPersonName, p.Title, p.DisplayDays, p.Demand, p.AwardType, r.DisplayPlace, r.DisplayMode,
         r.DisplayCommoditys, r.DisplayMoney
  FROM DisplayShopRegister r
  JOIN DisplayPolicy p ON p.ObjectID = r.PolicyID
  LEFT JOIN RouteInfo ri ON ri.ObjectID = r.RouteID
  WHERE r.RegisterTime >= ClientDateTime(BeginTime) AND r.RegisterTime <= ClientDateTime(EndTime)
    AND (COALESCE(DisplayID, 0) = 0 OR r.PolicyID = DisplayID)
    AND (COALESCE(CustomerName, '') = '' OR r.CustomerName LIKE CONCAT('%', CustomerName, '%'))
    AND p.FranchiserID = (SELECT u.FranchiserID FROM UserInfo u WHERE u.ObjectID = UserID)
  ORDER BY r.RegisterTime, r.ObjectID;
END //

DELIMITER ;

-- ---------------------------------------------------------------- seed rows

-- The photo server of the notices' images (stubs/PhotoServer on this machine).
UPDATE YLEnterpriseSetting SET Value1 = 1, Value2 = 'http://127.0.0.1:@@PHOTO_PORT@@/' WHERE SettingKey = 'PhotoServer';

-- demo_user (ObjectID 13661, the account the code gives the MAC binding and counting-bill tools), and
-- clerk, a plain user with the role 业务员, the salesman of BaseInfo's 车销一号仓 and 思明便利店; both
-- password = user name. People without a login: 王新人, and the salesman 李娜 for the 业务员 pickers.
INSERT INTO UserInfo (ObjectID, CreateUserID, ModifyUserID, UserName, PassWord, FranchiserID, AccountID, Flag, IsAdmin, Name,
                      Sex, MobilePhone, UserProv, UserCity, NewMac, Description, Birthday) VALUES
 (2, -1, -1, 'clerk', EncodePassword('clerk'), 1, 1, 1, 0, '李业务', '男', '13800000002', '福建', '厦门', '', '业务员', '1988-03-12'),
 (3, -1, -1, NULL, NULL, 1, 1, 0, 0, '王新人', '女', '13800000003', '福建', '厦门', '', NULL, '1995-06-01'),
 (5, 1, 1, NULL, NULL, 1, 1, 1, 0, '李娜', '女', '13800000005', '福建', '厦门', '', '业务员', '1990-10-20'),
 (13661, -1, -1, 'demo_user', EncodePassword('demo_user'), 1, 1, 1, 1, '演示管理员', '男', '13800013661', '福建', '厦门',
  '00:16:3E:AA:BB:01,00:16:3E:AA:BB:02', NULL, '1980-01-01');

INSERT INTO RoleInfo (ObjectID, CreateUserID, RoleName, GroupName, `Describe`, IsFlag, Description, FranchiserID, AccountID) VALUES
 (2, -1, '业务员', '销售', '查看报表、系统编码', 0, '', 1, 1),
 (3, -1, '仓管员', '仓储', '盘点与库存', 0, '', 1, 1);
INSERT INTO Role_Re_MenuPopedom (CreateUserID, RoleID, MenuPopedomID, FranchiserID, AccountID)
SELECT -1, 2, m.ObjectID, 1, 1 FROM MenuPopedom m WHERE m.ObjectID IN (20, 24, 32, 33, 34) ORDER BY m.ObjectID;
INSERT INTO User_Re_Role (CreateUserID, UserID, RoleID, FranchiserID, AccountID) VALUES (-1, 2, 2, 1, 1);

-- The franchisers in BaseInfo's sales organisation (db/040_baseinfo.sql): the demo franchiser and
-- 厦门同安批发部 in 思明 and 湖里服务处, 泉州鸿运商行 in 泉州服务处.
UPDATE Franchiser f SET f.OrganizeID = (SELECT o.ObjectID FROM Organize o WHERE o.OrgName = '思明服务处'), f.DealerType = 2, f.CenterID = 'C0001'
WHERE f.ObjectID = 1;
INSERT INTO Franchiser (ObjectID, FranchiserName, IP, OrganizeID, DealerType, CenterID)
SELECT 2, '泉州鸿运商行', '127.0.0.1:@@DB_PORT@@', o.ObjectID, 1, 'C0002' FROM Organize o WHERE o.OrgName = '泉州服务处';
INSERT INTO Franchiser (ObjectID, FranchiserName, IP, OrganizeID, DealerType, CenterID)
SELECT 3, '厦门同安批发部', '127.0.0.1:@@DB_PORT@@', o.ObjectID, 1, 'C0003' FROM Organize o WHERE o.OrgName = '湖里服务处';
INSERT INTO UserInfo (ObjectID, CreateUserID, UserName, PassWord, FranchiserID, AccountID, Flag, Name) VALUES
 (4, -1, 'hongyun', EncodePassword('hongyun'), 2, 2, 1, '陈鸿运');

-- Unsent audited sell orders of the demo franchiser (the start page warns of them), and the K3 transfers.
INSERT INTO SellOrder (BillCode, BillDate, FranchiserID, CreateUserID, BillStatus, IsSend)
SELECT t.* FROM (
  SELECT 'XS202612010001' AS c, CURDATE() - INTERVAL 4 DAY AS d, 1 AS f, 1 AS u, 2 AS s, 0 AS i
  UNION ALL SELECT 'XS202612010002', CURDATE() - INTERVAL 2 DAY, 1, 2, 2, 0
  UNION ALL SELECT 'XS202612010003', CURDATE() - INTERVAL 1 DAY, 1, 2, 2, 1
) t WHERE NOT EXISTS (SELECT 1 FROM SellOrder);
INSERT INTO K3ToTELNORIXOrder (BillCode, Result, SyncDate) VALUES
 ('XS202612010001', '同步成功', NOW() - INTERVAL 4 DAY),
 ('XS202612010002', '同步失败：客户编码不存在', NOW() - INTERVAL 2 DAY),
 ('XS202612010002', '同步成功', NOW() - INTERVAL 1 DAY);

-- Routes and the shops registered for BaseInfo's display policies (db/040_baseinfo.sql), two paid out.
INSERT INTO RouteInfo (RouteCode, RouteName, Description, FranchiserID, AccountID) VALUES
 ('XL001', '思明线', '', 1, 1), ('XL002', '湖里线', '', 1, 1);
INSERT INTO DisplayShopRegister (PolicyID, GroupID, RouteID, PersonName, CustomerName, CustomerAddress, LinkMobile, ResponsableMan,
                                 RegisterTime, DisplayPlace, DisplayMode, DisplayCommoditys, DisplayMoney, RegisterCheckMan,
                                 ExecuteMan, ExecuteTime, AwardMoney)
SELECT p.ObjectID, (SELECT MIN(g.ObjectID) FROM DisplayGroup g), (SELECT MIN(r.ObjectID) FROM RouteInfo r), t.pn, t.cn, t.ca, t.lm, t.rm,
       CURDATE() - INTERVAL t.rd DAY, t.dp, t.dm, t.dc, t.mo, t.rc, t.em, IF(t.ed IS NULL, NULL, CURDATE() - INTERVAL t.ed DAY), t.am
FROM DisplayPolicy p JOIN (
  SELECT '端架陈列方案' AS ti, '李业务' AS pn, '万家福超市' AS cn, '厦门市思明区湖滨南路1号' AS ca, '0592-5550001' AS lm, '张店长' AS rm,
         15 AS rd, '入口端架' AS dp, '端架' AS dm, '晨光纯牛奶' AS dc, 800.00 AS mo, '系统管理员' AS rc, '李业务' AS em, 5 AS ed, 800.00 AS am
  UNION ALL SELECT '端架陈列方案', '李业务', '惠民便利店', '厦门市湖里区县后路8号', '0592-5550002', '刘老板', 12, '收银台旁', '端架',
         '晨光纯牛奶,晨光酸奶', 500.00, '系统管理员', '李业务', 2, 500.00
  UNION ALL SELECT '堆头陈列方案', '李业务', '好又多超市', '厦门市思明区厦禾路99号', '0592-5550003', '陈经理', 6, '主通道', '堆头',
         '可乐', 1200.00, '系统管理员', NULL, NULL, 0.00
) t ON t.ti = p.Title;

-- System parameters (SystemFrm reads them in SystemOptionType order): InstallValue '' / NULL = the default.
-- 商品编码方式 (7) is BaseInfo's (db/040_baseinfo.sql), 月结时间 (3) and 盘点单过滤条件 (9) StorageManage's
-- (db/060_storage.sql).
INSERT INTO SystemParm (Type, KeyWord, DisplayName, InstallValue, DefaultValue, Memo) VALUES
 ('系统', 1, '单据预读方式', '-1', '-1', '-1 本月单据, 0 本周单据, 其他 指定数量'),
 ('系统', 2, '单据编码方式', '0', '0', '0 自动编码, 1 手动编码'),
 ('系统', 4, '是否允许离线查询操作', '0', '0', '0 否, 1 是'),
 ('系统', 5, '单据缓存天数', '7', '7', '天'),
 ('系统', 6, '是否报警', '0', '0', '0 报警, 1 不报警'),
 ('系统', 8, '报警间隔时间', '30', '30', '分钟');

-- Bill-number patterns (系统编码): 商品 (BaseInfo's, db/040_baseinfo.sql) and 批次 at the top, the bills
-- below 单据. Parts: 年 (2 or 4 digits), 月, 日, 通配符 (as given) and 流水号 (last). The data dictionary's
-- entries are those of the parts that read them (units: db/040_baseinfo.sql; counting: db/060_storage.sql).
INSERT INTO BillCode (Identify, DisplayName, Memo) VALUES
 ('批次', '批次编码', ''), ('调拨单', '调拨单编码', ''), ('盘点单', '盘点单编码', ''), ('销售订单', '销售订单编码', ''),
 ('进货订单', '进货订单编码', ''), ('订单发货', '订单发货单编码', '');
INSERT INTO BillCodeDetail (CodeID, OrderNumber, BType, Length, BValue)
SELECT b.ObjectID, t.o, t.t, t.l, t.v FROM BillCode b JOIN (
  SELECT '批次' AS i, 1 AS o, '年' AS t, 4 AS l, DATE_FORMAT(NOW(), '%Y') AS v UNION ALL SELECT '批次', 2, '月', 2, DATE_FORMAT(NOW(), '%m')
  UNION ALL SELECT '批次', 3, '流水号', 4, '0001'
  UNION ALL SELECT '调拨单', 1, '通配符', 1, 'DB' UNION ALL SELECT '调拨单', 2, '年', 4, DATE_FORMAT(NOW(), '%Y')
  UNION ALL SELECT '调拨单', 3, '月', 2, DATE_FORMAT(NOW(), '%m') UNION ALL SELECT '调拨单', 4, '流水号', 4, '0001'
  UNION ALL SELECT '盘点单', 1, '通配符', 1, 'PD' UNION ALL SELECT '盘点单', 2, '年', 4, DATE_FORMAT(NOW(), '%Y')
  UNION ALL SELECT '盘点单', 3, '月', 2, DATE_FORMAT(NOW(), '%m') UNION ALL SELECT '盘点单', 4, '流水号', 4, '0001'
  UNION ALL SELECT '销售订单', 1, '通配符', 1, 'XS' UNION ALL SELECT '销售订单', 2, '年', 4, DATE_FORMAT(NOW(), '%Y')
  UNION ALL SELECT '销售订单', 3, '月', 2, DATE_FORMAT(NOW(), '%m') UNION ALL SELECT '销售订单', 4, '日', 2, DATE_FORMAT(NOW(), '%d')
  UNION ALL SELECT '销售订单', 5, '流水号', 4, '0001'
  UNION ALL SELECT '进货订单', 1, '通配符', 1, 'JH' UNION ALL SELECT '进货订单', 2, '年', 4, DATE_FORMAT(NOW(), '%Y')
  UNION ALL SELECT '进货订单', 3, '月', 2, DATE_FORMAT(NOW(), '%m') UNION ALL SELECT '进货订单', 4, '流水号', 4, '0001'
  UNION ALL SELECT '订单发货', 1, '通配符', 1, 'FH' UNION ALL SELECT '订单发货', 2, '年', 4, DATE_FORMAT(NOW(), '%Y')
  UNION ALL SELECT '订单发货', 3, '月', 2, DATE_FORMAT(NOW(), '%m') UNION ALL SELECT '订单发货', 4, '流水号', 4, '0001'
) t ON t.i = b.Identify;

-- The operation log: changes and deletions done before, of BaseInfo's goods, warehouses and contact units.
INSERT INTO OperateLog (UserID, UserName, OperateType, TargetType, TargetID, TargetCode, Description, CreateDate, IP, HostName,
                        FranchiserID, AccountID) VALUES
 (1, '系统管理员', 7, 1, 3, 'SP0003', '更改商品零售价', NOW() - INTERVAL 3 DAY, '127.0.0.1', 'crm-pc', 1, 1),
 (1, '系统管理员', 3, 3, 4, 'CK004', '删除仓库 旧仓库', NOW() - INTERVAL 2 DAY, '127.0.0.1', 'crm-pc', 1, 1),
 (2, '李业务', 7, 2, 3, 'MD001', '更改客户联系电话', NOW() - INTERVAL 1 DAY, '127.0.0.1', 'crm-pc2', 1, 1);
