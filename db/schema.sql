-- The salon database that FormItem and FormSearchClient read and write.
-- Times are decimal hours (09:30 is 9.5); money and rates are decimals.

CREATE TABLE Statut (
  idStatut INT NOT NULL PRIMARY KEY,
  couleur VARCHAR(20) NOT NULL DEFAULT '#FFFFFF'
);

CREATE TABLE Toiletteur (
  idToiletteur INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  prenomToiletteur VARCHAR(50) NOT NULL DEFAULT '',
  nomToiletteur VARCHAR(50) NOT NULL DEFAULT '',
  Tailles VARCHAR(50) NOT NULL DEFAULT '',       -- size codes, each followed by ';' ("P;M;")
  codeToiletteur VARCHAR(10) NOT NULL DEFAULT ''
);

CREATE TABLE ParamApp (
  p1 VARCHAR(255) NOT NULL DEFAULT '',
  p2 VARCHAR(255) NOT NULL DEFAULT '',
  p4 VARCHAR(255) NOT NULL DEFAULT '',
  p17 DECIMAL(8,5) NOT NULL DEFAULT 0,           -- TPS rate
  p18 DECIMAL(8,5) NOT NULL DEFAULT 0            -- TVQ rate
);

CREATE TABLE Client (
  idClient INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  prenomClient VARCHAR(50) NOT NULL DEFAULT '',
  nomClient VARCHAR(50) NOT NULL DEFAULT '',
  telMaison VARCHAR(10) NOT NULL DEFAULT '',
  telCell VARCHAR(10) NOT NULL DEFAULT '',
  note TEXT,
  courriel VARCHAR(100) NOT NULL DEFAULT '',
  codeSMS VARCHAR(20) NOT NULL DEFAULT '',
  actif INT NOT NULL DEFAULT 1,
  creePar VARCHAR(20) NOT NULL DEFAULT '',
  dateCreation DATETIME,
  adresseDep VARCHAR(255) NOT NULL DEFAULT ''
);

CREATE TABLE Espece (
  idEspece INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  nomCourt VARCHAR(30) NOT NULL DEFAULT ''
);

CREATE TABLE Taille (
  idTaille INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  code VARCHAR(10) NOT NULL DEFAULT '',
  descTaille VARCHAR(50) NOT NULL DEFAULT '',
  tarif DECIMAL(8,2) NOT NULL DEFAULT 0,
  soinsTemps DECIMAL(7,4) NOT NULL DEFAULT 0
);

CREATE TABLE Race (
  idRace INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  idEspece INT NOT NULL,
  idTaille INT NOT NULL,
  nomFr VARCHAR(100) NOT NULL DEFAULT '',
  nomEn VARCHAR(100) NOT NULL DEFAULT '',
  tarifExtra DECIMAL(8,2) NOT NULL DEFAULT 0,
  soinsTempsExtra DECIMAL(7,4) NOT NULL DEFAULT 0,
  soins VARCHAR(255) NOT NULL DEFAULT ''         -- care codes in brackets ("[BAIN][COUPE]")
);

CREATE TABLE Animal (
  idAnimal INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  idClient INT NOT NULL,
  nomAnimal VARCHAR(30) NOT NULL DEFAULT '',
  idRace INT NOT NULL,
  actif INT NOT NULL DEFAULT 1,
  tarifExtra DECIMAL(8,2) NOT NULL DEFAULT 0,
  soinsTempsExtra DECIMAL(7,4) NOT NULL DEFAULT 0,
  codeDifficulte VARCHAR(10) NOT NULL DEFAULT '',
  codeDegriffe VARCHAR(10) NOT NULL DEFAULT '',
  note TEXT,
  creePar VARCHAR(20) NOT NULL DEFAULT '',
  dateCreation DATETIME
);

CREATE TABLE Soins (
  idSoins INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  idEspece INT NOT NULL,
  descSoins VARCHAR(100) NOT NULL DEFAULT '',
  codeSoins VARCHAR(20) NOT NULL DEFAULT '',
  codeDisplay VARCHAR(20) NOT NULL DEFAULT '',
  tarifExtra DECIMAL(8,2) NOT NULL DEFAULT 0,
  soinsTempsExtra DECIMAL(7,4) NOT NULL DEFAULT 0,
  tarifAbsolu INT NOT NULL DEFAULT 0,
  tempsAbsolu INT NOT NULL DEFAULT 0,
  toiletteurs VARCHAR(255) NOT NULL DEFAULT '',  -- groomer codes in brackets, or '' for all
  allRaces INT NOT NULL DEFAULT 0
);

CREATE TABLE CaseHoraire (
  idCaseHoraire INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  idClient INT,
  idToiletteur INT,
  idAnimal INT,
  typeCase INT NOT NULL DEFAULT 1,
  dateJour DATE,
  hreDebut DECIMAL(7,4),
  hreFin DECIMAL(7,4),
  idSoins INT,
  dateCreation DATETIME,
  creePar VARCHAR(20) NOT NULL DEFAULT '',
  modifiePar VARCHAR(20) NOT NULL DEFAULT '',
  idStatut INT NOT NULL DEFAULT 1,
  dateChangementStatut DATETIME,
  confirmationAjout INT NOT NULL DEFAULT 0,
  confirmationRappel INT NOT NULL DEFAULT 0,
  codeConfirmation VARCHAR(20) NOT NULL DEFAULT '',
  codeAnnulation VARCHAR(20) NOT NULL DEFAULT '',
  proprioPresent INT NOT NULL DEFAULT 0,
  prixFinal DECIMAL(8,2) NOT NULL DEFAULT 0,
  prixAvTx DECIMAL(8,2) NOT NULL DEFAULT 0,
  tauxTVQ DECIMAL(8,5) NOT NULL DEFAULT 0,
  tauxTPS DECIMAL(8,5) NOT NULL DEFAULT 0,
  noteRDV TEXT
);
