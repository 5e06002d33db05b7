-- 大众点评配置表，lpsvip.GetConfig 读取第一行
create table POSDZDPCFG
(
    app_key        varchar(100),
    sessionid      varchar(200),
    appSecret      varchar(100),
    open_shop_uuid varchar(100)
);
