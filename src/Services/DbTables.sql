-- 通讯助手自己的表。每张表一段，以 "-- table: 表名" 开头；DbTableCheck 只创建缺少的表。

-- table: wx_order_master
-- 微商城订单主表：delivery_mode 0门店自提/1送货上门；pay_way Z微信；pay_flag 0未付/1已付；
-- status 0已下单/1配送中/2已完成/9已作废
CREATE TABLE wx_order_master (
    sheet_no      varchar(40) PRIMARY KEY,
    branch_no     varchar(20) NOT NULL,
    card_id       varchar(40),
    linkman       varchar(50),
    contact_tel   varchar(30),
    address       varchar(200),
    delivery_mode char(1) NOT NULL DEFAULT '0',
    delivery_date timestamp,
    pay_way       varchar(10),
    pay_flag      char(1) NOT NULL DEFAULT '0',
    status        char(1) NOT NULL DEFAULT '0',
    amount        numeric(12,2) NOT NULL DEFAULT 0,
    delivery_fee  numeric(12,2) NOT NULL DEFAULT 0,
    send_man      varchar(20),
    send_man_name varchar(50),
    flow_no       varchar(40),
    memo          varchar(200),
    create_date   timestamp NOT NULL DEFAULT now()
);

-- table: wx_order_detail
CREATE TABLE wx_order_detail (
    sheet_no   varchar(40) NOT NULL,
    sequence   integer NOT NULL,
    item_no    varchar(40) NOT NULL,
    item_name  varchar(100),
    sale_qty   numeric(12,3) NOT NULL DEFAULT 0,
    sale_price numeric(12,2) NOT NULL DEFAULT 0,
    sale_amt   numeric(12,2) NOT NULL DEFAULT 0,
    memo       varchar(200),
    PRIMARY KEY (sheet_no, sequence)
);

-- table: wx_pay_flow
-- 支付流水：status 1货到扫码支付/2线上支付；pay_status 0未付/1已付
CREATE TABLE wx_pay_flow (
    flow_id     serial PRIMARY KEY,
    sheet_no    varchar(40) NOT NULL,
    wx_sheet_no varchar(40),
    pay_way     varchar(10),
    pay_amt     numeric(12,2) NOT NULL DEFAULT 0,
    status      char(1) NOT NULL,
    pay_status  char(1) NOT NULL DEFAULT '0',
    create_date timestamp NOT NULL DEFAULT now()
);

-- table: wx_marketing_message
-- 平台下发的营销消息(微广告)
CREATE TABLE wx_marketing_message (
    msg_id      varchar(40) PRIMARY KEY,
    cust_id     integer NOT NULL,
    title       varchar(100),
    content     text,
    create_date timestamp NOT NULL DEFAULT now()
);
