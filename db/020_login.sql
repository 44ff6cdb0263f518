-- Login: franchisers (the data service each one uses), users, the super-admin password, menu and data
-- rights, enterprise settings, login records, and the procedures that FrmLogin, UserInfoDAO,
-- SystemDao, PublicDAO, MainForm and ChangeSuperPassForm run when the program starts.
-- Seed login: user admin / password admin (IsAdmin 1); super password "super" (level 1).
SET NAMES utf8mb4;

DELIMITER //

-- The encoding of Peldania.Common.EncryptEx.Encode: MD5 of the UTF-8 text as upper-case hex.
-- The super-admin password arrives already encoded; user passwords arrive as typed and are
-- stored with this same encoding.
CREATE FUNCTION EncodePassword(plain VARCHAR(200)) RETURNS CHAR(32) DETERMINISTIC
BEGIN
  RETURN UPPER(MD5(CONVERT(plain USING utf8mb4)));
END //

-- A date the client sends as text. The callers format DateTime with the current culture
-- (AppendFormat "{1}" of a DateTime), so this accepts the usual shapes:
--   yyyy-MM-dd[ HH:mm:ss], yyyy/M/d H:mm:ss (zh-CN, ja-JP), M/d/yyyy h:mm:ss AM|PM (en-US),
--   MM/dd/yyyy HH:mm:ss (invariant), dd.MM.yyyy HH:mm:ss (de-DE), dd-MM-yyyy, and 上午/下午.
-- With the year last and "/", the first number is the month unless it is above 12 (so en-GB
-- dates up to the 12th of a month read as month/day). Anything else gives NULL.
CREATE FUNCTION ClientDateTime(s VARCHAR(100)) RETURNS DATETIME DETERMINISTIC
BEGIN
  DECLARE t VARCHAR(100) DEFAULT TRIM(COALESCE(s, ''));
  DECLARE d VARCHAR(100);
  DECLARE tm VARCHAR(100);
  DECLARE sep CHAR(1);
  DECLARE p1 VARCHAR(20);
  DECLARE p2 VARCHAR(20);
  DECLARE p3 VARCHAR(20);
  DECLARE y INT;
  DECLARE m INT;
  DECLARE dd INT;
  DECLARE hh INT DEFAULT 0;
  DECLARE mi INT DEFAULT 0;
  DECLARE ss INT DEFAULT 0;
  DECLARE pm INT DEFAULT -1;
  IF t = '' THEN
    RETURN NULL;
  END IF;
  SET t = REGEXP_REPLACE(t, '^([0-9]{4}-[0-9]{1,2}-[0-9]{1,2})T', '\\1 ');
  SET d = SUBSTRING_INDEX(t, ' ', 1);
  SET tm = TRIM(SUBSTRING(t, CHAR_LENGTH(d) + 1));
  IF tm LIKE '%PM%' OR tm LIKE '%下午%' THEN
    SET pm = 1;
  ELSEIF tm LIKE '%AM%' OR tm LIKE '%上午%' THEN
    SET pm = 0;
  END IF;
  SET tm = REGEXP_REPLACE(REGEXP_REPLACE(tm, '[.,][0-9]+', ''), '[^0-9:]', '');
  SET sep = CASE WHEN d LIKE '%/%' THEN '/' WHEN d LIKE '%.%' THEN '.' ELSE '-' END;
  IF d NOT REGEXP '^[0-9]{1,4}[-/.][0-9]{1,2}[-/.][0-9]{1,4}\\.?$' THEN
    RETURN NULL;
  END IF;
  SET d = TRIM(TRAILING '.' FROM d);
  SET p1 = SUBSTRING_INDEX(d, sep, 1);
  SET p2 = SUBSTRING_INDEX(SUBSTRING_INDEX(d, sep, 2), sep, -1);
  SET p3 = SUBSTRING_INDEX(d, sep, -1);
  IF CHAR_LENGTH(p1) = 4 THEN
    SET y = p1; SET m = p2; SET dd = p3;
  ELSEIF CHAR_LENGTH(p3) = 4 THEN
    SET y = p3;
    IF sep = '/' AND CAST(p1 AS UNSIGNED) <= 12 THEN
      SET m = p1; SET dd = p2;
    ELSE
      SET dd = p1; SET m = p2;
    END IF;
  ELSE
    RETURN NULL;
  END IF;
  IF m < 1 OR m > 12 OR dd < 1 OR dd > DAY(LAST_DAY(MAKEDATE(y, 1) + INTERVAL (m - 1) MONTH)) THEN
    RETURN NULL;
  END IF;
  IF tm REGEXP '^[0-9]{1,2}:[0-9]{1,2}(:[0-9]{1,2})?$' THEN
    SET hh = SUBSTRING_INDEX(tm, ':', 1);
    SET mi = SUBSTRING_INDEX(SUBSTRING_INDEX(tm, ':', 2), ':', -1);
    IF tm REGEXP '^[0-9]+:[0-9]+:[0-9]+$' THEN
      SET ss = SUBSTRING_INDEX(tm, ':', -1);
    END IF;
    IF pm = 1 AND hh < 12 THEN
      SET hh = hh + 12;
    ELSEIF pm = 0 AND hh = 12 THEN
      SET hh = 0;
    END IF;
    IF hh > 23 OR mi > 59 OR ss > 59 THEN
      RETURN NULL;
    END IF;
  END IF;
  RETURN MAKEDATE(y, 1) + INTERVAL (m - 1) MONTH + INTERVAL (dd - 1) DAY
         + INTERVAL hh HOUR + INTERVAL mi MINUTE + INTERVAL ss SECOND;
END //

DELIMITER ;

-- A franchiser and the data service address (host[:port]) its users work on after login.
-- Version/Prerequisite: a Version newer than the client's asks for an update (Prerequisite 1 =
-- forced) through WebUpdateClient.exe with UpgradeWebURL ("serviceUrl;version;appName;desc").
-- ParentID becomes the user's FranchiserType (0 = direct seller).
CREATE TABLE Franchiser (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FranchiserName VARCHAR(100) NOT NULL,
  IP VARCHAR(100) NOT NULL,
  UpgradeWebURL VARCHAR(500) NOT NULL DEFAULT '',
  Version VARCHAR(50) NOT NULL DEFAULT '',
  Prerequisite INT NOT NULL DEFAULT 0,
  ParentID BIGINT NOT NULL DEFAULT 0,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB;

-- Operators. A row without UserName is a person who has no login yet. ObjectID is the id the
-- client uses everywhere (AuthHelper.currentUser.ObjectID); the view shows it as UserID too.
-- PassWord holds EncodePassword(password). Flag: 0 not activated, 1 active, 2 frozen.
-- NewMac: the MAC addresses bound at first login ("A,B"); empty = not bound yet.
CREATE TABLE UserInfo (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CreateUserID BIGINT NULL,
  ModifyUserID BIGINT NULL,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UserName VARCHAR(50) NULL,
  PassWord VARCHAR(64) NULL,
  UserProv VARCHAR(50) NULL,
  UserCity VARCHAR(50) NULL,
  UserType INT NOT NULL DEFAULT 0,
  NewMac VARCHAR(1000) NOT NULL DEFAULT '',
  PCenterID BIGINT NOT NULL DEFAULT 0,
  FranchiserID BIGINT NULL,
  AccountID BIGINT NULL,
  Flag INT NOT NULL DEFAULT 0,
  IsAdmin INT NOT NULL DEFAULT 0,
  Description VARCHAR(500) NULL,
  Name VARCHAR(50) NULL,
  Sex VARCHAR(10) NULL,
  MobilePhone VARCHAR(50) NULL,
  HomeAddress VARCHAR(200) NULL,
  Birthday VARCHAR(20) NULL,
  UNIQUE KEY UX_UserInfo_UserName (UserName),
  KEY IX_UserInfo_Franchiser (FranchiserID)
) ENGINE=InnoDB;

-- The code reads this view directly too ("SELECT distinct FranchiserID FROM UserInfoView").
CREATE VIEW UserInfoView AS
SELECT u.ObjectID, u.ObjectID AS UserID, u.CreateUserID, u.ModifyUserID, u.CreateDate, u.ModifyDate,
       u.UserName, u.PassWord, u.UserProv, u.UserCity, u.UserType, u.NewMac, u.PCenterID,
       u.FranchiserID, u.AccountID, u.Flag, u.IsAdmin, u.Description, u.Name, u.Sex,
       u.MobilePhone, u.HomeAddress, u.Birthday,
       f.FranchiserName, f.ParentID
FROM UserInfo u
LEFT JOIN Franchiser f ON f.ObjectID = u.FranchiserID;

-- The super-admin ("高级设置" admin) passwords, encoded by the client; AdminLevel becomes
-- the user's IsSuperAdmin (1 = full super admin).
CREATE TABLE SuperAdminPassword (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PassWord CHAR(32) NOT NULL,
  AdminLevel INT NOT NULL DEFAULT 1,
  ModifyUserID BIGINT NULL,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB;

-- Menu (function) rights: one row per [Auth] FunctionKey (GUID, compared case-sensitively by
-- AuthHelper), grouped under their module (PMenuID = the module's ObjectID, 0 for a module).
CREATE TABLE MenuPopedom (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CreateUserID BIGINT NULL,
  ModifyUserID BIGINT NULL,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  GUID VARCHAR(50) NOT NULL,
  MenuName VARCHAR(100) NULL,
  Memo VARCHAR(200) NULL,
  Decribe VARCHAR(200) NULL,
  PMenuID BIGINT NOT NULL DEFAULT 0,
  Flag INT NOT NULL DEFAULT 0,
  Description VARCHAR(500) NULL,
  FranchiserID BIGINT NOT NULL DEFAULT 0,
  AccountID BIGINT NOT NULL DEFAULT 0,
  UNIQUE KEY UX_MenuPopedom_GUID (GUID)
) ENGINE=InnoDB;

CREATE TABLE RoleInfo (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CreateUserID BIGINT NULL,
  ModifyUserID BIGINT NULL,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  RoleName VARCHAR(100) NOT NULL,
  GroupName VARCHAR(100) NULL,
  `Describe` VARCHAR(200) NULL,
  IsFlag INT NOT NULL DEFAULT 1,
  Description VARCHAR(500) NULL,
  FranchiserID BIGINT NULL,
  AccountID BIGINT NULL
) ENGINE=InnoDB;

CREATE TABLE User_Re_Role (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CreateUserID BIGINT NULL,
  ModifyUserID BIGINT NULL,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UserID BIGINT NOT NULL,
  RoleID BIGINT NOT NULL,
  Flag INT NOT NULL DEFAULT 0,
  Description VARCHAR(500) NULL,
  FranchiserID BIGINT NULL,
  AccountID BIGINT NULL,
  KEY IX_User_Re_Role_User (UserID)
) ENGINE=InnoDB;

CREATE TABLE Role_Re_MenuPopedom (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CreateUserID BIGINT NULL,
  ModifyUserID BIGINT NULL,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  RoleID BIGINT NOT NULL,
  MenuPopedomID BIGINT NOT NULL,
  Flag INT NOT NULL DEFAULT 0,
  Description VARCHAR(500) NULL,
  FranchiserID BIGINT NULL,
  AccountID BIGINT NULL,
  KEY IX_Role_Re_MenuPopedom_Role (RoleID)
) ENGINE=InnoDB;

-- Data rights: PopedomType is CommonUI.Common.AuthorityType (0 仓库, 1 供应商, 2 客户, 3 商品),
-- ID the warehouse/contact/commodity id.
CREATE TABLE DataPopedom (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CreateUserID BIGINT NULL,
  ModifyUserID BIGINT NULL,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UserID BIGINT NOT NULL,
  PopedomType INT NOT NULL,
  ID BIGINT NOT NULL,
  Flag INT NOT NULL DEFAULT 0,
  State VARCHAR(50) NULL,
  Description VARCHAR(500) NULL,
  FranchiserID BIGINT NULL,
  AccountID BIGINT NULL,
  KEY IX_DataPopedom_User (UserID)
) ENGINE=InnoDB;

-- Enterprise control rules (TimeAndMessageSetForm, AdminIsLogin, StartPage):
--   ObjectID 1 stocktake and 2 purchase-in: Flag 0 = always open (ControlParam1 'All'),
--     Flag 1 = open on the days in ControlParam1 ('*' = closed); ControlParam2 = notice text;
--     ControlObjectID = the menu key (MenuHelper: the form's full type name) that stays reachable.
--   ObjectID 4: ControlParam1 '1' = the system is suspended for normal logins.
CREATE TABLE EnterpriseSetting (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CreateUserID BIGINT NULL,
  ModifyUserID BIGINT NULL,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ControlObject INT NOT NULL DEFAULT 0,
  ControlType INT NOT NULL DEFAULT 0,
  ControlObjectID VARCHAR(100) NOT NULL DEFAULT '',
  ControlParam1 VARCHAR(200) NULL,
  ControlParam2 VARCHAR(500) NULL,
  ControlParam3 VARCHAR(200) NULL,
  ControlParam4 VARCHAR(200) NULL,
  ControlParam5 VARCHAR(200) NULL,
  ControlParam6 VARCHAR(200) NULL,
  Flag INT NOT NULL DEFAULT 0
) ENGINE=InnoDB;

-- Addresses the client asks for by name: SettingKey 'SetUpUrl' (the installer download link on
-- the login form) and 'PhotoServer' (the notices' image server; Value2 is a URL prefix ending
-- in '/'). Value1 is the state: 0 = not available.
CREATE TABLE YLEnterpriseSetting (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SettingKey VARCHAR(50) NOT NULL,
  Value1 INT NOT NULL DEFAULT 0,
  Value2 VARCHAR(500) NOT NULL DEFAULT '',
  Description VARCHAR(200) NULL,
  UNIQUE KEY UX_YLEnterpriseSetting_Key (SettingKey)
) ENGINE=InnoDB;

-- One row per login (MainForm). ClientTime is the client's culture-formatted local time as sent.
CREATE TABLE SystemUserLogin (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID BIGINT NOT NULL,
  LoginDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ClientTime VARCHAR(50) NULL,
  UserName VARCHAR(50) NULL,
  HostIP VARCHAR(50) NULL,
  HostName VARCHAR(100) NULL,
  Version VARCHAR(50) NULL
) ENGINE=InnoDB;

DELIMITER //

-- UserInfoDAO.CheckUserGetServerIP: exec dbo.CRMpGet_UserInfoByNamePassword2
--   @UserName='..',@PassWord='..',@MacStr='..',@SuperPass='..'
-- The user row (BuildUserInfo's columns) and its franchiser. The password must match, or
-- @SuperPass (as typed, not encoded) must be a super-admin password: that lets an admin log in to
-- any account. No row = wrong user name or password. The user's Flag is returned as it is
-- (the client explains 0/2). @MacStr is not needed here: the client compares NewMac itself.
CREATE PROCEDURE CRMpGet_UserInfoByNamePassword2(
  IN UserName VARCHAR(50), IN PassWord VARCHAR(200), IN MacStr VARCHAR(1000), IN SuperPass VARCHAR(200))
BEGIN
  DECLARE superOk INT DEFAULT 0;
  IF COALESCE(SuperPass, '') <> '' AND EXISTS
     (SELECT 1 FROM SuperAdminPassword s WHERE s.PassWord = EncodePassword(SuperPass)) THEN
    SET superOk = 1;
  END IF;
  SELECT v.UserID, v.ObjectID, v.CreateUserID, v.ModifyUserID, v.CreateDate, v.ModifyDate,
         v.UserName, NULL AS PassWord, v.UserProv, v.UserCity, v.UserType, v.NewMac, v.PCenterID,
         v.FranchiserID, v.AccountID, v.Flag, v.Description, v.Name, v.Sex, v.MobilePhone,
         v.HomeAddress, v.Birthday,
         f.FranchiserName, f.IP, f.UpgradeWebURL, f.Version, f.Prerequisite
  FROM UserInfoView v
  JOIN Franchiser f ON f.ObjectID = v.FranchiserID
  WHERE v.UserName = UserName
    AND (superOk = 1 OR v.PassWord = EncodePassword(COALESCE(PassWord, '')))
  LIMIT 1;
END //

-- UserInfoDAO.LoginSystem (on the franchiser's data service): exec dbo.CRMpGet_UserInfoView_ByName2 @UserName='..'
-- Table 0: the user + ParentID (→ FranchiserType) + IsAdmin. Table 1: the GUIDs of the menus the
-- user may use (every menu for IsAdmin 1, else through the user's roles). Table 2: data rights.
CREATE PROCEDURE CRMpGet_UserInfoView_ByName2(IN UserName VARCHAR(50))
BEGIN
  DECLARE uid BIGINT;
  DECLARE admin INT;
  SET uid = (SELECT v.ObjectID FROM UserInfoView v WHERE v.UserName = UserName LIMIT 1);
  SET admin = (SELECT v.IsAdmin FROM UserInfoView v WHERE v.ObjectID = uid);
  SELECT v.UserID, v.ObjectID, v.CreateUserID, v.ModifyUserID, v.CreateDate, v.ModifyDate,
         v.UserName, NULL AS PassWord, v.UserProv, v.UserCity, v.UserType, v.NewMac, v.PCenterID,
         v.FranchiserID, v.AccountID, v.Flag, v.Description, v.Name, v.Sex, v.MobilePhone,
         v.HomeAddress, v.Birthday, v.ParentID, v.IsAdmin
  FROM UserInfoView v
  WHERE v.ObjectID = uid;
  SELECT m.GUID
  FROM MenuPopedom m
  WHERE uid IS NOT NULL
    AND (admin = 1 OR EXISTS (SELECT 1 FROM User_Re_Role ur
                              JOIN Role_Re_MenuPopedom rm ON rm.RoleID = ur.RoleID
                              WHERE ur.UserID = uid AND rm.MenuPopedomID = m.ObjectID))
  ORDER BY m.ObjectID;
  SELECT p.PopedomType, p.ID
  FROM DataPopedom p
  WHERE p.UserID = uid
  ORDER BY p.ObjectID;
END //

-- SystemDao.AdminIsLogin (row ObjectID 4, ControlParam1 "1" = suspended) and
-- TimeAndMessageSetParm (rows [0], [1] = ObjectID 1, 2): exec CRMpGet_EnterpriseSettingInfo
CREATE PROCEDURE CRMpGet_EnterpriseSettingInfo()
BEGIN
  SELECT e.ObjectID, e.ControlParam1, e.ControlParam2, e.Flag
  FROM EnterpriseSetting e
  ORDER BY e.ObjectID;
END //

-- UserInfoDAO.InsertIntoMacAddress (first login): exec CRM_InsertIntoMacAddress_Update2 UserID,'mac'
-- Binds the MACs only while none are bound.
CREATE PROCEDURE CRM_InsertIntoMacAddress_Update2(IN UserID BIGINT, IN MacAddress VARCHAR(1000))
BEGIN
  UPDATE UserInfo u
  SET u.NewMac = COALESCE(MacAddress, ''), u.ModifyDate = NOW()
  WHERE u.ObjectID = UserID AND u.NewMac = '';
END //

-- SystemDao.AdminLoginCheck: exec CRM_SuperAdminLoginCheck 'ENCODED' → scalar int: the level
-- (becomes IsSuperAdmin), 0 = wrong password.
CREATE PROCEDURE CRM_SuperAdminLoginCheck(IN SuperPassWord VARCHAR(64))
BEGIN
  SELECT COALESCE((SELECT MAX(s.AdminLevel) FROM SuperAdminPassword s WHERE s.PassWord = SuperPassWord), 0) AS Result;
END //

-- SystemDao.LoginRecord: exec CRM_SystemUserLogin_Add UserID,'time','name','ip','host','version'
-- The time is the client's DateTime.Now.ToString() (culture-formatted): kept as text; LoginDate
-- is the server's time. Returns the new ObjectID (the caller ignores it).
CREATE PROCEDURE CRM_SystemUserLogin_Add(
  IN UserID BIGINT, IN LoginTime VARCHAR(50), IN UserName VARCHAR(50), IN HostIP VARCHAR(50),
  IN HostName VARCHAR(100), IN Version VARCHAR(50))
BEGIN
  INSERT INTO SystemUserLogin (UserID, LoginDate, ClientTime, UserName, HostIP, HostName, Version)
  VALUES (UserID, NOW(), LoginTime, UserName, HostIP, HostName, Version);
  SELECT LAST_INSERT_ID() AS ObjectID;
END //

-- UserInfoDAO.UpdatePassword (for the missing ChangePasswordForm):
-- exec CRM_System_PassWordUpdate2 'UserName','old','new','ModifyUserID' → scalar int:
-- 1 = changed, -1 = wrong user name or old password.
CREATE PROCEDURE CRM_System_PassWordUpdate2(
  IN UserName VARCHAR(50), IN OldPassWord VARCHAR(200), IN NewPassWord VARCHAR(200), IN ModifyUserID BIGINT)
BEGIN
  DECLARE uid BIGINT;
  SET uid = (SELECT u.ObjectID FROM UserInfo u
             WHERE u.UserName = UserName AND u.PassWord = EncodePassword(COALESCE(OldPassWord, ''))
             LIMIT 1);
  IF uid IS NULL THEN
    SELECT -1 AS Result;
  ELSE
    UPDATE UserInfo u
    SET u.PassWord = EncodePassword(COALESCE(NewPassWord, '')), u.ModifyUserID = ModifyUserID, u.ModifyDate = NOW()
    WHERE u.ObjectID = uid;
    SELECT 1 AS Result;
  END IF;
END //

-- UserInfoDAO.UpdateSuperPassword (ChangeSuperPassForm; both passwords already encoded):
-- exec CRM_System_PassWordUpdate_Super 'OLD','NEW',ModifyUserID → scalar int: 1 = changed,
-- -1 = wrong old password.
CREATE PROCEDURE CRM_System_PassWordUpdate_Super(
  IN OldPassWord VARCHAR(64), IN NewPassWord VARCHAR(64), IN ModifyUserID BIGINT)
BEGIN
  DECLARE sid BIGINT;
  SET sid = (SELECT s.ObjectID FROM SuperAdminPassword s WHERE s.PassWord = OldPassWord LIMIT 1);
  IF sid IS NULL OR COALESCE(NewPassWord, '') = '' THEN
    SELECT -1 AS Result;
  ELSE
    UPDATE SuperAdminPassword s
    SET s.PassWord = NewPassWord, s.ModifyUserID = ModifyUserID, s.ModifyDate = NOW()
    WHERE s.ObjectID = sid;
    SELECT 1 AS Result;
  END IF;
END //

-- PublicDAO.GetSetUpUrl ("下载最新安装包" on the login form): exec dbo.CRM_YLEnterpriseSetting_GetSetUpUrl
-- Value1 = state (0 = no installer), Value2 = an http(s) URL.
CREATE PROCEDURE CRM_YLEnterpriseSetting_GetSetUpUrl()
BEGIN
  SELECT y.Value1, y.Value2 FROM YLEnterpriseSetting y WHERE y.SettingKey = 'SetUpUrl';
END //

DELIMITER ;

-- ---------------------------------------------------------------- seed rows

-- The franchiser: its users' data service is this same database. Empty Version = no update; its
-- updates come from the update service stand-in (scripts/update-server.sh).
INSERT INTO Franchiser (ObjectID, FranchiserName, IP, UpgradeWebURL, Version, Prerequisite, ParentID)
VALUES (1, '演示经销商', '127.0.0.1:@@DB_PORT@@', 'http://127.0.0.1:@@UPDATE_PORT@@/Update.asmx;1.0.0.0;CrmClient;CRM客户端', '', 0, 0);

-- The administrator: admin / admin, active, no MAC bound yet (the first login binds it).
INSERT INTO UserInfo (ObjectID, CreateUserID, ModifyUserID, UserName, PassWord, UserProv, UserCity, UserType,
                      NewMac, PCenterID, FranchiserID, AccountID, Flag, IsAdmin, Description, Name)
VALUES (1, -1, -1, 'admin', EncodePassword('admin'), '', '', 0,
        '', 0, 1, 1, 1, 1, '系统管理员', '系统管理员');

-- The super-admin password "super", level 1.
INSERT INTO SuperAdminPassword (PassWord, AdminLevel, ModifyUserID) VALUES (EncodePassword('super'), 1, -1);

-- The menu rights of the plug-ins BaseInfo (001) and SystemInfo (011): every [Auth] FunctionKey.
-- Memo: the class (and property) that carries the key.
INSERT INTO MenuPopedom (ObjectID, CreateUserID, GUID, MenuName, Memo, Decribe, PMenuID, Flag, Description) VALUES
 (1,  -1, '9D1F5F48-F36F-4D87-AE13-728F464B0B4C', '基础信息模块', 'BaseInfo.BaseInfoModule', '基础信息模块', 0, 0, ''),
 (2,  -1, '49432088-48E3-4d19-A850-057C47CB9FD7', '商品品项查看', 'BaseInfo.Forms.FrmGoods, BaseInfo.Forms.FrmChannel', '商品品项查看', 1, 0, ''),
 (3,  -1, '4C463612-ACF2-4AF8-9016-2D3066F88031', '商品品项编辑', 'BaseInfo.Forms.FrmGoods.EditRight', '商品品项编辑', 1, 0, ''),
 (4,  -1, '3C5EECF8-5B78-4DEB-8BF0-79CBEE6C05AD', '商品品项导入', 'BaseInfo.Forms.FrmGoods.GetRight', '商品品项导入', 1, 0, ''),
 (5,  -1, 'AA743A4A-997C-4c1a-9126-470630E7B31A', '往来单位查看', 'BaseInfo.Forms.FrmContactCom', '往来单位查看', 1, 0, ''),
 (6,  -1, 'E2B7D1CC-878B-4E61-A209-9B6006A851EA', '往来单位编辑', 'BaseInfo.Forms.FrmContactCom.EditRight', '往来单位编辑', 1, 0, ''),
 (7,  -1, '9CB89B35-07D5-4B66-96E2-D89EB4E337E6', '往来单位导入', 'BaseInfo.Forms.FrmContactCom.GetRight', '往来单位导入', 1, 0, ''),
 (20, -1, '13AFC07F-7036-49DD-A927-888A9CEB79E3', '系统配置模块', 'SystemInfo.SystemInfoModule', '系统配置模块', 0, 0, ''),
 (21, -1, 'E11A18DC-05C6-4C06-AD24-1C980D1151D9', '系统公告编辑', 'SystemInfo.StartPage.EditRight', '系统公告编辑', 20, 0, ''),
 (22, -1, '7A4F300A-B29A-4393-BB60-EA12455D09FD', '用户管理', 'SystemInfo.Forms.UserManageFrm', '用户管理', 20, 0, ''),
 (23, -1, '9AF45FEF-2C2F-4706-B62B-FCF1417BE07A', '角色管理', 'SystemInfo.Forms.RoleManageFrm', '角色管理', 20, 0, ''),
 (24, -1, '02B7D312-A9B3-46a1-8E1A-692EEF52A00C', '系统编码', 'SystemInfo.ReceiptSet', '系统编码', 20, 0, ''),
 (25, -1, '15D4BC03-6CF3-44CB-99E9-990A1A93D852', '打印模板', 'SystemInfo.Forms.PrintTemplateSettingDialog', '打印模板', 20, 0, ''),
 (26, -1, 'F5A7DF1D-1C50-4850-AE9E-1F1C9F76983A', '用户信息查询', 'FindUserInfo.FindUserInfoFrm', '用户信息查询', 20, 0, ''),
 (27, -1, 'B0B8242F-2A2E-4570-A472-B983C421658E', 'K3系统未同步订单查询', 'SystemInfo.Forms.FindK3ToTELNORIXOrderForm', 'K3系统未同步订单查询', 20, 0, ''),
 (28, -1, '20FD1B98-2776-4C36-BF2F-D690A1A22506', '控制规则定义', 'SystemInfo.Forms.TimeAndMessageSetForm', '控制规则定义', 20, 0, ''),
 (29, -1, 'B0B8242F-2A2E-4570-A472-B983C421677E', '盘点单显示管理', 'SystemInfo.Forms.HideStorageOrderForm', '盘点单显示管理', 20, 0, ''),
 (30, -1, '5A03BAC4-FFB7-47B4-BB0D-7D878A85739E', '盘点时间查询', 'SystemInfo.Forms.ReportMessageResearchByTime', '盘点时间查询', 20, 0, ''),
 (31, -1, '71F893D7-7265-4486-9B5D-686C862FC3C0', '盘点数量查询', 'SystemInfo.Forms.ReportMessageResearchForAcc', '盘点数量查询', 20, 0, ''),
 (32, -1, '73D1288D-B6E8-48CA-BC6C-31266ABD146E', '经销商方案费用发放情况', 'SystemInfo.Forms.ReportDisplayDeductibleQuery', '经销商方案费用发放情况', 20, 0, ''),
 (33, -1, 'DA90349E-8444-4865-88B5-5D70352D3EC7', '经销商执行方案查询', 'SystemInfo.Forms.ReportDisplayExecQuery', '经销商执行方案查询', 20, 0, ''),
 (34, -1, 'C8AFFD86-6B80-4E18-B8BD-9328364D1B76', '经销商门店签订查询', 'SystemInfo.Forms.ReportDisplayShopRegisterQuery', '经销商门店签订查询', 20, 0, ''),
 (35, -1, '2237D9D2-3C3C-499B-8FAB-DF50B2D7880E', '数据权限查看', 'SystemInfo.Forms.DataLimitFrm', '数据权限查看', 20, 0, ''),
 (36, -1, '9BB9B206-6C67-4E64-A91D-246F5DDAE9C3', '数据权限编辑', 'SystemInfo.Forms.DataLimitFrm.EditRight', '数据权限编辑', 20, 0, ''),
 (37, -1, 'F3CCD878-4A48-4279-B3AD-0EC854C8293C', '系统设置', 'SystemInfo.SystemFrm', '系统设置', 20, 0, ''),
 (38, -1, 'D37022ED-9579-4bfc-9713-184B798235AC', '数据字典', 'SystemInfo.Dictionary', '数据字典', 20, 0, '');

-- A role holding every menu, given to admin (IsAdmin already passes every check; the role makes
-- the user and role screens show it).
INSERT INTO RoleInfo (ObjectID, CreateUserID, RoleName, GroupName, `Describe`, IsFlag, Description, FranchiserID, AccountID)
VALUES (1, -1, '系统管理员', '系统', '拥有全部功能', 1, '', 1, 1);
INSERT INTO Role_Re_MenuPopedom (CreateUserID, RoleID, MenuPopedomID, Flag, Description, FranchiserID, AccountID)
SELECT -1, 1, m.ObjectID, 0, '', 1, 1 FROM MenuPopedom m ORDER BY m.ObjectID;
INSERT INTO User_Re_Role (CreateUserID, UserID, RoleID, Flag, Description, FranchiserID, AccountID)
VALUES (-1, 1, 1, 0, '', 1, 1);

-- Enterprise rules: stocktake and purchase-in always open, system not suspended (row 4 = '0').
INSERT INTO EnterpriseSetting (ObjectID, CreateUserID, ControlObject, ControlType, ControlObjectID, ControlParam1, ControlParam2, Flag) VALUES
 (1, -1, 1, 1, 'StorageManage.Forms.CountingBillForm', 'All', '请按时进行库房盘点。', 0),
 (2, -1, 2, 1, '', 'All', '请按时进行进货入库。', 0),
 (4, -1, 4, 2, '', '0', '', 0);

-- No installer download and no photo server yet (state 0, empty address).
INSERT INTO YLEnterpriseSetting (SettingKey, Value1, Value2, Description) VALUES
 ('SetUpUrl', 0, '', '最新安装包下载地址'),
 ('PhotoServer', 0, '', '公告图片服务器地址(以/结尾)');
