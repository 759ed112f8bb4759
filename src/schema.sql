-- PuntoVenta's tables: only the columns that the program's SQL reads or writes.

CREATE TABLE families (
    id serial PRIMARY KEY,
    nameFamily varchar(50) NOT NULL
);

-- The default family, which FFamilies refuses to delete; new families take ids from 1.
INSERT INTO families (id, nameFamily) VALUES (0, 'General');

CREATE TABLE config (
    nameBusiness varchar(100),
    rfc varchar(13),
    streetAndNumber varchar(100),
    suburb varchar(100),
    town varchar(100),
    phone varchar(20),
    pathLogo varchar(255),
    namePc varchar(50),
    namePrinter varchar(100),
    fontFamilyPrinter varchar(50),
    fontSizePrinter smallint,
    fontStylePrinter varchar(20),
    adjustLeftTicket smallint
);

-- One row, with no ticket printer set.
INSERT INTO config (nameBusiness) VALUES ('');

CREATE TABLE sales_headers (
    id serial PRIMARY KEY,
    created timestamp NOT NULL DEFAULT now(),
    nameCustomer varchar(100),
    total double precision NOT NULL,
    sumPayments double precision NOT NULL,
    change double precision NOT NULL,
    nameUser varchar(50) NOT NULL
);

CREATE TABLE sales_items (
    id_sale_header integer NOT NULL REFERENCES sales_headers (id),
    qty real NOT NULL,
    nameArticle varchar(100) NOT NULL,
    price real NOT NULL,
    amount real NOT NULL
);

CREATE TABLE sales_payments (
    id_sale_header integer NOT NULL REFERENCES sales_headers (id),
    namePaymethod varchar(50) NOT NULL,
    amount double precision NOT NULL
);
