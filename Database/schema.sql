-- PLU Manager's SQLite database: every table and column that the program's readable SQL and row
-- lookups name. Main runs this file once, when the database file is missing.
-- Not here: the SQL Server report queries of SaleDay.cs and Sumplu.cs (schema-prefixed tables and
-- views such as REPORT.v_pos_..., wh.Depart, JxcMis.dbo.cmbGoods), which SQLite cannot hold.

-- Login, Pswchange, LockForm (UserInfo): the one user.
CREATE TABLE UserInfo (Id integer PRIMARY KEY, UserName text, PassWord text);
INSERT INTO UserInfo (Id, UserName, PassWord) VALUES (1, 'admin', '123456');

-- Main.cs: scale messages; ClearData_Click empties the tables below that no other code names.
CREATE TABLE EQ (eqmessage text, re_time text DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE AD (eqmessage text, re_time text DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE Report (ID integer PRIMARY KEY);
CREATE TABLE Center (ID integer PRIMARY KEY);
CREATE TABLE Bonvalue (ID integer PRIMARY KEY);
CREATE TABLE STrLe (ID integer PRIMARY KEY);
CREATE TABLE Message (ID integer PRIMARY KEY);
CREATE TABLE Scale (ID integer PRIMARY KEY);
CREATE TABLE SysItem (ID integer PRIMARY KEY);
CREATE TABLE LogInfo (ID integer PRIMARY KEY);
CREATE TABLE RceLine (ID integer PRIMARY KEY);
CREATE TABLE Receipt (ID integer PRIMARY KEY);
CREATE TABLE PluDeptList (ID integer PRIMARY KEY);
CREATE TABLE PluDeptList2 (ID integer PRIMARY KEY);
CREATE TABLE PluDeptList3 (ID integer PRIMARY KEY);
CREATE TABLE PluSale (ID integer PRIMARY KEY);
CREATE TABLE MachineType (ID integer PRIMARY KEY);
CREATE TABLE Machine (ID integer PRIMARY KEY);
CREATE TABLE DeviceSet (ID integer PRIMARY KEY);
CREATE TABLE HotKey (ID integer PRIMARY KEY);
CREATE TABLE PosInfo (ID integer PRIMARY KEY);
CREATE TABLE PosSf (ID integer PRIMARY KEY);
CREATE TABLE LfInfo (ID integer PRIMARY KEY);
CREATE TABLE LfInfo2 (ID integer PRIMARY KEY);
CREATE TABLE LfInfo3 (ID integer PRIMARY KEY);

-- Department.cs; DataPackageClass.DepartmentPackage reads the name as DepartmentName.
CREATE TABLE Department (SN integer, Name text, DepartmentName text AS (Name));

-- Group.cs (TRPLU); DataPackageClass.GroupPackage.
CREATE TABLE PLU_Group (GroupID integer, GroupName text);

-- tareform.cs; DataPackageClass.TarttbPackage reads the same rows as ID, Remarks, tareValue.
CREATE TABLE tare (tare integer, tarename text, Weight real,
    ID integer AS (tare), Remarks text AS (tarename), tareValue real AS (Weight));

-- UnitSetting.cs; DataPackageClass.UnitWeightPackage.
CREATE TABLE UnitWeight (UnitWeightID integer, UnitWeightName text, Description text);

-- CustomDefBarCode.cs; DataPackageClass.DefBarCodePackage.
CREATE TABLE BarCodeSet (BarCodeFormatID integer, BarCodeIndex integer, BarCodeLen integer, BarCodeShift integer,
    BarCodeChkSum integer, BarCodeValue integer, BarCodeCommand integer);

-- SystemP.cs.
CREATE TABLE SystemParameter (LabelIndex integer, LabelFile text);

-- HotKey.cs; DataPackageClass.HotKeyPackage reads the key's PLU as lfCode.
CREATE TABLE PLU_Hotkey (HOTKEY_ID integer, KEY_POS integer, UPDOWN_NAME text, UPDOWN_PLUNO text, UPDOWN_PRICE real,
    UPDOWN_TYPEINDEX integer, UPDOWN_FONT_TYPE text, UPDOWN_FONT_STYLE integer, UPDOWN_FONT_COLOR integer,
    UPDOWN_BACK_COLOR integer, IS_LINE integer, UPDOWN_BACK_BMP text, lfCode text AS (UPDOWN_PLUNO));
CREATE TABLE stu_plu_duplicate (lfcode integer, MCHLSPR real, shntxt text);
CREATE TABLE stu_plu_desc (lfcode integer);

-- Receipt.cs; DataPackageClass.RePackage reads the same two rows as the receipt header (Position 0)
-- and footer (Position 1): Align, Fonttype and Line0-3 are the row's print choice, letter and four lines.
CREATE TABLE LocalConfigTable (IsRefundInvoice integer, ProCodeSign1 integer, WordType1 integer, InvoiceName1 text,
    InvoiceAddr1 text, InvoiceTel1 text, InvoiceBarCode1 text,
    Position integer AS (IsRefundInvoice), Align integer AS (ProCodeSign1), Fonttype integer AS (WordType1),
    Line0 text AS (InvoiceName1), Line1 text AS (InvoiceAddr1), Line2 text AS (InvoiceTel1), Line3 text AS (InvoiceBarCode1));

-- PLUEdit: product is written by position (insert into product values(...)), in this order.
-- The PLU grid shows product and reads its rows by the names PLUPACK has (the print pack copies a
-- grid row into PLUPACK name by name): code, name and price are plu, name1 and price, COLUMN09 and
-- COLUMN11-13 and 18-20 carry the limit price, code, second name, barcode, department, price type and
-- group to the send; the other names hold nothing here, 0 where the copy writes the value bare.
-- The USB export (PLUImportFromU.GetPluList) reads the grid by the scale PLU's names: lfCode and the
-- names from barcode1 on; what the PLU record doesn't hold is 0.
CREATE TABLE product (plu integer, shortname text, port text, code integer, name1 text, name2 text, price real,
    season real, categoryindex integer, categoryno integer, dept integer, groupvalue integer, barcode text,
    days integer, created text, modified text, cost real, namecode integer, pricetype integer, active integer,
    kds1 integer, kds2 integer, kds3 integer, maxprice real, discountvalue real, codeno integer, hidden integer,
    tax integer, isdiscount integer, isprint integer, islabel integer, activeonly integer, groupcode integer,
    searchcode integer, scope integer, brand integer, action integer, usebarcode integer, categoryvalue text,
    FLCODE integer AS (plu), NAME text AS (name1), UNITPRICE real AS (price), PRICEMODE AS (NULL),
    MEMBERPRICE AS (NULL), COLOR AS (NULL), LINK AS (NULL), TAX1ENABLE AS (0), COLUMN09 AS (maxprice),
    COLUMN10 AS (NULL), COLUMN11 AS (code), COLUMN12 AS (name2), COLUMN13 AS (barcode), COLUMN14 AS (NULL),
    COLUMN15 AS (NULL), COLUMN16 AS (NULL), COLUMN17 AS (NULL), COLUMN18 AS (ifnull(dept, 0)),
    COLUMN19 AS (ifnull(pricetype, 0)), COLUMN20 AS (ifnull(groupvalue, 0)), COLUMN21 AS (0),
    COLUMN22 AS (0), COLUMN23 AS (NULL), COLUMN24 AS (NULL), COLUMN25 AS (NULL), COLUMN26 AS (0), COLUMN27 AS (0),
    COLUMN28 AS (0), COLUMN29 AS (0), COLUMN30 AS (0), COLUMN31 AS (NULL), COLUMN32 AS (NULL), COLUMN33 AS (NULL),
    COLUMN34 AS (NULL), COLUMN35 AS (NULL), COLUMN36 AS (NULL), COLUMN37 AS (NULL), COLUMN38 AS (NULL),
    lfCode AS (plu), barcode1 AS (0), barcode2 AS (0), packagedate AS (0), vailddate AS (0), saledate AS (0),
    label1 AS (0), label2 AS (0), unitweight AS (0), overprice AS (0), printvailddate AS (0),
    printpackagedate AS (0), printpackagetime AS (0), printsaledate AS (0), printsaletime AS (0),
    tareweight AS (0), icetbl AS (0), ishour AS (0), limitprice AS (ifnull(maxprice, 0)),
    overdiscountCheck AS (0), fixweight AS (0), tareindex AS (0), tarechk AS (0), fixprice AS (0),
    ingredients AS (0), othermsg AS (0), discount AS (ifnull(isdiscount, 0)), groupno AS (ifnull(groupvalue, 0)),
    tracemsg AS (NULL));
CREATE TABLE kds_machine (plu integer, Groupid text, copy text);
CREATE TABLE kds_Cshlink (GId text, Priority text);
CREATE TABLE supplier (deptno integer, deptnaccp int, status text);
CREATE TABLE opo_pludir (pluno integer);
CREATE TABLE opo_pludis (pluno integer);
CREATE TABLE opo_saleprice (pluno integer);
CREATE TABLE opo_nandir (pluno integer);
-- The send (DataPackageClass.PLUPackage) reads the pack by the scale PLU's names.
CREATE TABLE PLUPACK (FLCODE integer, NAME text, UNITPRICE real, PRICEMODE text, MEMBERPRICE real, COLOR integer,
    LINK integer, TAX1ENABLE integer, COLUMN09 real, COLUMN10 real, COLUMN11 text, COLUMN12 text, COLUMN13 text,
    COLUMN14 text, COLUMN15 text, COLUMN16 real, COLUMN17 real, COLUMN18 integer, COLUMN19 integer,
    COLUMN20 integer, COLUMN21 integer, COLUMN22 integer, COLUMN23 real, COLUMN24 real, COLUMN25 real,
    COLUMN26 integer, COLUMN27 integer, COLUMN28 integer, COLUMN29 integer, COLUMN30 integer, COLUMN31 real,
    COLUMN32 real, COLUMN33 real, COLUMN34 real, COLUMN35 real, COLUMN36 real, COLUMN37 real, COLUMN38 text,
    plucode AS (FLCODE), PLUNO AS (COLUMN11), dept AS (COLUMN18), name1 AS (NAME), name2 AS (COLUMN12),
    barcode AS (COLUMN13), Price AS (ifnull(UNITPRICE, 0)), pricetype AS (COLUMN19), barcode1 AS (0), barcode2 AS (0),
    PackageDate AS (0), GuaranteedDate AS (0), Saledate AS (0), Label1 AS (0), Label2 AS (0), UnitWeight AS (0),
    OverPrice AS (0), PrintVaildDate AS (0), PrintPackageDate AS (0), PrintPackageTime AS (0), PrintSaleDate AS (0),
    PrintSaleTime AS (0), tareValue AS (0), Glaze AS (0), IsHour AS (0), LimtMaxPrice AS (ifnull(COLUMN09, 0)),
    OverDiscountCheck AS (0), FixWeight AS (0), tareidx AS (0), tarechk AS (0), FixPrice AS (0), Ingredients AS (0),
    OtherMsg AS (0), Discount AS (0), "group" AS (COLUMN20), Tracemsg AS (0));
-- DataPackageClass.OtherMessagePackage, IngredientsPackage, DiscountPackage.
CREATE TABLE SYSTEMPLU (FLCODE integer, plucode integer, OtherMessage text);
CREATE TABLE INGREDIENTSPLU (FLCODE integer, plucode integer, IngredientsText text);
CREATE TABLE DISCOUNTPLU (FLCODE integer, plucode integer, pricetype integer, barginprice real, DistrartDate text,
    DiscountStartTime text, DiscountEndTime text, Remarks text);

-- PLUDeptForm.cs.
CREATE TABLE Plu (Dept text, ShutOff integer, Created text);
CREATE TABLE Dept (DeptName text);

-- PLUImportFromU.cs: sales and PLUs imported from USB; the a* tables take new rows, h* hold the old.
-- hPA902CYM's first column is the CRC that SaleImport collects.
CREATE TABLE aPA902CYM (CRC integer, SaleTime text, lfCode integer, OrgPrice real, Price real, OrgSumPrice real,
    SumPrice real, Weightpcs real, Tare real, Code text, ScaleNo text, DiscountPrice real, ispcsflag integer,
    isback integer);
CREATE TABLE hPA902CYM (CRC integer, SaleTime text, lfCode integer, OrgPrice real, Price real, OrgSumPrice real,
    SumPrice real, Weightpcs real, Tare real, Code text, ScaleNo text, DiscountPrice real, ispcsflag integer,
    isback integer);
CREATE TABLE aPA903CH (lfcode integer, code text, barcode text, dept integer, name1 text, name2 text, price real,
    pricetype integer, barcode1 integer, barcode2 integer, packagedate integer, vailddate integer, saledate integer,
    created text, modified text, label1 integer, label2 integer, unitweight integer, overprice integer,
    ingredients integer, othermsg integer, discount integer, tareweight real, icetbl real, ishour integer, limitprice real, printVailddate integer,
    printPackagedate integer, printPackagetime integer, printSaledate integer, printSaletime integer,
    overdiscountCheck integer, fixweight real, tareidx integer, tarechk integer, fixprice real, groupno integer);
CREATE INDEX aPA903CH_lfCode ON aPA903CH (lfcode);
CREATE TABLE aPA904CH (sLfCode integer);
CREATE INDEX aPA904CH_sLfCode ON aPA904CH (sLfCode);
CREATE TABLE hPA903CH (ID integer PRIMARY KEY);
CREATE TABLE hPA904CH (ID integer PRIMARY KEY);

-- Import formats: FieldManager, FieldItems, ConvertSetting.cs; FieldItems empties the tables it imports into.
CREATE TABLE DbField (idx integer, db_type integer, splitter_char integer, header_lines integer, caption text, ext text);
CREATE TABLE DATAFORMAT (ID integer, FIELDINDEX integer, EXTRIORFIELDINDEX integer, FIELDNAME text, FIELDTYPE text,
    FIELDVALUE text, EXPRESSION integer, ReplaceValue text);
CREATE TABLE ITEMIMPORTMASTER (ID integer PRIMARY KEY);
CREATE TABLE PICKINGMASTER (ID integer PRIMARY KEY);
CREATE TABLE RECVCHECKMASTER (ID integer PRIMARY KEY);
CREATE TABLE PICKCHECKMASTER (ID integer PRIMARY KEY);

-- Reports read back from the scales: SavePackageClass.cs, SaleDayForm.cs, SaleHour.cs.
CREATE TABLE FReport (id integer PRIMARY KEY, FLU text, Sdate text, Stime text, Barcode text, ItemPrice real,
    ItemPrice2 real, SaleMoney real, SaleNumber real, tareweight real, Labelno text, Pos text, ScaleId text,
    Kwd real, Discount real, IsPrice integer, IsBack integer, crc integer, ParDate1 text);
CREATE TABLE FReport_DT (Flu text, Amount real, weight real, Sale text, Scaleid text);
CREATE TABLE FReport_SortDetail (Gru integer, Amount real, weight real, Sale text, Flu text, Logno integer);
CREATE TABLE FReport_Hour (Flu text, T0 real, T1 real, T2 real, T3 real, T4 real, T5 real, T6 real, T7 real,
    T8 real, T9 real, T10 real, T11 real, T12 real, T13 real, T14 real, T15 real, T16 real, T17 real, T18 real,
    T19 real, T20 real, T21 real, T22 real, T23 real, ParDate1 text, Scaleid text);
CREATE TABLE FReport_Total (Flu text, Amount real, weight real, Plu_Dis real, Total_Dis real, Times integer,
    Customer integer, CancelTime integer, ItemTime integer);
CREATE TABLE FReport_Month (Flu text, Amount real, weight real, Plu_Dis real, Total_Dis real, Times integer,
    Customer integer, CancelTime integer, ItemTime integer, Scaleid text, Mo integer);
CREATE TABLE FReport_Day (Flu text, Amount real, weight real, Plu_Dis real, Total_Dis real, Times integer,
    Customer integer, CancelTime integer, ItemTime integer, Scaleid text, ParDate1 text);
CREATE TABLE FReport_LinS (W_Number integer, W_Amount real, W_Weight real, P_Numner integer, P_Amount real,
    P_Weight real, WL real, PL real, Flu text);
CREATE TABLE FReport_Week (S1 real, S2 real, S3 real, S4 real, S5 real, S6 real, S7 real, Flu text);
CREATE TABLE Fmarpro (dept integer, grp integer, label1 integer, isdiscount integer, isprice integer, barcode integer,
    IsPackage integer, IsQuality integer, IsRecom integer);
CREATE TABLE FPlu (lfCode integer, code text, barcode text, dept integer, name1 text, name2 text, price real,
    pricetype integer, barcode1 integer, barcode2 integer, packagedate integer, vailddate integer, saledate integer,
    packagetime text, saletime text, label1 integer, label2 integer, unitweight integer, OverPrice integer,
    Ingredients integer, OtherMsg integer, Discount integer, tareweight real, icetbl real, limtMaxPrice real,
    PrintVaildDate integer, PrintPackageDate integer, PrintPackageTime integer, PrintSaleDate integer,
    PrintSaleTime integer, OverDiscountCheck integer, FixWeight real, tareidx integer, tarechk integer, FixPrice real,
    DeptTot integer, IsHour integer);
CREATE TABLE FPlu_HZ (lfCode integer);

-- Scales: Machineedit.cs.
CREATE TABLE customer_Scale (ID integer, DeviceName text, ConnectType integer, ConnectMode integer,
    CommonPortName text, BaudRate integer, DeviceIP text, Mcvalid integer, ScaleNo integer, PaperType integer,
    PriTmpPathName integer, LcdDensity integer, PreprintMode integer, PreprintLen integer, FName2Type integer,
    Zero integer, AmountDot integer, InputDot integer, WeiUnit integer, LabelAjust integer, MacAddress text,
    SubMask text, Gateway text, RoundType integer, RoundBit integer, YearBit integer, WeightPercent integer,
    PricePercent integer, LabelDesity integer, LabelSpeed integer, Is0Jump integer, IsPrnError integer,
    IsContinueClean integer, DisplayTimeOut integer, Memo text, OldDeviceIP text);
CREATE TABLE PLU_ConnectType (ID integer, Name text);
CREATE TABLE PLU_DepartmentType (IndexID integer, IndexName text);
-- The scale type: the type menu lists PLU_DepartmentType and the save looks the name up in PLU_ConnectType.
INSERT INTO PLU_ConnectType VALUES (1, '条码秤');
INSERT INTO PLU_DepartmentType VALUES (1, '条码秤');

-- Label scales: EMachineedit.cs writes cmmmode and lists T_CMMMode.
CREATE TABLE cmmmode (AID integer, ADeviceName text, ATypeID integer, AMode integer, AComName text,
    ABaudRate integer, ADeviceIP text, Mcvalid integer, ScaleNo integer, APaperType integer, ADefaultLabel integer,
    LCDDensity integer, PreprintMode integer, PreprintLen integer, PLUNameFA integer, IsZeroPrint integer,
    AmountDot integer, InputDot integer, WeiUnit integer, LabelAjust integer, MACAddress text, SubMask text,
    Gateway text, RoundType integer, RoundBit integer, YearBit integer, WeightPercent integer, PricePercent integer,
    PrinterDesity integer, PrinterSpeed integer, MinWeightAllow integer, TakePaperAlert integer,
    IsContinueTare integer, DisPlayTimeOut integer, Memo text, OldDeviceIP text);
CREATE VIEW T_CMMMode AS SELECT * FROM cmmmode;
CREATE TABLE LabelType (LabelTypeID integer, LabelName text);

-- Machinetype.cs, Machinemanger.cs, TagList.cs.
CREATE TABLE MachineTypes (MachineTypeID integer, MachineTypeName text);
CREATE TABLE dbmachine (nf_autoid integer PRIMARY KEY, cf_machine integer, nf_machinecode text, nf_machinedesc text);
CREATE TABLE D_TAGS (Rec integer, sUID text, sName text, sCom text, sBaudRate text, graph text, Compare_Value text,
    enable integer, type text);

-- The scales to talk to: CommunicateWindow.cs binds PTSMachineTable; MachineItems.loadDevice reads mc1.
CREATE TABLE PTSMachineTable (IsUse boolean, ROJJqLq9k text, MachineName text, IPAddress text, ModelNumber text,
    CommType text, TimeOut integer, MachineID text, ScaleNum text);
CREATE TABLE mc1 (name text, adr text, type text, baud integer, portname text, mode text, ScaleNum text);
