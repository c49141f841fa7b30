CREATE TABLE skonfig (verze int not null);
INSERT INTO skonfig (verze) VALUES (100);
CREATE TABLE Vzorky (RefChov nvarchar(12) not null, CeleCislo nvarchar(12) not null, Obojek nvarchar(3) null, Vzorkovnice nvarchar(6) null, Pozice int null, Vzorek1 datetime null, Nadoj1 decimal(5,1) null, Vzorek2 datetime null, Nadoj2 decimal(5,1) null, Vzorek3 datetime null, Nadoj3 decimal(5,1) null, Odeslano datetime null);
CREATE TABLE Kufry (Poradi int not null, Cislo nvarchar(20) null);
CREATE TABLE Obojky (RefChov nvarchar(12) not null, Obojek nvarchar(3) not null, CeleCislo nvarchar(12) not null);
