CREATE TABLE LargeEmployees (EmployeeID INTEGER PRIMARY KEY, FirstName TEXT, LastName TEXT);
INSERT INTO LargeEmployees VALUES
(1, 'Nancy', 'Davolio'), (2, 'Andrew', 'Fuller'), (3, 'Janet', 'Leverling'),
(4, 'Margaret', 'Peacock'), (5, 'Steven', 'Buchanan'), (6, 'Michael', 'Suyama'),
(7, 'Robert', 'King'), (8, 'Laura', 'Callahan'), (9, 'Anne', 'Dodsworth'),
(10, 'Maria', 'Anders'), (11, 'Ana', 'Trujillo'), (12, 'Antonio', 'Moreno'),
(13, 'Thomas', 'Hardy'), (14, 'Christina', 'Berglund'), (15, 'Hanna', 'Moos'),
(16, 'Frederique', 'Citeaux'), (17, 'Martin', 'Sommer'), (18, 'Laurence', 'Lebihan'),
(19, 'Elizabeth', 'Lincoln'), (20, 'Victoria', 'Ashworth'), (21, 'Patricio', 'Simpson'),
(22, 'Francisco', 'Chang'), (23, 'Yang', 'Wang'), (24, 'Pedro', 'Afonso'),
(25, 'Elizabeth', 'Brown');
