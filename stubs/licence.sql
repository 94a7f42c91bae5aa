-- STAND-IN for the maker's licence database that FormItem.setConnectionString queries.
-- Only the two tables and the columns its query names, and no rows: every key is refused.

CREATE TABLE Salon (
  idSalon INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  dbName VARCHAR(64) NOT NULL,
  nomSalon VARCHAR(100) NOT NULL,
  actif INT NOT NULL DEFAULT 1
);

CREATE TABLE User (
  idUser INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  idSalon INT NOT NULL,
  license VARCHAR(255) NOT NULL,
  actif INT NOT NULL DEFAULT 1
);
