-- The start page (SystemInfo.StartPage) and what it reaches: notices (StartPageLinkLable,
-- NewsEditForm, ShowNewsForm), sea-freight arrival notices (PortInfoLinkLable, mainForm,
-- PortInfoQueryForm, and MainForm's BalloonForm), unsent orders and "my work" counts, order
-- rights, enterprise settings. Tables from 020_login.sql are used here.
SET NAMES utf8mb4;

-- Sea-freight arrival notices for a franchiser (到港通知). Flag 1 = published.
-- The franchiser first gives the expected receipt dates (WillDeliveryStart/EndDate; until then
-- MainForm's balloon reminds them), then backfills the actual receipt (ActualDeliveryDate =
-- ActuallSendDate, counts, IfPay, remark); until that it counts as not picked up (未提货).
CREATE TABLE PortInfo (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FranchiserID BIGINT NOT NULL,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Title VARCHAR(200) NOT NULL DEFAULT '',
  Info VARCHAR(1000) NOT NULL DEFAULT '',
  ContainerCode VARCHAR(50) NOT NULL DEFAULT '',
  ArrivalDate DATETIME NULL,
  FreeArrvialDate DATETIME NULL,
  WillArrivalDate DATETIME NULL,
  WillDeliveryDate DATETIME NULL,
  WillDeliveryStartDate DATETIME NULL,
  WillDeliveryEndDate DATETIME NULL,
  ActualDeliveryDate DATETIME NULL,
  OverTimeDays INT NOT NULL DEFAULT 0,
  OverTimeMoney DECIMAL(18,2) NOT NULL DEFAULT 0,
  Status INT NOT NULL DEFAULT 0,
  CreateManID BIGINT NULL,
  CreateManName VARCHAR(100) NOT NULL DEFAULT '',
  Flag INT NOT NULL DEFAULT 1,
  SendInform VARCHAR(500) NULL,
  WillSendDate DATETIME NULL,
  WillSendStartDate DATETIME NULL,
  WillSendEndDate DATETIME NULL,
  ActuallSendDate DATETIME NULL,
  ActualNatualcounts INT NULL,
  Lackcounts INT NULL,
  IfPay INT NULL,
  FranchiserRemark VARCHAR(500) NULL,
  Startstation VARCHAR(100) NULL,
  KEY IX_PortInfo_Franchiser (FranchiserID)
) ENGINE=InnoDB;

-- The columns SystemDao.BuildPortInfo reads, in one place.
CREATE VIEW PortInfoView AS
SELECT p.ObjectID, p.Title, p.Info, p.ContainerCode, p.ArrivalDate, p.FreeArrvialDate,
       p.WillDeliveryDate, p.ActualDeliveryDate, p.OverTimeDays, p.OverTimeMoney, p.Status,
       p.CreateManID, p.CreateManName, p.Flag, p.SendInform, p.WillSendDate, p.ActuallSendDate,
       p.ActualNatualcounts, p.Lackcounts, p.IfPay, p.FranchiserRemark, p.Startstation,
       p.WillArrivalDate, p.WillSendStartDate, p.WillSendEndDate, p.WillDeliveryStartDate,
       p.WillDeliveryEndDate
FROM PortInfo p;

-- Notices (系统公告). FranchiserID -1 = a super admin's notice, shown to everyone and editable
-- only by super admins; else the franchiser whose users see it. LocalImageGuid names the client's
-- image cache file ('' = no image); it changes whenever the image does.
CREATE TABLE SystemAdvise (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CreateUserID BIGINT NULL,
  ModifyUserID BIGINT NULL,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Title VARCHAR(200) NOT NULL DEFAULT '',
  Content TEXT NULL,
  AdviseTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Adviser VARCHAR(100) NULL,
  Description VARCHAR(500) NULL,
  `Offset` INT NOT NULL DEFAULT 0,
  ImgRelativePath VARCHAR(500) NOT NULL DEFAULT '',
  LocalImageGuid VARCHAR(50) NOT NULL DEFAULT '',
  FranchiserID BIGINT NOT NULL DEFAULT -1,
  AccountID BIGINT NULL,
  KEY IX_SystemAdvise_Franchiser (FranchiserID)
) ENGINE=InnoDB;

DELIMITER //

-- ---------------------------------------------------------------- port infos

-- MainForm (every 60 s, balloon every 5 min): exec CRM_PortInfo_GetMsg @FranchiserID=F
-- The notices still waiting for expected receipt dates. A returned row must have no
-- WillDeliveryStartDate: BalloonForm closes itself and refetches when it has one.
CREATE PROCEDURE CRM_PortInfo_GetMsg(IN FranchiserID BIGINT)
BEGIN
  SELECT v.*
  FROM PortInfoView v JOIN PortInfo p ON p.ObjectID = v.ObjectID
  WHERE p.FranchiserID = FranchiserID AND p.Flag = 1
    AND p.WillDeliveryStartDate IS NULL AND p.ActualDeliveryDate IS NULL
  ORDER BY COALESCE(p.ArrivalDate, p.WillArrivalDate), p.ObjectID;
END //

-- StartPage port panel: exec CRM_PortInfo_GetNoCheckInfo @FranchiserID=F
-- The notices not picked up yet (no actual receipt).
CREATE PROCEDURE CRM_PortInfo_GetNoCheckInfo(IN FranchiserID BIGINT)
BEGIN
  SELECT v.*
  FROM PortInfoView v JOIN PortInfo p ON p.ObjectID = v.ObjectID
  WHERE p.FranchiserID = FranchiserID AND p.Flag = 1 AND p.ActualDeliveryDate IS NULL
  ORDER BY COALESCE(p.ArrivalDate, p.WillArrivalDate), p.ObjectID;
END //

-- StartPage (WarnNoSendFrm "N笔海运送货单未提货"): exec CRM_PortInfo_GetNoCheckInfoCount @FranchiserID=F
-- → [0][0] the number of rows CRM_PortInfo_GetNoCheckInfo gives.
CREATE PROCEDURE CRM_PortInfo_GetNoCheckInfoCount(IN FranchiserID BIGINT)
BEGIN
  SELECT COUNT(*) AS NoCheckCount
  FROM PortInfo p
  WHERE p.FranchiserID = FranchiserID AND p.Flag = 1 AND p.ActualDeliveryDate IS NULL;
END //

-- mainForm.SetPortInfo: exec CRM_PortInfo_Get objectID
CREATE PROCEDURE CRM_PortInfo_Get(IN ObjectID BIGINT)
BEGIN
  SELECT v.* FROM PortInfoView v WHERE v.ObjectID = ObjectID;
END //

-- PortInfoQueryForm ("查看更多>>"): exec CRM_PortInfo_GetList 'yyyy-MM-dd','yyyy-MM-dd','status','F','createManID'
-- Arrival (or expected arrival) date within the days given. The status is the position of the
-- chosen TiHuoType in Enum.GetValues order: '0' 已收货 (received), '1' 未收货, anything else all.
-- createManID '-1' or '' = any carrier.
CREATE PROCEDURE CRM_PortInfo_GetList(
  IN BeginTime VARCHAR(50), IN EndTime VARCHAR(50), IN TiHuoStatus VARCHAR(10),
  IN FranchiserID BIGINT, IN CreateManID VARCHAR(20))
BEGIN
  DECLARE b DATETIME DEFAULT DATE(ClientDateTime(BeginTime));
  DECLARE e DATETIME DEFAULT DATE(ClientDateTime(EndTime)) + INTERVAL 1 DAY;
  SELECT v.*
  FROM PortInfoView v JOIN PortInfo p ON p.ObjectID = v.ObjectID
  WHERE p.FranchiserID = FranchiserID AND p.Flag = 1
    AND (b IS NULL OR COALESCE(p.ArrivalDate, p.WillArrivalDate) >= b)
    AND (e IS NULL OR COALESCE(p.ArrivalDate, p.WillArrivalDate) < e)
    AND (TRIM(COALESCE(TiHuoStatus, '')) NOT IN ('0', '1')
         OR (TRIM(TiHuoStatus) = '0' AND p.ActualDeliveryDate IS NOT NULL)
         OR (TRIM(TiHuoStatus) = '1' AND p.ActualDeliveryDate IS NULL))
    AND (TRIM(COALESCE(CreateManID, '')) IN ('', '-1') OR p.CreateManID = TRIM(CreateManID))
  ORDER BY COALESCE(p.ArrivalDate, p.WillArrivalDate) DESC, p.ObjectID DESC;
END //

-- BalloonForm / mainForm: exec CRM_PortInfo_UpdateWillDeliveryDate objectID,'start','end'
-- (the dates culture-formatted by the client) → one row: Flag (> 0 = saved), Msg (shown either way).
CREATE PROCEDURE CRM_PortInfo_UpdateWillDeliveryDate(
  IN ObjectID BIGINT, IN StartDate VARCHAR(50), IN EndDate VARCHAR(50))
BEGIN
  DECLARE s DATETIME DEFAULT ClientDateTime(StartDate);
  DECLARE e DATETIME DEFAULT ClientDateTime(EndDate);
  DECLARE receivedDate DATETIME;
  DECLARE cnt INT DEFAULT 0;
  SELECT COUNT(*), MAX(p.ActualDeliveryDate) INTO cnt, receivedDate FROM PortInfo p WHERE p.ObjectID = ObjectID;
  IF cnt = 0 THEN
    SELECT 0 AS Flag, '未找到该到港通知！' AS Msg;
  ELSEIF s IS NULL OR e IS NULL THEN
    SELECT 0 AS Flag, '预计收货日期格式不正确！' AS Msg;
  ELSEIF e < s THEN
    SELECT 0 AS Flag, '开始日期不能大于结束日期！' AS Msg;
  ELSEIF receivedDate IS NOT NULL THEN
    SELECT 0 AS Flag, '该柜货物已收货，不能再修改预计收货日期！' AS Msg;
  ELSE
    UPDATE PortInfo p
    SET p.WillDeliveryStartDate = s, p.WillDeliveryEndDate = e, p.WillDeliveryDate = s, p.ModifyDate = NOW()
    WHERE p.ObjectID = ObjectID;
    SELECT 1 AS Flag, '预计收货日期保存成功！' AS Msg;
  END IF;
END //

-- mainForm: exec CRM_PortInfo_UpdateActuallSendDate objectID,'date','counts','lack','ifPay','remark'
-- (the date culture-formatted) → one row: Flag, Msg. Records the actual receipt.
CREATE PROCEDURE CRM_PortInfo_UpdateActuallSendDate(
  IN ObjectID BIGINT, IN ActuallSendDate VARCHAR(50), IN ActualNatualcounts INT, IN Lackcounts INT,
  IN IfPay INT, IN FranchiserRemark VARCHAR(500))
BEGIN
  DECLARE d DATETIME DEFAULT ClientDateTime(ActuallSendDate);
  DECLARE cnt INT DEFAULT 0;
  SELECT COUNT(*) INTO cnt FROM PortInfo p WHERE p.ObjectID = ObjectID;
  IF cnt = 0 THEN
    SELECT 0 AS Flag, '未找到该到港通知！' AS Msg;
  ELSEIF d IS NULL THEN
    SELECT 0 AS Flag, '实际收货日期格式不正确！' AS Msg;
  ELSE
    UPDATE PortInfo p
    SET p.ActualDeliveryDate = d, p.ActuallSendDate = d,
        p.ActualNatualcounts = COALESCE(ActualNatualcounts, 0), p.Lackcounts = COALESCE(Lackcounts, 0),
        p.IfPay = COALESCE(IfPay, 0), p.FranchiserRemark = FranchiserRemark, p.ModifyDate = NOW()
    WHERE p.ObjectID = ObjectID;
    SELECT 1 AS Flag, '实际收货信息保存成功！' AS Msg;
  END IF;
END //

-- ---------------------------------------------------------------- notices

-- SystemDao.GetAdviseInfos: exec CRMpGet_SystemAdviseByNum @Num=10,@UserID=uid
-- The newest @Num notices the user sees (everyone's and the user's franchiser's).
-- FranchiserID becomes the notice's Tag ("-1" = only super admins may edit it).
CREATE PROCEDURE CRMpGet_SystemAdviseByNum(IN Num INT, IN UserID BIGINT)
BEGIN
  DECLARE n INT DEFAULT GREATEST(COALESCE(Num, 10), 0);
  DECLARE f BIGINT;
  SET f = (SELECT u.FranchiserID FROM UserInfo u WHERE u.ObjectID = UserID);
  SELECT a.ObjectID, a.CreateUserID, a.ModifyUserID, a.CreateDate, a.ModifyDate, a.Title, a.Content,
         a.AdviseTime, a.Adviser, a.Description, a.`Offset` AS `offset`, a.ImgRelativePath AS imgRelativePath,
         a.FranchiserID, a.LocalImageGuid
  FROM SystemAdvise a
  WHERE a.FranchiserID = -1 OR a.FranchiserID = f
  ORDER BY a.AdviseTime DESC, a.ObjectID DESC
  LIMIT n;
END //

-- SystemDao.SaveAdviseInfo (new): exec CRM_SystemAdvise_Add 'Title','Content','Adviser','Desc',
--   CreateUserID,F,A,Offset,'ImgPath',IsSuperAdmin → ObjectID, ModifyDate, LocalImageGuid.
-- A super admin's notice (IsSuperAdmin 1) is everyone's (FranchiserID -1).
CREATE PROCEDURE CRM_SystemAdvise_Add(
  IN Title VARCHAR(200), IN Content TEXT, IN Adviser VARCHAR(100), IN Description VARCHAR(500),
  IN CreateUserID BIGINT, IN FranchiserID BIGINT, IN AccountID BIGINT, IN ImgOffset INT,
  IN ImgRelativePath VARCHAR(500), IN IsSuperAdmin INT)
BEGIN
  DECLARE id BIGINT;
  INSERT INTO SystemAdvise (CreateUserID, ModifyUserID, CreateDate, ModifyDate, Title, Content, AdviseTime,
                            Adviser, Description, `Offset`, ImgRelativePath, LocalImageGuid, FranchiserID, AccountID)
  VALUES (CreateUserID, CreateUserID, NOW(), NOW(), COALESCE(Title, ''), Content, NOW(),
          Adviser, Description, COALESCE(ImgOffset, 0), COALESCE(ImgRelativePath, ''),
          IF(COALESCE(ImgRelativePath, '') = '', '', CAST(UUID() AS CHAR(36))),
          IF(IsSuperAdmin = 1, -1, COALESCE(FranchiserID, -1)), AccountID);
  SET id = LAST_INSERT_ID();
  SELECT a.ObjectID, a.ModifyDate, a.LocalImageGuid FROM SystemAdvise a WHERE a.ObjectID = id;
END //

-- SystemDao.SaveAdviseInfo (edit): exec CRM_SystemAdvise_Update ObjectID,'Title','Content','Adviser',
--   'Desc',ModifyUserID,'ModifyDate',Offset,'ImgPath',IsSuperAdmin → ObjectID, ModifyDate, LocalImageGuid.
-- ObjectID -2 = the notice was changed (its ModifyDate differs from the one sent) or deleted
-- since it was loaded. A ModifyDate that cannot be read skips that check.
CREATE PROCEDURE CRM_SystemAdvise_Update(
  IN ObjectID BIGINT, IN Title VARCHAR(200), IN Content TEXT, IN Adviser VARCHAR(100),
  IN Description VARCHAR(500), IN ModifyUserID BIGINT, IN ModifyDate VARCHAR(50), IN ImgOffset INT,
  IN ImgRelativePath VARCHAR(500), IN IsSuperAdmin INT)
BEGIN
  DECLARE heldDate DATETIME DEFAULT ClientDateTime(ModifyDate);
  DECLARE storedDate DATETIME;
  SET storedDate = (SELECT a.ModifyDate FROM SystemAdvise a WHERE a.ObjectID = ObjectID);
  IF storedDate IS NULL OR (heldDate IS NOT NULL AND heldDate <> storedDate) THEN
    SELECT -2 AS ObjectID, storedDate AS ModifyDate, '' AS LocalImageGuid;
  ELSE
    -- LocalImageGuid is assigned first: MariaDB evaluates SET left to right, so it still
    -- compares with the old path and offset.
    UPDATE SystemAdvise a
    SET a.LocalImageGuid = IF(COALESCE(ImgRelativePath, '') = '', '',
                              IF(a.ImgRelativePath = ImgRelativePath AND a.`Offset` = COALESCE(ImgOffset, 0)
                                 AND a.LocalImageGuid <> '', a.LocalImageGuid, CAST(UUID() AS CHAR(36)))),
        a.Title = COALESCE(Title, ''), a.Content = Content, a.Adviser = Adviser, a.Description = Description,
        a.`Offset` = COALESCE(ImgOffset, 0), a.ImgRelativePath = COALESCE(ImgRelativePath, ''),
        a.ModifyUserID = ModifyUserID, a.ModifyDate = NOW()
    WHERE a.ObjectID = ObjectID;
    SELECT a.ObjectID, a.ModifyDate, a.LocalImageGuid FROM SystemAdvise a WHERE a.ObjectID = ObjectID;
  END IF;
END //

-- StartPage (delete button): exec CRM_SystemAdvise_Del 'ObjectID';
CREATE PROCEDURE CRM_SystemAdvise_Del(IN ObjectID BIGINT)
BEGIN
  DELETE FROM SystemAdvise WHERE SystemAdvise.ObjectID = ObjectID;
END //

-- ShowNewsForm / NewsEditForm (PublicDAO.GetPhotoServerIp): exec dbo.CRM_YLEnterpriseSetting_GetPhotoServerIp
-- Value1 = state/server id, Value2 = the image server's URL prefix ('' = none).
CREATE PROCEDURE CRM_YLEnterpriseSetting_GetPhotoServerIp()
BEGIN
  SELECT y.Value1, y.Value2 FROM YLEnterpriseSetting y WHERE y.SettingKey = 'PhotoServer';
END //

-- ---------------------------------------------------------------- orders and "my work"

-- StartPage (WarnNoSendFrm, MessageTxt): exec CRMpGet_MineNoSendOrder uid → OrderCode, OrderID
-- of the audited (BillStatus 2) sell orders of the user's franchiser not sent yet (SellOrder: 050_systeminfo.sql).
CREATE PROCEDURE CRMpGet_MineNoSendOrder(IN UserID BIGINT)
BEGIN
  SELECT o.BillCode AS OrderCode, o.ObjectID AS OrderID
  FROM SellOrder o
  WHERE o.FranchiserID = (SELECT u.FranchiserID FROM UserInfo u WHERE u.ObjectID = UserID)
    AND o.BillStatus = 2 AND o.IsSend = 0
  ORDER BY o.BillDate, o.ObjectID;
END //

-- SystemDao.GetMyWorkInfo (no caller in the code; for MyWorkLink): exec CRMpGet_MyWorkView uid
-- → UserID and, per bill type, <type>1 new, <type>2 audited, <type>3 not audited. No bill tables
-- in this schema yet, so all counts are 0.
CREATE PROCEDURE CRMpGet_MyWorkView(IN UserID BIGINT)
BEGIN
  SELECT UserID AS UserID,
         0 AS allotbill1, 0 AS allotbill2, 0 AS allotbill3,
         0 AS countbill1, 0 AS countbill2, 0 AS countbill3,
         0 AS ArrivalBill1, 0 AS ArrivalBill2, 0 AS ArrivalBill3,
         0 AS SellOrder1, 0 AS SellOrder2, 0 AS SellOrder3,
         0 AS PurchaseOrder1, 0 AS PurchaseOrder2, 0 AS PurchaseOrder3,
         0 AS DeliverBill1, 0 AS DeliverBill2, 0 AS DeliverBill3,
         0 AS SellAffirmBill1, 0 AS SellAffirmBill2, 0 AS SellAffirmBill3,
         0 AS RunOff1, 0 AS RunOff2, 0 AS RunOff3,
         0 AS AFlag1, 0 AS AFlag2, 0 AS AFlag3,
         0 AS BFlag1, 0 AS BFlag2, 0 AS BFlag3,
         0 AS CFlag1, 0 AS CFlag2, 0 AS CFlag3,
         0 AS DFlag1, 0 AS DFlag2, 0 AS DFlag3;
END //

-- SystemDao.GetUserOrdersAuth (from GetMyWorkInfo): exec CRMpGet_OrderMenuPopeDom uid
-- → OrderName (the bill names BuildMyWorkRow matches), EditAuth, AuditAuth, SearchAuth (1/0).
-- It looks at the administrator's flag only, not at the bill forms' rights in MenuPopedom: an
-- administrator (IsAdmin 1) has all of them and anyone else none.
CREATE PROCEDURE CRMpGet_OrderMenuPopeDom(IN UserID BIGINT)
BEGIN
  DECLARE a INT;
  SET a = COALESCE((SELECT u.IsAdmin FROM UserInfo u WHERE u.ObjectID = UserID), 0);
  SELECT o.OrderName, a AS EditAuth, a AS AuditAuth, a AS SearchAuth
  FROM (SELECT 1 AS n, '调拨单' AS OrderName UNION ALL SELECT 2, '盘点单' UNION ALL SELECT 3, '进货到货单'
        UNION ALL SELECT 4, '销售订单' UNION ALL SELECT 5, '进货订单' UNION ALL SELECT 6, '订单发货单'
        UNION ALL SELECT 7, '收货确认单' UNION ALL SELECT 8, '报溢入库单' UNION ALL SELECT 9, '进货入库单'
        UNION ALL SELECT 10, '销售退货单' UNION ALL SELECT 11, '报损出库单' UNION ALL SELECT 12, '采购退货单') o
  ORDER BY o.n;
END //

-- ---------------------------------------------------------------- enterprise settings

-- StartPage (item click, non-super-admins): exec CRMpGet_EnterpriseSettingAll;
CREATE PROCEDURE CRMpGet_EnterpriseSettingAll()
BEGIN
  SELECT e.ObjectID, e.CreateUserID, e.ModifyUserID, e.CreateDate, e.ModifyDate, e.ControlObject,
         e.ControlType, e.ControlObjectID, e.ControlParam1, e.ControlParam2, e.ControlParam3,
         e.ControlParam4, e.ControlParam5, e.ControlParam6, e.Flag
  FROM EnterpriseSetting e
  ORDER BY e.ObjectID;
END //

-- StartPage (item click, non-super-admins): CRMpGet_FormEnterpriseAuth_1171 'menu key','uid';
-- (the menu key is the form's full type name, see MenuHelper.RegisterChildMenu)
-- → [0][0]: "1" = may open, "2" = stocktake first, other text = the refusal shown. Nothing records
-- stocktakes in this schema yet, so every function may open.
CREATE PROCEDURE CRMpGet_FormEnterpriseAuth_1171(IN FunctionKey VARCHAR(100), IN UserID BIGINT)
BEGIN
  SELECT '1' AS Result;
END //

DELIMITER ;

-- ---------------------------------------------------------------- seed rows

-- One arrival notice for the franchiser, arrived two days ago, expected receipt dates not given
-- yet: MainForm's balloon shows it, and the start page lists it (and WarnNoSendFrm counts it).
INSERT INTO PortInfo (FranchiserID, Title, Info, ContainerCode, ArrivalDate, FreeArrvialDate, WillArrivalDate,
                      OverTimeDays, OverTimeMoney, Status, CreateManID, CreateManName, Flag, Startstation)
VALUES (1, '到港通知', '花生牛奶 1200 箱已到港，请填写预计收货日期', 'TGHU8812345',
        CURDATE() - INTERVAL 2 DAY, CURDATE() + INTERVAL 5 DAY, CURDATE() - INTERVAL 3 DAY,
        0, 0, 0, -1, '中远海运', 1, '厦门基地');

-- Two notices: one for everyone, one for the franchiser.
INSERT INTO SystemAdvise (CreateUserID, ModifyUserID, CreateDate, ModifyDate, Title, Content, AdviseTime, Adviser,
                          Description, `Offset`, ImgRelativePath, LocalImageGuid, FranchiserID, AccountID) VALUES
 (1, 1, NOW() - INTERVAL 1 DAY, NOW() - INTERVAL 1 DAY, '欢迎使用客户端',
  '客户端已启用。首次登录会绑定本机网卡地址；如需更换电脑请联系管理员。', NOW() - INTERVAL 1 DAY, '系统管理员',
  '', 0, '', '', -1, 1),
 (1, 1, NOW(), NOW(), '月底库房盘点提醒',
  '请各经销商于月底前完成库房盘点并审核盘点单。', NOW(), '系统管理员',
  '', 0, '', '', 1, 1);
