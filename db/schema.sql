-- VMGold MI: the PostgreSQL schema and its seed rows. Safe to load again: tables are made only
-- when missing and seed rows only added when their key is free.
-- Names are written as the screens spell them and folded to lower case by PostgreSQL.

SET client_min_messages = warning;

-- Masters the MI screens maintain (serial keys).

CREATE TABLE IF NOT EXISTS Agency
(
	AgenID serial PRIMARY KEY,
	InsuID int,
	AgenInit varchar(3),
	AgenCode varchar(10),
	AgenName varchar(25),
	AgenShorName varchar(15),
	BranID int,
	LiceNumb varchar(15),
	LiceReneDate date,
	AgenSinc date,
	IsDefault boolean,
	LogiName varchar(25),
	Pwd varchar(25),
	Addr1 varchar(60),
	Addr2 varchar(60),
	Addr3 varchar(60),
	Addr4 varchar(60),
	City varchar(40),
	StatID smallint,
	StatDesc varchar(25),
	CounID smallint,
	PinCode varchar(10),
	SubAreaID int,
	ModiBy int
);

CREATE TABLE IF NOT EXISTS CommissionBill
(
	CommBillID serial PRIMARY KEY,
	AgenID int,
	BillCode varchar(20),
	BillDate date,
	PaymPeriStarDate date,
	PaymPeriEndDate date,
	FirsYearComm numeric(14,2),
	ReneComm numeric(14,2),
	BonuComm numeric(14,2),
	TopUpComm numeric(14,2),
	Recoveries numeric(14,2),
	ServTax numeric(14,2),
	TDS numeric(14,2),
	OtheDedu numeric(14,2),
	NettAmou numeric(14,2),
	ModeofPaym char(1),
	BankBran varchar(50),
	CheqNumb varchar(15),
	Remarks varchar(50),
	ModiBy int
);

CREATE TABLE IF NOT EXISTS NAV
(
	NAVID serial PRIMARY KEY,
	InsuID int,
	FundID int,
	NAVDate date,
	NAV numeric(10,4),
	IsNavCalendar boolean NOT NULL DEFAULT false,
	ModiBy int
);

CREATE TABLE IF NOT EXISTS Rider
(
	RideID serial PRIMARY KEY,
	InsuID int,
	RideName varchar(60),
	RideShorName varchar(10),
	RideDeta text,
	VMProRideID int,
	ModiBy int
);

CREATE TABLE IF NOT EXISTS FundMaster
(
	FundID serial PRIMARY KEY,
	InsuID int,
	FundName varchar(60),
	FundShorName varchar(20),
	FundCate int,
	InceDate date,
	VMProFundID int
);

-- The least of the tables whose rows keep an agency or a commission bill from being deleted.

CREATE TABLE IF NOT EXISTS Policy
(
	PoliID serial PRIMARY KEY,
	AgenID int
);

CREATE TABLE IF NOT EXISTS CommissionReceipt
(
	CommReceID serial PRIMARY KEY,
	CommBillID int
);

-- Masters other modules maintain, seeded with a few rows.

CREATE TABLE IF NOT EXISTS Insurer
(
	InsuID int PRIMARY KEY,
	InsuName varchar(60),
	InsuShorName varchar(20),
	WebSite varchar(60)
);

CREATE TABLE IF NOT EXISTS Branch
(
	BranID int PRIMARY KEY,
	BranName varchar(40)
);

CREATE TABLE IF NOT EXISTS Country
(
	CounID smallint PRIMARY KEY,
	CounName varchar(40)
);

CREATE TABLE IF NOT EXISTS State
(
	StatID smallint PRIMARY KEY,
	StatName varchar(40)
);

CREATE TABLE IF NOT EXISTS SubArea
(
	SubAreaID int PRIMARY KEY,
	SubAreaName varchar(40)
);

CREATE TABLE IF NOT EXISTS FundCategory
(
	FundCateID int PRIMARY KEY,
	FundCateName varchar(40)
);

INSERT INTO Insurer (InsuID, InsuName, InsuShorName, WebSite) VALUES
	(1, 'Harbour Light Life Assurance', 'Harbour Light', 'harbourlight.example'),
	(2, 'Banyan Mutual Life', 'Banyan', 'banyanmutual.example'),
	(3, 'Silverline Life Cover', 'Silverline', 'silverline.example'),
	(9, 'Kestrel Unit Linked Life', 'Kestrel', 'kestrel.example')
ON CONFLICT DO NOTHING;

INSERT INTO Branch (BranID, BranName) VALUES
	(1, 'Fort'),
	(2, 'Andheri'),
	(3, 'Thane')
ON CONFLICT DO NOTHING;

INSERT INTO Country (CounID, CounName) VALUES
	(1, 'India')
ON CONFLICT DO NOTHING;

INSERT INTO State (StatID, StatName) VALUES
	(1, 'Maharashtra'),
	(2, 'Gujarat'),
	(3, 'Karnataka')
ON CONFLICT DO NOTHING;

INSERT INTO SubArea (SubAreaID, SubAreaName) VALUES
	(1, 'Colaba'),
	(2, 'Dadar'),
	(3, 'Borivali')
ON CONFLICT DO NOTHING;

INSERT INTO FundCategory (FundCateID, FundCateName) VALUES
	(1, 'Equity'),
	(2, 'Debt'),
	(3, 'Balanced')
ON CONFLICT DO NOTHING;
