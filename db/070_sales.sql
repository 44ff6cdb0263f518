-- SaleManage (009): sell orders, order delivery bills (订单发货单), receipt confirmations (收货确认单),
-- distributors' frozen orders (分销解冻), and the CommonUI procedure only these jobs reach.
-- Parameters are positional, in the order the DAOs pass them; "uid" parameters (the current user's
-- ObjectID) are accepted and not used. Detail strings: rows joined by '@@@', fields by '%@#'.
-- BillStatus is CommonUI.Common.BillStatusType: 1 编辑, 2 已审核, 4 已取消, 5 已作废.
SET NAMES utf8mb4;

-- ---------------------------------------------------------------- sell orders
-- The orders (SellOrder) are defined with the start page's warning (db/050_systeminfo.sql); warehouses,
-- goods, contact units and the organisation are BaseInfo's (db/040_baseinfo.sql), the stock and the
-- stock bills StorageManage's (db/060_storage.sql).

-- A line's unit is CommodityUOM (the goods' base unit in the seed rows).
CREATE TABLE IF NOT EXISTS SellOrderDetail (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SellOrderID BIGINT NOT NULL,
  CommodityID BIGINT NOT NULL,
  CommodityUOM VARCHAR(20) NULL,
  SellAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  SendedAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  CancelAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  SalePrice DECIMAL(18,4) NOT NULL DEFAULT 0,
  CommodityShape VARCHAR(20) NULL,
  Description VARCHAR(200) NULL,
  KEY IX_SellOrderDetail_Order (SellOrderID)
) ENGINE=InnoDB;

-- 分销商订单的冻结 (distributors' orders held back): IsCancel 1 once unfrozen (分销解冻查询).
CREATE TABLE IF NOT EXISTS FranchiserBlockS (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SellOrderID BIGINT NOT NULL,
  BlockReason VARCHAR(200) NULL,
  BlockDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  IsCancel INT NOT NULL DEFAULT 0,
  CancelDate DATETIME NULL
) ENGINE=InnoDB;

-- ---------------------------------------------------------------- order delivery bills
CREATE TABLE IF NOT EXISTS DeliverBill (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  BillCode VARCHAR(50) NOT NULL,
  BillDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  BillStatus INT NOT NULL DEFAULT 1,
  BusinessManID BIGINT NOT NULL DEFAULT 0,
  BusinessMan VARCHAR(50) NULL,
  Description VARCHAR(500) NULL,
  PrincipalID BIGINT NOT NULL DEFAULT 0,
  Principal VARCHAR(50) NULL,
  Auditby VARCHAR(50) NULL,
  AuditDate DATETIME NULL,
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FranchiserID BIGINT NOT NULL DEFAULT 0,
  AccountID BIGINT NOT NULL DEFAULT 0,
  UNIQUE KEY UX_DeliverBill_Code (BillCode)
) ENGINE=InnoDB;

-- One row per order line, warehouse and stock month (ProductionDate "yyyy-MM"): FactAmount is what
-- goes out of that month's stock. SellAmount, SendedAmount, OughtAmount: the order line's as saved.
CREATE TABLE IF NOT EXISTS DeliverBillDetail (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  DeliverBillID BIGINT NOT NULL,
  SellOrderDetailID BIGINT NOT NULL,
  WareHouseID BIGINT NOT NULL,
  PositionManageID BIGINT NOT NULL DEFAULT 0,
  ProductionDate CHAR(7) NOT NULL,
  SellAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  SendedAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  OughtAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  FactAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  IsFlag INT NOT NULL DEFAULT 0,
  ProductDate DATETIME NULL,
  ShelfLife DECIMAL(18,4) NOT NULL DEFAULT 0,
  ShelfLifeUnit VARCHAR(20) NULL,
  Invalidate DATETIME NULL,
  Description VARCHAR(200) NULL,
  CommodityShape VARCHAR(20) NULL,
  KeyWord1 VARCHAR(50) NULL, KeyWord2 VARCHAR(50) NULL, KeyWord3 VARCHAR(50) NULL,
  Memo1 VARCHAR(50) NULL, Memo2 VARCHAR(50) NULL, Memo3 VARCHAR(50) NULL,
  SalePrice DECIMAL(18,4) NOT NULL DEFAULT 0,
  Money DECIMAL(18,4) NOT NULL DEFAULT 0,
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY IX_DeliverBillDetail_Bill (DeliverBillID),
  KEY IX_DeliverBillDetail_Order (SellOrderDetailID)
) ENGINE=InnoDB;

-- ---------------------------------------------------------------- receipt confirmations
-- A customer's confirmation of what one audited delivery bill brought: it shares the delivery bill's
-- ObjectID (opening a confirmation shows that delivery bill). Lines: the delivery lines' amounts.
CREATE TABLE IF NOT EXISTS SellAffirmBill (
  ObjectID BIGINT NOT NULL PRIMARY KEY,
  BillCode VARCHAR(50) NOT NULL,
  BillDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  BillStatus INT NOT NULL DEFAULT 1,
  ContactID BIGINT NOT NULL DEFAULT 0,
  BusinessManID BIGINT NOT NULL DEFAULT 0,
  BusinessMan VARCHAR(50) NULL,
  PrincipalID BIGINT NOT NULL DEFAULT 0,
  Principal VARCHAR(50) NULL,
  AuditID BIGINT NOT NULL DEFAULT 0,
  Auditby VARCHAR(50) NULL,
  AuditDate DATETIME NULL,
  Description VARCHAR(200) NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS SellAffirmBillDetail (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SellAffirmBillID BIGINT NOT NULL,
  DeliverBillDetailID BIGINT NOT NULL,
  AffirmAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  Description VARCHAR(200) NULL,
  KEY IX_SellAffirmBillDetail_Bill (SellAffirmBillID)
) ENGINE=InnoDB;

DELIMITER //

-- ---------------------------------------------------------------- the CommonUI procedure only the sales jobs reach

-- exec CRMpGet_DeliverBill_FactAmount_116 DeliverBillID, uid (WareHouseInventoryInfoDAO.GetDeliverBillAllStorageAmountUsed)
-- → each warehouse's stock of each goods, FactAmount what the unaudited delivery bills take of it.
CREATE PROCEDURE CRMpGet_DeliverBill_FactAmount_116(IN p_DeliverBillID BIGINT, IN p_UserID BIGINT)
BEGIN
  SELECT MIN(i.ObjectID) AS ObjectID, i.WareHouseID, i.CommodityID, '' AS BatchNumber, SUM(i.StorageAmount) AS StorageAmount,
         MAX(i.Price) AS Price, SUM(i.TotalCost) AS TotalCost, NULL AS ProductDateTime, 0 AS QualityAss, NULL AS Unit,
         NULL AS GoBadDate, NULL AS CommodityShape, NULL AS KeyWord1, NULL AS KeyWord2, NULL AS KeyWord3,
         -1 AS CreateUserID, NOW() AS CreateDate, -1 AS ModifyUserID, NOW() AS ModifyDate,
         IFNULL((SELECT SUM(dd.FactAmount) FROM DeliverBillDetail dd JOIN DeliverBill d ON d.ObjectID = dd.DeliverBillID
                   JOIN SellOrderDetail od ON od.ObjectID = dd.SellOrderDetailID
                  WHERE d.BillStatus = 1 AND dd.WareHouseID = i.WareHouseID AND od.CommodityID = i.CommodityID), 0) AS FactAmount
    FROM WareHouseInventory i GROUP BY i.WareHouseID, i.CommodityID;
END //

-- ---------------------------------------------------------------- sell orders (SellOrderDAO)

-- exec CRMpGet_DeliverBillIDBySellOrder SellOrderID → the delivery bills of the order.
CREATE PROCEDURE CRMpGet_DeliverBillIDBySellOrder(IN p_SellOrderID BIGINT)
BEGIN
  SELECT DISTINCT dd.DeliverBillID FROM DeliverBillDetail dd JOIN SellOrderDetail od ON od.ObjectID = dd.SellOrderDetailID
   WHERE od.SellOrderID = p_SellOrderID ORDER BY dd.DeliverBillID;
END //

-- exec CRMpGet_SellOrderByOID_ForCancel ObjectID → the order (BillStatus 4 once cancelled), its lines.
CREATE PROCEDURE CRMpGet_SellOrderByOID_ForCancel(IN p_ObjectID BIGINT)
BEGIN
  SELECT o.ObjectID, o.BillCode, o.BillDate, IF(o.IsCancel = 1, 4, o.BillStatus) AS BillStatus, o.IsCancel,
         o.CancelDate, o.CancelUserName, o.ContactID, c.UName AS ContactName, o.BusinessManID, o.BusinessMan, o.IsRedBill,
         o.OrderType, o.Payment, o.DeliveryPoint, o.Description, o.Principal, o.Auditby, o.AuditDate
    FROM SellOrder o LEFT JOIN ContactUnit c ON c.ObjectID = o.ContactID WHERE o.ObjectID = p_ObjectID;
  SELECT od.ObjectID, od.SellOrderID, od.CommodityID, od.CommodityUOM, od.SellAmount, od.SendedAmount, od.CancelAmount,
         od.SalePrice, od.CommodityShape, od.Description, cm.CommodityCode AS `Commodity$CommodityCode`,
         cm.CommodityName AS `Commodity$CommodityName`, cm.CommodityUOM AS `Commodity$CommodityUOM`
    FROM SellOrderDetail od LEFT JOIN Commodity cm ON cm.ObjectID = od.CommodityID
   WHERE od.SellOrderID = p_ObjectID ORDER BY od.ObjectID;
END //

-- exec CRM_SellOrder_CancelAmount ObjectID, uid → Flag (1 done, 0 refused) and Msg: what the order has
-- not sent is cancelled; an unaudited delivery bill holding some of it must go first.
CREATE PROCEDURE CRM_SellOrder_CancelAmount(IN p_ObjectID BIGINT, IN p_UserID BIGINT)
main: BEGIN
  DECLARE v_status INT;
  DECLARE v_cancel INT;
  SELECT BillStatus, IsCancel INTO v_status, v_cancel FROM SellOrder WHERE ObjectID = p_ObjectID;
  IF v_status IS NULL THEN SELECT 0 AS Flag, '找不到订单,无法取消！' AS Msg; LEAVE main; END IF;
  IF v_cancel = 1 THEN SELECT 0 AS Flag, '订单已经取消！' AS Msg; LEAVE main; END IF;
  IF EXISTS (SELECT 1 FROM DeliverBillDetail dd JOIN DeliverBill d ON d.ObjectID = dd.DeliverBillID
               JOIN SellOrderDetail od ON od.ObjectID = dd.SellOrderDetailID WHERE d.BillStatus = 1 AND od.SellOrderID = p_ObjectID) THEN
    SELECT 0 AS Flag, '订单有未审核的发货单，请先处理发货单！' AS Msg; LEAVE main;
  END IF;
  UPDATE SellOrderDetail SET CancelAmount = GREATEST(SellAmount - SendedAmount, 0) WHERE SellOrderID = p_ObjectID;
  UPDATE SellOrder SET IsCancel = 1, IsSend = 1, CancelDate = NOW(), CancelUserName = (SELECT Name FROM UserInfo WHERE ObjectID = p_UserID)
   WHERE ObjectID = p_ObjectID;
  SELECT 1 AS Flag, '' AS Msg;
END //

-- exec CRMpGet_SellOrderDetail_Query 'keyword', CommodityID, ContactID, 'from', 'to', status, toDeliver, uid
-- → order lines whose order code, customer or goods name holds the keyword (0: any goods, customer;
-- status 0: any); toDeliver 1: only audited, uncancelled, unfrozen orders' lines with something to send.
CREATE PROCEDURE CRMpGet_SellOrderDetail_Query(IN p_Keyword VARCHAR(100), IN p_CommodityID BIGINT, IN p_ContactID BIGINT,
  IN p_From DATETIME, IN p_To DATETIME, IN p_Status INT, IN p_ToDeliver INT, IN p_UserID BIGINT)
BEGIN
  SELECT od.ObjectID AS DetailObjectID, o.ObjectID AS SellOrderID, o.BillCode, o.BillDate,
         CASE IF(o.IsCancel = 1, 4, o.BillStatus) WHEN 1 THEN '编辑' WHEN 2 THEN '已审核' WHEN 4 THEN '已取消' WHEN 5 THEN '已作废' ELSE '' END AS StatusDesc,
         o.ContactID, c.UName, o.BusinessMan, o.DeliveryPoint, od.CommodityID, cm.CommodityCode, cm.CommodityName, od.CommodityUOM,
         od.SellAmount, od.SendedAmount, od.SellAmount - od.SendedAmount - od.CancelAmount AS OughtAmount, od.SalePrice, od.CommodityShape
    FROM SellOrderDetail od JOIN SellOrder o ON o.ObjectID = od.SellOrderID
    LEFT JOIN ContactUnit c ON c.ObjectID = o.ContactID LEFT JOIN Commodity cm ON cm.ObjectID = od.CommodityID
   WHERE (IFNULL(p_Keyword, '') = '' OR o.BillCode LIKE CONCAT('%', p_Keyword, '%') OR c.UName LIKE CONCAT('%', p_Keyword, '%')
          OR cm.CommodityName LIKE CONCAT('%', p_Keyword, '%'))
     AND (p_CommodityID = 0 OR od.CommodityID = p_CommodityID) AND (p_ContactID = 0 OR o.ContactID = p_ContactID)
     AND o.BillDate BETWEEN p_From AND p_To AND (p_Status = 0 OR IF(o.IsCancel = 1, 4, o.BillStatus) = p_Status)
     AND (p_ToDeliver = 0 OR (o.BillStatus = 2 AND o.IsCancel = 0 AND od.SellAmount - od.SendedAmount - od.CancelAmount > 0
          AND NOT EXISTS (SELECT 1 FROM FranchiserBlockS b WHERE b.SellOrderID = o.ObjectID AND b.IsCancel = 0)))
   ORDER BY o.BillDate, o.ObjectID, od.ObjectID;
END //

-- ---------------------------------------------------------------- order delivery bills (DeliverBillDAO ...)

-- exec CRMpGet_DeliverBillObjectID 'from', 'to', uid
CREATE PROCEDURE CRMpGet_DeliverBillObjectID(IN p_From DATETIME, IN p_To DATETIME, IN p_UserID BIGINT)
BEGIN
  SELECT ObjectID FROM DeliverBill WHERE BillDate BETWEEN p_From AND p_To ORDER BY BillDate, ObjectID;
END //

-- The delivery lines the queries show: one row per order line, warehouse and stock month; those of bill
-- p_BillID, line p_ObjectID, code containing p_BillCode, dated p_From..p_To, of salesman p_BusinessManID,
-- status p_Status, goods p_CommodityID, warehouse p_WareHouseID (NULL or 0: any).
CREATE PROCEDURE SalesDeliverLines(IN p_BillID BIGINT, IN p_ObjectID BIGINT, IN p_BillCode VARCHAR(50), IN p_From DATETIME,
  IN p_To DATETIME, IN p_BusinessManID BIGINT, IN p_Status INT, IN p_CommodityID BIGINT, IN p_WareHouseID BIGINT)
BEGIN
  SELECT dd.ObjectID, dd.DeliverBillID, dd.SellOrderDetailID, dd.WareHouseID, w.CName AS WareHouse, w.BatchFlag, w.QualityFlag,
         dd.PositionManageID, dd.ProductionDate, dd.SellAmount, IF(d.BillStatus = 1, od.SendedAmount, dd.SendedAmount) AS SendedAmount,
         IF(d.BillStatus = 1, od.SellAmount - od.SendedAmount - od.CancelAmount, dd.OughtAmount) AS OughtAmount, dd.FactAmount, dd.IsFlag,
         dd.ProductDate, dd.ShelfLife, dd.ShelfLifeUnit, dd.Invalidate, dd.Description, dd.CommodityShape, dd.KeyWord1, dd.KeyWord2,
         dd.KeyWord3, dd.Memo1, dd.Memo2, dd.Memo3, dd.SalePrice, dd.SalePrice AS Price, dd.ModifyDate, o.BillCode,
         o.ObjectID AS `sellorder$ObjectID`, o.BillCode AS `sellorder$BillCode`, o.BusinessMan AS `sellorder$BusinessMan`,
         o.ContactID, c.UName AS `ContactUnit$UName`, c.Tel AS `ContactUnit$Tel`, od.CommodityID, cm.CommodityCode, cm.CommodityName,
         od.CommodityUOM, cm.CommodityUOM AS `Commodity$CommodityUOM`, o.DeliveryPoint, d.ObjectID AS `DeliverBill$ObjectID`,
         d.BillCode AS `DeliverBill$BillCode`, d.BillDate AS `DeliverBill$BillDate`, d.BusinessMan AS `DeliverBill$BusinessMan`,
         IF(d.BillStatus = 2, '已审核', '编辑') AS `DeliverBill$StatusDesc`
    FROM DeliverBillDetail dd JOIN DeliverBill d ON d.ObjectID = dd.DeliverBillID
    JOIN SellOrderDetail od ON od.ObjectID = dd.SellOrderDetailID JOIN SellOrder o ON o.ObjectID = od.SellOrderID
    LEFT JOIN WareHouse w ON w.ObjectID = dd.WareHouseID LEFT JOIN ContactUnit c ON c.ObjectID = o.ContactID
    LEFT JOIN Commodity cm ON cm.ObjectID = od.CommodityID
   WHERE (p_BillID IS NULL OR dd.DeliverBillID = p_BillID) AND (p_ObjectID IS NULL OR dd.ObjectID = p_ObjectID)
     AND d.BillCode LIKE CONCAT('%', IFNULL(p_BillCode, ''), '%')
     AND (p_From IS NULL OR d.BillDate >= p_From) AND (p_To IS NULL OR d.BillDate <= p_To)
     AND (IFNULL(p_BusinessManID, 0) = 0 OR d.BusinessManID = p_BusinessManID) AND (IFNULL(p_Status, 0) = 0 OR d.BillStatus = p_Status)
     AND (IFNULL(p_CommodityID, 0) = 0 OR od.CommodityID = p_CommodityID) AND (IFNULL(p_WareHouseID, 0) = 0 OR dd.WareHouseID = p_WareHouseID)
   ORDER BY d.BillDate, dd.DeliverBillID, dd.ObjectID;
END //

-- exec CRMpGet_DeliverBillByOID_New ObjectID → the bill, its lines.
CREATE PROCEDURE CRMpGet_DeliverBillByOID_New(IN p_ObjectID BIGINT)
BEGIN
  SELECT ObjectID, BillCode, BillDate, BillStatus, IF(BillStatus = 2, '已审核', '编辑') AS StatusDesc, BusinessManID, BusinessMan,
         Description, PrincipalID, Principal, Auditby, AuditDate, CreateUserID, ModifyDate
    FROM DeliverBill WHERE ObjectID = p_ObjectID;
  CALL SalesDeliverLines(p_ObjectID, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL);
END //

-- exec CRMpGet_DeliverBillDetailByID ObjectID → one delivery line.
CREATE PROCEDURE CRMpGet_DeliverBillDetailByID(IN p_ObjectID BIGINT)
BEGIN
  CALL SalesDeliverLines(NULL, p_ObjectID, NULL, NULL, NULL, NULL, NULL, NULL, NULL);
END //

-- exec CRMpGet_DeliverBillDetail_Query 'code', BusinessManID, 'from', 'to', status, CommodityID, WareHouseID, uid
-- (订单发货明细查询; 0: any).
CREATE PROCEDURE CRMpGet_DeliverBillDetail_Query(IN p_BillCode VARCHAR(50), IN p_BusinessManID BIGINT, IN p_From DATETIME,
  IN p_To DATETIME, IN p_Status INT, IN p_CommodityID BIGINT, IN p_WareHouseID BIGINT, IN p_UserID BIGINT)
BEGIN
  CALL SalesDeliverLines(NULL, NULL, p_BillCode, p_From, p_To, p_BusinessManID, p_Status, p_CommodityID, p_WareHouseID);
END //

-- The detail string as the temporary table tmp_sales_rows (RowNo, f1..f28), empty fields as NULL.
CREATE PROCEDURE SalesParseRows(IN p_Rows LONGTEXT)
BEGIN
  DECLARE v_json LONGTEXT DEFAULT CONCAT('[["', REPLACE(REPLACE(REPLACE(REPLACE(IFNULL(p_Rows, ''), '\\', '\\\\'), '"', '\\"'),
    '%@#', '","'), '@@@', '"],["'), '"]]');
  DROP TEMPORARY TABLE IF EXISTS tmp_sales_rows;
  CREATE TEMPORARY TABLE tmp_sales_rows AS
  SELECT RowNo, NULLIF(f1, '') f1, NULLIF(f2, '') f2, NULLIF(f3, '') f3, NULLIF(f4, '') f4, NULLIF(f5, '') f5, NULLIF(f6, '') f6,
         NULLIF(f7, '') f7, NULLIF(f8, '') f8, NULLIF(f9, '') f9, NULLIF(f10, '') f10, NULLIF(f11, '') f11, NULLIF(f12, '') f12,
         NULLIF(f13, '') f13, NULLIF(f14, '') f14, NULLIF(f15, '') f15, NULLIF(f16, '') f16, NULLIF(f17, '') f17, NULLIF(f18, '') f18,
         NULLIF(f19, '') f19, NULLIF(f20, '') f20, NULLIF(f21, '') f21, NULLIF(f22, '') f22, NULLIF(f23, '') f23, NULLIF(f24, '') f24,
         NULLIF(f25, '') f25, NULLIF(f26, '') f26, NULLIF(f27, '') f27, NULLIF(f28, '') f28
    FROM JSON_TABLE(IF(IFNULL(p_Rows, '') = '', '[]', v_json), '$[*]' COLUMNS (RowNo FOR ORDINALITY,
      f1 VARCHAR(200) PATH '$[0]', f2 VARCHAR(200) PATH '$[1]', f3 VARCHAR(200) PATH '$[2]', f4 VARCHAR(200) PATH '$[3]',
      f5 VARCHAR(200) PATH '$[4]', f6 VARCHAR(200) PATH '$[5]', f7 VARCHAR(200) PATH '$[6]', f8 VARCHAR(200) PATH '$[7]',
      f9 VARCHAR(200) PATH '$[8]', f10 VARCHAR(200) PATH '$[9]', f11 VARCHAR(200) PATH '$[10]', f12 VARCHAR(200) PATH '$[11]',
      f13 VARCHAR(200) PATH '$[12]', f14 VARCHAR(200) PATH '$[13]', f15 VARCHAR(200) PATH '$[14]', f16 VARCHAR(200) PATH '$[15]',
      f17 VARCHAR(200) PATH '$[16]', f18 VARCHAR(200) PATH '$[17]', f19 VARCHAR(200) PATH '$[18]', f20 VARCHAR(200) PATH '$[19]',
      f21 VARCHAR(200) PATH '$[20]', f22 VARCHAR(200) PATH '$[21]', f23 VARCHAR(200) PATH '$[22]', f24 VARCHAR(200) PATH '$[23]',
      f25 VARCHAR(200) PATH '$[24]', f26 VARCHAR(200) PATH '$[25]', f27 VARCHAR(200) PATH '$[26]', f28 VARCHAR(200) PATH '$[27]')) t;
END //

-- A date field of a detail row: NULL for none (the client's empty date is 0001-01-01 or 1900-01-01).
CREATE FUNCTION SalesDate(p_Value VARCHAR(200)) RETURNS DATETIME DETERMINISTIC
BEGIN
  RETURN IF(p_Value IS NULL OR p_Value < '1901', NULL, CAST(p_Value AS DATETIME));
END //

-- Stores the add rows of a delivery bill (DeliverBillForm's layout: DeliverBillID, SellOrderDetailID,
-- WareHouseID, PositionManageID, month, SellAmount, SendedAmount, OughtAmount, Amount, IsFlag, ProductDate,
-- ShelfLife, ShelfLifeUnit, Invalidate, Description, CreateUserID, FranchiserID, AccountID, CommodityShape,
-- KeyWord1-3, Memo1-3, SalePrice, money) into bill p_BillID.
CREATE PROCEDURE SalesDeliverAddRows(IN p_BillID BIGINT, IN p_Rows LONGTEXT)
BEGIN
  CALL SalesParseRows(p_Rows);
  INSERT INTO DeliverBillDetail (DeliverBillID, SellOrderDetailID, WareHouseID, PositionManageID, ProductionDate, SellAmount,
    SendedAmount, OughtAmount, FactAmount, IsFlag, ProductDate, ShelfLife, ShelfLifeUnit, Invalidate, Description, CreateUserID,
    ModifyUserID, CommodityShape, KeyWord1, KeyWord2, KeyWord3, Memo1, Memo2, Memo3, SalePrice, Money)
  SELECT p_BillID, f2, f3, IFNULL(f4, 0), LEFT(f5, 7), IFNULL(f6, 0), IFNULL(f7, 0), IFNULL(f8, 0), IFNULL(f9, 0), IFNULL(f10, 0),
         SalesDate(f11), IFNULL(f12, 0), f13, SalesDate(f14), f15, IFNULL(f16, -1), IFNULL(f16, -1), f19, f20, f21, f22, f23, f24,
         f25, IFNULL(f26, 0), IFNULL(f27, 0)
    FROM tmp_sales_rows ORDER BY RowNo;
  DROP TEMPORARY TABLE tmp_sales_rows;
END //

-- -5 cancelled, -6 frozen, -7 voided: the first such order of the lines in tmp_sales_orders, else 0.
CREATE FUNCTION SalesOrderRefusal() RETURNS INT NOT DETERMINISTIC READS SQL DATA
BEGIN
  IF EXISTS (SELECT 1 FROM tmp_sales_orders t JOIN SellOrderDetail od ON od.ObjectID = t.SellOrderDetailID
               JOIN SellOrder o ON o.ObjectID = od.SellOrderID WHERE o.IsCancel = 1 OR o.BillStatus = 4) THEN RETURN -5; END IF;
  IF EXISTS (SELECT 1 FROM tmp_sales_orders t JOIN SellOrderDetail od ON od.ObjectID = t.SellOrderDetailID
               JOIN FranchiserBlockS b ON b.SellOrderID = od.SellOrderID WHERE b.IsCancel = 0) THEN RETURN -6; END IF;
  IF EXISTS (SELECT 1 FROM tmp_sales_orders t JOIN SellOrderDetail od ON od.ObjectID = t.SellOrderDetailID
               JOIN SellOrder o ON o.ObjectID = od.SellOrderID WHERE o.BillStatus = 5) THEN RETURN -7; END IF;
  RETURN 0;
END //

-- Audits delivery bill p_BillID: each stock month of each warehouse must hold what the lines take of it
-- (-4 when not); then a 销售出库单 per warehouse (made by the bill: CreatedType 2, SourceID) books it out
-- through StorageStockChange, each line's months as the user split them, over the goods' stock rows
-- (batches) in their order, and is audited; the order lines count it as sent, and the bill links to
-- those bills (and they to it) and to its orders. p_Result 0 when done (the caller rolls back otherwise).
CREATE PROCEDURE SalesDeliverAudit(IN p_BillID BIGINT, IN p_UserID BIGINT, OUT p_Result INT)
main: BEGIN
  DECLARE v_done INT DEFAULT 0;
  DECLARE v_wh BIGINT;
  DECLARE v_out BIGINT;
  DECLARE v_user VARCHAR(50);
  DECLARE v_cid BIGINT;
  DECLARE v_batch VARCHAR(50);
  DECLARE v_month CHAR(7);
  DECLARE v_amount DECIMAL(18,4);
  DECLARE v_price DECIMAL(18,4);
  DECLARE v_r INT DEFAULT 0;
  DECLARE cur CURSOR FOR SELECT DISTINCT WareHouseID FROM DeliverBillDetail WHERE DeliverBillID = p_BillID ORDER BY WareHouseID;
  DECLARE bookings CURSOR FOR SELECT CommodityID, BatchNumber, Name, Amount, Price FROM tmp_sales_book WHERE WareHouseID = v_wh
                             ORDER BY CommodityID, InventoryID, Name;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_done = 1;
  SELECT Name INTO v_user FROM UserInfo WHERE ObjectID = p_UserID;
  DROP TEMPORARY TABLE IF EXISTS tmp_sales_take;
  CREATE TEMPORARY TABLE tmp_sales_take AS
  SELECT dd.WareHouseID, od.CommodityID, dd.ProductionDate AS Name, SUM(dd.FactAmount) AS Amount
    FROM DeliverBillDetail dd JOIN SellOrderDetail od ON od.ObjectID = dd.SellOrderDetailID
   WHERE dd.DeliverBillID = p_BillID AND dd.FactAmount > 0 GROUP BY dd.WareHouseID, od.CommodityID, dd.ProductionDate;
  IF EXISTS (SELECT 1 FROM tmp_sales_take t LEFT JOIN WareHouseBatch b ON b.WareHouseID = t.WareHouseID
               AND b.CommodityID = t.CommodityID AND b.Name = t.Name WHERE IFNULL(b.Amount, 0) < t.Amount) THEN
    SET p_Result = -4;
    LEAVE main;
  END IF;
  -- what each month gives, laid over the goods' stock rows in their order: the overlap of the two runs
  DROP TEMPORARY TABLE IF EXISTS tmp_sales_book;
  CREATE TEMPORARY TABLE tmp_sales_book AS
  SELECT m.WareHouseID, m.CommodityID, m.Name, i.ObjectID AS InventoryID, i.BatchNumber, i.Price,
         LEAST(m.Upto, i.Upto) - GREATEST(m.Upto - m.Amount, i.Upto - i.StorageAmount) AS Amount
    FROM (SELECT WareHouseID, CommodityID, Name, Amount, SUM(Amount) OVER (PARTITION BY WareHouseID, CommodityID ORDER BY Name) AS Upto
            FROM tmp_sales_take) m
    JOIN (SELECT ObjectID, WareHouseID, CommodityID, BatchNumber, Price, StorageAmount,
                 SUM(StorageAmount) OVER (PARTITION BY WareHouseID, CommodityID ORDER BY ObjectID) AS Upto
            FROM WareHouseInventory WHERE StorageAmount > 0) i ON i.WareHouseID = m.WareHouseID AND i.CommodityID = m.CommodityID
   WHERE LEAST(m.Upto, i.Upto) > GREATEST(m.Upto - m.Amount, i.Upto - i.StorageAmount);
  SET v_done = 0;
  OPEN cur;
  wh_loop: LOOP
    FETCH cur INTO v_wh;
    IF v_done = 1 THEN LEAVE wh_loop; END IF;
    SET v_out = NEXT VALUE FOR StorageBillSeq;
    INSERT INTO WareHouseBill (ObjectID, BillCode, BillType, BillDate, WareHouseID, ContactID, Reason, Principal, BillStatus,
                               CreatedType, SourceID, CreateUserID, ModifyUserID)
    SELECT v_out, StorageBillCode(n.CodeHead, NOW()), -4, NOW(), v_wh,
           (SELECT MIN(o.ContactID) FROM DeliverBillDetail dd JOIN SellOrderDetail od ON od.ObjectID = dd.SellOrderDetailID
              JOIN SellOrder o ON o.ObjectID = od.SellOrderID WHERE dd.DeliverBillID = p_BillID AND dd.WareHouseID = v_wh),
           CONCAT('订单发货 ', d.BillCode), v_user, 1, 2, p_BillID, p_UserID, p_UserID
      FROM DeliverBill d JOIN WareHouseBillTypeName n ON n.BillType = -4 WHERE d.ObjectID = p_BillID;
    INSERT INTO WareHouseBillDetail (WareHouseBillID, CommodityID, BatchNumber, Amount, Price, ProductDateTime, QualityAss, Unit, GoBadDate)
    SELECT v_out, b.CommodityID, b.BatchNumber, SUM(b.Amount), MAX(b.Price), MAX(i.ProductDateTime), MAX(i.QualityAss), MAX(i.Unit), MAX(i.GoBadDate)
      FROM tmp_sales_book b JOIN WareHouseInventory i ON i.ObjectID = b.InventoryID
     WHERE b.WareHouseID = v_wh GROUP BY b.CommodityID, b.InventoryID, b.BatchNumber ORDER BY b.CommodityID, b.InventoryID;
    OPEN bookings;
    line_loop: LOOP
      FETCH bookings INTO v_cid, v_batch, v_month, v_amount, v_price;
      IF v_done = 1 THEN LEAVE line_loop; END IF;
      CALL StorageStockChange(v_wh, v_cid, v_batch, -v_amount, v_price, NOW(), p_UserID, NULL, 0, NULL, NULL, v_month, v_r);
      IF v_r <> 0 THEN LEAVE line_loop; END IF;
      CALL StorageCheckAlarm(v_wh, v_cid, v_out);
    END LOOP;
    CLOSE bookings;
    SET v_done = 0;
    -- the stock rows hold less than the months (-4), or a month is short of what its batch gives
    IF v_r <> 0 OR (SELECT SUM(Amount) FROM tmp_sales_take WHERE WareHouseID = v_wh)
                   <> (SELECT IFNULL(SUM(Amount), 0) FROM tmp_sales_book WHERE WareHouseID = v_wh) THEN
      SET p_Result = -4;
      LEAVE main;
    END IF;
    UPDATE WareHouseBill SET BillStatus = 2, Auditby = v_user, AuditDate = NOW() WHERE ObjectID = v_out;
    INSERT INTO RelatedBill (MType, MID, SType, SID, SBillCode, SBillType, CreateUserID)
    SELECT 4, p_BillID, '出入库单', v_out, BillCode, '销售出库', p_UserID FROM WareHouseBill WHERE ObjectID = v_out;
    INSERT INTO RelatedBill (MType, MID, SType, SID, SBillCode, SBillType, CreateUserID)
    SELECT 3, v_out, '订单发货', ObjectID, BillCode, '订单发货', p_UserID FROM DeliverBill WHERE ObjectID = p_BillID;
  END LOOP;
  CLOSE cur;
  UPDATE SellOrderDetail od JOIN (SELECT SellOrderDetailID, SUM(FactAmount) AS Amount FROM DeliverBillDetail
                                   WHERE DeliverBillID = p_BillID GROUP BY SellOrderDetailID) t ON od.ObjectID = t.SellOrderDetailID
     SET od.SendedAmount = od.SendedAmount + t.Amount;
  UPDATE SellOrder o SET o.IsSend = 1
   WHERE o.ObjectID IN (SELECT od.SellOrderID FROM DeliverBillDetail dd JOIN SellOrderDetail od ON od.ObjectID = dd.SellOrderDetailID
                         WHERE dd.DeliverBillID = p_BillID)
     AND NOT EXISTS (SELECT 1 FROM SellOrderDetail x WHERE x.SellOrderID = o.ObjectID AND x.SendedAmount + x.CancelAmount < x.SellAmount);
  INSERT INTO RelatedBill (MType, MID, SType, SID, SBillCode, SBillType, CreateUserID)
  SELECT DISTINCT 4, p_BillID, '出入库单', o.ObjectID, o.BillCode, '销售订单', p_UserID
    FROM DeliverBillDetail dd JOIN SellOrderDetail od ON od.ObjectID = dd.SellOrderDetailID JOIN SellOrder o ON o.ObjectID = od.SellOrderID
   WHERE dd.DeliverBillID = p_BillID;
  UPDATE DeliverBill SET BillStatus = 2, Auditby = v_user, AuditDate = NOW(), ModifyUserID = p_UserID, ModifyDate = NOW()
   WHERE ObjectID = p_BillID;
  DROP TEMPORARY TABLE tmp_sales_take;
  DROP TEMPORARY TABLE tmp_sales_book;
  SET p_Result = 0;
END //

-- exec CRM_DeliverBill_Add 'code' (the form's preview of 订单发货's rule: the rule's next code is taken and stored,
-- or the code as given when there is no rule; '': the next FHyyyyMMddnnn), 'description', BusinessManID, 'BusinessMan',
-- PrincipalID, 'Principal', uid, FranchiserID, AccountID, 'rows', audit (1: audit at once) → the new bill's
-- ID; -2 failed, -3 an order line has nothing left to send, -4 stock short, -5 order cancelled,
-- -6 order frozen, -7 order voided (nothing is stored then).
CREATE PROCEDURE CRM_DeliverBill_Add(IN p_BillCode VARCHAR(50), IN p_Description VARCHAR(500), IN p_BusinessManID BIGINT,
  IN p_BusinessMan VARCHAR(50), IN p_PrincipalID BIGINT, IN p_Principal VARCHAR(50), IN p_UserID BIGINT, IN p_FranchiserID BIGINT,
  IN p_AccountID BIGINT, IN p_Rows LONGTEXT, IN p_Audit INT)
main: BEGIN
  DECLARE v_id BIGINT;
  DECLARE v_r INT DEFAULT 0;
  DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; SELECT -2; END;
  CALL SalesParseRows(p_Rows);
  DROP TEMPORARY TABLE IF EXISTS tmp_sales_orders;
  CREATE TEMPORARY TABLE tmp_sales_orders AS SELECT DISTINCT CAST(f2 AS UNSIGNED) AS SellOrderDetailID FROM tmp_sales_rows;
  IF IFNULL(p_Rows, '') = '' THEN SELECT -2; LEAVE main; END IF;
  IF EXISTS (SELECT 1 FROM tmp_sales_orders t JOIN SellOrderDetail od ON od.ObjectID = t.SellOrderDetailID
              WHERE od.SellAmount - od.SendedAmount - od.CancelAmount <= 0) THEN SELECT -3; LEAVE main; END IF;
  SET v_r = SalesOrderRefusal();
  IF v_r < 0 THEN SELECT v_r; LEAVE main; END IF;
  START TRANSACTION;
  IF IFNULL(p_BillCode, '') = '' THEN
    SET p_BillCode = CONCAT('FH', DATE_FORMAT(NOW(), '%Y%m%d'), LPAD(1 + (SELECT COUNT(*) FROM DeliverBill
                       WHERE BillCode LIKE CONCAT('FH', DATE_FORMAT(NOW(), '%Y%m%d'), '%')), 3, '0'));
  ELSE
    CALL BillCodeOccupy('订单发货', p_UserID, p_BillCode);
  END IF;
  INSERT INTO DeliverBill (BillCode, BillDate, BillStatus, BusinessManID, BusinessMan, Description, PrincipalID, Principal,
                           CreateUserID, ModifyUserID, FranchiserID, AccountID)
  VALUES (p_BillCode, NOW(), 1, IFNULL(p_BusinessManID, 0), p_BusinessMan, p_Description, IFNULL(p_PrincipalID, 0), p_Principal,
          p_UserID, p_UserID, IFNULL(p_FranchiserID, 0), IFNULL(p_AccountID, 0));
  SET v_id = LAST_INSERT_ID();
  CALL SalesDeliverAddRows(v_id, p_Rows);
  IF p_Audit = 1 THEN
    CALL SalesDeliverAudit(v_id, p_UserID, v_r);
  END IF;
  IF v_r < 0 THEN ROLLBACK; SELECT v_r; LEAVE main; END IF;
  COMMIT;
  SELECT v_id;
END //

-- exec CRM_DeliverBill_Edit ObjectID, 'description', BusinessManID, 'BusinessMan', 'ModifyDate' (as loaded), uid,
-- 'update rows' (the add layout with the line's ID first; ID 0: a month added to the line), 'add rows', audit,
-- 'deleted IDs' → the bill's ID; lines neither updated nor added are dropped. -1 failed (no such bill),
-- -2 changed or audited by someone else since it was loaded, -4 stock short, -5 cancelled, -6 frozen,
-- -7 voided (nothing is stored then).
CREATE PROCEDURE CRM_DeliverBill_Edit(IN p_ObjectID BIGINT, IN p_Description VARCHAR(500), IN p_BusinessManID BIGINT,
  IN p_BusinessMan VARCHAR(50), IN p_ModifyDate VARCHAR(30), IN p_UserID BIGINT, IN p_Update LONGTEXT, IN p_Add LONGTEXT,
  IN p_Audit INT, IN p_DeleteIDs VARCHAR(4000))
main: BEGIN
  DECLARE v_status INT;
  DECLARE v_modified DATETIME;
  DECLARE v_r INT DEFAULT 0;
  DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; SELECT -1; END;
  SELECT BillStatus, ModifyDate INTO v_status, v_modified FROM DeliverBill WHERE ObjectID = p_ObjectID;
  IF v_status IS NULL THEN SELECT -1; LEAVE main; END IF;
  IF v_status <> 1 OR DATE_FORMAT(v_modified, '%Y-%m-%d %H:%i:%s') <> p_ModifyDate THEN SELECT -2; LEAVE main; END IF;
  CALL SalesParseRows(p_Add);
  DROP TEMPORARY TABLE IF EXISTS tmp_sales_orders;
  CREATE TEMPORARY TABLE tmp_sales_orders AS SELECT DISTINCT CAST(f2 AS UNSIGNED) AS SellOrderDetailID FROM tmp_sales_rows;
  CALL SalesParseRows(p_Update);
  INSERT INTO tmp_sales_orders SELECT DISTINCT CAST(f3 AS UNSIGNED) FROM tmp_sales_rows;
  SET v_r = SalesOrderRefusal();
  IF v_r < 0 THEN SELECT v_r; LEAVE main; END IF;
  START TRANSACTION;
  DELETE FROM DeliverBillDetail WHERE DeliverBillID = p_ObjectID
     AND (FIND_IN_SET(ObjectID, IFNULL(p_DeleteIDs, '')) OR ObjectID NOT IN (SELECT CAST(f1 AS UNSIGNED) FROM tmp_sales_rows));
  UPDATE DeliverBillDetail dd JOIN tmp_sales_rows t ON dd.ObjectID = CAST(t.f1 AS UNSIGNED) AND dd.DeliverBillID = p_ObjectID
     SET dd.SellOrderDetailID = t.f3, dd.WareHouseID = t.f4, dd.PositionManageID = IFNULL(t.f5, 0), dd.ProductionDate = LEFT(t.f6, 7),
         dd.SellAmount = IFNULL(t.f7, 0), dd.SendedAmount = IFNULL(t.f8, 0), dd.OughtAmount = IFNULL(t.f9, 0),
         dd.FactAmount = IFNULL(t.f10, 0), dd.IsFlag = IFNULL(t.f11, 0), dd.ProductDate = SalesDate(t.f12), dd.ShelfLife = IFNULL(t.f13, 0),
         dd.ShelfLifeUnit = t.f14, dd.Invalidate = SalesDate(t.f15), dd.Description = t.f16, dd.ModifyUserID = p_UserID,
         dd.ModifyDate = NOW(), dd.CommodityShape = t.f19, dd.KeyWord1 = t.f20, dd.KeyWord2 = t.f21, dd.KeyWord3 = t.f22,
         dd.Memo1 = t.f23, dd.Memo2 = t.f24, dd.Memo3 = t.f25, dd.SalePrice = IFNULL(t.f26, 0), dd.Money = IFNULL(t.f27, 0);
  INSERT INTO DeliverBillDetail (DeliverBillID, SellOrderDetailID, WareHouseID, PositionManageID, ProductionDate, SellAmount,
    SendedAmount, OughtAmount, FactAmount, IsFlag, ProductDate, ShelfLife, ShelfLifeUnit, Invalidate, Description, CreateUserID,
    ModifyUserID, CommodityShape, KeyWord1, KeyWord2, KeyWord3, Memo1, Memo2, Memo3, SalePrice, Money)
  SELECT p_ObjectID, f3, f4, IFNULL(f5, 0), LEFT(f6, 7), IFNULL(f7, 0), IFNULL(f8, 0), IFNULL(f9, 0), IFNULL(f10, 0), IFNULL(f11, 0),
         SalesDate(f12), IFNULL(f13, 0), f14, SalesDate(f15), f16, p_UserID, p_UserID, f19, f20, f21, f22, f23, f24, f25,
         IFNULL(f26, 0), IFNULL(f27, 0)
    FROM tmp_sales_rows WHERE IFNULL(CAST(f1 AS UNSIGNED), 0) = 0 ORDER BY RowNo;
  CALL SalesDeliverAddRows(p_ObjectID, p_Add);
  UPDATE DeliverBill SET Description = p_Description, BusinessManID = IFNULL(p_BusinessManID, 0), BusinessMan = p_BusinessMan,
         ModifyUserID = p_UserID, ModifyDate = NOW() WHERE ObjectID = p_ObjectID;
  IF p_Audit = 1 THEN
    CALL SalesDeliverAudit(p_ObjectID, p_UserID, v_r);
  END IF;
  IF v_r < 0 THEN ROLLBACK; SELECT v_r; LEAVE main; END IF;
  COMMIT;
  SELECT p_ObjectID;
END //

-- exec CRMpGet_DeliverStorageAmount SellOrderDetailID, DeliverBillID, WareHouseID, CommodityID, uid,
-- 'batchs' ("SellOrderDetailID,yyyy-MM,amount;" of the bill's other lines as entered) → per stock month,
-- oldest first: SellAmount what the line may take (the month's stock less the other unaudited bills' and
-- the other lines' amounts), Amount and ID the line's amount and row on this bill.
CREATE PROCEDURE CRMpGet_DeliverStorageAmount(IN p_SellOrderDetailID BIGINT, IN p_DeliverBillID BIGINT, IN p_WareHouseID BIGINT,
  IN p_CommodityID BIGINT, IN p_UserID BIGINT, IN p_Batchs VARCHAR(4000))
BEGIN
  DECLARE v_batchs VARCHAR(4000) DEFAULT TRIM(BOTH ';' FROM IFNULL(p_Batchs, ''));
  SELECT b.Name AS ProductionDate,
         GREATEST(0, b.Amount
           - IFNULL((SELECT SUM(dd.FactAmount) FROM DeliverBillDetail dd JOIN DeliverBill d ON d.ObjectID = dd.DeliverBillID
                      JOIN SellOrderDetail od ON od.ObjectID = dd.SellOrderDetailID
                     WHERE d.BillStatus = 1 AND d.ObjectID <> p_DeliverBillID AND dd.WareHouseID = b.WareHouseID
                       AND od.CommodityID = b.CommodityID AND dd.ProductionDate = b.Name), 0)
           - IFNULL((SELECT SUM(j.Amount) FROM JSON_TABLE(IF(v_batchs = '', '[]', CONCAT('[["', REPLACE(REPLACE(v_batchs, ',', '","'), ';', '"],["'), '"]]')),
                      '$[*]' COLUMNS (SellOrderDetailID BIGINT PATH '$[0]', Name CHAR(7) PATH '$[1]', Amount DECIMAL(18,4) PATH '$[2]')) j
                     WHERE j.Name = b.Name AND j.SellOrderDetailID <> p_SellOrderDetailID), 0)) AS SellAmount,
         IFNULL(mine.FactAmount, 0) AS Amount, IFNULL(mine.ObjectID, 0) AS ID
    FROM WareHouseBatch b
    LEFT JOIN DeliverBillDetail mine ON mine.DeliverBillID = p_DeliverBillID AND p_DeliverBillID > 0
          AND mine.SellOrderDetailID = p_SellOrderDetailID AND mine.WareHouseID = b.WareHouseID AND mine.ProductionDate = b.Name
   WHERE b.WareHouseID = p_WareHouseID AND b.CommodityID = p_CommodityID AND b.Amount > 0
   ORDER BY b.Name;
END //

-- ---------------------------------------------------------------- receipt confirmations (SellAffrimBillDAO ...)

-- exec CRMpGet_SellAffirmBill_Query 'code', BusinessManID, PrincipalID, AuditID, 'from', 'to', status, uid (0: any)
CREATE PROCEDURE CRMpGet_SellAffirmBill_Query(IN p_BillCode VARCHAR(50), IN p_BusinessManID BIGINT, IN p_PrincipalID BIGINT,
  IN p_AuditID BIGINT, IN p_From DATETIME, IN p_To DATETIME, IN p_Status INT, IN p_UserID BIGINT)
BEGIN
  SELECT a.ObjectID, a.BillCode, a.BillDate, a.ObjectID AS DeliverBillID, d.BillCode AS DeliverBillCode, c.UName, a.BusinessMan,
         a.BillStatus, IF(a.BillStatus = 2, '已审核', '编辑') AS StatusDesc, a.Principal, a.Auditby, a.AuditDate, a.Description
    FROM SellAffirmBill a JOIN DeliverBill d ON d.ObjectID = a.ObjectID LEFT JOIN ContactUnit c ON c.ObjectID = a.ContactID
   WHERE a.BillCode LIKE CONCAT('%', IFNULL(p_BillCode, ''), '%') AND a.BillDate BETWEEN p_From AND p_To
     AND (p_BusinessManID = 0 OR a.BusinessManID = p_BusinessManID) AND (p_PrincipalID = 0 OR a.PrincipalID = p_PrincipalID)
     AND (p_AuditID = 0 OR a.AuditID = p_AuditID) AND (p_Status = 0 OR a.BillStatus = p_Status)
   ORDER BY a.BillDate, a.ObjectID;
END //

-- exec CRMpGet_SellAffirmBillDetail_Query the same, then CommodityID, WareHouseID, uid
CREATE PROCEDURE CRMpGet_SellAffirmBillDetail_Query(IN p_BillCode VARCHAR(50), IN p_BusinessManID BIGINT, IN p_PrincipalID BIGINT,
  IN p_AuditID BIGINT, IN p_From DATETIME, IN p_To DATETIME, IN p_Status INT, IN p_CommodityID BIGINT, IN p_WareHouseID BIGINT,
  IN p_UserID BIGINT)
BEGIN
  SELECT ad.ObjectID, a.ObjectID AS SellAffirmBillID, a.BillCode, od.ObjectID AS SellOrderDetailID, dd.WareHouseID,
         w.CName AS WareHouse, w.BatchFlag, w.QualityFlag, od.CommodityID, cm.CommodityCode, cm.CommodityName, od.CommodityUOM,
         od.SellAmount, dd.SendedAmount, dd.FactAmount, ad.AffirmAmount, CONCAT(dd.ProductionDate, '-01') AS ProductDate,
         dd.ShelfLife, dd.ShelfLifeUnit, dd.Invalidate, ad.Description, o.ContactID, c.UName, a.BusinessMan, dd.SalePrice AS Price,
         a.BillDate AS billdates, dd.CommodityShape, a.ObjectID AS `SellAffirmBill$ObjectID`, a.BillCode AS `SellAffirmBill$BillCode`,
         IF(a.BillStatus = 2, '已审核', '编辑') AS `SellAffirmBill$StatusDesc`, d.ObjectID AS `DeliverBill$ObjectID`,
         d.BillCode AS `DeliverBill$BillCode`
    FROM SellAffirmBillDetail ad JOIN SellAffirmBill a ON a.ObjectID = ad.SellAffirmBillID
    JOIN DeliverBillDetail dd ON dd.ObjectID = ad.DeliverBillDetailID JOIN DeliverBill d ON d.ObjectID = dd.DeliverBillID
    JOIN SellOrderDetail od ON od.ObjectID = dd.SellOrderDetailID JOIN SellOrder o ON o.ObjectID = od.SellOrderID
    LEFT JOIN WareHouse w ON w.ObjectID = dd.WareHouseID LEFT JOIN ContactUnit c ON c.ObjectID = o.ContactID
    LEFT JOIN Commodity cm ON cm.ObjectID = od.CommodityID
   WHERE a.BillCode LIKE CONCAT('%', IFNULL(p_BillCode, ''), '%') AND a.BillDate BETWEEN p_From AND p_To
     AND (p_BusinessManID = 0 OR a.BusinessManID = p_BusinessManID) AND (p_PrincipalID = 0 OR a.PrincipalID = p_PrincipalID)
     AND (p_AuditID = 0 OR a.AuditID = p_AuditID) AND (p_Status = 0 OR a.BillStatus = p_Status)
     AND (p_CommodityID = 0 OR od.CommodityID = p_CommodityID) AND (p_WareHouseID = 0 OR dd.WareHouseID = p_WareHouseID)
   ORDER BY a.BillDate, a.ObjectID, ad.ObjectID;
END //

-- ---------------------------------------------------------------- distributors' frozen orders (FranchiserBlockSDAO)

-- exec CRMpGet_FranchiserBlockS_Query '服务处 IDs', 'code', 'from', 'to' → the frozen orders of the
-- franchisers of those 服务处 (Franchiser.OrganizeID) whose order date falls in from..to (whole days).
CREATE PROCEDURE CRMpGet_FranchiserBlockS_Query(IN p_ServiceIDs VARCHAR(4000), IN p_BillCode VARCHAR(50), IN p_From DATETIME, IN p_To DATETIME)
BEGIN
  SELECT b.ObjectID, o.ObjectID AS BillID, o.BillCode, o.BillDate, f.FranchiserName, fwc.OrgName AS ServiceArea, b.BlockReason, b.BlockDate
    FROM FranchiserBlockS b JOIN SellOrder o ON o.ObjectID = b.SellOrderID JOIN Franchiser f ON f.ObjectID = o.FranchiserID
    JOIN Organize fwc ON fwc.ObjectID = f.OrganizeID
   WHERE b.IsCancel = 0 AND FIND_IN_SET(fwc.ObjectID, IFNULL(p_ServiceIDs, '')) AND o.BillCode LIKE CONCAT('%', IFNULL(p_BillCode, ''), '%')
     AND o.BillDate >= p_From AND o.BillDate < p_To + INTERVAL 1 DAY
   ORDER BY o.BillDate, o.ObjectID;
END //

-- exec CRM_FranchiserBlockS_Cancel 'order IDs' → how many orders were unfrozen.
CREATE PROCEDURE CRM_FranchiserBlockS_Cancel(IN p_BillIDs VARCHAR(8000))
BEGIN
  UPDATE FranchiserBlockS SET IsCancel = 1, CancelDate = NOW() WHERE IsCancel = 0 AND FIND_IN_SET(SellOrderID, IFNULL(p_BillIDs, ''));
  SELECT ROW_COUNT();
END //

DELIMITER ;

-- ---------------------------------------------------------------- seed rows
-- On BaseInfo's goods, warehouses, contact units and organisation (db/040_baseinfo.sql), SystemInfo's
-- users and franchisers (db/050_systeminfo.sql) and StorageManage's stock (db/060_storage.sql): audited
-- sell orders of the demo franchiser to the customers 思明便利店 and 湖里分销, one line per goods 总仓
-- keeps, 李业务 the salesman; the two orders of 厦门同安批发部 (湖里服务处) of today are frozen.
SET @wh = (SELECT ObjectID FROM WareHouse WHERE Code = 'CK001');
SET @c1 = (SELECT ObjectID FROM ContactUnit WHERE Code = 'MD001'), @c2 = (SELECT ObjectID FROM ContactUnit WHERE Code = 'FX001');
SET @distributor = (SELECT ObjectID FROM Franchiser WHERE FranchiserName = '厦门同安批发部');
SET @man = (SELECT ObjectID FROM UserInfo WHERE UserName = 'clerk'), @admin = (SELECT ObjectID FROM UserInfo WHERE UserName = 'admin');
SET @manName = (SELECT Name FROM UserInfo WHERE ObjectID = @man), @adminName = (SELECT Name FROM UserInfo WHERE ObjectID = @admin);
INSERT INTO SellOrder (BillCode, BillDate, FranchiserID, CreateUserID, BillStatus, IsSend, ContactID, BusinessManID, BusinessMan,
                       OrderType, Payment, DeliveryPoint, Description, Principal, Auditby, AuditDate)
SELECT CONCAT('XS', DATE_FORMAT(CURDATE(), '%Y%m'), t.n), CURDATE() - INTERVAL t.d DAY, t.f, @admin, 2, 0, c.ObjectID, @man, @manName,
       '直销', '月结', c.Address, '', @adminName, @adminName, CURDATE() - INTERVAL t.d DAY
  FROM (SELECT '9001' AS n, 6 AS d, 1 AS f, @c1 AS c UNION ALL SELECT '9002', 4, 1, @c2 UNION ALL SELECT '9003', 2, 1, @c1
        UNION ALL SELECT '9004', 0, @distributor, @c2 UNION ALL SELECT '9005', 0, @distributor, @c2) t
  JOIN ContactUnit c ON c.ObjectID = t.c ORDER BY t.n;
INSERT INTO SellOrderDetail (SellOrderID, CommodityID, CommodityUOM, SellAmount, SalePrice, CommodityShape)
SELECT o.ObjectID, c.ObjectID, c.CommodityUOM, IF(o.BillCode LIKE '%9001', 30, 20), c.SalePrice, '正常品'
  FROM SellOrder o JOIN Commodity c ON c.ObjectID IN (SELECT CommodityID FROM WareHouseBatch WHERE WareHouseID = @wh)
 WHERE o.BillCode LIKE CONCAT('XS', DATE_FORMAT(CURDATE(), '%Y%m'), '900%')
   AND (o.BillCode NOT LIKE '%9003' OR c.ObjectID = (SELECT MIN(CommodityID) FROM WareHouseBatch WHERE WareHouseID = @wh))
 ORDER BY o.ObjectID, c.ObjectID;
INSERT INTO FranchiserBlockS (SellOrderID, BlockReason, BlockDate)
SELECT ObjectID, '超出信用额度', BillDate + INTERVAL 1 HOUR FROM SellOrder WHERE FranchiserID = @distributor;

-- A delivery bill of order …9001 sent and audited from the oldest month (its 销售出库单 and the links made
-- by the audit), confirmed by the customer; one of order …9002 saved, not audited yet.
SET @m = (SELECT MIN(Name) FROM WareHouseBatch WHERE WareHouseID = @wh);
SET @rows = (SELECT GROUP_CONCAT(CONCAT_WS('%@#', 0, od.ObjectID, @wh, 0, @m, od.SellAmount, 0, od.SellAmount, 10, 0,
               CONCAT(@m, '-01 00:00:00'), 0, '', '', '', 1, 1, 1, '正常品', '', '', '', '', '', '', od.SalePrice, od.SalePrice * 10)
               ORDER BY od.ObjectID SEPARATOR '@@@')
  FROM SellOrderDetail od JOIN SellOrder o ON o.ObjectID = od.SellOrderID WHERE o.BillCode LIKE '%9001'
   AND od.CommodityID IN (SELECT CommodityID FROM WareHouseBatch WHERE WareHouseID = @wh AND Name = @m AND Amount >= 10));
CALL CRM_DeliverBill_Add('', '首批发货', @man, @manName, @admin, @adminName, @admin, 1, 1, @rows, 1);
SET @sent = (SELECT MAX(ObjectID) FROM DeliverBill);
INSERT INTO SellAffirmBill (ObjectID, BillCode, BillDate, BillStatus, ContactID, BusinessManID, BusinessMan, PrincipalID, Principal,
                            AuditID, Auditby, AuditDate, Description)
SELECT d.ObjectID, CONCAT('SH', SUBSTRING(d.BillCode, 3)), NOW(), 2, @c1, @man, @manName, @admin, @adminName, @admin, @adminName, NOW(), '已全部收到'
  FROM DeliverBill d WHERE d.ObjectID = @sent;
INSERT INTO SellAffirmBillDetail (SellAffirmBillID, DeliverBillDetailID, AffirmAmount)
SELECT DeliverBillID, ObjectID, FactAmount FROM DeliverBillDetail WHERE DeliverBillID = @sent;
SET @rows = (SELECT GROUP_CONCAT(CONCAT_WS('%@#', 0, od.ObjectID, @wh, 0, @m, od.SellAmount, 0, od.SellAmount, 5, 0,
               CONCAT(@m, '-01 00:00:00'), 0, '', '', '', 1, 1, 1, '正常品', '', '', '', '', '', '', od.SalePrice, od.SalePrice * 5)
               ORDER BY od.ObjectID SEPARATOR '@@@')
  FROM SellOrderDetail od JOIN SellOrder o ON o.ObjectID = od.SellOrderID WHERE o.BillCode LIKE '%9002'
   AND od.CommodityID = (SELECT MIN(CommodityID) FROM WareHouseBatch WHERE WareHouseID = @wh));
CALL CRM_DeliverBill_Add('', '', @man, @manName, @admin, @adminName, @admin, 1, 1, @rows, 0);

-- The menu rights of SaleManage (009): the module (its class carries no key: the GUID is checked by nothing)
-- and every [Auth] FunctionKey under it, given to the administrators' role.
INSERT INTO MenuPopedom (ObjectID, CreateUserID, GUID, MenuName, Memo, Decribe, PMenuID, Flag, Description) VALUES
 (200, -1, 'F5476908-1819-4FE9-90D5-9A26C3AD3FB5', '销售管理模块', 'SaleManage.SaleManageModule', '销售管理模块', 0, 0, '');
INSERT INTO MenuPopedom (CreateUserID, GUID, MenuName, Memo, Decribe, PMenuID, Flag, Description) VALUES
 (-1, '393005DB-AABC-4f9a-BB44-59A3BCB69BB3', '订单发货查看', 'SaleManage.Forms.DeliverBillForm', '订单发货查看', 200, 0, ''),
 (-1, 'A408EB13-1E74-43D7-972C-9AAFBFACEA07', '订单发货编辑', 'SaleManage.Forms.DeliverBillForm.EditRight, SaleManage.Forms.CancelBillForm.EditRight', '订单发货编辑、订单取消编辑', 200, 0, ''),
 (-1, '196631C1-8786-444D-9D18-637E920CAA2A', '订单发货审核', 'SaleManage.Forms.DeliverBillForm.AuditRight', '订单发货审核', 200, 0, ''),
 (-1, '393005DB-AABC-4f9a-BB44-59A3BCB69BE3', '订单取消查看', 'SaleManage.Forms.CancelBillForm', '订单取消查看', 200, 0, ''),
 (-1, '505FA43A-E9DC-49F0-975A-2DC8BA3F7884', '订单发货明细查询', 'SaleManage.Forms.DeliverBillDetailSearchForm', '订单发货明细查询', 200, 0, ''),
 (-1, 'DD8A2C5D-1AFC-4392-A7A4-5DE359BC6F7F', '收货确认查询', 'SaleManage.Forms.SellAffirmBillSearchForm', '收货确认查询', 200, 0, ''),
 (-1, '67A7D9A8-2A66-43BA-806A-897614A47366', '收货确认明细查询', 'SaleManage.Forms.SellAffirmBillDetailSearchForm', '收货确认明细查询', 200, 0, ''),
 (-1, 'F356D1C7-0C24-4967-AFA5-139D55F72431', '销售出库单查看', 'SaleManage.Forms.SellBillForm', '销售出库单查看', 200, 0, ''),
 (-1, '74B610A4-3678-4872-A711-DE274FBBF8F2', '销售退货查看', 'SaleManage.Forms.SellReturnForm', '销售退货查看', 200, 0, ''),
 (-1, 'CD9C7109-0FC3-43D9-9095-3777C64F30DA', '销售退货编辑', 'SaleManage.Forms.SellReturnForm.EditRight', '销售退货编辑', 200, 0, ''),
 (-1, '3BEB7646-16CB-4185-9F7F-6D7F0813EFC9', '销售退货审核', 'SaleManage.Forms.SellReturnForm.AuditRight', '销售退货审核', 200, 0, '');
INSERT INTO Role_Re_MenuPopedom (CreateUserID, RoleID, MenuPopedomID, Flag, Description, FranchiserID, AccountID)
SELECT -1, 1, m.ObjectID, 0, '', 1, 1 FROM MenuPopedom m WHERE m.Memo LIKE 'SaleManage.%' ORDER BY m.ObjectID;
