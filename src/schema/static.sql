CREATE TABLE CHOVATELE (ID nvarchar(12) not null, NAZEV nvarchar(100) null, NAZEVD nvarchar(100) null);
CREATE TABLE skonfig (datum datetime null);
