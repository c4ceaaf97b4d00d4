-- Schema and starting master data of the offline database; runs at every open.
CREATE TABLE IF NOT EXISTS Warehouse (fchrWarehouseID TEXT PRIMARY KEY, fchrCode TEXT, fchrName TEXT);
CREATE TABLE IF NOT EXISTS Customer (fchrCustID TEXT PRIMARY KEY, fchrCustNo TEXT, fchrCustName TEXT, fchrMan TEXT,
  fchrTel TEXT, fchrAddress TEXT, fintPriceLevel INTEGER);
CREATE TABLE IF NOT EXISTS Product (fchrProductID TEXT PRIMARY KEY, fchrProductNo TEXT, fchrProductName TEXT, fchrUnit TEXT,
  fchrDesc TEXT, flotOutPrice REAL, flotSalePrice REAL, flotPrice1 REAL, flotPrice2 REAL, flotPrice3 REAL, flotPrice4 REAL,
  flotPrice5 REAL, flotPrice6 REAL, flotPrice7 REAL, flotPrice8 REAL);
-- A customer's own prices, set by executed customer adjustments.
CREATE TABLE IF NOT EXISTS CustomerPrice (fchrCustID TEXT, fchrProductID TEXT, flotOutPrice REAL, flotBalancePrice REAL,
  flotSalePrice REAL, PRIMARY KEY (fchrCustID, fchrProductID));
CREATE TABLE IF NOT EXISTS Color (fchrCode TEXT PRIMARY KEY, fchrCodeName TEXT, fchrValue1 TEXT);
CREATE TABLE IF NOT EXISTS Size (fchrCode TEXT PRIMARY KEY, fchrCodeName TEXT, fchrValue1 TEXT);
CREATE TABLE IF NOT EXISTS Trunk (fchrCode TEXT PRIMARY KEY, fchrCodeName TEXT, flotQuantity REAL);
CREATE TABLE IF NOT EXISTS Stock (fchrWarehouseID TEXT, fchrProductID TEXT, fchrColorType TEXT, fchrSizeAdd TEXT,
  flotQuantity REAL, PRIMARY KEY (fchrWarehouseID, fchrProductID, fchrColorType, fchrSizeAdd));
-- Consignment shipments (代销发货) to customers.
CREATE TABLE IF NOT EXISTS ConsignShip (autoid INTEGER PRIMARY KEY, fchrStockReceiptNo TEXT, fdtmDate TEXT, fchrCustID TEXT,
  fchrProductID TEXT, flotFHQuant REAL, flotBPQty REAL, flotSaleQuant REAL, flotPrice REAL);
-- Item barcodes (20 characters or more); fchrTrunkCode names the box (fewer than 20) an item is packed in.
CREATE TABLE IF NOT EXISTS BarCode (fchrBarCode TEXT PRIMARY KEY, fchrProductID TEXT, fchrColorType TEXT, fchrSizeAdd TEXT,
  fchrTrunkCode TEXT);
-- Month-end closings per ledger key (TJC, TJW, WT, CK).
CREATE TABLE IF NOT EXISTS SettleAccounts (fchrKey TEXT, intYear INTEGER, intMonth INTEGER, fdtmEnd TEXT, fbitStatus INTEGER,
  PRIMARY KEY (fchrKey, intYear, intMonth));
-- Price-adjustment vouchers and their lines (plain = before, _f = after).
CREATE TABLE IF NOT EXISTS AdjustPrice (fchrAdjustPriceID TEXT PRIMARY KEY, fchrReceiptNo TEXT UNIQUE, fdtmDate TEXT,
  fdtmUseDate TEXT, fchrMemo TEXT, fchremployeeName TEXT, fbitAuditing INTEGER DEFAULT 0, fbitNoUsed INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS AdjustPriceDetail (fchrAdjustPriceID TEXT, intRow INTEGER, fchrProductID TEXT,
  flotOutPrice REAL, flotOutPrice_f REAL, flotSalePrice REAL, flotSalePrice_f REAL, flotPrice1 REAL, flotPrice1_f REAL,
  flotPrice2 REAL, flotPrice2_f REAL, flotPrice3 REAL, flotPrice3_f REAL, flotPrice4 REAL, flotPrice4_f REAL,
  flotPrice5 REAL, flotPrice5_f REAL, flotPrice6 REAL, flotPrice6_f REAL, flotPrice7 REAL, flotPrice7_f REAL,
  flotPrice8 REAL, flotPrice8_f REAL);
-- Executions of a voucher for a customer (intType 1) or a warehouse (2); a supplementary one has its own number.
CREATE TABLE IF NOT EXISTS AdjustExec (autoid INTEGER PRIMARY KEY, fchrReceiptNo TEXT, fchrAdjustPriceID TEXT, intType INTEGER,
  fchrGuid TEXT, fdtmDate TEXT);
CREATE TABLE IF NOT EXISTS AdjustExecDetail (autoid INTEGER PRIMARY KEY, intExecID INTEGER, fchrProductID TEXT,
  flotPrice REAL, flotPrice_f REAL, flotOutPrice REAL, flotOutPrice_f REAL, flotSalePrice REAL, flotSalePrice_f REAL,
  flotFHQuant REAL, flotBPQty REAL, flotSaleQuant REAL, flotAdjustQuant REAL, flotDiffQuant REAL, flotAdjustOutPrice REAL,
  flotAdjustPrice REAL, flotAdjustSalePrice REAL, flotReBate REAL, flotZBKC REAL, flotSJKC REAL, flotDiffKC_Quant REAL,
  flotDiffKC_Price REAL, flotAdjustMoney REAL);

INSERT OR IGNORE INTO Warehouse VALUES ('0a1e0001-0000-4000-8000-000000000001', 'W01', '总仓');
INSERT OR IGNORE INTO Warehouse VALUES ('0a1e0001-0000-4000-8000-000000000002', 'W02', '东区分仓');
INSERT OR IGNORE INTO Customer VALUES ('0c0e0001-0000-4000-8000-000000000001', 'C001', '华联商厦', '王明', '010-66001001', '北京市西城区', 1);
INSERT OR IGNORE INTO Customer VALUES ('0c0e0001-0000-4000-8000-000000000002', 'C002', '百盛专柜', '李红', '021-55002002', '上海市黄浦区', 2);
INSERT OR IGNORE INTO Product VALUES ('0b0d0001-0000-4000-8000-000000000001', 'P001', 'TR-1001', '件', '男式衬衫', 100, 200, 90, 85, 80, 75, 70, 65, 60, 55);
INSERT OR IGNORE INTO Product VALUES ('0b0d0001-0000-4000-8000-000000000002', 'P002', 'TR-1002', '件', '女式长裙', 150, 300, 140, 130, 120, 110, 100, 95, 90, 85);
INSERT OR IGNORE INTO Product VALUES ('0b0d0001-0000-4000-8000-000000000003', 'P003', 'TR-2001', '条', '休闲长裤', 80, 160, 72, 68, 64, 60, 56, 52, 48, 44);
INSERT OR IGNORE INTO Color VALUES ('999', '999', '无颜色');
INSERT OR IGNORE INTO Color VALUES ('01', '01', '黑色');
INSERT OR IGNORE INTO Color VALUES ('02', '02', '白色');
INSERT OR IGNORE INTO Size VALUES ('999', '999', '无尺码');
INSERT OR IGNORE INTO Size VALUES ('M', 'M', '中号');
INSERT OR IGNORE INTO Size VALUES ('L', 'L', '大号');
INSERT OR IGNORE INTO Trunk VALUES ('01', '单件', 1);
INSERT OR IGNORE INTO Trunk VALUES ('02', '十件装', 10);
INSERT OR IGNORE INTO Stock VALUES ('0a1e0001-0000-4000-8000-000000000001', '0b0d0001-0000-4000-8000-000000000001', '999', '999', 50);
INSERT OR IGNORE INTO Stock VALUES ('0a1e0001-0000-4000-8000-000000000001', '0b0d0001-0000-4000-8000-000000000002', '999', '999', 30);
INSERT OR IGNORE INTO Stock VALUES ('0a1e0001-0000-4000-8000-000000000002', '0b0d0001-0000-4000-8000-000000000003', '999', '999', 20);
INSERT OR IGNORE INTO ConsignShip VALUES (1, 'FH20261101', '2026-11-01 00:00:00', '0c0e0001-0000-4000-8000-000000000001', '0b0d0001-0000-4000-8000-000000000001', 40, 5, 10, 90);
INSERT OR IGNORE INTO ConsignShip VALUES (2, 'FH20261102', '2026-11-02 00:00:00', '0c0e0001-0000-4000-8000-000000000001', '0b0d0001-0000-4000-8000-000000000002', 20, 0, 4, 140);
INSERT OR IGNORE INTO ConsignShip VALUES (3, 'FH20261103', '2026-11-03 00:00:00', '0c0e0001-0000-4000-8000-000000000002', '0b0d0001-0000-4000-8000-000000000001', 12, 0, 2, 85);
INSERT OR IGNORE INTO BarCode VALUES ('69012345678900010001', '0b0d0001-0000-4000-8000-000000000001', '999', '999', 'BOX0001');
INSERT OR IGNORE INTO BarCode VALUES ('69012345678900010002', '0b0d0001-0000-4000-8000-000000000001', '999', '999', 'BOX0001');
INSERT OR IGNORE INTO BarCode VALUES ('69012345678900010003', '0b0d0001-0000-4000-8000-000000000001', '999', '999', 'BOX0001');
INSERT OR IGNORE INTO BarCode VALUES ('69012345678900020001', '0b0d0001-0000-4000-8000-000000000002', '999', '999', '');
INSERT OR IGNORE INTO BarCode VALUES ('69012345678900020002', '0b0d0001-0000-4000-8000-000000000002', '999', '999', '');
INSERT OR IGNORE INTO BarCode VALUES ('69012345678900030001', '0b0d0001-0000-4000-8000-000000000003', '999', '999', '');

-- Stock-count sheets (现存量盘点) with their lines; fchrCheckType 0 partial, 1 full.
CREATE TABLE IF NOT EXISTS CheckStock (fchrStockReceiptID TEXT PRIMARY KEY, fchrStockReceiptNO TEXT UNIQUE, fdtmDate TEXT,
  fchrWarehouseID TEXT, fchrCheckType INTEGER, fbitAudit INTEGER DEFAULT 0, fbitNoUsed INTEGER DEFAULT 0, fchrOperatorID TEXT,
  fchrAuditID TEXT, fchrNoUsedID TEXT);
CREATE TABLE IF NOT EXISTS CheckStockDetail (fchrStockReceiptDetailID TEXT, fchrStockReceiptID TEXT, intRow INTEGER, fchrItemID TEXT,
  flotQuantity REAL, flotPrice REAL, flotAmount REAL, fchrColorType TEXT, fchrSizeAdd TEXT);
-- The barcodes scanned for a sheet (fintType 1 stock-count sheets, 2 stock-taking sheets).
CREATE TABLE IF NOT EXISTS SheetBarCode (fchrSheetNo TEXT, fintType INTEGER, Code TEXT, fchrTrunkCode TEXT, GO TEXT);
-- Loss sheets (CK…) that an audited count books: the book and the counted quantity of each line.
CREATE TABLE IF NOT EXISTS LossSheet (fchrLossID TEXT PRIMARY KEY, fchrReceiptNo TEXT UNIQUE, fchrSourceID TEXT, fdtmDate TEXT,
  fchrWarehouseID TEXT);
CREATE TABLE IF NOT EXISTS LossSheetDetail (fchrLossID TEXT, fchrProductID TEXT, fchrColorType TEXT, fchrSizeAdd TEXT,
  flotBookQuantity REAL, flotQuantity REAL);

-- Branch stock-taking sheets (分公司盘点) with their lines (GRID-17 of the forms, and the new price).
CREATE TABLE IF NOT EXISTS TakingVouch (fchrStockTakingID TEXT PRIMARY KEY, fchrReceiptNo TEXT UNIQUE, fdtmCreateDate TEXT, fdtmDate TEXT,
  fchrWarehouseID TEXT, fchremployeeName TEXT, fbitAuditing INTEGER DEFAULT 0, fchrNotes TEXT DEFAULT '', fchrAduitingID TEXT);
CREATE TABLE IF NOT EXISTS TakingVouchDetail (fchrStockTakingID TEXT, intRow INTEGER, fchrProductNo TEXT, fchrProductName TEXT,
  fchrUnitName TEXT, fchrTrunkType TEXT, fchrColorType TEXT, fchrSizeAdd TEXT, flotTrunkQuantity_ZB REAL, flotTrunkQuantity REAL,
  flotQuantity_ZB REAL, flotBCodeQty REAL, flotQuantity REAL, fchrProductID TEXT, flotOutPrice REAL, flotPrice REAL, flotDiffQuant REAL,
  flotZBPrice REAL, flotSBPrice REAL, flotOutPriceF REAL);
