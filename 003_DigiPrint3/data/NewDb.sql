-- Schema of the empty local address database NewDb.sdf (an SQLite file), made by the build.
CREATE TABLE Customer (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  CompName TEXT, CustName TEXT, CustName2 TEXT,
  Addr1 TEXT, Addr2 TEXT, Addr3 TEXT,
  Mobile TEXT, Tel TEXT, Email TEXT, Fax TEXT, Web TEXT);
