-- The document register behind DSN JYdatum (datumForm, returnForm); columns in the order the grids read them.
CREATE TABLE 入库表 (
  编号 serial PRIMARY KEY,
  存放位置 varchar(255),
  公司 varchar(255),
  数量 smallint,
  图号 varchar(255),
  入库时间 varchar(255),
  柜号 varchar(255),
  备注 varchar(255)
);
CREATE TABLE 流水帐 (
  编号 serial PRIMARY KEY,
  资料编号 integer,
  名称 varchar(255),
  借用人 varchar(255),
  数量 smallint,
  借用时间 timestamp,
  归还时间 timestamp,
  备注 varchar(255)
);
