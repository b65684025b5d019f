-- AnimalDrug database: the tables that the program's SQL reads and writes (T-SQL).
CREATE TABLE base_product (
    productId int PRIMARY KEY,
    drugid nvarchar(50),
    productName nvarchar(100),
    specification nvarchar(100),
    tagRatio nvarchar(50),
    tagPackRatio nvarchar(100),
    pzwh nvarchar(100),
    productInf nvarchar(200),
    palletNum int DEFAULT 0,
    minPackUnit nvarchar(20),
    minTagUnit nvarchar(20),
    PackRatio nvarchar(50),
    packing nvarchar(50),
    valid nvarchar(20)
);

CREATE TABLE base_task (
    taskNo nvarchar(50) PRIMARY KEY,
    productId int,
    drugid nvarchar(50),
    batchNo nvarchar(50),
    produceDate datetime,
    validDate datetime,
    createDate datetime,
    quantity int DEFAULT 0,
    taskStatus int DEFAULT 0
);

CREATE TABLE base_user (
    userid nvarchar(50) PRIMARY KEY,
    tags nvarchar(1000)
);

CREATE TABLE base_record (
    userid nvarchar(50),
    pageName nvarchar(50),
    buttonName nvarchar(50),
    recordDate datetime,
    contents nvarchar(200)
);

-- template.cs inserts without a column list: the columns stay in this order.
CREATE TABLE base_print (
    productid int,
    codeLevel int,
    printNum int,
    codeZPL nvarchar(1000),
    msg1ZPL nvarchar(1000),
    msg2ZPL nvarchar(1000),
    prdateZPL nvarchar(1000),
    vadateZPL nvarchar(1000),
    btdateZPL nvarchar(1000),
    otherZPL nvarchar(1000)
);

-- One code table a product, named rescode<drugid>: make it from this definition with the name changed.
CREATE TABLE rescode (
    code nvarchar(50) PRIMARY KEY,
    fatherCode nvarchar(50),
    codelevel smallint DEFAULT 0,
    useStatus smallint DEFAULT 0,
    taskNo nvarchar(50),
    printStatus tinyint DEFAULT 0,
    parag nvarchar(50),
    parag2 nvarchar(50),
    parag3 nvarchar(50),
    boxsign int DEFAULT 0
);
