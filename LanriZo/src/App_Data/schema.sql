-- The site's database; the start script makes App_Data/lanrizo.db from this file when it is missing.
CREATE TABLE base_action (actionid TEXT PRIMARY KEY, actionname TEXT, memo TEXT);
CREATE TABLE base_attribute (atttypeid TEXT PRIMARY KEY, atttypename TEXT, sortid INTEGER NOT NULL DEFAULT 0, memo TEXT, atttype TEXT);
CREATE TABLE base_module (moduleid TEXT PRIMARY KEY, modulename TEXT, sortid INTEGER NOT NULL DEFAULT 0, defaulturl TEXT, parentid TEXT, status INTEGER NOT NULL DEFAULT 0, memo TEXT);
CREATE TABLE base_role (roleid TEXT PRIMARY KEY, rolename TEXT, memo TEXT);
CREATE TABLE base_user (userid TEXT PRIMARY KEY, username TEXT NOT NULL UNIQUE, passwd TEXT NOT NULL, salt TEXT);
CREATE TABLE base_usertoaction (userid TEXT, actionid TEXT, fromuserid TEXT, useractionid TEXT PRIMARY KEY);
CREATE TABLE base_usertorole (userid TEXT, roleid TEXT, PRIMARY KEY (userid, roleid));
CREATE TABLE base_message (mid TEXT PRIMARY KEY, mtitle TEXT, uname TEXT, email TEXT, mcontent TEXT, subtime DATETIME, subip TEXT, status INTEGER NOT NULL DEFAULT 0);
CREATE TABLE data_news (nid TEXT PRIMARY KEY, ntitle TEXT, comefrom TEXT, ncontent TEXT, subtime DATETIME, status INTEGER NOT NULL DEFAULT 0, hits INTEGER NOT NULL DEFAULT 0);
CREATE TABLE data_products (pid TEXT PRIMARY KEY, pname TEXT, pmodel TEXT, pcid TEXT, status INTEGER NOT NULL DEFAULT 0, subtime DATETIME);
CREATE TABLE data_products_categories (pcid TEXT PRIMARY KEY, pcname TEXT, ppcid TEXT, keywords TEXT, description TEXT, memo TEXT, psort INTEGER NOT NULL DEFAULT 0, catetype INTEGER NOT NULL DEFAULT 1);
CREATE TABLE data_products_property (ppid TEXT PRIMARY KEY, ppname TEXT, detail TEXT, pid TEXT);
CREATE TABLE Test_p (ID INTEGER PRIMARY KEY AUTOINCREMENT, ClassName TEXT, ParentID INTEGER, ClassIndex INTEGER);

-- The back-office user admin, password admin123 (passwd is Password.Encode(password, salt)).
INSERT INTO base_user (userid, username, passwd, salt) VALUES ('6f1c2a8e-3b4d-4e5f-9a0b-1c2d3e4f5a6b', 'admin', '0AA75401C02003F9C1C78818384FC164', 'lanrizo');
