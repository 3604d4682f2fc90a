create table ThirdDBQuery (ID integer primary key, ModuleName varchar(50));
