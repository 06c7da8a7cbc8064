-- TalraVik sample database: a SQLite script standing in for the Access (.mdb) file.
-- The OleDb stand-in (stubs/OleDb) runs this script into an in-memory SQLite database on every
-- OleDbConnection.Open(). All companies, people, addresses and numbers are invented.
-- Text columns are COLLATE NOCASE because Jet compares text without regard to case.

-- HS codes: 2-character IDs are chapters, longer IDs are detail codes.
CREATE TABLE CDHSCODE (
    HscodeID TEXT COLLATE NOCASE PRIMARY KEY,
    Desc_Chi TEXT COLLATE NOCASE,
    Desc_Eng TEXT COLLATE NOCASE
);

-- Company master. EXP = '1' marks an exporter, IMP = '1' an importer.
CREATE TABLE CDBASIC (
    BAN       TEXT COLLATE NOCASE PRIMARY KEY,
    CHCOMPANY TEXT COLLATE NOCASE,
    ENCOMPANY TEXT COLLATE NOCASE,
    CHEXEC    TEXT COLLATE NOCASE,
    ENEXEC    TEXT COLLATE NOCASE,
    CHADD     TEXT COLLATE NOCASE,
    ENADD     TEXT COLLATE NOCASE,
    ZIPCODE   TEXT COLLATE NOCASE,
    TEL1      TEXT COLLATE NOCASE,
    FAX1      TEXT COLLATE NOCASE,
    EMAIL1    TEXT COLLATE NOCASE,
    WEBSITE   TEXT COLLATE NOCASE,
    EYEAR     TEXT COLLATE NOCASE,
    EXP       TEXT COLLATE NOCASE,
    IMP       TEXT COLLATE NOCASE
);

-- Exporter x HS code. EXPVAL in US$, EXPVAL_1 in US$ million; EXPVAL_START/END the value band as text.
CREATE TABLE EXPORT (
    BAN          TEXT COLLATE NOCASE,
    CCC          TEXT COLLATE NOCASE,
    EXPVAL_CODE  TEXT COLLATE NOCASE,
    EXPVAL       INTEGER,
    EXPVAL_1     REAL,
    EXPVAL_START TEXT COLLATE NOCASE,
    EXPVAL_END   TEXT COLLATE NOCASE
);

-- Importer x HS code, the mirror of EXPORT.
CREATE TABLE IMPORT (
    BAN          TEXT COLLATE NOCASE,
    CCC          TEXT COLLATE NOCASE,
    IMPVAL_CODE  TEXT COLLATE NOCASE,
    IMPVAL       INTEGER,
    IMPVAL_1     REAL,
    IMPVAL_START TEXT COLLATE NOCASE,
    IMPVAL_END   TEXT COLLATE NOCASE
);

-- Rank by company BAN: 1-10 four stars, 11-100 three, 101-500 two, 501-2251 one, else none.
CREATE TABLE RANKING (
    ban     TEXT COLLATE NOCASE,
    ranking INTEGER
);

-- Top-5000 place; TOPCCC holds the company BAN.
CREATE TABLE TOP5000 (
    TOPCCC TEXT COLLATE NOCASE,
    TOPNUM INTEGER
);

-- User-list categories (GENERAL.CLASS) and continents (GENERAL.AREA).
CREATE TABLE CODELIST (
    ID      INTEGER PRIMARY KEY,
    ChiName TEXT COLLATE NOCASE,
    EngName TEXT COLLATE NOCASE
);

CREATE TABLE REGION (
    ID      INTEGER PRIMARY KEY,
    ChiName TEXT COLLATE NOCASE,
    EngName TEXT COLLATE NOCASE
);

CREATE TABLE GENERAL (
    ID      INTEGER PRIMARY KEY,
    CLASS   INTEGER,
    AREA    INTEGER,
    CNNAME  TEXT COLLATE NOCASE,
    ENNAME  TEXT COLLATE NOCASE,
    ENADD   TEXT COLLATE NOCASE,
    ZIP     TEXT COLLATE NOCASE,
    TEL     TEXT COLLATE NOCASE,
    FAX     TEXT COLLATE NOCASE,
    EMAIL   TEXT COLLATE NOCASE,
    WEBSITE TEXT COLLATE NOCASE
);

INSERT INTO CDHSCODE (HscodeID, Desc_Chi, Desc_Eng) VALUES
('39',     '塑膠及其製品',           'Plastics and articles thereof'),
('392310', '塑膠製盒、箱及類似品',   'Plastic boxes, cases and crates'),
('392690', '其他塑膠製品',           'Other articles of plastics'),
('61',     '針織或鉤針織之衣著',     'Knitted or crocheted apparel'),
('610910', '棉製針織T恤衫',          'Cotton knitted T-shirts'),
('611030', '人造纖維製針織套頭衫',   'Man-made fibre knitted pullovers'),
('84',     '機械用具及其零件',       'Machinery and mechanical appliances'),
('845811', '數值控制臥式車床',       'Numerically controlled horizontal lathes'),
('847130', '手提式自動資料處理機',   'Portable data processing machines'),
('848180', '其他栓塞及閥',           'Other taps, cocks and valves'),
('85',     '電機與設備及其零件',     'Electrical machinery and equipment'),
('850440', '靜止式變流器',           'Static converters'),
('851712', '行動電話',               'Mobile telephones'),
('854231', '積體電路處理器',         'Integrated circuit processors');

INSERT INTO CDBASIC (BAN, CHCOMPANY, ENCOMPANY, CHEXEC, ENEXEC, CHADD, ENADD, ZIPCODE, TEL1, FAX1, EMAIL1, WEBSITE, EYEAR, EXP, IMP) VALUES
-- exporters
('22099131', '福爾摩沙機械股份有限公司', 'Formosa Machinery Co., Ltd.', '陳建華', 'Chen Chien-Hua',
 '台北市信義區基隆路一段100號', '100 Keelung Rd. Sec. 1, Xinyi Dist., Taipei', '110',
 '02-2725-1100', '02-2725-1101', 'sales@formosa-machinery.example.com.tw', 'http://www.formosa-machinery.example.com.tw', '1978', '1', '0'),
('23514402', '中部工具機股份有限公司', 'Central Machinery Works Ltd.', '林志明', 'Lin Chih-Ming',
 '台中市西屯區工業區一路58號', '58 Industrial 1st Rd., Xitun Dist., Taichung', '407',
 '04-2359-1234', '04-2359-1235', 'info@central-machinery.example.com.tw', 'http://www.central-machinery.example.com.tw', '1985', '1', '0'),
('24681357', '宏達電子股份有限公司', 'Hongda Electronics Corp.', '王美玲', 'Wang Mei-Ling',
 '新竹市東區科學園區力行路8號', '8 Lixing Rd., Science Park, East Dist., Hsinchu', '300',
 '03-578-0011', '03-578-0012', 'contact@hongda-elec.example.com.tw', 'http://www.hongda-elec.example.com.tw', '1992', '1', '0'),
('25836914', '美麗針織有限公司', 'Beauty Knitwear Co.', '張淑芬', 'Chang Shu-Fen',
 '台南市安平區永華路二段66號', '66 Yonghua Rd. Sec. 2, Anping Dist., Tainan', '708',
 '06-261-3388', '06-261-3389', 'service@beauty-knit.example.com.tw', 'http://www.beauty-knit.example.com.tw', '1990', '1', ''),
('26925814', '高雄塑膠工業股份有限公司', 'Kaohsiung Plastics Industrial Co.', '黃國雄', 'Huang Kuo-Hsiung',
 '高雄市前鎮區中山二路200號', '200 Zhongshan 2nd Rd., Qianzhen Dist., Kaohsiung', '806',
 '07-331-2266', '07-331-2267', 'export@kh-plastics.example.com.tw', 'http://www.kh-plastics.example.com.tw', '1972', '1', '0'),
('27418529', '苗栗光電股份有限公司', 'Miaoli Optronics Inc.', '劉家豪', 'Liu Chia-Hao',
 '苗栗縣竹南鎮科研路36號', '36 Keyan Rd., Zhunan Township, Miaoli County', '350',
 '037-35-8899', '037-35-8898', 'sales@miaoli-opto.example.com.tw', 'http://www.miaoli-opto.example.com.tw', '2001', '1', '0'),
-- exporter and importer
('28527036', '環球貿易股份有限公司', 'Global Trading Corp.', '李大同', 'Lee Ta-Tung',
 '台北市松山區敦化北路168號', '168 Dunhua N. Rd., Songshan Dist., Taipei', '105',
 '02-8101-7000', '02-8101-7001', 'trade@global-trading.example.com.tw', 'http://www.global-trading.example.com.tw', '1969', '1', '1'),
-- importers
('29630147', '亞洲電子材料股份有限公司', 'Asia Electronic Materials Co.', '吳文傑', 'Wu Wen-Chieh',
 '桃園市桃園區中正路500號', '500 Zhongzheng Rd., Taoyuan Dist., Taoyuan', '330',
 '03-322-4455', '03-322-4456', 'purchase@asia-em.example.com.tw', 'http://www.asia-em.example.com.tw', '1995', '0', '1'),
('30741258', '福爾摩沙紡織股份有限公司', 'Formosa Textile Co.', '蔡明德', 'Tsai Ming-Te',
 '彰化縣和美鎮彰美路三段12號', '12 Zhangmei Rd. Sec. 3, Hemei Township, Changhua County', '508',
 '04-755-6600', '04-755-6601', 'buyer@formosa-textile.example.com.tw', 'http://www.formosa-textile.example.com.tw', '1981', '0', '1'),
('31852369', '大同機械塑化有限公司', 'Datong Machinery Plastics Ltd.', '許俊傑', 'Hsu Chun-Chieh',
 '嘉義市西區博愛路二段77號', '77 Bo-ai Rd. Sec. 2, West Dist., Chiayi', '600',
 '05-223-7700', '05-223-7701', 'import@datong-mp.example.com.tw', 'http://www.datong-mp.example.com.tw', '1988', '0', '1'),
('32963470', '北方機械進口有限公司', 'Northern Machinery Imports Ltd.', '鄭雅文', 'Cheng Ya-Wen',
 '台北市中正區羅斯福路一段25號', '25 Roosevelt Rd. Sec. 1, Zhongzheng Dist., Taipei', '100',
 '02-2391-4500', '02-2391-4501', 'info@northern-mach.example.com.tw', 'http://www.northern-mach.example.com.tw', '2005', '0', '1'),
('33074581', '永信醫療器材有限公司', 'Everfaith Medical Supplies Co.', '周怡君', 'Chou Yi-Chun',
 '屏東縣屏東市自由路300號', '300 Ziyou Rd., Pingtung City, Pingtung County', '900',
 '08-732-1100', '08-732-1101', 'order@everfaith-med.example.com.tw', 'http://www.everfaith-med.example.com.tw', '1999', '0', '1');

INSERT INTO EXPORT (BAN, CCC, EXPVAL_CODE, EXPVAL, EXPVAL_1, EXPVAL_START, EXPVAL_END) VALUES
('22099131', '845811', 'B', 7200000, 7.2, '500', '900'),
('22099131', '848180', 'A', 3100000, 3.1, '100', '500'),
('23514402', '845811', 'A', 2500000, 2.5, '100', '500'),
('23514402', '850440', 'A', 1800000, 1.8, '100', '500'),
('24681357', '851712', 'B', 8800000, 8.8, '500', '900'),
('24681357', '854231', 'B', 6400000, 6.4, '500', '900'),
('25836914', '610910', 'A', 1200000, 1.2, '100', '500'),
('25836914', '611030', 'A', 1500000, 1.5, '100', '500'),
('26925814', '392310', 'A', 2200000, 2.2, '100', '500'),
('26925814', '392690', 'B', 5300000, 5.3, '500', '900'),
('27418529', '850440', 'B', 6100000, 6.1, '500', '900'),
('27418529', '392690', 'A', 1400000, 1.4, '100', '500'),
('28527036', '610910', 'A', 4200000, 4.2, '100', '500'),
('28527036', '847130', 'B', 7700000, 7.7, '500', '900');

INSERT INTO IMPORT (BAN, CCC, IMPVAL_CODE, IMPVAL, IMPVAL_1, IMPVAL_START, IMPVAL_END) VALUES
('28527036', '851712', 'B', 5600000, 5.6, '500', '900'),
('29630147', '854231', 'B', 8100000, 8.1, '500', '900'),
('29630147', '850440', 'A', 2300000, 2.3, '100', '500'),
('30741258', '610910', 'A', 1900000, 1.9, '100', '500'),
('30741258', '611030', 'A', 2700000, 2.7, '100', '500'),
('31852369', '392310', 'A', 3300000, 3.3, '100', '500'),
('31852369', '848180', 'B', 5900000, 5.9, '500', '900'),
('32963470', '847130', 'B', 6900000, 6.9, '500', '900'),
('32963470', '845811', 'A', 4400000, 4.4, '100', '500'),
('33074581', '392690', 'A', 1100000, 1.1, '100', '500'),
('33074581', '851712', 'A', 3800000, 3.8, '100', '500');

-- 33074581 and 27418529 have no RANKING row.
INSERT INTO RANKING (ban, ranking) VALUES
('22099131', 5),
('23514402', 50),
('24681357', 300),
('25836914', 1000),
('26925814', 3000),
('28527036', 8),
('29630147', 80),
('30741258', 450),
('31852369', 2000),
('32963470', 2500);

INSERT INTO TOP5000 (TOPCCC, TOPNUM) VALUES
('22099131', 12),
('23514402', 87),
('24681357', 455),
('28527036', 30),
('29630147', 210),
('31852369', 1500);

INSERT INTO CODELIST (ID, ChiName, EngName) VALUES
(1, '公會',     'Association'),
(2, '商會',     'Chamber of Commerce'),
(3, '政府機構', 'Government Agency');

INSERT INTO REGION (ID, ChiName, EngName) VALUES
(1, '亞洲', 'Asia'),
(2, '歐洲', 'Europe'),
(3, '美洲', 'Americas');

INSERT INTO GENERAL (ID, CLASS, AREA, CNNAME, ENNAME, ENADD, ZIP, TEL, FAX, EMAIL, WEBSITE) VALUES
(1, 1, 1, '太平洋電子工業公會', 'Pacific Electronics Industry Association',
 '12F, 88 Nanjing E. Rd. Sec. 3, Taipei, Taiwan', '104', '886-2-2581-3300', '886-2-2581-3301',
 'service@pacific-eia.example.org', 'http://www.pacific-eia.example.org'),
(2, 1, 1, '東亞機械出口公會', 'East Asia Machinery Exporters Association',
 '3-5-1 Shiba-koen, Minato-ku, Tokyo, Japan', '105-0011', '81-3-3431-7700', '81-3-3431-7701',
 'info@eamea.example.org', 'http://www.eamea.example.org'),
(3, 2, 2, '萊茵工商會', 'Rhine Chamber of Commerce and Industry',
 '40 Rheinallee, Dusseldorf, Germany', '40212', '49-211-3557-100', '49-211-3557-199',
 'trade@rhine-chamber.example.org', 'http://www.rhine-chamber.example.org'),
(4, 2, 2, '泰晤士商會', 'Thames Chamber of Commerce',
 '18 King William St., London, United Kingdom', 'EC4N 7BP', '44-20-7946-0018', '44-20-7946-0019',
 'members@thames-chamber.example.org', 'http://www.thames-chamber.example.org'),
(5, 2, 1, '南洋華商總會', 'Nanyang Chinese Chamber of Commerce',
 '47 Hill St., Singapore', '179365', '65-6337-5500', '65-6337-5501',
 'secretariat@nanyang-ccc.example.org', 'http://www.nanyang-ccc.example.org'),
(6, 3, 3, '北美貿易推廣署', 'North American Trade Promotion Office',
 '1401 Constitution Ave. NW, Washington DC, USA', '20230', '1-202-555-0140', '1-202-555-0141',
 'contact@natpo.example.gov', 'http://www.natpo.example.gov'),
(7, 3, 3, '南美外貿局', 'South American Foreign Trade Bureau',
 'Esplanada dos Ministerios, Brasilia, Brazil', '70053-900', '55-61-3333-7000', '55-61-3333-7001',
 'trade@saftb.example.gov', 'http://www.saftb.example.gov');
