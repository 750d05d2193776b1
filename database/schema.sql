-- T-SQL DDL of database danbaodata_new71 in its plainest working form: the tables, views and
-- columns that the code uses. The SQL Server stand-in (stubs/SqlServer) loads it into a new db file.
-- One statement per table or view, no semicolons, no GO.

-- == DataAccess (DbObjectSql: operation log, field-change log, data dictionary) ==
CREATE TABLE tb_loginoprations (id int IDENTITY(1,1) NOT NULL, loginid nvarchar(50) NULL, opratetype nvarchar(50) NULL, optbname nvarchar(100) NULL, oprations nvarchar(max) NULL, opcontent nvarchar(max) NULL, optime datetime NULL DEFAULT (getdate()))
CREATE TABLE tb_dataoptionlog (id int IDENTITY(1,1) NOT NULL, tbname nvarchar(100) NULL, infoid nvarchar(100) NULL, dataziduan nvarchar(100) NULL, dataname nvarchar(100) NULL, datapre nvarchar(max) NULL, datanew nvarchar(max) NULL, updatetime nvarchar(50) NULL, updatemen nvarchar(50) NULL, optiontype nvarchar(50) NULL, num int NULL)
CREATE TABLE tb_datadictionary (id int IDENTITY(1,1) NOT NULL, tbname nvarchar(100) NULL, dataziduan nvarchar(100) NULL, dataname nvarchar(100) NULL)

-- == DataUsing U1-U45 (DbManageSql.cs - DbManageSql.12.cs) ==

-- == DataUsing U46-U93 (DbManageSql.13.cs - DbManageSql.23.cs) ==

-- == DataUsing U94-U138 (DbManageSql.24.cs - DbManageSql.34.cs) ==

-- == MessageCtrl (M1-M3) ==

-- == Attachments (F1-F2) ==

-- == Views ==
