-- CommonUI (CommonUI/src/DAO): the tables and procedures behind Structure, ConvertStandardDAO,
-- DataDictionaryDao, SystemParmDAO, GetSerialNoDao, RouteInfoDAO, RelatedBillDAO and DisplayRouteDAO.
-- Parameters are positional, in the order the DAOs pass them; the result columns are the ones the
-- DAOs' Build* methods read. "uid" parameters (the current user's ObjectID) are accepted and not used.
-- DataDictionary, DataDictionaryDetail, SystemParm, BillCode and BillCodeDetail are also read and
-- written by 011 SystemInfo (Dictionary, SystemFrm, ReceiptSet), hence CREATE TABLE IF NOT EXISTS.

CREATE TABLE IF NOT EXISTS Structure (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ObjectName VARCHAR(50) NOT NULL,
  PObjectID BIGINT NOT NULL DEFAULT -1,          -- -1: a root of its tree
  RObjectID BIGINT NOT NULL DEFAULT 0,
  StructureID INT NOT NULL DEFAULT 0,            -- CommonUI.Common.StructureType: 0 commodity, 1 contact unit
  ClassType INT NOT NULL DEFAULT 0,              -- 3: 服务处 (BlurryQueryContact)
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FranchiserID BIGINT NOT NULL DEFAULT 0,
  AccountID BIGINT NOT NULL DEFAULT 0,
  KEY IX_Structure_Parent (StructureID, PObjectID)
);

CREATE TABLE IF NOT EXISTS ConvertStandard (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CommodityID BIGINT NOT NULL,
  MUnit VARCHAR(20) NOT NULL DEFAULT '',         -- 1 MUnit = Proportion CommodityUOM
  Proportion INT NOT NULL DEFAULT 1,
  CommodityUOM VARCHAR(20) NULL,
  Description VARCHAR(200) NULL,
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FranchiserID BIGINT NOT NULL DEFAULT 0,
  AccountID BIGINT NOT NULL DEFAULT 0,
  KEY IX_ConvertStandard_Commodity (CommodityID)
);

CREATE TABLE IF NOT EXISTS DataDictionary (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  KeyWord VARCHAR(50) NOT NULL,                  -- WeightUnit, DateUnit, VolUnit, ItemUnit, CommodityShape ...
  DisplayName VARCHAR(100) NULL,
  IsFlag INT NOT NULL DEFAULT 1,                 -- 1: the details may be edited
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FranchiserID BIGINT NOT NULL DEFAULT 0,
  AccountID BIGINT NOT NULL DEFAULT 0,
  UNIQUE KEY UX_DataDictionary_KeyWord (KeyWord)
);

CREATE TABLE IF NOT EXISTS DataDictionaryDetail (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ID BIGINT NOT NULL,                            -- DataDictionary.ObjectID
  DisplayName VARCHAR(100) NULL,
  Description VARCHAR(200) NULL,
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FranchiserID BIGINT NOT NULL DEFAULT 0,
  AccountID BIGINT NOT NULL DEFAULT 0,
  KEY IX_DataDictionaryDetail_ID (ID)
);

CREATE TABLE IF NOT EXISTS SystemParm (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Type VARCHAR(50) NULL,
  KeyWord INT NOT NULL,                          -- CommonUI.Common.SystemOptionType value
  DisplayName VARCHAR(100) NULL,
  InstallValue VARCHAR(200) NULL,                -- '0': not set, DefaultValue applies
  DefaultValue VARCHAR(200) NULL,
  Memo VARCHAR(200) NULL,
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FranchiserID BIGINT NOT NULL DEFAULT 0,
  AccountID BIGINT NOT NULL DEFAULT 0,
  KEY IX_SystemParm_KeyWord (KeyWord)
);

-- 单据编码 (ReceiptSet): one BillCode row per bill (Identify = the bill's name in EnumReceiptType,
-- e.g. 商品), its parts in BillCodeDetail: BType 年 (Length 2 or 4), 月, 日, 通配符 (BValue as
-- given) and 流水号 (Length digits, last).
CREATE TABLE IF NOT EXISTS BillCode (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Identify VARCHAR(50) NOT NULL,
  DisplayName VARCHAR(100) NULL,
  Memo VARCHAR(200) NULL,
  LastBillHead VARCHAR(100) NOT NULL DEFAULT '', -- the code before the serial number, last time one was taken
  LastSerialNO BIGINT NOT NULL DEFAULT 0,
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FranchiserID BIGINT NOT NULL DEFAULT 0,
  AccountID BIGINT NOT NULL DEFAULT 0,
  KEY IX_BillCode_Identify (Identify)
);

CREATE TABLE IF NOT EXISTS BillCodeDetail (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CodeID BIGINT NOT NULL,                        -- BillCode.ObjectID
  OrderNumber INT NOT NULL DEFAULT 0,
  BType VARCHAR(20) NOT NULL,
  Length INT NOT NULL DEFAULT 0,
  BValue VARCHAR(50) NULL,
  Memo VARCHAR(200) NULL,
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FranchiserID BIGINT NOT NULL DEFAULT 0,
  AccountID BIGINT NOT NULL DEFAULT 0,
  KEY IX_BillCodeDetail_Code (CodeID)
);

CREATE TABLE IF NOT EXISTS RouteInfo (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  RouteCode VARCHAR(50) NULL,
  RouteName VARCHAR(100) NULL,
  Description VARCHAR(200) NULL,
  PCenterID BIGINT NOT NULL DEFAULT 0,
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FranchiserID BIGINT NOT NULL DEFAULT 0,
  AccountID BIGINT NOT NULL DEFAULT 0
);

-- 相关单据: bill (MType = CommonUI.Common.BillRelateType value, MID) relates to bill SID, shown under
-- the caption SType (调拨单, 盘点单, 出入库单, 订单发货, 进货到货单, 收货确认, 经销商调拨入库单);
-- SBillType is the EnumReceiptType name the 出入库单 links open. Written by the bill procedures.
CREATE TABLE IF NOT EXISTS RelatedBill (
  ObjectID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  MType INT NOT NULL,
  MID BIGINT NOT NULL,
  SType VARCHAR(50) NOT NULL,
  SID BIGINT NOT NULL,
  SBillCode VARCHAR(50) NULL,
  SBillType VARCHAR(50) NULL,
  CreateUserID BIGINT NOT NULL DEFAULT -1,
  CreateDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyUserID BIGINT NOT NULL DEFAULT -1,
  ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FranchiserID BIGINT NOT NULL DEFAULT 0,
  AccountID BIGINT NOT NULL DEFAULT 0,
  KEY IX_RelatedBill_Master (MType, MID)
);

DELIMITER //

-- ---------------------------------------------------------------- Structure (CommonUI.DAO.Structure)

-- exec CRMpGet_Structure type, uid
CREATE PROCEDURE CRMpGet_Structure(IN p_Type INT, IN p_UserID BIGINT)
BEGIN
  SELECT ObjectID, ObjectName, PObjectID, RObjectID, StructureID, ClassType,
         CreateUserID, CreateDate, ModifyUserID, ModifyDate
    FROM Structure WHERE StructureID = p_Type ORDER BY ObjectID;
END //

-- exec CRMpGet_StructureByID ObjectID
CREATE PROCEDURE CRMpGet_StructureByID(IN p_ObjectID BIGINT)
BEGIN
  SELECT ObjectID, ObjectName, PObjectID, RObjectID, StructureID, ClassType,
         CreateUserID, CreateDate, ModifyUserID, ModifyDate
    FROM Structure WHERE ObjectID = p_ObjectID;
END //

-- exec CRM_Structure_ADD 'ObjectName', PObjectID, RObjectID, StructureID, ClassType, uid, F, A
-- → the new ObjectID; -2 when a sibling of the same tree already has the name.
CREATE PROCEDURE CRM_Structure_ADD(IN p_ObjectName VARCHAR(50), IN p_PObjectID BIGINT, IN p_RObjectID BIGINT,
  IN p_StructureID INT, IN p_ClassType INT, IN p_CreateUserID BIGINT, IN p_FranchiserID BIGINT, IN p_AccountID BIGINT)
BEGIN
  IF EXISTS (SELECT 1 FROM Structure WHERE StructureID = IFNULL(p_StructureID, 0)
              AND PObjectID = IFNULL(p_PObjectID, -1) AND ObjectName = p_ObjectName) THEN
    SELECT -2;
  ELSE
    INSERT INTO Structure (ObjectName, PObjectID, RObjectID, StructureID, ClassType, CreateUserID, CreateDate,
                           ModifyUserID, ModifyDate, FranchiserID, AccountID)
    VALUES (p_ObjectName, IFNULL(p_PObjectID, -1), IFNULL(p_RObjectID, 0), IFNULL(p_StructureID, 0),
            IFNULL(p_ClassType, 0), IFNULL(p_CreateUserID, -1), NOW(), IFNULL(p_CreateUserID, -1), NOW(),
            IFNULL(p_FranchiserID, 0), IFNULL(p_AccountID, 0));
    SELECT LAST_INSERT_ID();
  END IF;
END //

-- exec CRM_Structure_Update ObjectID, 'ObjectName', PObjectID, RObjectID, uid, 'ModifyDate'
-- → '-1' no such node, '-2' changed by someone else since ModifyDate, else the new ModifyDate.
CREATE PROCEDURE CRM_Structure_Update(IN p_ObjectID BIGINT, IN p_ObjectName VARCHAR(50), IN p_PObjectID BIGINT,
  IN p_RObjectID BIGINT, IN p_ModifyUserID BIGINT, IN p_ModifyDate VARCHAR(40))
BEGIN
  DECLARE v_date DATETIME;
  DECLARE v_now DATETIME DEFAULT NOW();
  SELECT ModifyDate INTO v_date FROM Structure WHERE ObjectID = p_ObjectID;
  IF v_date IS NULL THEN
    SELECT '-1';
  ELSEIF CAST(p_ModifyDate AS DATETIME) IS NULL OR v_date <> CAST(p_ModifyDate AS DATETIME) THEN
    SELECT '-2';
  ELSE
    UPDATE Structure SET ObjectName = p_ObjectName, PObjectID = IFNULL(p_PObjectID, PObjectID),
           RObjectID = IFNULL(p_RObjectID, RObjectID), ModifyUserID = IFNULL(p_ModifyUserID, -1), ModifyDate = v_now
     WHERE ObjectID = p_ObjectID;
    SELECT DATE_FORMAT(v_now, '%Y-%m-%d %H:%i:%s');
  END IF;
END //

-- exec CRM_Structure_Del ObjectID → 0 after deleting the node and all nodes below it; -1 no such node.
CREATE PROCEDURE CRM_Structure_Del(IN p_ObjectID BIGINT)
BEGIN
  IF NOT EXISTS (SELECT 1 FROM Structure WHERE ObjectID = p_ObjectID) THEN
    SELECT -1;
  ELSE
    DROP TEMPORARY TABLE IF EXISTS tmp_structure_del;
    CREATE TEMPORARY TABLE tmp_structure_del (ObjectID BIGINT PRIMARY KEY);
    INSERT INTO tmp_structure_del (ObjectID)
      WITH RECURSIVE sub AS (
        SELECT ObjectID FROM Structure WHERE ObjectID = p_ObjectID
        UNION
        SELECT s.ObjectID FROM Structure s JOIN sub ON s.PObjectID = sub.ObjectID
      )
      SELECT ObjectID FROM sub;
    DELETE s FROM Structure s JOIN tmp_structure_del t ON s.ObjectID = t.ObjectID;
    DROP TEMPORARY TABLE tmp_structure_del;
    SELECT 0;
  END IF;
END //

-- ---------------------------------------------------------------- ConvertStandardDAO

-- exec CRMpGet_ConvertStandardByCID CommodityID
CREATE PROCEDURE CRMpGet_ConvertStandardByCID(IN p_CommodityID BIGINT)
BEGIN
  SELECT ObjectID, CommodityID, MUnit, Proportion, CommodityUOM, Description,
         CreateUserID, CreateDate, ModifyUserID, ModifyDate
    FROM ConvertStandard WHERE CommodityID = p_CommodityID ORDER BY ObjectID;
END //

-- exec CRM_ConvertStandard_ADD CommodityID, 'MUnit', Proportion, 'CommodityUOM', 'Description', CreateUserID, F, A
-- → the new ObjectID.
CREATE PROCEDURE CRM_ConvertStandard_ADD(IN p_CommodityID BIGINT, IN p_MUnit VARCHAR(20), IN p_Proportion INT,
  IN p_CommodityUOM VARCHAR(20), IN p_Description VARCHAR(200), IN p_CreateUserID BIGINT,
  IN p_FranchiserID BIGINT, IN p_AccountID BIGINT)
BEGIN
  INSERT INTO ConvertStandard (CommodityID, MUnit, Proportion, CommodityUOM, Description, CreateUserID, CreateDate,
                               ModifyUserID, ModifyDate, FranchiserID, AccountID)
  VALUES (p_CommodityID, IFNULL(p_MUnit, ''), IFNULL(p_Proportion, 1), p_CommodityUOM, p_Description,
          IFNULL(p_CreateUserID, -1), NOW(), IFNULL(p_CreateUserID, -1), NOW(),
          IFNULL(p_FranchiserID, 0), IFNULL(p_AccountID, 0));
  SELECT LAST_INSERT_ID();
END //

-- exec CRM_ConvertStandard_Update ObjectID, 'MUnit', Proportion, 'CommodityUOM', 'Description', uid, 'ModifyDate'
-- → '-1' no such row, '-2' changed by someone else since ModifyDate, else the new ModifyDate.
CREATE PROCEDURE CRM_ConvertStandard_Update(IN p_ObjectID BIGINT, IN p_MUnit VARCHAR(20), IN p_Proportion INT,
  IN p_CommodityUOM VARCHAR(20), IN p_Description VARCHAR(200), IN p_ModifyUserID BIGINT, IN p_ModifyDate VARCHAR(40))
BEGIN
  DECLARE v_date DATETIME;
  DECLARE v_now DATETIME DEFAULT NOW();
  SELECT ModifyDate INTO v_date FROM ConvertStandard WHERE ObjectID = p_ObjectID;
  IF v_date IS NULL THEN
    SELECT '-1';
  ELSEIF CAST(p_ModifyDate AS DATETIME) IS NULL OR v_date <> CAST(p_ModifyDate AS DATETIME) THEN
    SELECT '-2';
  ELSE
    UPDATE ConvertStandard SET MUnit = IFNULL(p_MUnit, ''), Proportion = IFNULL(p_Proportion, Proportion),
           CommodityUOM = p_CommodityUOM, Description = p_Description,
           ModifyUserID = IFNULL(p_ModifyUserID, -1), ModifyDate = v_now
     WHERE ObjectID = p_ObjectID;
    SELECT DATE_FORMAT(v_now, '%Y-%m-%d %H:%i:%s');
  END IF;
END //

-- exec CRM_ConvertStandard_Del ObjectID → 0; -1 no such row.
CREATE PROCEDURE CRM_ConvertStandard_Del(IN p_ObjectID BIGINT)
BEGIN
  DELETE FROM ConvertStandard WHERE ObjectID = p_ObjectID;
  SELECT IF(ROW_COUNT() > 0, 0, -1);
END //

-- ---------------------------------------------------------------- DataDictionaryDao

-- exec CRMpGet_DataDictionaryByKeyWord 'KeyWord', uid → one row per detail (a dictionary without
-- details gives one row with a NULL detail ObjectID).
CREATE PROCEDURE CRMpGet_DataDictionaryByKeyWord(IN p_KeyWord VARCHAR(50), IN p_UserID BIGINT)
BEGIN
  SELECT d.ObjectID AS DataDictionary_ObjectID, d.KeyWord AS DataDictionary_KeyWord,
         d.DisplayName AS DataDictionary_DisplayName, d.IsFlag AS DataDictionary_IsFlag,
         dd.ObjectID, dd.ID, dd.DisplayName, dd.Description,
         dd.CreateUserID, dd.CreateDate, dd.ModifyUserID, dd.ModifyDate
    FROM DataDictionary d LEFT JOIN DataDictionaryDetail dd ON dd.ID = d.ObjectID
   WHERE d.KeyWord = p_KeyWord
   ORDER BY dd.ObjectID;
END //

-- ---------------------------------------------------------------- SystemParmDAO

-- exec CRMpGet_SystemParmByKeyWord KeyWord, uid
CREATE PROCEDURE CRMpGet_SystemParmByKeyWord(IN p_KeyWord INT, IN p_UserID BIGINT)
BEGIN
  SELECT ObjectID, Type, KeyWord, DisplayName, InstallValue, DefaultValue, Memo,
         CreateUserID, CreateDate, ModifyUserID, ModifyDate
    FROM SystemParm WHERE KeyWord = p_KeyWord ORDER BY ObjectID LIMIT 1;
END //

-- ---------------------------------------------------------------- GetSerialNoDao

-- The code before the serial number, as the bill's parts give it today.
CREATE FUNCTION BillCodeHead(p_CodeID BIGINT) RETURNS VARCHAR(200) NOT DETERMINISTIC READS SQL DATA
BEGIN
  DECLARE v_head VARCHAR(200);
  SELECT GROUP_CONCAT(CASE BType
           WHEN '年' THEN CASE Length WHEN 2 THEN DATE_FORMAT(NOW(), '%y')
                                      WHEN 4 THEN DATE_FORMAT(NOW(), '%Y')
                                      ELSE IFNULL(BValue, '') END
           WHEN '月' THEN DATE_FORMAT(NOW(), '%m')
           WHEN '日' THEN DATE_FORMAT(NOW(), '%d')
           WHEN '流水号' THEN ''
           ELSE IFNULL(BValue, '') END
         ORDER BY OrderNumber, ObjectID SEPARATOR '')
    INTO v_head FROM BillCodeDetail WHERE CodeID = p_CodeID;
  RETURN IFNULL(v_head, '');
END //

-- exec CRMpGet_BillCodeExist 'Identify', uid → the number of serial-number parts the bill's rule has.
CREATE PROCEDURE CRMpGet_BillCodeExist(IN p_Identify VARCHAR(50), IN p_UserID BIGINT)
BEGIN
  SELECT COUNT(*) FROM BillCode b JOIN BillCodeDetail d ON d.CodeID = b.ObjectID
   WHERE b.Identify = p_Identify AND d.BType = '流水号';
END //

-- exec CRMpGet_BillCode_NoOccupySerialNO 'Identify', uid → the next code, without taking it;
-- '' when the bill has no rule with a serial number. The serial restarts at 1 when the head changes.
CREATE PROCEDURE CRMpGet_BillCode_NoOccupySerialNO(IN p_Identify VARCHAR(50), IN p_UserID BIGINT)
BEGIN
  DECLARE v_id BIGINT;
  DECLARE v_last VARCHAR(100);
  DECLARE v_no BIGINT;
  DECLARE v_len INT;
  DECLARE v_head VARCHAR(200);
  SELECT ObjectID, LastBillHead, LastSerialNO INTO v_id, v_last, v_no
    FROM BillCode WHERE Identify = p_Identify ORDER BY ObjectID LIMIT 1;
  SELECT MAX(Length) INTO v_len FROM BillCodeDetail WHERE CodeID = v_id AND BType = '流水号';
  IF v_id IS NULL OR v_len IS NULL THEN
    SELECT '';
  ELSE
    SET v_head = BillCodeHead(v_id);
    IF v_head <> IFNULL(v_last, '') THEN SET v_no = 0; END IF;
    SET v_no = IFNULL(v_no, 0) + 1;
    SELECT CONCAT(v_head, IF(CHAR_LENGTH(v_no) >= v_len, CAST(v_no AS CHAR), LPAD(v_no, v_len, '0')));
  END IF;
END //

-- Takes the next code of bill p_Identify's rule into p_Code (LastBillHead and LastSerialNO move on; ModifyDate
-- stays, so ReceiptSet's edits are not refused); p_Code stays as given when the bill has no rule with a serial
-- number. The rule's row stays locked until the caller's transaction ends, which also gives the serial back.
CREATE PROCEDURE BillCodeOccupy(IN p_Identify VARCHAR(50), IN p_UserID BIGINT, INOUT p_Code VARCHAR(200))
BEGIN
  DECLARE v_id BIGINT;
  DECLARE v_last VARCHAR(100);
  DECLARE v_no BIGINT;
  DECLARE v_len INT;
  DECLARE v_head VARCHAR(200);
  SELECT ObjectID, LastBillHead, LastSerialNO INTO v_id, v_last, v_no
    FROM BillCode WHERE Identify = p_Identify ORDER BY ObjectID LIMIT 1 FOR UPDATE;
  SELECT MAX(Length) INTO v_len FROM BillCodeDetail WHERE CodeID = v_id AND BType = '流水号';
  IF v_id IS NOT NULL AND v_len IS NOT NULL THEN
    SET v_head = BillCodeHead(v_id);
    IF v_head <> IFNULL(v_last, '') THEN SET v_no = 0; END IF;
    SET v_no = IFNULL(v_no, 0) + 1;
    UPDATE BillCode SET LastBillHead = v_head, LastSerialNO = v_no WHERE ObjectID = v_id;
    SET p_Code = CONCAT(v_head, IF(CHAR_LENGTH(v_no) >= v_len, CAST(v_no AS CHAR), LPAD(v_no, v_len, '0')));
  END IF;
END //

-- exec CRM_BillCode_OccupySerialNO 'Identify', uid → the next code, taken; '' when no rule.
CREATE PROCEDURE CRM_BillCode_OccupySerialNO(IN p_Identify VARCHAR(50), IN p_UserID BIGINT)
BEGIN
  DECLARE v_code VARCHAR(200) DEFAULT '';
  START TRANSACTION;
  CALL BillCodeOccupy(p_Identify, p_UserID, v_code);
  COMMIT;
  SELECT v_code;
END //

-- ---------------------------------------------------------------- RouteInfoDAO, DisplayRouteDAO

-- exec CRMpGet_RouteInfo_All uid
CREATE PROCEDURE CRMpGet_RouteInfo_All(IN p_UserID BIGINT)
BEGIN
  SELECT ObjectID, RouteCode, RouteName, Description, PCenterID,
         CreateUserID, CreateDate, ModifyUserID, ModifyDate
    FROM RouteInfo ORDER BY ObjectID;
END //

-- EXEC CRM_DisplayPolicy_GetRoute UserID → the routes a display policy can name.
CREATE PROCEDURE CRM_DisplayPolicy_GetRoute(IN p_UserID BIGINT)
BEGIN
  SELECT ObjectID, RouteName FROM RouteInfo ORDER BY ObjectID;
END //

-- ---------------------------------------------------------------- RelatedBillDAO

-- exec CRMpGet_RelateBill type, ObjectID, uid → one table per caption (ObjectID, BillCode, BillType),
-- captions in name order, then the index table (CName, ID = 1-based number of the caption's table).
CREATE PROCEDURE CRMpGet_RelateBill(IN p_Type INT, IN p_ObjectID BIGINT, IN p_UserID BIGINT)
BEGIN
  DECLARE v_done INT DEFAULT 0;
  DECLARE v_stype VARCHAR(50);
  DECLARE v_n INT DEFAULT 0;
  DECLARE cur CURSOR FOR
    SELECT DISTINCT SType FROM RelatedBill WHERE MType = p_Type AND MID = p_ObjectID ORDER BY SType;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_done = 1;
  DROP TEMPORARY TABLE IF EXISTS tmp_relatebill_index;
  CREATE TEMPORARY TABLE tmp_relatebill_index (ID INT, CName VARCHAR(50));
  OPEN cur;
  read_loop: LOOP
    FETCH cur INTO v_stype;
    IF v_done = 1 THEN LEAVE read_loop; END IF;
    SET v_n = v_n + 1;
    SELECT SID AS ObjectID, SBillCode AS BillCode, SBillType AS BillType
      FROM RelatedBill WHERE MType = p_Type AND MID = p_ObjectID AND SType = v_stype ORDER BY ObjectID;
    INSERT INTO tmp_relatebill_index (ID, CName) VALUES (v_n, v_stype);
  END LOOP;
  CLOSE cur;
  SELECT CName, ID FROM tmp_relatebill_index ORDER BY ID;
  DROP TEMPORARY TABLE tmp_relatebill_index;
END //

DELIMITER ;
