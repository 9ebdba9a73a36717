-- Stand-in for the store's POS database: only the POS tables that the assistant reads
-- (branches, customers, couriers), with a few rows. The assistant's own order tables are not
-- here: DbTableCheck creates them from src/Services/DbTables.sql.
CREATE TABLE or_base_branch (
    branch_no       varchar(20) PRIMARY KEY,
    branch_name     varchar(100) NOT NULL,
    branch_type     varchar(10) NOT NULL,
    production_type varchar(10) NOT NULL,
    cust_id         integer NOT NULL
);

CREATE TABLE or_base_customer (
    cust_id         integer PRIMARY KEY,
    cust_name       varchar(100) NOT NULL,
    organ_no        varchar(20) NOT NULL,
    organ_name      varchar(100) NOT NULL,
    production_type varchar(10) NOT NULL
);

-- 送货人
CREATE TABLE or_base_deliveryman (
    man_no    varchar(20) PRIMARY KEY,
    man_name  varchar(50) NOT NULL,
    branch_no varchar(20) NOT NULL
);

INSERT INTO or_base_customer VALUES
    (1001, '示例超市', '0001', '示例超市总部', '1'),
    (1002, '示例餐厅', '0002', '示例餐厅总部', '5'),
    (1003, '示例连锁', '0003', '示例连锁总部', '8');

INSERT INTO or_base_branch VALUES
    ('000101', '示例超市一店', '1', '1', 1001),
    ('000102', '示例超市二店', '2', '1', 1001),
    ('000201', '示例餐厅一店', '1', '5', 1002),
    ('000301', '示例连锁一店', '1', '8', 1003);

INSERT INTO or_base_deliveryman VALUES
    ('01', '张三', '000101'),
    ('02', '李四', '000101'),
    ('04', '赵六', '000102'),
    ('05', '钱七', '000102'),
    ('03', '王五', '000301');
