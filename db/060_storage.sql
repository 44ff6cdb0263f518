-- StorageManage (010) and the stock procedures of CommonUI's WareHouseDAO / WareHouseInventoryInfoDAO:
-- stock (by batch, and split by month), stock bills (出入库单, 盘点单, 调拨单), the ledger, stock alarms,
-- month closes and the warehouse initialization. Parameters are positional, in the order the DAOs pass
-- them; "uid" parameters (the current user's ObjectID) are accepted and not used.
-- The stock bills share one ID sequence, so a bill ID names one bill whatever its table (the stock
-- alarms and the related-bill links name bills by ID alone).
-- Detail strings: rows joined by '@@@', fields by '%@#' (StorageParseRows).
-- The warehouses, commodities and contact units are BaseInfo's master data (db/040_baseinfo.sql).

-- ---------------------------------------------------------------- stock

CREATE SEQUENCE IF NOT EXISTS StorageBillSeq START WITH 1;

-- 库存: one row per warehouse, commodity and batch ('' where the warehouse keeps no batches). A
-- warehouse or commodity with rows here is in use and can't be deleted (BaseInfo).
CREATE TABLE IF NOT EXISTS WareHouseInventory (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  WareHouseID BIGINT NOT NULL,
  CommodityID BIGINT NOT NULL,
  BatchNumber VARCHAR(50) NOT NULL DEFAULT '',
  StorageAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  Price DECIMAL(18,4) NOT NULL DEFAULT 0,        -- cost price
  TotalCost DECIMAL(18,4) NOT NULL DEFAULT 0,
  ProductDateTime DATETIME NULL,
  QualityAss INT NOT NULL DEFAULT 0,             -- shelf life, in Unit
  Unit VARCHAR(20) NULL,
  GoBadDate DATETIME NULL,
  CommodityShape VARCHAR(20) NULL,
  KeyWord1 VARCHAR(50) NULL,
  KeyWord2 VARCHAR(50) NULL,
  KeyWord3 VARCHAR(50) NULL,
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UNIQUE KEY UX_WareHouseInventory (WareHouseID, CommodityID, BatchNumber),
  KEY IX_WareHouseInventory_Commodity (CommodityID)
);

-- 库存的月份批次: a commodity's stock in a warehouse split by the month it came in ("yyyy-MM").
CREATE TABLE IF NOT EXISTS WareHouseBatch (
  WareHouseID BIGINT NOT NULL,
  CommodityID BIGINT NOT NULL,
  Name CHAR(7) NOT NULL,
  Amount DECIMAL(18,4) NOT NULL DEFAULT 0,
  PRIMARY KEY (WareHouseID, CommodityID, Name)
);

-- 出入库单: BillType is CommonUI.Common.BillType (in > 0, out < 0), BillStatus BillStatusType
-- (1 编辑, 2 已审核), CreatedType BillCreatedType (1 手工填写, 2 后台生成: by a counting or transfer bill,
-- or by an order delivery bill (db/070_sales.sql), SourceID). InWarehouseID: the receiving warehouse of a transfer.
CREATE TABLE IF NOT EXISTS WareHouseBill (
  ObjectID BIGINT NOT NULL PRIMARY KEY,
  BillCode VARCHAR(50) NOT NULL,
  BillType INT NOT NULL,
  BillDate DATETIME NOT NULL,
  WareHouseID BIGINT NOT NULL,
  InWarehouseID BIGINT NOT NULL DEFAULT 0,
  ContactID BIGINT NOT NULL DEFAULT 0,
  Reason VARCHAR(200) NULL,
  Memo VARCHAR(200) NULL,
  Principal VARCHAR(50) NULL,
  BillStatus INT NOT NULL DEFAULT 1,
  Auditby VARCHAR(50) NULL,
  AuditDate DATETIME NULL,
  CreatedType INT NOT NULL DEFAULT 1,
  SourceID BIGINT NOT NULL DEFAULT 0,
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UNIQUE KEY UX_WareHouseBill_Code (BillCode),
  KEY IX_WareHouseBill_WareHouse (WareHouseID, BillDate)
);

CREATE TABLE IF NOT EXISTS WareHouseBillDetail (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  WareHouseBillID BIGINT NOT NULL,
  CommodityID BIGINT NOT NULL,
  BatchNumber VARCHAR(50) NOT NULL DEFAULT '',
  Amount DECIMAL(18,4) NOT NULL DEFAULT 0,
  Price DECIMAL(18,4) NOT NULL DEFAULT 0,
  ProductDateTime DATETIME NULL,
  QualityAss INT NOT NULL DEFAULT 0,
  Unit VARCHAR(20) NULL,
  GoBadDate DATETIME NULL,
  Memo VARCHAR(200) NULL,
  KEY IX_WareHouseBillDetail_Bill (WareHouseBillID)
);

-- The names the bill types go by in CommonUI.Model.EnumReceiptType (the bill forms are opened by them).
CREATE TABLE IF NOT EXISTS WareHouseBillTypeName (
  BillType INT NOT NULL PRIMARY KEY,
  Name VARCHAR(20) NOT NULL,
  CodeHead VARCHAR(4) NOT NULL                   -- the bill codes' head
);

-- 库存盘点单: CountType 静态盘点/动态盘点, CountCom 所有商品/账面数量不为零/选择商品 (the dictionaries'
-- names); the counts per month (ActualAmount1..6, the month in ActualAmountTitle1..6). For SystemInfo's
-- stocktake reports and 盘点单显示管理 (db/050_systeminfo.sql; the bill is the franchiser's of its
-- warehouse): the boxes counted (natural, standard and assessed) and whether it is hidden (IsConceal 1).
CREATE TABLE IF NOT EXISTS CountingBill (
  ObjectID BIGINT NOT NULL PRIMARY KEY,
  BillCode VARCHAR(50) NOT NULL,
  BillDate DATETIME NOT NULL,
  WareHouseID BIGINT NOT NULL,
  CountType VARCHAR(50) NULL,
  CountCom VARCHAR(50) NULL,
  Description VARCHAR(200) NULL,
  Principal VARCHAR(50) NULL,
  BillStatus INT NOT NULL DEFAULT 1,
  Auditby VARCHAR(50) NULL,
  AuditDate DATETIME NULL,
  ReportMan VARCHAR(50) NULL,
  ReportDate DATETIME NULL,
  IsConceal INT NOT NULL DEFAULT 0,
  NaturalBox DECIMAL(18,2) NOT NULL DEFAULT 0,
  NormalBox DECIMAL(18,2) NOT NULL DEFAULT 0,
  CheckBox DECIMAL(18,2) NOT NULL DEFAULT 0,
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UNIQUE KEY UX_CountingBill_Code (BillCode)
);

CREATE TABLE IF NOT EXISTS CountingBillDetail (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CountingBillID BIGINT NOT NULL,
  CommodityID BIGINT NOT NULL,
  BatchNumber VARCHAR(50) NOT NULL DEFAULT '',
  AccountAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  ActualAmount1 DECIMAL(18,4) NOT NULL DEFAULT 0,
  ActualAmount2 DECIMAL(18,4) NOT NULL DEFAULT 0,
  ActualAmount3 DECIMAL(18,4) NOT NULL DEFAULT 0,
  ActualAmount4 DECIMAL(18,4) NOT NULL DEFAULT 0,
  ActualAmount5 DECIMAL(18,4) NOT NULL DEFAULT 0,
  ActualAmount6 DECIMAL(18,4) NOT NULL DEFAULT 0,
  ActualAmountTitle1 CHAR(7) NULL,
  ActualAmountTitle2 CHAR(7) NULL,
  ActualAmountTitle3 CHAR(7) NULL,
  ActualAmountTitle4 CHAR(7) NULL,
  ActualAmountTitle5 CHAR(7) NULL,
  ActualAmountTitle6 CHAR(7) NULL,
  Price DECIMAL(18,4) NOT NULL DEFAULT 0,
  Memo VARCHAR(200) NULL,
  KEY IX_CountingBillDetail_Bill (CountingBillID)
);

-- 调拨单: moves stock from OutWarehouseID to InWarehouseID through an 调拨出库单 and an 调拨入库单
-- (WareHouseBill rows with SourceID = the transfer). State: BillStatusType.
CREATE TABLE IF NOT EXISTS AllotBill (
  ObjectID BIGINT NOT NULL PRIMARY KEY,
  BillCode VARCHAR(50) NOT NULL,
  UpdateTime DATETIME NOT NULL,
  OutWarehouseID BIGINT NOT NULL,
  InWarehouseID BIGINT NOT NULL,
  OperatorID BIGINT NOT NULL DEFAULT 0,
  Operator VARCHAR(50) NULL,
  Checker VARCHAR(50) NULL,
  CheckDateTime DATETIME NULL,
  Reason VARCHAR(200) NULL,
  State INT NOT NULL DEFAULT 1,
  Memo VARCHAR(200) NULL,
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS AllotBillDetail (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  AllotBillID BIGINT NOT NULL,
  CommodityID BIGINT NOT NULL,
  AllotAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  OutBatch VARCHAR(50) NOT NULL DEFAULT '',
  InBatch VARCHAR(50) NOT NULL DEFAULT '',
  OutCostPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
  Memo VARCHAR(200) NULL,
  KEY IX_AllotBillDetail_Bill (AllotBillID)
);

-- 库存报警: a commodity's stock in a warehouse went below its MinSafetyStock or above its MaxSafetyStock
-- (AlarmBillID: the bill that did it); closed (CloseFlag 1, ReAlarmBillID) when a bill brings it back.
CREATE TABLE IF NOT EXISTS WareHouseAlarm (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  WareHouseInventoryID BIGINT NOT NULL,
  WareHouseID BIGINT NOT NULL,
  CommodityID BIGINT NOT NULL,
  AlarmType VARCHAR(20) NOT NULL,                -- 低于下限 / 超过上限
  AlarmAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  AlarmBillID BIGINT NOT NULL DEFAULT 0,
  AlarmDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ReAlarmBillID BIGINT NOT NULL DEFAULT 0,
  CloseFlag INT NOT NULL DEFAULT 0,
  CloseDate DATETIME NULL
);

-- 月结: one row per warehouse and month closed (IsInitia 1: the warehouse's initialization), its
-- commodities' (batches') amounts in MonthSettleDetail.
CREATE TABLE IF NOT EXISTS MonthSettle (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  WareHouseID BIGINT NOT NULL,
  Year CHAR(4) NOT NULL,
  Month CHAR(2) NOT NULL,
  BeginTime DATETIME NOT NULL,
  EndTime DATETIME NOT NULL,
  IsInitia INT NOT NULL DEFAULT 0,
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UNIQUE KEY UX_MonthSettle (WareHouseID, Year, Month)
);

CREATE TABLE IF NOT EXISTS MonthSettleDetail (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  MonthSettleID BIGINT NOT NULL,
  CommodityID BIGINT NOT NULL,
  BatchNumber VARCHAR(50) NOT NULL DEFAULT '',
  BeginAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  InAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  OutAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  EndAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  KEY IX_MonthSettleDetail (MonthSettleID)
);

INSERT INTO WareHouseBillTypeName (BillType, Name, CodeHead) VALUES
 (1, '报溢入库', 'BY'), (2, '调拨入库', 'DR'), (3, '盘点入库', 'PR'), (4, '进货入库', 'JR'), (5, '销售退货', 'XT'),
 (-1, '报损出库', 'BS'), (-2, '调拨出库', 'DC'), (-3, '盘点出库', 'PC'), (-4, '销售出库', 'XC'), (-5, '采购退货', 'CT'),
 (6, '盘点单', 'PD'), (9, '调拨单', 'DB');

DELIMITER //

-- ---------------------------------------------------------------- helpers

-- Field i (from 1) of a detail row (fields joined by %@#), NULL when it is empty or missing.
CREATE FUNCTION StorageField(p_row LONGTEXT, i INT) RETURNS LONGTEXT DETERMINISTIC
BEGIN
  RETURN NULLIF(IF(i > 1 + (LENGTH(p_row) - LENGTH(REPLACE(p_row, '%@#', ''))) / 3, '',
           SUBSTRING_INDEX(SUBSTRING_INDEX(p_row, '%@#', i), '%@#', -1)), '');
END //

-- The detail string as the temporary table tmp_rows (RowNo, f1..f17), empty fields as NULL.
CREATE PROCEDURE StorageParseRows(IN p_rows LONGTEXT)
BEGIN
  DECLARE v_row LONGTEXT;
  DECLARE v_n INT DEFAULT 0;
  DROP TEMPORARY TABLE IF EXISTS tmp_rows;
  CREATE TEMPORARY TABLE tmp_rows (RowNo INT, f1 VARCHAR(200), f2 VARCHAR(200), f3 VARCHAR(200), f4 VARCHAR(200),
    f5 VARCHAR(200), f6 VARCHAR(200), f7 VARCHAR(200), f8 VARCHAR(200), f9 VARCHAR(200), f10 VARCHAR(200),
    f11 VARCHAR(200), f12 VARCHAR(200), f13 VARCHAR(200), f14 VARCHAR(200), f15 VARCHAR(200), f16 VARCHAR(200), f17 VARCHAR(200));
  SET p_rows = IFNULL(p_rows, '');
  WHILE p_rows <> '' DO
    SET v_row = SUBSTRING_INDEX(p_rows, '@@@', 1);
    SET p_rows = IF(LOCATE('@@@', p_rows) > 0, SUBSTRING(p_rows, LOCATE('@@@', p_rows) + 3), '');
    SET v_n = v_n + 1;
    INSERT INTO tmp_rows VALUES (v_n, StorageField(v_row, 1), StorageField(v_row, 2), StorageField(v_row, 3), StorageField(v_row, 4),
      StorageField(v_row, 5), StorageField(v_row, 6), StorageField(v_row, 7), StorageField(v_row, 8), StorageField(v_row, 9),
      StorageField(v_row, 10), StorageField(v_row, 11), StorageField(v_row, 12), StorageField(v_row, 13), StorageField(v_row, 14),
      StorageField(v_row, 15), StorageField(v_row, 16), StorageField(v_row, 17));
  END WHILE;
END //

-- A date field of a detail row: NULL for none (the client's empty date is 1900-01-01).
CREATE FUNCTION StorageDate(p_value VARCHAR(200)) RETURNS DATETIME DETERMINISTIC
BEGIN
  RETURN IF(p_value IS NULL OR p_value < '1901', NULL, CAST(p_value AS DATETIME));
END //

-- The next code of a stock bill: head + yyyyMMdd + a 3-digit number of the day.
CREATE FUNCTION StorageBillCode(p_head VARCHAR(4), p_date DATETIME) RETURNS VARCHAR(50) NOT DETERMINISTIC READS SQL DATA
BEGIN
  DECLARE v_prefix VARCHAR(20) DEFAULT CONCAT(p_head, DATE_FORMAT(p_date, '%Y%m%d'));
  DECLARE v_n INT;
  SELECT IFNULL(MAX(CAST(SUBSTRING(c, LENGTH(v_prefix) + 1) AS UNSIGNED)), 0) + 1 INTO v_n
    FROM (SELECT BillCode c FROM WareHouseBill UNION ALL SELECT BillCode FROM CountingBill UNION ALL SELECT BillCode FROM AllotBill) t
   WHERE c LIKE CONCAT(v_prefix, '%');
  RETURN CONCAT(v_prefix, LPAD(v_n, 3, '0'));
END //

-- Opens or closes the stock alarm of a commodity in a warehouse after bill p_BillID changed its stock.
CREATE PROCEDURE StorageCheckAlarm(IN p_WareHouseID BIGINT, IN p_CommodityID BIGINT, IN p_BillID BIGINT)
BEGIN
  DECLARE v_amount DECIMAL(18,4);
  DECLARE v_min DECIMAL(18,4);
  DECLARE v_max DECIMAL(18,4);
  DECLARE v_inventory BIGINT;
  DECLARE v_type VARCHAR(20);
  SELECT MinSafetyStock, MaxSafetyStock INTO v_min, v_max FROM Commodity WHERE ObjectID = p_CommodityID;
  SELECT SUM(StorageAmount), MIN(ObjectID) INTO v_amount, v_inventory
    FROM WareHouseInventory WHERE WareHouseID = p_WareHouseID AND CommodityID = p_CommodityID;
  SET v_type = CASE WHEN v_min > 0 AND v_amount < v_min THEN '低于下限' WHEN v_max > 0 AND v_amount > v_max THEN '超过上限' END;
  UPDATE WareHouseAlarm SET CloseFlag = 1, ReAlarmBillID = p_BillID, CloseDate = NOW()
   WHERE WareHouseID = p_WareHouseID AND CommodityID = p_CommodityID AND CloseFlag = 0 AND AlarmType <> IFNULL(v_type, '');
  IF v_type IS NOT NULL AND NOT EXISTS (SELECT 1 FROM WareHouseAlarm WHERE WareHouseID = p_WareHouseID
       AND CommodityID = p_CommodityID AND CloseFlag = 0) THEN
    INSERT INTO WareHouseAlarm (WareHouseInventoryID, WareHouseID, CommodityID, AlarmType, AlarmAmount, AlarmBillID)
    VALUES (v_inventory, p_WareHouseID, p_CommodityID, v_type, v_amount, p_BillID);
  END IF;
END //

-- Books p_Amount (in > 0, out < 0) of a commodity's batch into a warehouse's stock and month batches:
-- an issue takes month p_Month ("yyyy-MM", the months a delivery bill's lines name) first, then the
-- oldest months (all of them oldest first where p_Month is NULL), a receipt goes to the month of p_Date.
-- Returns -3 in p_Result when an issue exceeds the stock, else 0 (nothing is changed then).
CREATE PROCEDURE StorageStockChange(IN p_WareHouseID BIGINT, IN p_CommodityID BIGINT, IN p_Batch VARCHAR(50),
  IN p_Amount DECIMAL(18,4), IN p_Price DECIMAL(18,4), IN p_Date DATETIME, IN p_UserID BIGINT,
  IN p_ProductDate DATETIME, IN p_QualityAss INT, IN p_Unit VARCHAR(20), IN p_GoBadDate DATETIME, IN p_Month CHAR(7),
  OUT p_Result INT)
BEGIN
  DECLARE v_stock DECIMAL(18,4) DEFAULT 0;
  DECLARE v_left DECIMAL(18,4);
  DECLARE v_name CHAR(7);
  DECLARE v_take DECIMAL(18,4);
  SET p_Batch = IFNULL(p_Batch, '');
  SELECT IFNULL(SUM(StorageAmount), 0) INTO v_stock FROM WareHouseInventory
   WHERE WareHouseID = p_WareHouseID AND CommodityID = p_CommodityID AND BatchNumber = p_Batch;
  IF v_stock + p_Amount < 0 THEN
    SET p_Result = -3;
  ELSE
    INSERT INTO WareHouseInventory (WareHouseID, CommodityID, BatchNumber, StorageAmount, Price, TotalCost,
                                    ProductDateTime, QualityAss, Unit, GoBadDate, CreateUserID, ModifyUserID)
    VALUES (p_WareHouseID, p_CommodityID, p_Batch, p_Amount, p_Price, p_Amount * p_Price,
            p_ProductDate, IFNULL(p_QualityAss, 0), p_Unit, p_GoBadDate, p_UserID, p_UserID)
    ON DUPLICATE KEY UPDATE
      Price = IF(StorageAmount + p_Amount > 0 AND p_Amount > 0, (TotalCost + p_Amount * p_Price) / (StorageAmount + p_Amount), Price),
      StorageAmount = StorageAmount + p_Amount,
      TotalCost = StorageAmount * Price,
      ModifyUserID = p_UserID, ModifyDate = NOW();
    IF p_Amount > 0 THEN
      INSERT INTO WareHouseBatch (WareHouseID, CommodityID, Name, Amount)
      VALUES (p_WareHouseID, p_CommodityID, DATE_FORMAT(p_Date, '%Y-%m'), p_Amount)
      ON DUPLICATE KEY UPDATE Amount = Amount + p_Amount;
    ELSE
      SET v_left = -p_Amount;
      WHILE v_left > 0 AND EXISTS (SELECT 1 FROM WareHouseBatch WHERE WareHouseID = p_WareHouseID
                                     AND CommodityID = p_CommodityID AND Amount > 0) DO
        SELECT Name, LEAST(Amount, v_left) INTO v_name, v_take FROM WareHouseBatch
         WHERE WareHouseID = p_WareHouseID AND CommodityID = p_CommodityID AND Amount > 0
         ORDER BY Name = IFNULL(p_Month, '') DESC, Name LIMIT 1;
        UPDATE WareHouseBatch SET Amount = Amount - v_take
         WHERE WareHouseID = p_WareHouseID AND CommodityID = p_CommodityID AND Name = v_name;
        SET v_left = v_left - v_take;
      END WHILE;
      DELETE FROM WareHouseBatch WHERE WareHouseID = p_WareHouseID AND CommodityID = p_CommodityID AND Amount = 0;
    END IF;
    SET p_Result = 0;
  END IF;
END //

-- ---------------------------------------------------------------- CommonUI: WareHouseDAO, WareHouseInventoryInfoDAO

-- EXEC CRMpGet_WareHouseID_Exist WareHouseID → -1 when the warehouse has bills or a month close
-- (it can't be initialized then), else 0.
CREATE PROCEDURE CRMpGet_WareHouseID_Exist(IN p_WareHouseID BIGINT)
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM WareHouseBill WHERE WareHouseID = p_WareHouseID OR InWarehouseID = p_WareHouseID)
            OR EXISTS (SELECT 1 FROM CountingBill WHERE WareHouseID = p_WareHouseID)
            OR EXISTS (SELECT 1 FROM MonthSettle WHERE WareHouseID = p_WareHouseID), -1, 0);
END //

-- exec CRMpGet_CommodityStoreInfoByID WareHouseID, CommodityID, BatchFlag → the commodity's stock rows.
CREATE PROCEDURE CRMpGet_CommodityStoreInfoByID(IN p_WareHouseID BIGINT, IN p_CommodityID BIGINT, IN p_BatchFlag INT)
BEGIN
  SELECT * FROM WareHouseInventory WHERE WareHouseID = p_WareHouseID AND CommodityID = p_CommodityID ORDER BY BatchNumber;
END //

-- Exec CRMpGet_WareHouseInventoryByOID ObjectID → the stock row.
CREATE PROCEDURE CRMpGet_WareHouseInventoryByOID(IN p_ObjectID BIGINT)
BEGIN
  SELECT * FROM WareHouseInventory WHERE ObjectID = p_ObjectID;
END //

-- exec CRMpGet_WareHouseInventory_117 WareHouseID (0: all), 'commodity name', show zero, uid → one row per
-- warehouse and commodity: the stock, in the largest unit too (Box_), the commodity, then its amounts of
-- the last six months (this month first, a column per month "yyyy-MM"), then TotalCost.
CREATE PROCEDURE CRMpGet_WareHouseInventory_117(IN p_WareHouseID BIGINT, IN p_Name VARCHAR(100), IN p_ShowZero INT, IN p_UserID BIGINT)
BEGIN
  DECLARE i INT DEFAULT 0;
  DECLARE v_month CHAR(7);
  SET @months = '';
  WHILE i < 6 DO
    SET v_month = DATE_FORMAT(NOW() - INTERVAL i MONTH, '%Y-%m');
    SET @months = CONCAT(@months, ', IFNULL((SELECT SUM(b.Amount) FROM WareHouseBatch b WHERE b.WareHouseID = s.WareHouseID',
                         ' AND b.CommodityID = s.CommodityID AND b.Name = ''', v_month, '''), 0) AS `', v_month, '`');
    SET i = i + 1;
  END WHILE;
  SET @sql = CONCAT('SELECT s.WareHouseID, s.CommodityID, s.StorageAmount, ',
    'IF(cs.Proportion > 1, FLOOR(s.StorageAmount / cs.Proportion), s.StorageAmount) AS Box_StorageAmount, ',
    'IFNULL(cs.MUnit, c.CommodityUOM) AS Box_CommodityUOM, w.CName AS WareHouse_CName, ',
    'c.CommodityCode AS Commodity_CommodityCode, c.CommodityName AS Commodity_CommodityName, c.Brand AS Commodity_Brand, ',
    'c.CommoditySort AS Commodity_CommoditySort, c.ScaleName AS Commodity_ScaleName, c.CommodityUOM AS Commodity_CommodityUOM',
    @months, ', s.TotalCost ',
    'FROM (SELECT WareHouseID, CommodityID, SUM(StorageAmount) StorageAmount, SUM(TotalCost) TotalCost FROM WareHouseInventory ',
    'WHERE (? = 0 OR WareHouseID = ?) GROUP BY WareHouseID, CommodityID) s ',
    'JOIN Commodity c ON c.ObjectID = s.CommodityID JOIN WareHouse w ON w.ObjectID = s.WareHouseID ',
    'LEFT JOIN (SELECT CommodityID, MAX(Proportion) Proportion, MAX(MUnit) MUnit FROM ConvertStandard GROUP BY CommodityID) cs ON cs.CommodityID = s.CommodityID ',
    'WHERE c.CommodityName LIKE ? AND (? = 1 OR s.StorageAmount <> 0) ORDER BY w.ObjectID, c.CommodityCode');
  SET @wh = p_WareHouseID, @name = CONCAT('%', IFNULL(p_Name, ''), '%'), @zero = p_ShowZero;
  PREPARE s FROM @sql;
  EXECUTE s USING @wh, @wh, @name, @zero;
  DEALLOCATE PREPARE s;
END //

-- ---------------------------------------------------------------- 出入库单 (BillDao)

-- exec CRMpGet_WareHouseBill_Query 'code', BillType (0 all), 'from', 'to', WareHouseID (0 all), status
-- (0 all), 'contact', 'principal', 'auditby', show generated (1: also the bills made by counting and
-- transfer bills), uid
CREATE PROCEDURE CRMpGet_WareHouseBill_Query(IN p_BillCode VARCHAR(50), IN p_BillType INT, IN p_From DATETIME, IN p_To DATETIME,
  IN p_WareHouseID BIGINT, IN p_Status INT, IN p_Contact VARCHAR(100), IN p_Principal VARCHAR(50), IN p_Auditby VARCHAR(50),
  IN p_ShowAll INT, IN p_UserID BIGINT)
BEGIN
  SELECT b.ObjectID, b.BillCode, b.BillType, b.BillDate, b.BillStatus, b.WareHouseID AS WarehouseID, w.CName AS `Warehouse$CName`,
         b.InWarehouseID, wi.CName AS `InWarehouse$CName`, cu.UName AS `Contact$UName`, b.Reason, b.Memo, b.Principal,
         b.Auditby, b.AuditDate, (SELECT SUM(d.Amount * d.Price) FROM WareHouseBillDetail d WHERE d.WareHouseBillID = b.ObjectID) AS Money
    FROM WareHouseBill b JOIN WareHouse w ON w.ObjectID = b.WareHouseID
    LEFT JOIN WareHouse wi ON wi.ObjectID = b.InWarehouseID LEFT JOIN ContactUnit cu ON cu.ObjectID = b.ContactID
   WHERE b.BillCode LIKE CONCAT('%', IFNULL(p_BillCode, ''), '%')
     AND (IFNULL(p_BillType, 0) = 0 OR b.BillType = p_BillType)
     AND (p_From IS NULL OR YEAR(p_From) < 1901 OR b.BillDate >= DATE(p_From))
     AND (p_To IS NULL OR YEAR(p_To) < 1901 OR b.BillDate < DATE(p_To) + INTERVAL 1 DAY)
     AND (IFNULL(p_WareHouseID, 0) = 0 OR b.WareHouseID = p_WareHouseID)
     AND (IFNULL(p_Status, 0) = 0 OR b.BillStatus = p_Status)
     AND IFNULL(cu.UName, '') LIKE CONCAT('%', IFNULL(p_Contact, ''), '%')
     AND IFNULL(b.Principal, '') LIKE CONCAT('%', IFNULL(p_Principal, ''), '%')
     AND IFNULL(b.Auditby, '') LIKE CONCAT('%', IFNULL(p_Auditby, ''), '%')
     AND (p_ShowAll = 1 OR b.CreatedType = 1)
   ORDER BY b.BillDate, b.ObjectID;
END //

-- exec CRMpGet_WareHouseBillByOID ObjectID, BillType (null: any) → the bill, then its lines. A counting
-- bill (库存盘点, 6) or a transfer (仓库调拨, 9) of that ID is given as a bill without lines.
CREATE PROCEDURE CRMpGet_WareHouseBillByOID(IN p_ObjectID BIGINT, IN p_BillType INT)
BEGIN
  SELECT * FROM (
    SELECT b.ObjectID, b.BillCode, b.BillType, b.BillDate, b.BillStatus, b.WareHouseID AS WarehouseID, b.InWarehouseID,
           b.Reason, b.Memo, b.Principal, b.Auditby, b.AuditDate, cu.UName AS `Contact$UName`, b.ContactID AS `Contact$ObjectID`
      FROM WareHouseBill b LEFT JOIN ContactUnit cu ON cu.ObjectID = b.ContactID WHERE b.ObjectID = p_ObjectID
    UNION ALL
    SELECT ObjectID, BillCode, 6, BillDate, BillStatus, WareHouseID, 0, NULL, Description, Principal, Auditby, AuditDate, NULL, 0
      FROM CountingBill WHERE ObjectID = p_ObjectID
    UNION ALL
    SELECT ObjectID, BillCode, 9, UpdateTime, State, OutWarehouseID, InWarehouseID, Reason, Memo, Operator, Checker, CheckDateTime, NULL, 0
      FROM AllotBill WHERE ObjectID = p_ObjectID) t
   WHERE p_BillType IS NULL OR t.BillType = p_BillType;
  SELECT d.ObjectID, d.CommodityID, c.CommodityCode, c.CommodityName, c.CommodityUOM, NULLIF(d.BatchNumber, '') AS BatchNumber,
         d.Amount, d.Price, d.ProductDateTime, d.QualityAss, d.Unit, d.GoBadDate, d.Memo
    FROM WareHouseBillDetail d JOIN Commodity c ON c.ObjectID = d.CommodityID
   WHERE d.WareHouseBillID = p_ObjectID ORDER BY d.ObjectID;
END //

-- exec CRMpGet_WareHouseBillObjectID BillType, 'from', 'to', uid → the IDs of that type's bills entered then.
CREATE PROCEDURE CRMpGet_WareHouseBillObjectID(IN p_BillType INT, IN p_From DATETIME, IN p_To DATETIME, IN p_UserID BIGINT)
BEGIN
  SELECT ObjectID FROM WareHouseBill WHERE BillType = p_BillType AND BillDate BETWEEN p_From AND p_To ORDER BY BillDate, ObjectID;
END //

-- exec CRM_WareHouseBill_Save ObjectID (0: new), 'code' ('' : the next one), BillType, 'date', WareHouseID,
-- InWarehouseID, ContactID, 'reason', 'memo', 'principal', uid, 'lines' (CommodityID, BatchNumber, Amount,
-- Price, ProductDateTime, QualityAss, Unit, GoBadDate, Memo) → the bill's ID; -1 no such bill, -2 audited
-- already, -3 the code is taken.
CREATE PROCEDURE CRM_WareHouseBill_Save(IN p_ObjectID BIGINT, IN p_BillCode VARCHAR(50), IN p_BillType INT, IN p_BillDate DATETIME,
  IN p_WareHouseID BIGINT, IN p_InWarehouseID BIGINT, IN p_ContactID BIGINT, IN p_Reason VARCHAR(200), IN p_Memo VARCHAR(200),
  IN p_Principal VARCHAR(50), IN p_UserID BIGINT, IN p_Rows LONGTEXT)
main: BEGIN
  DECLARE v_id BIGINT DEFAULT p_ObjectID;
  DECLARE v_status INT;
  IF p_ObjectID > 0 THEN
    SELECT BillStatus INTO v_status FROM WareHouseBill WHERE ObjectID = p_ObjectID;
    IF v_status IS NULL THEN SELECT -1; LEAVE main; END IF;
    IF v_status = 2 THEN SELECT -2; LEAVE main; END IF;
  END IF;
  IF IFNULL(p_BillCode, '') = '' THEN
    SELECT StorageBillCode(CodeHead, p_BillDate) INTO p_BillCode FROM WareHouseBillTypeName WHERE BillType = p_BillType;
  END IF;
  IF EXISTS (SELECT 1 FROM WareHouseBill WHERE BillCode = p_BillCode AND ObjectID <> v_id) THEN SELECT -3; LEAVE main; END IF;
  CALL StorageParseRows(p_Rows);
  IF v_id > 0 THEN
    UPDATE WareHouseBill SET BillCode = p_BillCode, BillDate = p_BillDate, WareHouseID = p_WareHouseID, InWarehouseID = IFNULL(p_InWarehouseID, 0),
           ContactID = IFNULL(p_ContactID, 0), Reason = p_Reason, Memo = p_Memo, ModifyUserID = p_UserID, ModifyDate = NOW()
     WHERE ObjectID = v_id;
    DELETE FROM WareHouseBillDetail WHERE WareHouseBillID = v_id;
  ELSE
    SET v_id = NEXT VALUE FOR StorageBillSeq;
    INSERT INTO WareHouseBill (ObjectID, BillCode, BillType, BillDate, WareHouseID, InWarehouseID, ContactID, Reason, Memo, Principal,
                               BillStatus, CreatedType, CreateUserID, ModifyUserID)
    VALUES (v_id, p_BillCode, p_BillType, p_BillDate, p_WareHouseID, IFNULL(p_InWarehouseID, 0), IFNULL(p_ContactID, 0), p_Reason, p_Memo,
            p_Principal, 1, 1, p_UserID, p_UserID);
  END IF;
  INSERT INTO WareHouseBillDetail (WareHouseBillID, CommodityID, BatchNumber, Amount, Price, ProductDateTime, QualityAss, Unit, GoBadDate, Memo)
  SELECT v_id, f1, IFNULL(f2, ''), f3, IFNULL(f4, 0), StorageDate(f5), IFNULL(f6, 0), f7, StorageDate(f8), f9 FROM tmp_rows ORDER BY RowNo;
  DROP TEMPORARY TABLE tmp_rows;
  SELECT v_id;
END //

-- Audits a bill: books its lines into the stock (in: +, out: -), a transfer's also into the receiving
-- warehouse, and checks the stock alarms; p_Result 0, or -1 no such bill, -2 audited already, -3 stock short.
CREATE PROCEDURE StorageBillAudit(IN p_ObjectID BIGINT, IN p_UserID BIGINT, IN p_AlarmBillID BIGINT, OUT p_Result INT)
main: BEGIN
  DECLARE v_done INT DEFAULT 0;
  DECLARE v_type INT;
  DECLARE v_status INT;
  DECLARE v_wh BIGINT;
  DECLARE v_date DATETIME;
  DECLARE v_cid BIGINT;
  DECLARE v_batch VARCHAR(50);
  DECLARE v_amount DECIMAL(18,4);
  DECLARE v_price DECIMAL(18,4);
  DECLARE v_pd DATETIME;
  DECLARE v_qa INT;
  DECLARE v_unit VARCHAR(20);
  DECLARE v_gb DATETIME;
  DECLARE v_r INT DEFAULT 0;
  DECLARE cur CURSOR FOR SELECT CommodityID, BatchNumber, Amount, Price, ProductDateTime, QualityAss, Unit, GoBadDate
                           FROM WareHouseBillDetail WHERE WareHouseBillID = p_ObjectID ORDER BY ObjectID;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_done = 1;
  DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; RESIGNAL; END;
  SELECT BillType, BillStatus, WareHouseID, BillDate INTO v_type, v_status, v_wh, v_date FROM WareHouseBill WHERE ObjectID = p_ObjectID;
  IF v_type IS NULL THEN SET p_Result = -1; LEAVE main; END IF;
  IF v_status = 2 THEN SET p_Result = -2; LEAVE main; END IF;
  START TRANSACTION;
  OPEN cur;
  line_loop: LOOP
    FETCH cur INTO v_cid, v_batch, v_amount, v_price, v_pd, v_qa, v_unit, v_gb;
    IF v_done = 1 THEN LEAVE line_loop; END IF;
    CALL StorageStockChange(v_wh, v_cid, v_batch, IF(v_type > 0, v_amount, -v_amount), v_price, v_date, p_UserID, v_pd, v_qa, v_unit, v_gb, NULL, v_r);
    IF v_r <> 0 THEN LEAVE line_loop; END IF;
    CALL StorageCheckAlarm(v_wh, v_cid, IFNULL(p_AlarmBillID, p_ObjectID));
  END LOOP;
  CLOSE cur;
  IF v_r <> 0 THEN
    ROLLBACK;
    SET p_Result = v_r;
    LEAVE main;
  END IF;
  UPDATE WareHouseBill SET BillStatus = 2, Auditby = (SELECT Name FROM UserInfo WHERE ObjectID = p_UserID), AuditDate = NOW(),
         ModifyUserID = p_UserID, ModifyDate = NOW() WHERE ObjectID = p_ObjectID;
  COMMIT;
  SET p_Result = 0;
END //

-- exec CRM_WareHouseBill_Audit ObjectID, uid → 0, or -1 no such bill, -2 audited already, -3 stock short.
CREATE PROCEDURE CRM_WareHouseBill_Audit(IN p_ObjectID BIGINT, IN p_UserID BIGINT)
BEGIN
  CALL StorageBillAudit(p_ObjectID, p_UserID, NULL, @r);
  SELECT @r;
END //

-- exec CRM_WareHouseBill_Del ObjectID → 0, or -1 no such bill, -2 audited already.
CREATE PROCEDURE CRM_WareHouseBill_Del(IN p_ObjectID BIGINT)
BEGIN
  DECLARE v_status INT;
  SELECT BillStatus INTO v_status FROM WareHouseBill WHERE ObjectID = p_ObjectID;
  IF v_status IS NULL THEN SELECT -1;
  ELSEIF v_status = 2 THEN SELECT -2;
  ELSE
    DELETE FROM WareHouseBillDetail WHERE WareHouseBillID = p_ObjectID;
    DELETE FROM WareHouseBill WHERE ObjectID = p_ObjectID;
    SELECT 0;
  END IF;
END //

-- exec CRMpGet_WareHouseAlarm_Query 'commodity name', WareHouseID (0: all), show closed, uid
CREATE PROCEDURE CRMpGet_WareHouseAlarm_Query(IN p_Name VARCHAR(100), IN p_WareHouseID BIGINT, IN p_ShowHistory INT, IN p_UserID BIGINT)
BEGIN
  SELECT a.ObjectID, a.WareHouseInventoryID, a.AlarmBillID, a.ReAlarmBillID, w.BatchFlag, w.QualityFlag, a.CloseFlag,
         IF(a.CloseFlag = 1, '已关闭', '报警') AS CloseStatus, NULLIF(i.BatchNumber, '') AS BatchNumber, i.ProductDateTime AS ProductTime,
         i.QualityAss, i.Unit, i.GoBadDate, w.CName AS `WareHouse$CName`, c.CommodityCode, c.CommodityName, c.CommodityUOM,
         c.MinSafetyStock, c.MaxSafetyStock, a.AlarmType, a.AlarmAmount, a.AlarmDate, a.CloseDate,
         (SELECT SUM(StorageAmount) FROM WareHouseInventory s WHERE s.WareHouseID = a.WareHouseID AND s.CommodityID = a.CommodityID) AS StorageAmount
    FROM WareHouseAlarm a JOIN WareHouse w ON w.ObjectID = a.WareHouseID JOIN Commodity c ON c.ObjectID = a.CommodityID
    LEFT JOIN WareHouseInventory i ON i.ObjectID = a.WareHouseInventoryID
   WHERE c.CommodityName LIKE CONCAT('%', IFNULL(p_Name, ''), '%') AND (IFNULL(p_WareHouseID, 0) = 0 OR a.WareHouseID = p_WareHouseID)
     AND (p_ShowHistory = 1 OR a.CloseFlag = 0)
   ORDER BY a.CloseFlag, a.AlarmDate DESC, a.ObjectID DESC;
END //

-- exec CRMpGet_WareHouseLedger WareHouseID, CommodityID, 'batch' ('': all), 'from', 'to' → the audited bill
-- lines of the commodity then, oldest first, each with the stock left after it (Amount, Money).
CREATE PROCEDURE CRMpGet_WareHouseLedger(IN p_WareHouseID BIGINT, IN p_CommodityID BIGINT, IN p_Batch VARCHAR(50), IN p_From DATETIME, IN p_To DATETIME)
BEGIN
  DECLARE v_stock DECIMAL(18,4);
  DECLARE v_price DECIMAL(18,4);
  SELECT IFNULL(SUM(StorageAmount), 0), IFNULL(MAX(Price), 0) INTO v_stock, v_price FROM WareHouseInventory
   WHERE WareHouseID = p_WareHouseID AND CommodityID = p_CommodityID AND (IFNULL(p_Batch, '') = '' OR BatchNumber = p_Batch);
  SELECT t.*, t.Amount * v_price AS Money FROM (
    SELECT b.ObjectID, n.Name AS BillType, b.BillCode, b.BillDate, c.CommodityCode, c.CommodityName, c.Brand, c.CommoditySort,
           c.ScaleName, c.CommodityUOM, b.Principal,
           IF(b.BillType > 0, IFNULL(cu.UName, IFNULL(wo.CName, n.Name)), w.CName) AS UnitFrom,
           IF(b.BillType > 0, d.Amount, 0) AS InAmount, IF(b.BillType > 0, d.Price, 0) AS InPrice, IF(b.BillType > 0, d.Amount * d.Price, 0) AS InMoney,
           IF(b.BillType < 0, IFNULL(cu.UName, IFNULL(wo.CName, n.Name)), w.CName) AS UnitTo,
           IF(b.BillType < 0, d.Amount, 0) AS OutAmount, IF(b.BillType < 0, d.Price, 0) AS OutPrice, IF(b.BillType < 0, d.Amount * d.Price, 0) AS OutMoney,
           v_stock - IFNULL(SUM(IF(b.BillType > 0, d.Amount, -d.Amount)) OVER (ORDER BY b.AuditDate DESC, b.ObjectID DESC, d.ObjectID DESC
                                   ROWS BETWEEN UNBOUNDED PRECEDING AND 1 PRECEDING), 0) AS Amount,
           IF(b.BillType > 0, 1, 2) AS `InOut`, b.AuditDate, d.ObjectID AS DetailID
      FROM WareHouseBillDetail d JOIN WareHouseBill b ON b.ObjectID = d.WareHouseBillID
      JOIN WareHouseBillTypeName n ON n.BillType = b.BillType JOIN WareHouse w ON w.ObjectID = b.WareHouseID
      JOIN Commodity c ON c.ObjectID = d.CommodityID LEFT JOIN ContactUnit cu ON cu.ObjectID = b.ContactID
      LEFT JOIN AllotBill ab ON ab.ObjectID = b.SourceID AND b.BillType IN (2, -2)
      LEFT JOIN WareHouse wo ON wo.ObjectID = IF(b.BillType > 0, ab.OutWarehouseID, ab.InWarehouseID)
     WHERE b.BillStatus = 2 AND b.WareHouseID = p_WareHouseID AND d.CommodityID = p_CommodityID
       AND (IFNULL(p_Batch, '') = '' OR d.BatchNumber = p_Batch)) t
   WHERE t.BillDate >= p_From AND t.BillDate <= p_To
   ORDER BY t.AuditDate, t.ObjectID, t.DetailID;
END //

-- exec CRMpGet_AllotBill_Query 'code', 'from', 'to', principal (0: any), status (0: all), uid → the transfers,
-- with the IDs of their issue and receipt bills (OutBillID, InBillID), then their lines.
CREATE PROCEDURE CRMpGet_AllotBill_Query(IN p_BillCode VARCHAR(50), IN p_From DATETIME, IN p_To DATETIME, IN p_Principal BIGINT,
  IN p_Status INT, IN p_UserID BIGINT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_allot;
  CREATE TEMPORARY TABLE tmp_allot AS
  SELECT a.ObjectID, a.BillCode, a.UpdateTime, a.OutWarehouseID, wo.CName AS OutWarehouseName, a.InWarehouseID, wi.CName AS InWarehouseName,
         a.OperatorID, a.Operator, a.Checker, a.CheckDateTime, a.Reason, a.State, a.Memo,
         wo.BatchFlag AS OutWareHouseFlag, wi.BatchFlag AS InWareHouseFlag, wo.QualityFlag AS OutWareHouseQualityFlag, wi.QualityFlag AS InWareHouseQualityFlag,
         (SELECT MIN(ObjectID) FROM WareHouseBill WHERE SourceID = a.ObjectID AND BillType = -2) AS OutBillID,
         (SELECT MIN(ObjectID) FROM WareHouseBill WHERE SourceID = a.ObjectID AND BillType = 2) AS InBillID
    FROM AllotBill a JOIN WareHouse wo ON wo.ObjectID = a.OutWarehouseID JOIN WareHouse wi ON wi.ObjectID = a.InWarehouseID
   WHERE a.BillCode LIKE CONCAT('%', IFNULL(p_BillCode, ''), '%') AND a.UpdateTime >= DATE(p_From) AND a.UpdateTime < DATE(p_To) + INTERVAL 1 DAY
     AND (IFNULL(p_Principal, 0) = 0 OR a.OperatorID = p_Principal) AND (IFNULL(p_Status, 0) = 0 OR a.State = p_Status);
  SELECT * FROM tmp_allot ORDER BY UpdateTime, ObjectID;
  SELECT d.ObjectID, d.AllotBillID, d.CommodityID, c.CommodityCode, c.CommodityName, c.Brand, c.CommoditySort, c.ScaleName, c.CommodityUOM,
         d.AllotAmount, d.AllotAmount AS Amount, d.OutBatch, d.InBatch, d.OutCostPrice, d.AllotAmount * d.OutCostPrice AS OutCostTotal, d.Memo
    FROM AllotBillDetail d JOIN tmp_allot t ON t.ObjectID = d.AllotBillID JOIN Commodity c ON c.ObjectID = d.CommodityID ORDER BY d.ObjectID;
  DROP TEMPORARY TABLE tmp_allot;
END //

-- ---------------------------------------------------------------- 库存盘点单 (CountingBillDao)

-- exec CRMpGet_CountingBillObjectID 'from', 'to', def → the counting bills entered then (def 0), or the
-- latest def bills.
CREATE PROCEDURE CRMpGet_CountingBillObjectID(IN p_From DATETIME, IN p_To DATETIME, IN p_Def INT)
BEGIN
  IF IFNULL(p_Def, 0) > 0 THEN
    SELECT ObjectID FROM (SELECT ObjectID, BillDate FROM CountingBill ORDER BY BillDate DESC, ObjectID DESC LIMIT p_Def) t ORDER BY BillDate, ObjectID;
  ELSE
    SELECT ObjectID FROM CountingBill WHERE BillDate BETWEEN p_From AND p_To ORDER BY BillDate, ObjectID;
  END IF;
END //

-- exec CRMpGet_CountingBillByOID ObjectID → the bill, then its lines.
CREATE PROCEDURE CRMpGet_CountingBillByOID(IN p_ObjectID BIGINT)
BEGIN
  SELECT b.ObjectID, b.BillCode, b.BillDate, b.WareHouseID, b.CountType, b.CountCom, b.Description, b.Principal, b.BillStatus,
         b.Auditby, b.AuditDate, b.ReportMan, b.ReportDate, b.CreateUserID, b.CreateDate, b.ModifyUserID, b.ModifyDate
    FROM CountingBill b WHERE b.ObjectID = p_ObjectID;
  SELECT d.ObjectID, d.CountingBillID, d.CommodityID, c.CommodityCode, c.CommodityName, c.CommodityUOM, NULLIF(d.BatchNumber, '') AS BatchNumber,
         i.ProductDateTime AS ProductDate, i.QualityAss AS ShelfLife, i.Unit AS ShelfLifeUnit, i.GoBadDate AS Invalidate,
         d.Price, d.AccountAmount, d.ActualAmount1 + d.ActualAmount2 + d.ActualAmount3 + d.ActualAmount4 + d.ActualAmount5 + d.ActualAmount6 AS ActualAmount,
         d.ActualAmount1, d.ActualAmount2, d.ActualAmount3, d.ActualAmount4, d.ActualAmount5, d.ActualAmount6,
         d.ActualAmountTitle1, d.ActualAmountTitle2, d.ActualAmountTitle3, d.ActualAmountTitle4, d.ActualAmountTitle5, d.ActualAmountTitle6,
         d.ActualAmount1 + d.ActualAmount2 + d.ActualAmount3 + d.ActualAmount4 + d.ActualAmount5 + d.ActualAmount6 - d.AccountAmount AS ProfitAmount,
         (d.ActualAmount1 + d.ActualAmount2 + d.ActualAmount3 + d.ActualAmount4 + d.ActualAmount5 + d.ActualAmount6 - d.AccountAmount) * d.Price AS ProfitMoney,
         d.Memo
    FROM CountingBillDetail d JOIN CountingBill b ON b.ObjectID = d.CountingBillID JOIN Commodity c ON c.ObjectID = d.CommodityID
    LEFT JOIN WareHouseInventory i ON i.WareHouseID = b.WareHouseID AND i.CommodityID = d.CommodityID AND i.BatchNumber = d.BatchNumber
   WHERE d.CountingBillID = p_ObjectID ORDER BY d.ObjectID;
END //

-- exec CRMpGet_CountingBill_Query 'keyword', uid → the counting bills whose code or warehouse has it.
CREATE PROCEDURE CRMpGet_CountingBill_Query(IN p_Keyword VARCHAR(50), IN p_UserID BIGINT)
BEGIN
  SELECT b.ObjectID, b.BillCode, b.BillDate, b.WareHouseID, w.CName AS `WareHouse$CName`, b.CountType, b.CountCom, b.Principal,
         b.BillStatus, b.Auditby, b.AuditDate, b.Description
    FROM CountingBill b JOIN WareHouse w ON w.ObjectID = b.WareHouseID
   WHERE b.BillCode LIKE CONCAT('%', IFNULL(p_Keyword, ''), '%') OR w.CName LIKE CONCAT('%', IFNULL(p_Keyword, ''), '%')
   ORDER BY b.BillDate DESC, b.ObjectID DESC;
END //

-- exec CRMpGet_CountingCommodity WareHouseID, all (1: every commodity, 0: those in stock) → lines to count,
-- the stock as the book amount (by batch where the warehouse keeps batches).
CREATE PROCEDURE CRMpGet_CountingCommodity(IN p_WareHouseID BIGINT, IN p_All INT)
BEGIN
  SELECT c.ObjectID AS CommodityID, c.CommodityCode, c.CommodityName, c.CommodityUOM, NULLIF(i.BatchNumber, '') AS BatchNumber,
         i.ProductDateTime AS ProductDate, i.QualityAss AS ShelfLife, i.Unit AS ShelfLifeUnit, i.GoBadDate AS Invalidate,
         IFNULL(i.StorageAmount, 0) AS AccountAmount, IF(IFNULL(i.Price, 0) > 0, i.Price, c.Price) AS Price,
         -IFNULL(i.StorageAmount, 0) AS ProfitAmount, -IFNULL(i.StorageAmount, 0) * IF(IFNULL(i.Price, 0) > 0, i.Price, c.Price) AS ProfitMoney
    FROM Commodity c LEFT JOIN WareHouseInventory i ON i.CommodityID = c.ObjectID AND i.WareHouseID = p_WareHouseID
   WHERE p_All = 1 OR IFNULL(i.StorageAmount, 0) <> 0
   ORDER BY c.CommodityCode, i.BatchNumber;
END //

-- exec CRM_CountingBill_Save ObjectID (0: new), 'code' (a new bill's: the form's preview of 盘点单's rule, whose
-- next code is taken and stored; '' or taken: the next PDyyyyMMddnnn), 'date', WareHouseID, 'count type', 'count com',
-- 'description', 'principal', uid, 'lines' (CommodityID, BatchNumber, AccountAmount, ActualAmount1..6,
-- ActualAmountTitle1..6, Price, Memo) → the bill's ID; -1 no such bill, -2 audited already.
CREATE PROCEDURE CRM_CountingBill_Save(IN p_ObjectID BIGINT, IN p_BillCode VARCHAR(50), IN p_BillDate DATETIME, IN p_WareHouseID BIGINT,
  IN p_CountType VARCHAR(50), IN p_CountCom VARCHAR(50), IN p_Description VARCHAR(200), IN p_Principal VARCHAR(50), IN p_UserID BIGINT,
  IN p_Rows LONGTEXT)
main: BEGIN
  DECLARE v_id BIGINT DEFAULT p_ObjectID;
  DECLARE v_status INT;
  IF p_ObjectID > 0 THEN
    SELECT BillStatus INTO v_status FROM CountingBill WHERE ObjectID = p_ObjectID;
    IF v_status IS NULL THEN SELECT -1; LEAVE main; END IF;
    IF v_status = 2 THEN SELECT -2; LEAVE main; END IF;
  END IF;
  START TRANSACTION;
  IF v_id = 0 AND IFNULL(p_BillCode, '') <> '' THEN CALL BillCodeOccupy('盘点单', p_UserID, p_BillCode); END IF;
  IF IFNULL(p_BillCode, '') = '' OR EXISTS (SELECT 1 FROM CountingBill WHERE BillCode = p_BillCode AND ObjectID <> v_id) THEN
    SET p_BillCode = StorageBillCode('PD', p_BillDate);
  END IF;
  CALL StorageParseRows(p_Rows);
  IF v_id > 0 THEN
    UPDATE CountingBill SET BillCode = p_BillCode, BillDate = p_BillDate, WareHouseID = p_WareHouseID, CountType = p_CountType, CountCom = p_CountCom,
           Description = p_Description, ModifyUserID = p_UserID, ModifyDate = NOW() WHERE ObjectID = v_id;
    DELETE FROM CountingBillDetail WHERE CountingBillID = v_id;
  ELSE
    SET v_id = NEXT VALUE FOR StorageBillSeq;
    INSERT INTO CountingBill (ObjectID, BillCode, BillDate, WareHouseID, CountType, CountCom, Description, Principal, BillStatus, CreateUserID, ModifyUserID)
    VALUES (v_id, p_BillCode, p_BillDate, p_WareHouseID, p_CountType, p_CountCom, p_Description, p_Principal, 1, p_UserID, p_UserID);
  END IF;
  INSERT INTO CountingBillDetail (CountingBillID, CommodityID, BatchNumber, AccountAmount, ActualAmount1, ActualAmount2, ActualAmount3,
         ActualAmount4, ActualAmount5, ActualAmount6, ActualAmountTitle1, ActualAmountTitle2, ActualAmountTitle3, ActualAmountTitle4,
         ActualAmountTitle5, ActualAmountTitle6, Price, Memo)
  SELECT v_id, f1, IFNULL(f2, ''), IFNULL(f3, 0), IFNULL(f4, 0), IFNULL(f5, 0), IFNULL(f6, 0), IFNULL(f7, 0), IFNULL(f8, 0), IFNULL(f9, 0),
         f10, f11, f12, f13, f14, f15, IFNULL(f16, 0), f17 FROM tmp_rows ORDER BY RowNo;
  DROP TEMPORARY TABLE tmp_rows;
  COMMIT;
  SELECT v_id;
END //

-- Audits a counting bill: the lines counted above their stock (now) go into an audited 盘点入库单, those
-- below into an audited 盘点出库单 (made by the system, SourceID the counting bill, both listed as its
-- related 出入库单); the month batches become the counts of the months. p_Result 0, or -1 no such bill,
-- -2 audited already.
CREATE PROCEDURE StorageCountingAudit(IN p_ObjectID BIGINT, IN p_UserID BIGINT, OUT p_Result INT)
main: BEGIN
  DECLARE v_status INT;
  DECLARE v_wh BIGINT;
  DECLARE v_user VARCHAR(50);
  DECLARE v_sign INT DEFAULT 1;
  DECLARE v_bill BIGINT;
  DECLARE v_r INT;
  SELECT BillStatus, WareHouseID INTO v_status, v_wh FROM CountingBill WHERE ObjectID = p_ObjectID;
  IF v_status IS NULL THEN SET p_Result = -1; LEAVE main; END IF;
  IF v_status = 2 THEN SET p_Result = -2; LEAVE main; END IF;
  SELECT Name INTO v_user FROM UserInfo WHERE ObjectID = p_UserID;
  DROP TEMPORARY TABLE IF EXISTS tmp_count;
  CREATE TEMPORARY TABLE tmp_count AS
  SELECT d.*, d.ActualAmount1 + d.ActualAmount2 + d.ActualAmount3 + d.ActualAmount4 + d.ActualAmount5 + d.ActualAmount6
              - IFNULL((SELECT SUM(StorageAmount) FROM WareHouseInventory i WHERE i.WareHouseID = v_wh AND i.CommodityID = d.CommodityID
                          AND i.BatchNumber = d.BatchNumber), 0) AS Diff
    FROM CountingBillDetail d WHERE d.CountingBillID = p_ObjectID;
  WHILE v_sign >= -1 DO
    IF EXISTS (SELECT 1 FROM tmp_count WHERE Diff * v_sign > 0) THEN
      SET v_bill = NEXT VALUE FOR StorageBillSeq;
      INSERT INTO WareHouseBill (ObjectID, BillCode, BillType, BillDate, WareHouseID, Reason, Principal, BillStatus, CreatedType, SourceID, CreateUserID, ModifyUserID)
      SELECT v_bill, StorageBillCode(IF(v_sign > 0, 'PR', 'PC'), b.BillDate), 3 * v_sign, b.BillDate, v_wh, CONCAT('盘点单', b.BillCode), v_user, 1, 2, p_ObjectID, p_UserID, p_UserID
        FROM CountingBill b WHERE b.ObjectID = p_ObjectID;
      INSERT INTO WareHouseBillDetail (WareHouseBillID, CommodityID, BatchNumber, Amount, Price)
      SELECT v_bill, CommodityID, BatchNumber, ABS(Diff), Price FROM tmp_count WHERE Diff * v_sign > 0 ORDER BY ObjectID;
      CALL StorageBillAudit(v_bill, p_UserID, p_ObjectID, v_r);
      INSERT INTO RelatedBill (MType, MID, SType, SID, SBillCode, SBillType)
      SELECT 2, p_ObjectID, '出入库单', ObjectID, BillCode, IF(v_sign > 0, '盘点入库', '盘点出库') FROM WareHouseBill WHERE ObjectID = v_bill;
      INSERT INTO RelatedBill (MType, MID, SType, SID, SBillCode, SBillType)
      SELECT 3, v_bill, '盘点单', ObjectID, BillCode, '盘点单' FROM CountingBill WHERE ObjectID = p_ObjectID;
    END IF;
    SET v_sign = v_sign - 2;
  END WHILE;
  -- the counts per month become the commodities' month batches
  DELETE wb FROM WareHouseBatch wb JOIN (SELECT DISTINCT CommodityID FROM tmp_count) t ON t.CommodityID = wb.CommodityID WHERE wb.WareHouseID = v_wh;
  INSERT INTO WareHouseBatch (WareHouseID, CommodityID, Name, Amount)
  SELECT v_wh, CommodityID, Name, SUM(Amount) FROM (
    SELECT CommodityID, ActualAmountTitle1 Name, ActualAmount1 Amount FROM tmp_count UNION ALL
    SELECT CommodityID, ActualAmountTitle2, ActualAmount2 FROM tmp_count UNION ALL
    SELECT CommodityID, ActualAmountTitle3, ActualAmount3 FROM tmp_count UNION ALL
    SELECT CommodityID, ActualAmountTitle4, ActualAmount4 FROM tmp_count UNION ALL
    SELECT CommodityID, ActualAmountTitle5, ActualAmount5 FROM tmp_count UNION ALL
    SELECT CommodityID, ActualAmountTitle6, ActualAmount6 FROM tmp_count) m
   WHERE Name IS NOT NULL AND Amount <> 0 GROUP BY CommodityID, Name;
  DROP TEMPORARY TABLE tmp_count;
  UPDATE CountingBill SET BillStatus = 2, Auditby = v_user, AuditDate = NOW(), ModifyUserID = p_UserID, ModifyDate = NOW() WHERE ObjectID = p_ObjectID;
  SET p_Result = 0;
END //

-- exec CRM_CountingBill_Audit ObjectID, uid → 0, or -1 no such bill, -2 audited already.
CREATE PROCEDURE CRM_CountingBill_Audit(IN p_ObjectID BIGINT, IN p_UserID BIGINT)
BEGIN
  CALL StorageCountingAudit(p_ObjectID, p_UserID, @r);
  SELECT @r;
END //

-- exec CRM_CountingBill_Del ObjectID → 0, or -1 no such bill, -2 audited already.
CREATE PROCEDURE CRM_CountingBill_Del(IN p_ObjectID BIGINT)
BEGIN
  DECLARE v_status INT;
  SELECT BillStatus INTO v_status FROM CountingBill WHERE ObjectID = p_ObjectID;
  IF v_status IS NULL THEN SELECT -1;
  ELSEIF v_status = 2 THEN SELECT -2;
  ELSE
    DELETE FROM CountingBillDetail WHERE CountingBillID = p_ObjectID;
    DELETE FROM CountingBill WHERE ObjectID = p_ObjectID;
    SELECT 0;
  END IF;
END //

-- exec CRM_StorageBatch_Add WareHouseID, 'rows' (CommodityID, month, amount), uid → (Flag, Msg): each listed
-- commodity's month batches become the given ones (0 amounts and months without a name left out).
CREATE PROCEDURE CRM_StorageBatch_Add(IN p_WareHouseID BIGINT, IN p_Rows LONGTEXT, IN p_UserID BIGINT)
BEGIN
  CALL StorageParseRows(p_Rows);
  DELETE wb FROM WareHouseBatch wb JOIN (SELECT DISTINCT f1 FROM tmp_rows) t ON t.f1 = wb.CommodityID WHERE wb.WareHouseID = p_WareHouseID;
  INSERT INTO WareHouseBatch (WareHouseID, CommodityID, Name, Amount)
  SELECT p_WareHouseID, f1, f2, SUM(f3) FROM tmp_rows WHERE f2 IS NOT NULL AND f3 <> 0 GROUP BY f1, f2;
  DROP TEMPORARY TABLE tmp_rows;
  SELECT 0, '库存月份批次保存成功！';
END //

-- ---------------------------------------------------------------- 库存月结 (MonthSettleDao), 仓库初始化 (WareHouseInitiaDao)

-- exec CRMpGet_MonthSettle_Search WareHouseID, 'yyyy', 'MM' → the month's closing figures.
CREATE PROCEDURE CRMpGet_MonthSettle_Search(IN p_WareHouseID BIGINT, IN p_Year VARCHAR(4), IN p_Month VARCHAR(2))
BEGIN
  SELECT d.ObjectID, m.WareHouseID, m.Year, m.Month, d.CommodityID, c.CommodityCode, c.CommodityName, c.CommodityUOM,
         NULLIF(d.BatchNumber, '') AS BatchNumber, i.ProductDateTime AS ProductDate, i.QualityAss AS ShelfLife, i.Unit AS ShelfLifeUnit,
         i.GoBadDate AS Invalidate, d.BeginAmount, d.InAmount, d.OutAmount, d.EndAmount
    FROM MonthSettle m JOIN MonthSettleDetail d ON d.MonthSettleID = m.ObjectID JOIN Commodity c ON c.ObjectID = d.CommodityID
    LEFT JOIN WareHouseInventory i ON i.WareHouseID = m.WareHouseID AND i.CommodityID = d.CommodityID AND i.BatchNumber = d.BatchNumber
   WHERE m.WareHouseID = p_WareHouseID AND m.Year = p_Year AND m.Month = LPAD(p_Month, 2, '0')
   ORDER BY c.CommodityCode, d.BatchNumber;
END //

-- Closes a warehouse's month: refuses (-1) a month closed already or not the one after the last close,
-- lists (-2, in tmp_monthbill) the bills of the period not audited; else records every commodity's
-- (batch's) opening (the last close's closing), receipts, issues and closing of the period (0).
CREATE PROCEDURE StorageMonthSettle(IN p_Year VARCHAR(4), IN p_Month VARCHAR(2), IN p_WareHouseID BIGINT, IN p_Begin DATETIME,
  IN p_End DATETIME, IN p_UserID BIGINT, OUT p_Result INT, OUT p_ID BIGINT)
main: BEGIN
  DECLARE v_last BIGINT;
  DECLARE v_lastmonth CHAR(7);
  SET p_Month = LPAD(p_Month, 2, '0');
  SELECT ObjectID, CONCAT(Year, '-', Month) INTO v_last, v_lastmonth FROM MonthSettle WHERE WareHouseID = p_WareHouseID
   ORDER BY Year DESC, Month DESC LIMIT 1;
  IF EXISTS (SELECT 1 FROM MonthSettle WHERE WareHouseID = p_WareHouseID AND Year = p_Year AND Month = p_Month)
     OR (v_last IS NOT NULL AND DATE_FORMAT(STR_TO_DATE(CONCAT(v_lastmonth, '-01'), '%Y-%m-%d') + INTERVAL 1 MONTH, '%Y-%m') <> CONCAT(p_Year, '-', p_Month)) THEN
    SET p_Result = -1;
    LEAVE main;
  END IF;
  DROP TEMPORARY TABLE IF EXISTS tmp_monthbill;
  CREATE TEMPORARY TABLE tmp_monthbill AS
  SELECT b.ObjectID, b.BillCode, n.Name AS BillType FROM WareHouseBill b JOIN WareHouseBillTypeName n ON n.BillType = b.BillType
   WHERE b.BillStatus <> 2 AND (b.WareHouseID = p_WareHouseID OR b.InWarehouseID = p_WareHouseID) AND b.BillDate > p_Begin AND b.BillDate <= p_End
  UNION ALL
  SELECT ObjectID, BillCode, '盘点单' FROM CountingBill WHERE BillStatus <> 2 AND WareHouseID = p_WareHouseID AND BillDate > p_Begin AND BillDate <= p_End;
  IF EXISTS (SELECT 1 FROM tmp_monthbill) THEN
    SET p_Result = -2;
    LEAVE main;
  END IF;
  INSERT INTO MonthSettle (WareHouseID, Year, Month, BeginTime, EndTime, IsInitia, CreateUserID)
  VALUES (p_WareHouseID, p_Year, p_Month, p_Begin, p_End, 0, p_UserID);
  SET p_ID = LAST_INSERT_ID();
  INSERT INTO MonthSettleDetail (MonthSettleID, CommodityID, BatchNumber, BeginAmount, InAmount, OutAmount, EndAmount)
  SELECT p_ID, CommodityID, BatchNumber, SUM(BeginAmount), SUM(InAmount), SUM(OutAmount), SUM(BeginAmount + InAmount - OutAmount) FROM (
    SELECT CommodityID, BatchNumber, EndAmount AS BeginAmount, 0 AS InAmount, 0 AS OutAmount FROM MonthSettleDetail WHERE MonthSettleID = v_last
    UNION ALL
    SELECT d.CommodityID, d.BatchNumber, 0, IF(b.BillType > 0, d.Amount, 0), IF(b.BillType < 0, d.Amount, 0)
      FROM WareHouseBillDetail d JOIN WareHouseBill b ON b.ObjectID = d.WareHouseBillID
     WHERE b.BillStatus = 2 AND b.WareHouseID = p_WareHouseID AND b.BillDate > p_Begin AND b.BillDate <= p_End) t
   GROUP BY CommodityID, BatchNumber;
  SET p_Result = 0;
END //

-- exec CRM_MonthSettle_Audit 'yyyy', 'MM', WareHouseID, 'begin', 'end', uid → table 0: the code (0 done, -1
-- refused, -2 bills not audited); then on -2 those bills (ObjectID, BillCode, BillType), on 0 the figures.
CREATE PROCEDURE CRM_MonthSettle_Audit(IN p_Year VARCHAR(4), IN p_Month VARCHAR(2), IN p_WareHouseID BIGINT, IN p_Begin DATETIME,
  IN p_End DATETIME, IN p_UserID BIGINT)
BEGIN
  CALL StorageMonthSettle(p_Year, p_Month, p_WareHouseID, p_Begin, p_End, p_UserID, @r, @id);
  SELECT @r;
  IF @r = -2 THEN
    SELECT * FROM tmp_monthbill ORDER BY ObjectID;
  ELSEIF @r = 0 THEN
    CALL CRMpGet_MonthSettle_Search(p_WareHouseID, p_Year, p_Month);
  END IF;
  DROP TEMPORARY TABLE IF EXISTS tmp_monthbill;
END //

-- exec CRMpGet_MonthSettle_Last WareHouseID → the last close's month "yyyy-MM" and end time; -2 when none.
CREATE PROCEDURE CRMpGet_MonthSettle_Last(IN p_WareHouseID BIGINT)
BEGIN
  IF EXISTS (SELECT 1 FROM MonthSettle WHERE WareHouseID = p_WareHouseID) THEN
    SELECT CONCAT(Year, '-', Month) AS LastMonth, EndTime FROM MonthSettle WHERE WareHouseID = p_WareHouseID ORDER BY Year DESC, Month DESC LIMIT 1;
  ELSE
    SELECT '-2' AS LastMonth, NULL AS EndTime;
  END IF;
END //

-- exec CRMpGet_WareHouseBill_FirstTime WareHouseID → the date of the warehouse's first bill (NULL: none).
CREATE PROCEDURE CRMpGet_WareHouseBill_FirstTime(IN p_WareHouseID BIGINT)
BEGIN
  SELECT MIN(d) FROM (SELECT MIN(BillDate) d FROM WareHouseBill WHERE WareHouseID = p_WareHouseID
                      UNION ALL SELECT MIN(BillDate) FROM CountingBill WHERE WareHouseID = p_WareHouseID) t;
END //

-- exec CRM_MonthSettle_Del WareHouseID, 'yyyy', 'MM', uid → 0, or -1 no such close, -2 a later month is
-- closed, -3 it is the warehouse's initialization.
CREATE PROCEDURE CRM_MonthSettle_Del(IN p_WareHouseID BIGINT, IN p_Year VARCHAR(4), IN p_Month VARCHAR(2), IN p_UserID BIGINT)
BEGIN
  DECLARE v_id BIGINT;
  DECLARE v_initia INT;
  SELECT ObjectID, IsInitia INTO v_id, v_initia FROM MonthSettle WHERE WareHouseID = p_WareHouseID AND Year = p_Year AND Month = LPAD(p_Month, 2, '0');
  IF v_id IS NULL THEN SELECT -1;
  ELSEIF EXISTS (SELECT 1 FROM MonthSettle WHERE WareHouseID = p_WareHouseID AND CONCAT(Year, Month) > CONCAT(p_Year, LPAD(p_Month, 2, '0'))) THEN SELECT -2;
  ELSEIF v_initia = 1 THEN SELECT -3;
  ELSE
    DELETE FROM MonthSettleDetail WHERE MonthSettleID = v_id;
    DELETE FROM MonthSettle WHERE ObjectID = v_id;
    SELECT 0;
  END IF;
END //

-- exec CRM_WareHouse_Initia 'yyyy', 'MM', WareHouseID, 'begin', 'end', uid → 0, or -1 no such warehouse,
-- -2 it has bills or a close already. The month becomes the warehouse's first close, its stock the closing.
CREATE PROCEDURE CRM_WareHouse_Initia(IN p_Year VARCHAR(4), IN p_Month VARCHAR(2), IN p_WareHouseID BIGINT, IN p_Begin DATETIME,
  IN p_End DATETIME, IN p_UserID BIGINT)
main: BEGIN
  IF NOT EXISTS (SELECT 1 FROM WareHouse WHERE ObjectID = p_WareHouseID) THEN SELECT -1; LEAVE main; END IF;
  IF EXISTS (SELECT 1 FROM WareHouseBill WHERE WareHouseID = p_WareHouseID OR InWarehouseID = p_WareHouseID)
     OR EXISTS (SELECT 1 FROM CountingBill WHERE WareHouseID = p_WareHouseID)
     OR EXISTS (SELECT 1 FROM MonthSettle WHERE WareHouseID = p_WareHouseID) THEN
    SELECT -2;
    LEAVE main;
  END IF;
  INSERT INTO MonthSettle (WareHouseID, Year, Month, BeginTime, EndTime, IsInitia, CreateUserID)
  VALUES (p_WareHouseID, p_Year, LPAD(p_Month, 2, '0'), p_Begin, p_End, 1, p_UserID);
  INSERT INTO MonthSettleDetail (MonthSettleID, CommodityID, BatchNumber, BeginAmount, InAmount, OutAmount, EndAmount)
  SELECT LAST_INSERT_ID(), CommodityID, BatchNumber, StorageAmount, 0, 0, StorageAmount FROM WareHouseInventory WHERE WareHouseID = p_WareHouseID;
  SELECT 0;
END //

DELIMITER ;

-- ---------------------------------------------------------------- seed rows
-- Dates count from the day the schema is loaded: M0 is this month, M1 the month before ...
-- 总仓 (batches and shelf life) was initialized with M2, 车销一号仓 with M3 and closed M2; 新仓库 is
-- empty and not initialized. Bills of each kind: audited and being edited 报损/报溢 bills (one of
-- 总仓's in M1 keeps M1 from being closed until it is audited), a transfer 总仓 → 车销一号仓, a
-- sale and a return, counting bills (two audited in 总仓, whose counts raised and closed stock
-- alarms, one being edited in 车销一号仓).

SET @m0 = DATE(DATE_FORMAT(NOW(), '%Y-%m-01'));
SET @m1 = @m0 - INTERVAL 1 MONTH, @m2 = @m0 - INTERVAL 2 MONTH, @m3 = @m0 - INTERVAL 3 MONTH;
SET @t1 = DATE_FORMAT(@m0, '%Y-%m'), @t2 = DATE_FORMAT(@m1, '%Y-%m'), @t3 = DATE_FORMAT(@m2, '%Y-%m'),
    @t4 = DATE_FORMAT(@m3, '%Y-%m'), @t5 = DATE_FORMAT(@m0 - INTERVAL 4 MONTH, '%Y-%m'), @t6 = DATE_FORMAT(@m0 - INTERVAL 5 MONTH, '%Y-%m');

-- BaseInfo's master rows (db/040_baseinfo.sql): 总仓 and 李业务's 车销一号仓; 清泉矿泉水, 可乐, 方便面 and
-- 好味苏打饼干 in stock, 晨光纯牛奶 and 晨光酸奶 not; 思明便利店 buys from the 车销一号仓.
SET @w1 = (SELECT ObjectID FROM WareHouse WHERE Code = 'CK001'), @w2 = (SELECT ObjectID FROM WareHouse WHERE Code = 'CK002');
SET @c1 = (SELECT ObjectID FROM Commodity WHERE CommodityCode = 'SP0003'), @c2 = (SELECT ObjectID FROM Commodity WHERE CommodityCode = 'SP0005'),
    @c3 = (SELECT ObjectID FROM Commodity WHERE CommodityCode = 'SP0006'), @c4 = (SELECT ObjectID FROM Commodity WHERE CommodityCode = 'SP0004'),
    @c5 = (SELECT ObjectID FROM Commodity WHERE CommodityCode = 'SP0001'), @c6 = (SELECT ObjectID FROM Commodity WHERE CommodityCode = 'SP0002');
SET @k1 = (SELECT ObjectID FROM ContactUnit WHERE Code = 'MD001');

-- opening stock, come in in M3
INSERT INTO WareHouseInventory (WareHouseID, CommodityID, BatchNumber, StorageAmount, Price, TotalCost, ProductDateTime, QualityAss, Unit, GoBadDate) VALUES
 (@w1, @c1, 'B001', 300, 1, 300, @m3, 12, '月', @m3 + INTERVAL 12 MONTH),
 (@w1, @c2, 'B002', 200, 2, 400, @m3, 12, '月', @m3 + INTERVAL 12 MONTH),
 (@w1, @c3, 'B003', 100, 2.5, 250, @m3, 6, '月', @m3 + INTERVAL 6 MONTH),
 (@w1, @c4, 'B004', 80, 4, 320, @m3, 9, '月', @m3 + INTERVAL 9 MONTH),
 (@w2, @c1, '', 150, 1, 150, NULL, 0, NULL, NULL),
 (@w2, @c2, '', 120, 2, 240, NULL, 0, NULL, NULL),
 (@w2, @c4, '', 60, 4, 240, NULL, 0, NULL, NULL);
INSERT INTO WareHouseBatch (WareHouseID, CommodityID, Name, Amount)
SELECT WareHouseID, CommodityID, @t4, StorageAmount FROM WareHouseInventory;

DELIMITER //
-- A seed bill (lines as CRM_WareHouseBill_Save takes them), audited when p_Audit.
CREATE PROCEDURE StorageSeedBill(IN p_Type INT, IN p_Date DATETIME, IN p_WareHouseID BIGINT, IN p_ContactID BIGINT, IN p_Reason VARCHAR(200),
  IN p_Audit INT, IN p_Created INT, IN p_SourceID BIGINT, IN p_Rows LONGTEXT, OUT p_ID BIGINT)
BEGIN
  SET p_ID = NEXT VALUE FOR StorageBillSeq;
  INSERT INTO WareHouseBill (ObjectID, BillCode, BillType, BillDate, WareHouseID, ContactID, Reason, Principal, CreatedType, SourceID, CreateUserID, ModifyUserID)
  SELECT p_ID, StorageBillCode(CodeHead, p_Date), p_Type, p_Date, p_WareHouseID, p_ContactID, p_Reason, '系统管理员', p_Created, p_SourceID, 1, 1
    FROM WareHouseBillTypeName WHERE BillType = p_Type;
  CALL StorageParseRows(p_Rows);
  INSERT INTO WareHouseBillDetail (WareHouseBillID, CommodityID, BatchNumber, Amount, Price)
  SELECT p_ID, f1, IFNULL(f2, ''), f3, f4 FROM tmp_rows ORDER BY RowNo;
  DROP TEMPORARY TABLE tmp_rows;
  IF p_Audit = 1 THEN CALL StorageBillAudit(p_ID, 1, NULL, @r); END IF;
END //
-- A seed counting bill of one warehouse: lines (CommodityID, BatchNumber, count), counted in the month
-- the stock came in (M3, ActualAmount4), audited when p_Audit.
CREATE PROCEDURE StorageSeedCounting(IN p_Date DATETIME, IN p_WareHouseID BIGINT, IN p_CountCom VARCHAR(50), IN p_Audit INT, IN p_Rows LONGTEXT, OUT p_ID BIGINT)
BEGIN
  SET p_ID = NEXT VALUE FOR StorageBillSeq;
  INSERT INTO CountingBill (ObjectID, BillCode, BillDate, WareHouseID, CountType, CountCom, Principal, CreateUserID, ModifyUserID)
  VALUES (p_ID, StorageBillCode('PD', p_Date), p_Date, p_WareHouseID, '静态盘点', p_CountCom, '系统管理员', 1, 1);
  CALL StorageParseRows(p_Rows);
  INSERT INTO CountingBillDetail (CountingBillID, CommodityID, BatchNumber, AccountAmount, ActualAmount4, ActualAmountTitle1, ActualAmountTitle2,
         ActualAmountTitle3, ActualAmountTitle4, ActualAmountTitle5, ActualAmountTitle6, Price)
  SELECT p_ID, f1, IFNULL(f2, ''), IFNULL(i.StorageAmount, 0), IFNULL(f3, 0), @t1, @t2, @t3, @t4, @t5, @t6, IFNULL(i.Price, 0)
    FROM tmp_rows LEFT JOIN WareHouseInventory i ON i.WareHouseID = p_WareHouseID AND i.CommodityID = f1 AND i.BatchNumber = IFNULL(f2, '')
   ORDER BY RowNo;
  DROP TEMPORARY TABLE tmp_rows;
  IF p_Audit = 1 THEN CALL StorageCountingAudit(p_ID, 1, @r); END IF;
END //
DELIMITER ;

INSERT INTO MonthSettle (WareHouseID, Year, Month, BeginTime, EndTime, IsInitia, CreateUserID)
VALUES (@w1, YEAR(@m2), DATE_FORMAT(@m2, '%m'), @m2, @m1 - INTERVAL 1 SECOND, 1, 1);
INSERT INTO MonthSettleDetail (MonthSettleID, CommodityID, BatchNumber, BeginAmount, EndAmount)
SELECT LAST_INSERT_ID(), CommodityID, BatchNumber, StorageAmount, StorageAmount FROM WareHouseInventory WHERE WareHouseID = @w1;
INSERT INTO MonthSettle (WareHouseID, Year, Month, BeginTime, EndTime, IsInitia, CreateUserID)
VALUES (@w2, YEAR(@m3), DATE_FORMAT(@m3, '%m'), @m3, @m2 - INTERVAL 1 SECOND, 1, 1);
INSERT INTO MonthSettleDetail (MonthSettleID, CommodityID, BatchNumber, BeginAmount, EndAmount)
SELECT LAST_INSERT_ID(), CommodityID, BatchNumber, StorageAmount, StorageAmount FROM WareHouseInventory WHERE WareHouseID = @w2;

-- 车销一号仓: M2 (closed), M1
CALL StorageSeedBill(-1, @m2 + INTERVAL 9 DAY + INTERVAL 10 HOUR, @w2, 0, '运输破损', 1, 1, 0, CONCAT(@c2, '%@#%@#10%@#2'), @b);
CALL StorageSeedBill(1, @m2 + INTERVAL 14 DAY + INTERVAL 10 HOUR, @w2, 0, '盘点多出', 1, 1, 0, CONCAT(@c4, '%@#%@#5%@#4'), @b);
CALL StorageSeedBill(-4, @m2 + INTERVAL 19 DAY + INTERVAL 10 HOUR, @w2, @k1, '销售', 1, 1, 0, CONCAT(@c1, '%@#%@#30%@#1'), @b);
CALL StorageMonthSettle(YEAR(@m2), DATE_FORMAT(@m2, '%m'), @w2, @m2 - INTERVAL 1 SECOND, @m1 - INTERVAL 1 SECOND, 1, @r, @id);
CALL StorageSeedBill(5, @m1 + INTERVAL 2 DAY + INTERVAL 10 HOUR, @w2, @k1, '客户退货', 1, 1, 0, CONCAT(@c1, '%@#%@#5%@#1'), @b);
CALL StorageSeedBill(-1, @m1 + INTERVAL 11 DAY + INTERVAL 10 HOUR, @w2, 0, '过期', 1, 1, 0, CONCAT(@c4, '%@#%@#3%@#4'), @b);
-- 总仓: M1 (one bill not audited), M0
CALL StorageSeedBill(1, @m1 + INTERVAL 4 DAY + INTERVAL 10 HOUR, @w1, 0, '供应商赠送', 1, 1, 0, CONCAT(@c1, '%@#B001%@#20%@#1'), @b);
CALL StorageSeedBill(-1, @m1 + INTERVAL 9 DAY + INTERVAL 10 HOUR, @w1, 0, '包装破损', 0, 1, 0, CONCAT(@c2, '%@#B002%@#5%@#2'), @b);
CALL StorageSeedBill(-1, @m0 + INTERVAL 1 HOUR, @w1, 0, '受潮', 1, 1, 0, CONCAT(@c3, '%@#B003%@#10%@#2.5'), @b);
CALL StorageSeedBill(1, @m0 + INTERVAL 2 HOUR, @w1, 0, '盘点多出', 0, 1, 0, CONCAT(@c4, '%@#B004%@#6%@#4'), @b);
CALL StorageSeedBill(-1, @m0 + INTERVAL 3 HOUR, @w1, 0, '样品领用', 0, 1, 0, CONCAT(@c1, '%@#B001%@#2%@#1@@@', @c2, '%@#B002%@#3%@#2'), @b);

-- the transfer 总仓 → 车销一号仓 and its issue and receipt bills
SET @a1 = NEXT VALUE FOR StorageBillSeq;
INSERT INTO AllotBill (ObjectID, BillCode, UpdateTime, OutWarehouseID, InWarehouseID, OperatorID, Operator, Checker, CheckDateTime, Reason, State)
VALUES (@a1, StorageBillCode('DB', @m0 + INTERVAL 4 HOUR), @m0 + INTERVAL 4 HOUR, @w1, @w2, 1, '系统管理员', '系统管理员', @m0 + INTERVAL 4 HOUR, '车销补货', 2);
INSERT INTO AllotBillDetail (AllotBillID, CommodityID, AllotAmount, OutBatch, InBatch, OutCostPrice) VALUES (@a1, @c1, 50, 'B001', '', 1);
CALL StorageSeedBill(-2, @m0 + INTERVAL 4 HOUR, @w1, 0, '车销补货', 1, 2, @a1, CONCAT(@c1, '%@#B001%@#50%@#1'), @b);
UPDATE WareHouseBill SET InWarehouseID = @w2 WHERE ObjectID = @b;
CALL StorageSeedBill(2, @m0 + INTERVAL 4 HOUR, @w2, 0, '车销补货', 1, 2, @a1, CONCAT(@c1, '%@#%@#50%@#1'), @b);

-- counting bills: 饼干 counted short (alarm), then back and 方便面 short (alarm); 车销一号仓's being edited
CALL StorageSeedCounting(@m0 + INTERVAL 5 HOUR, @w1, '选择商品', 1, CONCAT(@c4, '%@#B004%@#20'), @b);
CALL StorageSeedCounting(@m0 + INTERVAL 6 HOUR, @w1, '选择商品', 1, CONCAT(@c4, '%@#B004%@#86@@@', @c3, '%@#B003%@#25'), @b);
CALL StorageSeedCounting(@m0 + INTERVAL 7 HOUR, @w2, '所有商品', 0, CONCAT(@c1, '%@#%@#175@@@', @c2, '%@#%@#108@@@', @c3, '%@#%@#0@@@', @c4, '%@#%@#60@@@', @c5, '%@#%@#0@@@', @c6, '%@#%@#0'), @b);
-- the boxes counted, as the stocktake reports read them (natural, standard, assessed)
UPDATE CountingBill SET NaturalBox = 1, NormalBox = 1, CheckBox = 1 WHERE BillDate = @m0 + INTERVAL 5 HOUR;
UPDATE CountingBill SET NaturalBox = 4.5, NormalBox = 4, CheckBox = 4 WHERE BillDate = @m0 + INTERVAL 6 HOUR;
UPDATE CountingBill SET NaturalBox = 14.5, NormalBox = 14, CheckBox = 13.5 WHERE BillDate = @m0 + INTERVAL 7 HOUR;

-- the seed lines of batches take the batch's production and expiry dates
UPDATE WareHouseBillDetail d JOIN WareHouseBill b ON b.ObjectID = d.WareHouseBillID
  JOIN WareHouseInventory i ON i.WareHouseID = b.WareHouseID AND i.CommodityID = d.CommodityID AND i.BatchNumber = d.BatchNumber
   SET d.ProductDateTime = i.ProductDateTime, d.QualityAss = i.QualityAss, d.Unit = i.Unit, d.GoBadDate = i.GoBadDate
 WHERE d.BatchNumber <> '';

DROP PROCEDURE StorageSeedBill;
DROP PROCEDURE StorageSeedCounting;

-- the dictionaries and settings the counting bill and the month close read (DateUnit: BaseInfo's)
INSERT IGNORE INTO DataDictionary (KeyWord, DisplayName, IsFlag) VALUES
 ('CountType', '盘点类型', 0), ('SelectType', '盘点商品', 0), ('CommodityShape', '商品形态', 1);
INSERT INTO DataDictionaryDetail (ID, DisplayName)
SELECT d.ObjectID, v.Name FROM DataDictionary d JOIN (
  SELECT 'CountType' k, '静态盘点' Name, 1 n UNION ALL SELECT 'CountType', '动态盘点', 2
  UNION ALL SELECT 'SelectType', '所有商品', 1 UNION ALL SELECT 'SelectType', '账面数量不为零', 2 UNION ALL SELECT 'SelectType', '选择商品', 3
  UNION ALL SELECT 'CommodityShape', '正常品', 1 UNION ALL SELECT 'CommodityShape', '促销品', 2) v ON v.k = d.KeyWord
 WHERE NOT EXISTS (SELECT 1 FROM DataDictionaryDetail x WHERE x.ID = d.ObjectID AND x.DisplayName = v.Name)
 ORDER BY d.ObjectID, v.n;
INSERT INTO SystemParm (Type, KeyWord, DisplayName, InstallValue, DefaultValue, Memo)
SELECT '库存', v.k, v.n, v.i, '0', v.m FROM (
  SELECT 3 k, '月结时间' n, '0' i, '每月月结的日子，0 为月末' m UNION ALL
  SELECT 9, '盘点单过滤条件', '-1', '-1 本月，0 本周，N 最近N张') v
 WHERE NOT EXISTS (SELECT 1 FROM SystemParm p WHERE p.KeyWord = v.k);

-- The menu rights of StorageManage (010): the module (its class carries no key: the GUID is checked by
-- nothing) and every [Auth] FunctionKey under it, given to the administrators' role.
INSERT INTO MenuPopedom (ObjectID, CreateUserID, GUID, MenuName, Memo, Decribe, PMenuID, Flag, Description) VALUES
 (100, -1, '1FCCEE0D-0AFD-4E9C-A651-6A153CC417C2', '库存管理模块', 'StorageManage.StorageManageModule', '库存管理模块', 0, 0, '');
INSERT INTO MenuPopedom (CreateUserID, GUID, MenuName, Memo, Decribe, PMenuID, Flag, Description) VALUES
 (-1, 'C456F963-5D89-4ea7-A531-F36D5A9C337B', '出入库单据查询', 'StorageManage.BillSearchForm', '出入库单据查询', 100, 0, ''),
 (-1, '422BB1F6-05FF-4506-A893-3A24622961FE', '库存查询', 'StorageManage.StorageSearchBatchListForm', '库存查询', 100, 0, ''),
 (-1, '5D2B1C6B-504B-4fa1-B651-9207D32C19F6', '库存报警', 'StorageManage.StorageWarmForm', '库存报警', 100, 0, ''),
 (-1, '792AFF15-B626-4A66-AB77-99D89095C765', '库存月结查询', 'StorageManage.Forms.MonthSettleForm', '库存月结查询', 100, 0, ''),
 (-1, '6DB87CDA-5CA4-4532-A2D8-C3B13DC918A4', '库房盘点编辑', 'StorageManage.Forms.CountingBillForm.EditRight, StorageManage.Forms.MonthSettleForm.EditRight', '库房盘点编辑、仓库月结编辑', 100, 0, ''),
 (-1, '333B54A1-1B67-45E3-BAD5-0E27F1EF69D6', '库房盘点审核', 'StorageManage.Forms.CountingBillForm.AuditRight, StorageManage.Forms.MonthSettleForm.AuditRight', '库房盘点审核、仓库月结取消', 100, 0, ''),
 (-1, '06FA8815-CAA2-4183-912C-C93FEDE30AF3', '库房盘点查看', 'StorageManage.Forms.CountingBillForm', '库房盘点查看', 100, 0, ''),
 (-1, '8FE46B18-DA00-4F77-9042-BA071325EB0A', '盘点出入库单查看', 'StorageManage.Forms.CountingForm', '盘点出入库单查看', 100, 0, ''),
 (-1, '9942D149-9003-4b08-BAE5-91A5CDC28736', '库房报损查看', 'StorageManage.Forms.StockLoseForm', '库房报损查看', 100, 0, ''),
 (-1, '41C96632-F10B-4A7F-A67A-8ED2D21CB5B6', '库房报损编辑', 'StorageManage.Forms.StockLoseForm.EditRight', '库房报损编辑', 100, 0, ''),
 (-1, 'D0E4827D-F50F-4E6E-8B24-57EDFC733D4B', '库房报损审核', 'StorageManage.Forms.StockLoseForm.AuditRight', '库房报损审核', 100, 0, ''),
 (-1, '33E08F43-3A3B-4d8e-BC2E-73EC36862CAC', '库房报溢查看', 'StorageManage.Forms.StockSpillForm', '库房报溢查看', 100, 0, ''),
 (-1, 'E633A7E2-A8D6-4A52-A364-5FAB2671BB5F', '库房报溢编辑', 'StorageManage.Forms.StockSpillForm.EditRight', '库房报溢编辑', 100, 0, ''),
 (-1, '9F127394-5089-4222-879A-92A8E829FB31', '库房报溢审核', 'StorageManage.Forms.StockSpillForm.AuditRight', '库房报溢审核', 100, 0, ''),
 (-1, 'EBA46268-FD03-4B7B-BACE-51C532F2ADC4', '调拨出入单查看', 'StorageManage.Forms.StorageSendURLForm', '调拨出入单查看', 100, 0, '');
INSERT INTO Role_Re_MenuPopedom (CreateUserID, RoleID, MenuPopedomID, Flag, Description, FranchiserID, AccountID)
SELECT -1, 1, m.ObjectID, 0, '', 1, 1 FROM MenuPopedom m WHERE m.Memo LIKE 'StorageManage.%' ORDER BY m.ObjectID;
