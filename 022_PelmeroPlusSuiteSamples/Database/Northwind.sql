-- The sample's customer database: the Customers table that PlusListBoxSample selects, with made-up
-- customers written for this project. The build turns it into bin/Database/Northwind.mdb (SQLite).
CREATE TABLE Customers (
	CustomerID VARCHAR(5) NOT NULL PRIMARY KEY,
	CompanyName VARCHAR(40) NOT NULL,
	ContactName VARCHAR(30),
	Address VARCHAR(60),
	City VARCHAR(15)
);

INSERT INTO Customers (CustomerID, CompanyName, ContactName, Address, City) VALUES
	('AMBLE', 'Amberline Paper Goods', 'Rosa Tindall', '12 Quarry Road', 'Kestonbury'),
	('BRKWD', 'Birchwood Joinery', 'Tomas Ferreira', '4 Sawmill Yard', 'Halden Cross'),
	('CLDRN', 'Cauldron Street Bakery', 'Ines Marlow', '88 Cauldron Street', 'Portwick'),
	('DUNMR', 'Dunmore Cycle Works', 'Felix Okafor', '231 Ridge Avenue', 'Esterford'),
	('ELMGT', 'Elmgate Tea Rooms', 'Hannah Prewitt', '7 Elmgate Close', 'Wrenmouth'),
	('FNWCK', 'Fenwick Lamps and Lighting', 'Oskar Lindqvist', '19 Lantern Row', 'Marrowby'),
	('GRNHL', 'Greenhill Seed Company', 'Priya Castell', '3 Orchard Way', 'Kestonbury'),
	('HRBRL', 'Harbour Light Chandlery', 'Declan Moyes', '1 Quayside', 'Portwick'),
	('IVYBR', 'Ivybridge Bookbinders', 'Celia Wrenfield', '52 Vellum Street', 'Halden Cross'),
	('JNPRW', 'Juniper & Wade Grocers', 'Malik Ashdown', '140 High Street', 'Esterford'),
	('KSTRL', 'Kestrel Outdoor Supply', 'Agnes Holloway', '9 Moorland Drive', 'Brackenfold'),
	('LNTRN', 'Lantern Hill Pottery', 'Ravi Sutcliffe', '26 Kiln Lane', 'Wrenmouth'),
	('MRSHL', 'Marshall Brothers Tools', 'Jonah Pike', '310 Foundry Road', 'Marrowby'),
	('NRTHF', 'Northfield Dairy', 'Elsa Varga', 'Northfield Farm', 'Brackenfold'),
	('OKHVN', 'Oakhaven Furniture', 'Beatrix Coyle', '61 Timber Street', 'Kestonbury'),
	('PLMTR', 'Plumtree Textiles', 'Samuel Oduya', '17 Loom Court', 'Halden Cross'),
	('QNTCK', 'Quillby Cheese Cellar', 'Greta Fairley', '5 Market Square', 'Esterford'),
	('RVNSC', 'Ravensmere Printing', 'Lionel Batts', '44 Press Lane', 'Portwick'),
	('SLTMR', 'Saltmarsh Fisheries', 'Nadia Kerrow', '2 Harbour Wall', 'Wrenmouth'),
	('TMBLW', 'Tumbleweed Toy Shop', 'Owen Farrant', '73 Carousel Road', 'Marrowby');
