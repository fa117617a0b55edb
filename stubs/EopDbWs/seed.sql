-- Seed of the EOP database stand-in: the table key "DEMO-ADDR" and its table of addresses.
CREATE TABLE TableKeys (TableKey TEXT PRIMARY KEY, TableName TEXT NOT NULL);
INSERT INTO TableKeys VALUES ('DEMO-ADDR', 'Addresses');

CREATE TABLE Addresses (CompName TEXT, CustName TEXT, Addr1 TEXT, City TEXT, Title ENUM, Credit NUMERIC);
INSERT INTO Addresses VALUES ('Alpha Ltd', 'Ann Lee', '1 Harbour Road', 'Hong Kong', 'Ms', 1200);
INSERT INTO Addresses VALUES ('Beta Trading', 'Ben Chan', '22 Queen Street', 'Kowloon', 'Mr', 350.5);
INSERT INTO Addresses VALUES ('Gamma Print', 'Cara Wong', '8 Nathan Road', 'Kowloon', 'Dr', 0);
