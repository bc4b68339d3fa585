-- The database Careers in MariaDB's dialect: MariaDB stands in for SQL Server, which can't run here.
-- A procedure's parameter hides a column of the same name, so columns are named with their table's alias.
DROP DATABASE IF EXISTS Careers;
CREATE DATABASE Careers;
USE Careers;

CREATE TABLE Gender (GenderID INT AUTO_INCREMENT PRIMARY KEY, Gender VARCHAR(20) NOT NULL);
CREATE TABLE Sector (SectorID INT AUTO_INCREMENT PRIMARY KEY, SectorName VARCHAR(100) NOT NULL);
CREATE TABLE Country (CountryID INT AUTO_INCREMENT PRIMARY KEY, name_en VARCHAR(100) NOT NULL);
CREATE TABLE JobType (JobTypeID INT AUTO_INCREMENT PRIMARY KEY, JobType VARCHAR(50) NOT NULL);
CREATE TABLE JobLevel (JobLevelID INT AUTO_INCREMENT PRIMARY KEY, JobLevel VARCHAR(50) NOT NULL);
CREATE TABLE CompanyType (CompanyTypeID INT AUTO_INCREMENT PRIMARY KEY, CompanyType VARCHAR(50) NOT NULL);

INSERT INTO Gender (Gender) VALUES ('Male'), ('Female');
INSERT INTO Sector (SectorName) VALUES ('Banking'), ('Education'), ('Engineering'), ('Health'), ('Information Technology');
INSERT INTO Country (name_en) VALUES ('Botswana'), ('Kenya'), ('Namibia'), ('South Africa'), ('Zimbabwe');
INSERT INTO JobType (JobType) VALUES ('Full time'), ('Part time'), ('Contract'), ('Internship');
INSERT INTO JobLevel (JobLevel) VALUES ('Entry level'), ('Intermediate'), ('Senior'), ('Management');
INSERT INTO CompanyType (CompanyType) VALUES ('Private'), ('Public'), ('Government'), ('Non-profit');

DELIMITER //
CREATE PROCEDURE GetGender() SELECT g.GenderID, g.Gender FROM Gender g ORDER BY g.GenderID //
CREATE PROCEDURE GetSectors() SELECT s.SectorID, s.SectorName FROM Sector s ORDER BY s.SectorName //
CREATE PROCEDURE GetCountries() SELECT c.CountryID, c.name_en FROM Country c ORDER BY c.name_en //
CREATE PROCEDURE GetJobTypes() SELECT t.JobTypeID, t.JobType FROM JobType t ORDER BY t.JobTypeID //
CREATE PROCEDURE GetJobLevels() SELECT l.JobLevelID, l.JobLevel FROM JobLevel l ORDER BY l.JobLevelID //
CREATE PROCEDURE GetCompanyTypes() SELECT c.CompanyTypeID, c.CompanyType FROM CompanyType c ORDER BY c.CompanyTypeID //
DELIMITER ;
