CREATE TABLE IF NOT EXISTS RedeemPointType (
    RedeemTypeID INT PRIMARY KEY,
    Description VARCHAR(100) NOT NULL
);
INSERT IGNORE INTO RedeemPointType VALUES (1, 'Redeem Product'), (2, 'Redeem Discount'), (3, 'Redeem per Payment Amount');

CREATE TABLE IF NOT EXISTS Property (
    NumericFormat VARCHAR(50) NOT NULL
);
INSERT INTO Property SELECT '#,##0.00' FROM DUAL WHERE NOT EXISTS (SELECT * FROM Property);

CREATE TABLE IF NOT EXISTS RedeemPointSetting (
    RedeemID INT PRIMARY KEY,
    RedeemTypeID INT NOT NULL,
    RedeemName VARCHAR(200) NOT NULL,
    Description TEXT,
    RedeemFromDate DATE NOT NULL,
    RedeemToDate DATE,
    RedeemPoint DECIMAL(18,2) NOT NULL,
    PerPaymentAmount DECIMAL(18,2) NOT NULL,
    Activated INT NOT NULL,
    InputBy INT,
    UpdateBy INT
);
