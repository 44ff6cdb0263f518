-- Purchase (006) and ReportForms (007). 订单解冻查询 (Purchase.DAO.FranchiserBlockDAO) runs SaleManage's
-- frozen-order procedures (db/070_sales.sql). The sales reports read the sell orders (db/050_systeminfo.sql's
-- SellOrder, db/070_sales.sql's lines and delivery bills) as 销售订单明细查询 (SaleDetailSearch) lists them:
-- the audited, uncancelled orders' lines by order date. "uid" parameters are accepted and not used.
SET NAMES utf8mb4;

DELIMITER //

-- The sales of each goods in the audited, uncancelled orders dated p_From..p_To (whole days) of customer
-- p_ContactID, the lines that warehouse p_WareHouseID delivered (an audited delivery bill's line; 0: any),
-- most money first: the orders, the amounts ordered and sent, the money (amount × price).
CREATE PROCEDURE ReportSalesByGoods(IN p_From DATETIME, IN p_To DATETIME, IN p_ContactID BIGINT, IN p_WareHouseID BIGINT)
BEGIN
  SELECT od.CommodityID, cm.CommodityCode, cm.CommodityName, cm.CommodityUOM, COUNT(DISTINCT o.ObjectID) AS OrderCount,
         SUM(od.SellAmount) AS SellAmount, SUM(od.SendedAmount) AS SendedAmount, SUM(od.SellAmount * od.SalePrice) AS Money
    FROM SellOrderDetail od JOIN SellOrder o ON o.ObjectID = od.SellOrderID LEFT JOIN Commodity cm ON cm.ObjectID = od.CommodityID
   WHERE o.BillStatus = 2 AND o.IsCancel = 0 AND o.BillDate >= DATE(p_From) AND o.BillDate < DATE(p_To) + INTERVAL 1 DAY
     AND (p_ContactID = 0 OR o.ContactID = p_ContactID)
     AND (p_WareHouseID = 0 OR EXISTS (SELECT 1 FROM DeliverBillDetail dd JOIN DeliverBill d ON d.ObjectID = dd.DeliverBillID
                                        WHERE dd.SellOrderDetailID = od.ObjectID AND dd.WareHouseID = p_WareHouseID AND d.BillStatus = 2))
   GROUP BY od.CommodityID, cm.CommodityCode, cm.CommodityName, cm.CommodityUOM
   ORDER BY Money DESC, od.CommodityID;
END //

-- exec CRMpGet_CommodityRank ContactID, WareHouseID (0: all), 'from', 'to', uid (商品销售排行)
CREATE PROCEDURE CRMpGet_CommodityRank(IN p_ContactID BIGINT, IN p_WareHouseID BIGINT, IN p_From DATETIME, IN p_To DATETIME,
  IN p_UserID BIGINT)
BEGIN
  CALL ReportSalesByGoods(p_From, p_To, p_ContactID, p_WareHouseID);
END //

-- exec CRMpGet_SaleMonthReport 'yyyy-M', uid (销售月报): the month's sales by goods.
CREATE PROCEDURE CRMpGet_SaleMonthReport(IN p_Month VARCHAR(10), IN p_UserID BIGINT)
BEGIN
  DECLARE v_from DATE DEFAULT STR_TO_DATE(CONCAT(p_Month, '-1'), '%Y-%c-%e');
  CALL ReportSalesByGoods(v_from, LAST_DAY(v_from), 0, 0);
END //

-- exec CRMpGet_CostPrice 'from', 'to' (商品销售成本): each line of the audited, uncancelled orders dated
-- p_From..p_To (whole days): the goods sold to the customer by the salesman, the money (amount × price),
-- the cost at the goods' reference cost price (Commodity.Price, 参考成本价) and the profit.
CREATE PROCEDURE CRMpGet_CostPrice(IN p_From DATETIME, IN p_To DATETIME)
BEGIN
  SELECT o.BillDate AS Date, CONCAT('销售【', cm.CommodityName, '】给【', IFNULL(c.UName, ''), '】:', IFNULL(o.BusinessMan, '')) AS Sumary,
         od.SellAmount * od.SalePrice AS Price, od.SellAmount * cm.Price AS Cost, od.SellAmount * (od.SalePrice - cm.Price) AS Profit,
         c.UName AS Company
    FROM SellOrderDetail od JOIN SellOrder o ON o.ObjectID = od.SellOrderID JOIN Commodity cm ON cm.ObjectID = od.CommodityID
    LEFT JOIN ContactUnit c ON c.ObjectID = o.ContactID
   WHERE o.BillStatus = 2 AND o.IsCancel = 0 AND o.BillDate >= DATE(p_From) AND o.BillDate < DATE(p_To) + INTERVAL 1 DAY
   ORDER BY o.BillDate, od.ObjectID;
END //

-- exec CRMpGet_CheckBillSearch 'code', WareHouseID, PrincipalID, AuditID, BillStatus (0: any), 'from', 'to' (盘点单查询):
-- StorageManage's counting bills (db/060_storage.sql) whose code has the text, of the warehouse, made and audited by the users
-- (their names, as the bill keeps them), in the state, entered p_From..p_To (whole days); CRMpGet_CountingBill_Query's
-- columns.
CREATE PROCEDURE CRMpGet_CheckBillSearch(IN p_BillCode VARCHAR(50), IN p_WareHouseID BIGINT, IN p_PrincipalID BIGINT,
  IN p_AuditID BIGINT, IN p_BillStatus INT, IN p_From DATETIME, IN p_To DATETIME)
BEGIN
  SELECT b.ObjectID, b.BillCode, b.BillDate, b.WareHouseID, w.CName AS `WareHouse$CName`, b.CountType, b.CountCom, b.Principal,
         b.BillStatus, b.Auditby, b.AuditDate, b.Description
    FROM CountingBill b JOIN WareHouse w ON w.ObjectID = b.WareHouseID
   WHERE b.BillCode LIKE CONCAT('%', IFNULL(p_BillCode, ''), '%') AND (p_WareHouseID = 0 OR b.WareHouseID = p_WareHouseID)
     AND (p_PrincipalID = 0 OR b.Principal = (SELECT Name FROM UserInfo WHERE ObjectID = p_PrincipalID))
     AND (p_AuditID = 0 OR b.Auditby = (SELECT Name FROM UserInfo WHERE ObjectID = p_AuditID))
     AND (p_BillStatus = 0 OR b.BillStatus = p_BillStatus)
     AND b.BillDate >= DATE(p_From) AND b.BillDate < DATE(p_To) + INTERVAL 1 DAY
   ORDER BY b.BillDate, b.ObjectID;
END //

DELIMITER ;

-- ---------------------------------------------------------------- seed rows
-- Sales of the two months before this one (this month's are db/070_sales.sql's): audited orders of the demo
-- franchiser to 湖里分销 and 思明便利店, sent in full the next day by audited delivery bills (history: the
-- stock and its bills begin later), from 总仓 but one from 车销一号仓; 李业务 the salesman.
SET @man = (SELECT ObjectID FROM UserInfo WHERE UserName = 'clerk'), @admin = (SELECT ObjectID FROM UserInfo WHERE UserName = 'admin');
SET @manName = (SELECT Name FROM UserInfo WHERE ObjectID = @man), @adminName = (SELECT Name FROM UserInfo WHERE ObjectID = @admin);
INSERT INTO SellOrder (BillCode, BillDate, FranchiserID, CreateUserID, BillStatus, IsSend, ContactID, BusinessManID, BusinessMan,
                       OrderType, Payment, DeliveryPoint, Description, Principal, Auditby, AuditDate)
SELECT CONCAT('XS', DATE_FORMAT(t.d, '%Y%m'), t.n), t.d, 1, @admin, 2, 1, c.ObjectID, @man, @manName, '直销', '月结', c.Address, '',
       @adminName, @adminName, t.d
  FROM (SELECT '8001' AS n, DATE_FORMAT(CURDATE() - INTERVAL 2 MONTH, '%Y-%m-08') AS d, 'FX001' AS c
        UNION ALL SELECT '8002', DATE_FORMAT(CURDATE() - INTERVAL 2 MONTH, '%Y-%m-20'), 'MD001'
        UNION ALL SELECT '8003', DATE_FORMAT(CURDATE() - INTERVAL 1 MONTH, '%Y-%m-05'), 'MD001'
        UNION ALL SELECT '8004', DATE_FORMAT(CURDATE() - INTERVAL 1 MONTH, '%Y-%m-15'), 'FX001'
        UNION ALL SELECT '8005', DATE_FORMAT(CURDATE() - INTERVAL 1 MONTH, '%Y-%m-25'), 'MD001') t
  JOIN ContactUnit c ON c.Code = t.c ORDER BY t.d;
INSERT INTO SellOrderDetail (SellOrderID, CommodityID, CommodityUOM, SellAmount, SendedAmount, SalePrice, CommodityShape)
SELECT o.ObjectID, c.ObjectID, c.CommodityUOM, t.a, t.a, c.SalePrice, '正常品'
  FROM (SELECT '8001' AS n, 'SP0001' AS g, 48 AS a UNION ALL SELECT '8001', 'SP0006', 30 UNION ALL SELECT '8002', 'SP0003', 96
        UNION ALL SELECT '8003', 'SP0001', 24 UNION ALL SELECT '8003', 'SP0003', 48 UNION ALL SELECT '8004', 'SP0002', 40
        UNION ALL SELECT '8004', 'SP0004', 20 UNION ALL SELECT '8005', 'SP0005', 60) t
  JOIN SellOrder o ON o.BillCode LIKE CONCAT('XS______', t.n) JOIN Commodity c ON c.CommodityCode = t.g ORDER BY o.ObjectID, c.ObjectID;
INSERT INTO DeliverBill (BillCode, BillDate, BillStatus, BusinessManID, BusinessMan, Description, PrincipalID, Principal, Auditby,
                         AuditDate, CreateUserID, ModifyUserID, FranchiserID, AccountID)
SELECT CONCAT('FH', DATE_FORMAT(o.BillDate + INTERVAL 1 DAY, '%Y%m%d'), '801'), o.BillDate + INTERVAL 1 DAY, 2, @man, @manName, '',
       @admin, @adminName, @adminName, o.BillDate + INTERVAL 1 DAY, @admin, @admin, 1, 1
  FROM SellOrder o WHERE o.BillCode LIKE 'XS______800_' ORDER BY o.ObjectID;
INSERT INTO DeliverBillDetail (DeliverBillID, SellOrderDetailID, WareHouseID, ProductionDate, SellAmount, SendedAmount, OughtAmount,
                               FactAmount, IsFlag, SalePrice, Money, CreateUserID, ModifyUserID, CommodityShape)
SELECT d.ObjectID, od.ObjectID, w.ObjectID, DATE_FORMAT(o.BillDate, '%Y-%m'), od.SellAmount, 0, od.SellAmount, od.SellAmount, 1,
       od.SalePrice, od.SellAmount * od.SalePrice, @admin, @admin, '正常品'
  FROM SellOrder o JOIN SellOrderDetail od ON od.SellOrderID = o.ObjectID
  JOIN DeliverBill d ON d.BillCode = CONCAT('FH', DATE_FORMAT(o.BillDate + INTERVAL 1 DAY, '%Y%m%d'), '801')
  JOIN WareHouse w ON w.Code = IF(o.BillCode LIKE '%8004', 'CK002', 'CK001')
 WHERE o.BillCode LIKE 'XS______800_' ORDER BY od.ObjectID;

-- The menu rights of the reports (007): the module (its class carries no key: the GUID is checked by
-- nothing) and their [Auth] FunctionKeys under it, given to the administrators' role.
INSERT INTO MenuPopedom (ObjectID, CreateUserID, GUID, MenuName, Memo, Decribe, PMenuID, Flag, Description) VALUES
 (300, -1, '782EAD69-73F9-4384-97BC-ECA43962BF5C', '报表管理模块', 'Report.ReportModule', '报表管理模块', 0, 0, '');
INSERT INTO MenuPopedom (CreateUserID, GUID, MenuName, Memo, Decribe, PMenuID, Flag, Description) VALUES
 (-1, 'B9CBF554-2108-461A-8865-6A9290B07895', '商品销售排行查询', 'Report.Forms.SaleGoodsList', '商品销售排行查询', 300, 0, ''),
 (-1, '8BF1A897-6AF1-4182-9FFA-AB843B9AB54B', '销售月报查询', 'Report.Forms.SaleMonthReport', '销售月报查询', 300, 0, '');
INSERT INTO Role_Re_MenuPopedom (CreateUserID, RoleID, MenuPopedomID, Flag, Description, FranchiserID, AccountID)
SELECT -1, 1, m.ObjectID, 0, '', 1, 1 FROM MenuPopedom m WHERE m.Memo LIKE 'Report.%' ORDER BY m.ObjectID;
