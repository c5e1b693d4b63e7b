-- PriceTag's database label.db: the tables its code reads and writes. Main runs this text into the
-- database when the file does not exist yet.

-- The shelf displays. ComType 0 sends over the network to ip (UDP 5003), 1 over the serial port
-- ComName (always 9600 8N1). disunit 0 halves the prices of labels whose unit weight is 0.
CREATE TABLE Tags (
  id integer PRIMARY KEY,
  name text,
  ip text,
  ComName text DEFAULT '',
  BaudRate integer DEFAULT 9600,
  ComType integer DEFAULT 0,
  disunit integer DEFAULT 0
);

-- One row per slot button, rewritten by every save (Num is the button number, 1 to 1320).
-- The save writes UpMemPrice and DownpPric, while the loading and the sending read upMemPric and
-- Downpric (and the serial send DwonFcolor): those are the same values under their other names.
CREATE TABLE UpDownCaption (
  Num integer,
  UpName text,
  UpCode text,
  Uppric real,
  Upfname text,
  UpFsize real,
  Upfstyle integer,
  Upfcolor integer,
  UpBcolor integer,
  DownName text,
  DownCode text,
  DownpPric real,
  Downfname text,
  Downfsize real,
  Downfstyle integer,
  Downfcolor integer,
  DownBcolor integer,
  IsLine integer,
  UpTypeIndex integer,
  DownTypeIndex integer,
  UPUnitweight text,
  DwonUnitweight text,
  UpMemPrice real,
  downMemPric real,
  upMemPric real AS (UpMemPrice),
  Downpric real AS (DownpPric),
  DwonFcolor integer AS (Downfcolor)
);

-- The price list: a save copies pric, memPrice and UnitWeight into the slots whose code equals sno.
-- The automatic import fills it from the files in the 打印文件 folder.
CREATE TABLE Labels (
  sno integer,
  lfCode integer,
  Caption text,
  pric real,
  memPrice real,
  UnitWeight integer
);

-- The automatic import settings (one row): minutes between checks, 1 = import and send, and the
-- position of the import format among the DbField rows.
CREATE TABLE FileSet (
  retime text,
  AutoLoad integer,
  FileType integer
);

-- Import formats (FieldManager, FieldItems): one DbField row per format, its fields in DATAFORMAT.
CREATE TABLE DbField (
  idx integer,
  db_type integer,
  splitter_char integer,
  header_lines integer,
  caption text,
  ext text
);

CREATE TABLE DATAFORMAT (
  ID integer,
  FIELDINDEX integer,
  EXTRIORFIELDINDEX integer,
  FIELDNAME text,
  FIELDTYPE text,
  FIELDVALUE text,
  EXPRESSION integer,
  ReplaceValue text
);

-- The format the import uses out of the box: comma-separated lines of code, name, price, member
-- price and unit weight.
INSERT INTO DbField (idx, db_type, splitter_char, header_lines, caption, ext) VALUES (1, 0, 44, 0, 'CSV', '.csv');
INSERT INTO DATAFORMAT (ID, FIELDINDEX, EXTRIORFIELDINDEX, FIELDNAME, FIELDTYPE, FIELDVALUE, EXPRESSION, ReplaceValue) VALUES
  (1, 0, 1, 'sno', 'Numeric', '', 4, ''),
  (1, 1, 1, 'lfCode', 'Numeric', '', 4, ''),
  (1, 2, 2, 'Caption', 'System.String', '', 4, ''),
  (1, 3, 3, 'pric', 'System.Decimal', '', 4, ''),
  (1, 4, 4, 'memPrice', 'System.Decimal', '', 4, ''),
  (1, 5, 5, 'UnitWeight', 'Numeric', '', 4, '');

-- The PLUs the slot dialog (PLUSelect) offers.
CREATE TABLE stu_plu_duplicate (
  lfcode integer,
  MCHLSPR real,
  shntxt text
);

CREATE TABLE stu_plu_desc (
  lfcode integer
);
