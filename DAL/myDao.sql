-- The tables of myDao.mdb, with the columns that the SQL of SaveData and XML_controllor names.
-- Dates are kept as the text that SaveData writes and reads back through Convert.ToDateTime.
create table todweather (id integer primary key, weathertype text, temperature text, todayweather text);
create table picdownload (id integer primary key, picname text, picpath text, pictype text, Clidisplay boolean);
create table control (id integer primary key, beizhu text, zt boolean);
create table hotelpad (ID integer primary key, displayvalue text, displayunit text, textcolor text, ifdisplay text);
create table iftime (ID integer primary key, lastime text, closetime text);
