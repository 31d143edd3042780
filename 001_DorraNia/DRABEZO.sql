-- DRABEZO.db: the database the programs copy to C:\DRABEZO\Data\DRABEZO.db on first run
-- (StartPage.InitDatabase, the kiosk's Form1.InitDatabase). The SQLite path never creates a
-- table, so every table the code uses in SQLite mode is made here. The build turns this file
-- into DRABEZO.db in the program folder with the sqlite3 tool (DRABEZO.csproj, MakeDatabase).
-- Keys are kept by the code (SEQ = MAX(SEQ)+1); SEQ, status and counter columns are INTEGER,
-- dates ('yyyy-MM-dd...'), codes and Y/N flags TEXT. Column order follows the code's INSERTs
-- and its reads by position.

-- holdings; SEQ is read as column 0, PUB_YEAR last (old databases get it by ALTER)
CREATE TABLE BOOK (
    SEQ         INTEGER,
    BARCODE     TEXT,
    RFID        TEXT,
    BOOKNAME    TEXT,
    AUTHOR      TEXT,
    TOTAL_NAME  TEXT,
    CATEGORY    TEXT,
    AUTHOR_CODE TEXT,
    CLAIMNUM    TEXT,
    COPYNUM     TEXT,
    EX_CATE     TEXT,
    ISBN        TEXT,
    PUBLISH     TEXT,
    ATTACH      TEXT,
    CLAIM       TEXT,
    LOCATION    INTEGER,
    BOOKIN      INTEGER,
    REG_DATE    TEXT,
    MOD_DATE    TEXT,
    DELETE_YN   TEXT DEFAULT 'N',
    BOOKNUM     TEXT,
    PUB_YEAR    TEXT
);

-- the MARC record of each book (SEQ = BOOK.SEQ), SEQ column 0 and MARC_DATA column 1
CREATE TABLE MARC (
    SEQ       INTEGER,
    MARC_DATA TEXT,
    DELETE_YN TEXT DEFAULT 'N'
);

-- circulation state, one row per book; the book INSERT leaves ATTACH and ATTACH_USER out
CREATE TABLE BOOK_LENT (
    SEQ          INTEGER,
    BARCODE      TEXT,
    STATS        INTEGER DEFAULT 0,
    USERS        TEXT DEFAULT '',
    LENT_DATE    TEXT DEFAULT '',
    RETURN_DATE  TEXT DEFAULT '',
    RESERVE_USER TEXT DEFAULT '',
    RESERVE_DATE TEXT DEFAULT '',
    EXTEND_COUNT INTEGER DEFAULT 0,
    DELETE_YN    TEXT DEFAULT 'N',
    ATTACH       TEXT DEFAULT 'N',
    ATTACH_USER  TEXT DEFAULT ''
);

-- registration number <-> RFID tag UID
CREATE TABLE BARCODE_UID (
    BARCODE  TEXT,
    RFID     TEXT,
    REG_DATE TEXT DEFAULT ''
);

-- members
CREATE TABLE USERS (
    SEQ          INTEGER,
    USER_CODE    TEXT,
    USER_NAME    TEXT,
    PHONE_NUMBER TEXT,
    ADDRESS      TEXT,
    EMAIL        TEXT,
    USER_LEVEL   INTEGER DEFAULT 0,
    USER_STATE   INTEGER DEFAULT 0,
    NOTICE       TEXT DEFAULT '',
    USER_IMAGE   TEXT DEFAULT '',
    DISABLE_DATE TEXT DEFAULT '',
    DELAY_DAY    INTEGER DEFAULT 0,
    DELAY_CHARGE INTEGER DEFAULT 0,
    REG_DATE     TEXT,
    MOD_DATE     TEXT DEFAULT '',
    DELETE_YN    TEXT DEFAULT 'N'
);

-- lending rules per member level (CODE_NUMBER = CODE_SUB '000' SUB_CODE)
CREATE TABLE USER_LEVEL (
    CODE_NUMBER INTEGER,
    RENTAL_MAX  INTEGER,
    RENTAL_DATE INTEGER,
    RESERVE_MAX INTEGER,
    CLASSIFY    TEXT DEFAULT ''
);

-- code lists; SUB_NAME is read as column 2. Groups: '000' member level, '001' book status,
-- '002' shelf location, '003' member state, '004' acquisition type
CREATE TABLE CODE_SUB (
    CODE_NUMBER TEXT,
    SUB_CODE    INTEGER,
    SUB_NAME    TEXT
);

-- circulation log; BOOK_STATE 0 return, 1 lend, 2 reserve, 3 overdue; SEQ column 0
CREATE TABLE RENTAL_HISTORY (
    SEQ        INTEGER,
    BOOK_CODE  TEXT,
    BOOK_STATE INTEGER,
    USER_CODE  TEXT,
    REG_DATE   TEXT
);

-- reservation queue; DELETE_YN is never written, only filtered on
CREATE TABLE RESERVATION (
    SEQ       INTEGER,
    BOOK_CODE TEXT,
    USER_CODE TEXT,
    REG_DATE  TEXT,
    DELETE_YN TEXT DEFAULT 'N'
);

-- attachment lend (STATE 0) / return (STATE 1) log
CREATE TABLE ATTACH_HISTORY (
    SEQ       INTEGER,
    BOOK_CODE TEXT,
    STATE     INTEGER,
    USER_CODE TEXT,
    REG_DATE  TEXT
);

-- circulation options: exactly one row, every column a number (LENTSTAT_SORT '0'..'2')
CREATE TABLE LENT_OPTION (
    LENTDATE      INTEGER DEFAULT 0,
    EXTEND        INTEGER DEFAULT 0,
    EXTEND_DAY    INTEGER DEFAULT 0,
    EXTEND_MAX    INTEGER DEFAULT 0,
    DELAY         INTEGER DEFAULT 0,
    DELAYDATE     INTEGER DEFAULT 0,
    DELAY_CHARGE  INTEGER DEFAULT 0,
    DELAY_MAX     INTEGER DEFAULT 0,
    DISABLE_CHK   INTEGER DEFAULT 0,
    RESERVE       INTEGER DEFAULT 1,
    RESERVE_MAX   INTEGER DEFAULT 3,
    RESERVE_DAY   INTEGER DEFAULT 3,
    RE_LENT       INTEGER DEFAULT 1,
    RELENT_ENABLE INTEGER DEFAULT 0,
    RELENT_DAY    INTEGER DEFAULT 1,
    DELAY_LENT    INTEGER DEFAULT 0,
    ATTACH        INTEGER DEFAULT 1,
    LENTSTAT_SORT TEXT DEFAULT '0'
);

-- closed weekdays: exactly one row, 0 = open (all seven closed makes the due-date loop endless)
CREATE TABLE REST_WEEK (
    SUN INTEGER DEFAULT 0,
    MON INTEGER DEFAULT 0,
    TUE INTEGER DEFAULT 0,
    WED INTEGER DEFAULT 0,
    THU INTEGER DEFAULT 0,
    FRI INTEGER DEFAULT 0,
    SAT INTEGER DEFAULT 0
);

-- closed dates 'yyyy-MM-dd'
CREATE TABLE REST_DATE (
    RESTDATE TEXT
);

-- public holidays 'MM-dd', REST 1 = closed
CREATE TABLE PUBLIC_RESTDATE (
    DATE TEXT,
    REST INTEGER DEFAULT 1
);

-- the library's name and the notice printed on member cards
CREATE TABLE LIBRARY (
    NAME     TEXT DEFAULT '',
    PHONE    TEXT DEFAULT '',
    ADDRESS  TEXT DEFAULT '',
    EMAIL    TEXT DEFAULT '',
    PASSWORD TEXT DEFAULT '',
    NOTICE   TEXT DEFAULT ''
);

-- MARC tag dictionary for the tag help dialog
CREATE TABLE MARC_TAG (
    TAG       TEXT,
    DATA      TEXT,
    REPEATYN  TEXT,
    REQUISITE TEXT
);

-- passbook printer settings, one row; columns 2..10 are read by position
CREATE TABLE BANKBOOK_OPTION (
    USE_YN     TEXT DEFAULT 'N',
    PORT       TEXT DEFAULT '',
    LIBRARY    TEXT DEFAULT '',
    L_ADDRESS  TEXT DEFAULT '',
    PHONE      TEXT DEFAULT '',
    HOMEPAGE   TEXT DEFAULT '',
    TIME1      TEXT DEFAULT '',
    TIME2      TEXT DEFAULT '',
    TIME3      TEXT DEFAULT '',
    FIRSTPRINT INTEGER DEFAULT 0,
    FIRSTMSG   TEXT DEFAULT '',
    VISIBLE    TEXT DEFAULT 'Y'
);

-- passbook per member; BANKBOOK_COUNT column 1, BANKBOOK_REGDATE column 6
CREATE TABLE BANKBOOK_USER (
    USERCODE         TEXT NOT NULL,
    BANKBOOK_COUNT   INTEGER NOT NULL,
    PAGENO           INTEGER NOT NULL,
    ROWNO            INTEGER NOT NULL,
    LENT_SEQ         INTEGER NOT NULL,
    MILIEAGE         INTEGER NOT NULL,
    BANKBOOK_REGDATE TEXT NOT NULL
);

-- lines waiting to be printed in a passbook
CREATE TABLE BANKBOOK_HISTORY (
    SEQ            INTEGER NOT NULL,
    USER_CODE      TEXT NOT NULL,
    USER_NAME      TEXT NOT NULL,
    REG_DATE       TEXT NOT NULL,
    LENT_STATE     TEXT,
    CATEGORY       TEXT,
    BOOKCODE       TEXT,
    BOOKNAME       TEXT NOT NULL,
    AUTHOR         TEXT,
    RETURN_DATE    TEXT,
    PRINT_OK       TEXT NOT NULL DEFAULT 'N',
    BANKBOOK_COUNT INTEGER
);

-- Seed rows. The screens store a combo index as the code, so each group's SUB_CODEs run
-- 0..n-1 and are inserted in that order (groups '002' and '004' are read without ORDER BY).
INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('000', 0, '일반');

INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('001', 0, '대출가능');
INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('001', 1, '대출중');
INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('001', 2, '예약');
INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('001', 3, '연체');
INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('001', 4, '분실');
INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('001', 5, '파손');
INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('001', 6, '제적');
INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('001', 7, '별치');
INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('001', 8, '열람실');
INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('001', 9, '보유');

INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('002', 0, '자료실');

INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('003', 0, '정상');
INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('003', 1, '연체');
INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('003', 2, '대출정지');

INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('004', 0, '구입');
INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('004', 1, '기증');

-- one row per '000' level, with the defaults UserOption gives a new level
INSERT INTO USER_LEVEL (CODE_NUMBER, RENTAL_MAX, RENTAL_DATE, RESERVE_MAX, CLASSIFY) VALUES (0, 5, 7, 3, '');

INSERT INTO LENT_OPTION (LENTDATE, EXTEND, EXTEND_DAY, EXTEND_MAX, DELAY, DELAYDATE, DELAY_CHARGE, DELAY_MAX,
    DISABLE_CHK, RESERVE, RESERVE_MAX, RESERVE_DAY, RE_LENT, RELENT_ENABLE, RELENT_DAY, DELAY_LENT, ATTACH, LENTSTAT_SORT)
    VALUES (0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 3, 3, 1, 0, 1, 0, 1, '0');

INSERT INTO REST_WEEK (SUN, MON, TUE, WED, THU, FRI, SAT) VALUES (0, 0, 0, 0, 0, 0, 0);

INSERT INTO BANKBOOK_OPTION (USE_YN, PORT, LIBRARY, L_ADDRESS, PHONE, HOMEPAGE, TIME1, TIME2, TIME3, FIRSTPRINT, FIRSTMSG, VISIBLE)
    VALUES ('N', '', '', '', '', '', '', '', '', 0, '', 'Y');

INSERT INTO LIBRARY (NAME, PHONE, ADDRESS, EMAIL, PASSWORD, NOTICE) VALUES ('도서관', '', '', '', '', '');

-- the MARC tags the entry screen writes, for the tag help dialog (DATA: "TAG  name" then the subfields; \r\n is stored as text)
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('005', '005  최종처리일시\r\n▼ 최종처리일시 (yyyymmddhhmmss.f)', 'N', 'Y');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('008', '008  부호화정보필드\r\n00-05 입력일자, 06 발행년유형, 07-10 발행년1, 15-17 발행국부호, 35-37 언어구분', 'N', 'Y');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('020', '020  국제표준도서번호\r\n▼a ISBN ▼g 부가기호 ▼c 입수조건(가격)', 'Y', 'A');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('049', '049  소장사항\r\n▼l 등록번호 ▼c 복본기호 ▼f 별치기호', 'N', 'A');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('056', '056  한국십진분류기호\r\n▼a 분류기호 ▼2 판차', 'Y', 'A');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('090', '090  청구기호\r\n▼a 분류기호 ▼b 도서기호(저자기호) ▼c 권차기호', 'N', 'A');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('100', '100  기본표목-개인명\r\n▼a 개인명', 'N', 'A');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('110', '110  기본표목-단체명\r\n▼a 단체명', 'N', 'A');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('111', '111  기본표목-회의명\r\n▼a 회의명', 'N', 'A');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('130', '130  기본표목-통일표제\r\n▼a 통일표제', 'N', 'A');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('245', '245  표제와 책임표시사항\r\n▼a 본표제 ▼n 권차 ▼p 권차표제 ▼b 부표제 ▼d 첫번째 책임표시 ▼e 두번째 이하 책임표시', 'N', 'Y');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('260', '260  발행사항\r\n▼a 발행지 ▼b 발행처 ▼c 발행년', 'N', 'Y');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('300', '300  형태사항\r\n▼a 면수 ▼b 삽화 ▼c 크기 ▼e 딸림자료', 'N', 'Y');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('440', '440  총서사항\r\n▼a 총서명 ▼v 총서번호', 'Y', 'A');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('700', '700  부출표목-개인명\r\n▼a 개인명', 'Y', 'A');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('710', '710  부출표목-단체명\r\n▼a 단체명', 'Y', 'A');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('711', '711  부출표목-회의명\r\n▼a 회의명', 'Y', 'A');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('730', '730  부출표목-통일표제\r\n▼a 통일표제', 'Y', 'A');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('740', '740  부출표목-비통제관련표제\r\n▼a 관련표제', 'Y', 'A');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('810', '810  총서부출표목-단체명\r\n▼a 단체명 ▼t 총서명', 'Y', 'A');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('813', '813  총서부출표목-통일표제\r\n▼a 통일표제 ▼v 권차', 'Y', 'A');
INSERT INTO MARC_TAG (TAG, DATA, REPEATYN, REQUISITE) VALUES ('950', '950  가격\r\n▼b 가격', 'N', 'A');
