-- Seed of the SQL Server stand-in: a small Northwind, loaded at each start (and re-runnable).
DROP TABLE IF EXISTS Customers;
DROP TABLE IF EXISTS Employees;
DROP TABLE IF EXISTS Products;
DROP TABLE IF EXISTS Orders;
DROP TABLE IF EXISTS [Order Details];
DROP TABLE IF EXISTS sys_procedures;

CREATE TABLE Customers (CustomerID NCHAR(5) NOT NULL PRIMARY KEY, CompanyName NVARCHAR(40) NOT NULL,
	ContactName NVARCHAR(30), ContactTitle NVARCHAR(30), Address NVARCHAR(60), City NVARCHAR(15),
	Region NVARCHAR(15), PostalCode NVARCHAR(10), Country NVARCHAR(15), Phone NVARCHAR(24), Fax NVARCHAR(24)) WITHOUT ROWID;
INSERT INTO Customers VALUES
('ALFKI', 'Alfreds Futterkiste', 'Maria Anders', 'Sales Representative', 'Obere Str. 57', 'Berlin', NULL, '12209', 'Germany', '030-0074321', '030-0076545'),
('ANATR', 'Ana Trujillo Emparedados y helados', 'Ana Trujillo', 'Owner', 'Avda. de la Constitución 2222', 'México D.F.', NULL, '05021', 'Mexico', '(5) 555-4729', '(5) 555-3745'),
('ANTON', 'Antonio Moreno Taquería', 'Antonio Moreno', 'Owner', 'Mataderos 2312', 'México D.F.', NULL, '05023', 'Mexico', '(5) 555-3932', NULL),
('AROUT', 'Around the Horn', 'Thomas Hardy', 'Sales Representative', '120 Hanover Sq.', 'London', NULL, 'WA1 1DP', 'UK', '(171) 555-7788', '(171) 555-6750'),
('BERGS', 'Berglunds snabbköp', 'Christina Berglund', 'Order Administrator', 'Berguvsvägen 8', 'Luleå', NULL, 'S-958 22', 'Sweden', '0921-12 34 65', '0921-12 34 67'),
('BLAUS', 'Blauer See Delikatessen', 'Hanna Moos', 'Sales Representative', 'Forsterstr. 57', 'Mannheim', NULL, '68306', 'Germany', '0621-08460', '0621-08924'),
('BLONP', 'Blondel père et fils', 'Frédérique Citeaux', 'Marketing Manager', '24, place Kléber', 'Strasbourg', NULL, '67000', 'France', '88.60.15.31', '88.60.15.32'),
('BOLID', 'Bólido Comidas preparadas', 'Martín Sommer', 'Owner', 'C/ Araquil, 67', 'Madrid', NULL, '28023', 'Spain', '(91) 555 22 82', '(91) 555 91 99');

CREATE TABLE Employees (EmployeeID INT NOT NULL PRIMARY KEY, LastName NVARCHAR(20) NOT NULL, FirstName NVARCHAR(10) NOT NULL,
	Title NVARCHAR(30), HireDate DATETIME, City NVARCHAR(15), Country NVARCHAR(15)) WITHOUT ROWID;
INSERT INTO Employees VALUES
(1, 'Davolio', 'Nancy', 'Sales Representative', '1992-05-01', 'Seattle', 'USA'),
(2, 'Fuller', 'Andrew', 'Vice President, Sales', '1992-08-14', 'Tacoma', 'USA'),
(3, 'Leverling', 'Janet', 'Sales Representative', '1992-04-01', 'Kirkland', 'USA'),
(4, 'Peacock', 'Margaret', 'Sales Representative', '1993-05-03', 'Redmond', 'USA'),
(5, 'Buchanan', 'Steven', 'Sales Manager', '1993-10-17', 'London', 'UK');

CREATE TABLE Products (ProductID INT NOT NULL PRIMARY KEY, ProductName NVARCHAR(40) NOT NULL, QuantityPerUnit NVARCHAR(20),
	UnitPrice MONEY, UnitsInStock SMALLINT, Discontinued BIT NOT NULL) WITHOUT ROWID;
INSERT INTO Products VALUES
(1, 'Chai', '10 boxes x 20 bags', 18, 39, 0),
(2, 'Chang', '24 - 12 oz bottles', 19, 17, 0),
(3, 'Aniseed Syrup', '12 - 550 ml bottles', 10, 13, 0),
(4, 'Chef Anton''s Cajun Seasoning', '48 - 6 oz jars', 22, 53, 0),
(5, 'Grandma''s Boysenberry Spread', '12 - 8 oz jars', 25, 120, 0),
(6, 'Queso Cabrales', '1 kg pkg.', 21, 22, 0),
(7, 'Tofu', '40 - 100 g pkgs.', 23.25, 35, 0),
(8, 'Spegesild', '4 - 450 g glasses', 12, 95, 0);

CREATE TABLE Orders (OrderID INT NOT NULL PRIMARY KEY, CustomerID NCHAR(5), EmployeeID INT, OrderDate DATETIME,
	RequiredDate DATETIME, ShippedDate DATETIME, Freight MONEY, ShipName NVARCHAR(40), ShipCity NVARCHAR(15), ShipCountry NVARCHAR(15)) WITHOUT ROWID;
INSERT INTO Orders VALUES
(10265, 'BLONP', 2, '1996-07-25', '1996-08-22', '1996-08-12', 55.28, 'Blondel père et fils', 'Strasbourg', 'France'),
(10278, 'BERGS', 2, '1996-08-12', '1996-09-09', '1996-08-16', 92.69, 'Berglunds snabbköp', 'Luleå', 'Sweden'),
(10280, 'BERGS', 2, '1996-08-14', '1996-09-11', '1996-09-12', 8.98, 'Berglunds snabbköp', 'Luleå', 'Sweden'),
(10308, 'ANATR', 1, '1996-09-18', '1996-10-16', '1996-09-24', 1.61, 'Ana Trujillo Emparedados y helados', 'México D.F.', 'Mexico'),
(10326, 'BOLID', 4, '1996-10-10', '1996-11-07', '1996-10-14', 77.92, 'Bólido Comidas preparadas', 'Madrid', 'Spain'),
(10355, 'AROUT', 5, '1996-11-15', '1996-12-13', '1996-11-20', 41.95, 'Around the Horn', 'London', 'UK'),
(10365, 'ANTON', 3, '1996-11-27', '1996-12-25', '1996-12-02', 22.00, 'Antonio Moreno Taquería', 'México D.F.', 'Mexico'),
(10507, 'ANTON', 2, '1997-04-15', '1997-05-13', '1997-04-22', 47.45, 'Antonio Moreno Taquería', 'México D.F.', 'Mexico'),
(10625, 'ANATR', 3, '1997-08-08', '1997-09-05', '1997-08-14', 43.90, 'Ana Trujillo Emparedados y helados', 'México D.F.', 'Mexico'),
(10643, 'ALFKI', 4, '1997-08-25', '1997-09-22', '1997-09-02', 29.46, 'Alfreds Futterkiste', 'Berlin', 'Germany'),
(10692, 'ALFKI', 4, '1997-10-03', '1997-10-31', '1997-10-13', 61.02, 'Alfred''s Futterkiste', 'Berlin', 'Germany'),
(10702, 'ALFKI', 4, '1997-10-13', '1997-11-24', '1997-10-21', 23.94, 'Alfred''s Futterkiste', 'Berlin', 'Germany');

CREATE TABLE [Order Details] (OrderID INT NOT NULL, ProductID INT NOT NULL, UnitPrice MONEY NOT NULL, Quantity SMALLINT NOT NULL,
	Discount REAL NOT NULL, PRIMARY KEY (OrderID, ProductID)) WITHOUT ROWID;
INSERT INTO [Order Details] VALUES
(10265, 2, 19, 30, 0), (10265, 6, 21, 20, 0), (10278, 3, 10, 16, 0), (10278, 8, 12, 15, 0), (10280, 1, 18, 12, 0),
(10308, 2, 19, 1, 0), (10308, 7, 23.25, 5, 0), (10326, 4, 22, 24, 0), (10326, 7, 23.25, 16, 0), (10355, 2, 19, 25, 0),
(10355, 6, 21, 25, 0), (10365, 5, 25, 24, 0), (10507, 1, 18, 15, 0.15), (10507, 4, 22, 15, 0.15), (10625, 4, 22, 3, 0),
(10625, 8, 12, 5, 0), (10643, 1, 18, 15, 0.25), (10643, 5, 25, 21, 0.25), (10643, 6, 21, 2, 0.25), (10692, 3, 10, 20, 0),
(10702, 3, 10, 6, 0), (10702, 7, 23.25, 15, 0);

-- Stored procedures: their SQL, run with the parameters of the call.
CREATE TABLE sys_procedures (name NVARCHAR(128) NOT NULL PRIMARY KEY COLLATE NOCASE, body NTEXT NOT NULL);
INSERT INTO sys_procedures VALUES ('CustOrderHist',
'SELECT ProductName, Total=SUM(Quantity)
FROM Products P, [Order Details] OD, Orders O, Customers C
WHERE C.CustomerID = @CustomerID
AND C.CustomerID = O.CustomerID AND O.OrderID = OD.OrderID AND OD.ProductID = P.ProductID
GROUP BY ProductName');
