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

CREATE TABLE TRAProfile (
  ProfileID INT AUTO_INCREMENT PRIMARY KEY,
  FirstName VARCHAR(50), LastName VARCHAR(50), Gender VARCHAR(20), EmailAddress VARCHAR(100),
  ContactNumber VARCHAR(20), Country VARCHAR(100), PassWord VARCHAR(100));
CREATE TABLE ResumeDocument (ProfileID INT PRIMARY KEY, ResumePath VARCHAR(260) NOT NULL);

DELIMITER //
CREATE PROCEDURE GetTRAProfile(UserName VARCHAR(100), PassWord VARCHAR(100))
  SELECT p.ProfileID, p.FirstName, p.LastName, p.ContactNumber, p.EmailAddress
  FROM TRAProfile p WHERE p.EmailAddress = UserName AND p.PassWord = PassWord //
CREATE PROCEDURE GetTRAProfileByProfileID(ProfileID INT)
  SELECT p.ProfileID, p.PassWord, p.FirstName, p.LastName, p.ContactNumber, p.EmailAddress, p.Country, p.Gender
  FROM TRAProfile p WHERE p.ProfileID = ProfileID //
CREATE PROCEDURE CreateTRAProfile(FirstName VARCHAR(50), LastName VARCHAR(50), Gender VARCHAR(20),
  EmailAddress VARCHAR(100), ContactNumber VARCHAR(20), Country VARCHAR(100), PassWord VARCHAR(100), OUT TRAProfileID INT)
BEGIN
  INSERT INTO TRAProfile (FirstName, LastName, Gender, EmailAddress, ContactNumber, Country, PassWord)
  VALUES (FirstName, LastName, Gender, EmailAddress, ContactNumber, Country, PassWord);
  SET TRAProfileID = LAST_INSERT_ID();
END //
CREATE PROCEDURE UpdateTRAProfile(FirstName VARCHAR(50), LastName VARCHAR(50), Gender VARCHAR(20),
  EmailAddress VARCHAR(100), ContactNumber VARCHAR(20), Country VARCHAR(100), PassWord VARCHAR(100), TRAProfileID INT)
  UPDATE TRAProfile p SET p.FirstName = FirstName, p.LastName = LastName, p.Gender = Gender, p.EmailAddress = EmailAddress,
    p.ContactNumber = ContactNumber, p.Country = Country, p.PassWord = PassWord
  WHERE p.ProfileID = TRAProfileID //
CREATE PROCEDURE UpdatePassword(NewPassWord VARCHAR(100), PassWord VARCHAR(100), TRAProfileID INT, OUT Successful INT)
BEGIN
  UPDATE TRAProfile p SET p.PassWord = NewPassWord WHERE p.ProfileID = TRAProfileID AND p.PassWord = PassWord;
  SET Successful = ROW_COUNT();
END //
CREATE PROCEDURE CreateResumeDocument(ResumePath VARCHAR(260), ProfileID INT)
  INSERT INTO ResumeDocument (ProfileID, ResumePath) VALUES (ProfileID, ResumePath) //
CREATE PROCEDURE UpdateResumeDocument(ResumePath VARCHAR(260), ProfileID INT)
  UPDATE ResumeDocument r SET r.ResumePath = ResumePath WHERE r.ProfileID = ProfileID //
DELIMITER ;

CREATE TABLE EmployerProfile (
  EmployerProfileID INT AUTO_INCREMENT PRIMARY KEY,
  CompanyName VARCHAR(100), CompanyType VARCHAR(50), Location VARCHAR(100), FirstName VARCHAR(50), LastName VARCHAR(50),
  EmailAddress VARCHAR(100), ContactNumber VARCHAR(20), PassWord VARCHAR(100));
CREATE TABLE Blog (
  BlogID INT AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(100), Time DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Title VARCHAR(200), BlogComment TEXT);
CREATE TABLE Article (
  ArticleID INT AUTO_INCREMENT PRIMARY KEY, Title VARCHAR(200), ShortDescription VARCHAR(500), FullDescription TEXT,
  PostedBy VARCHAR(100), Date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);

DELIMITER //
CREATE PROCEDURE CreateJobSeekerProfile(CompanyName VARCHAR(100), CompanyType VARCHAR(50), Location VARCHAR(100),
  FirstName VARCHAR(50), LastName VARCHAR(50), EmailAddress VARCHAR(100), ContactNumber VARCHAR(20), PassWord VARCHAR(100),
  OUT EmployerProfileID INT)
BEGIN
  INSERT INTO EmployerProfile (CompanyName, CompanyType, Location, FirstName, LastName, EmailAddress, ContactNumber, PassWord)
  VALUES (CompanyName, CompanyType, Location, FirstName, LastName, EmailAddress, ContactNumber, PassWord);
  SET EmployerProfileID = LAST_INSERT_ID();
END //
CREATE PROCEDURE CreateBlogEntry(Name VARCHAR(100), Title VARCHAR(200), BlogComment TEXT, OUT BlogID INT)
BEGIN
  INSERT INTO Blog (Name, Title, BlogComment) VALUES (Name, Title, BlogComment);
  SET BlogID = LAST_INSERT_ID();
END //
CREATE PROCEDURE GetTop10Blogs()
  SELECT b.BlogID, b.Name, b.Time, b.Title, b.BlogComment FROM Blog b ORDER BY b.Time DESC, b.BlogID DESC LIMIT 10 //
CREATE PROCEDURE GetArticles()
  SELECT a.ArticleID, a.Title, a.ShortDescription, a.FullDescription, a.PostedBy, a.Date
  FROM Article a ORDER BY a.Date DESC, a.ArticleID DESC LIMIT 4 //
CREATE PROCEDURE GetArticleDetails(ArticleID INT)
  SELECT a.ArticleID, a.Title, a.ShortDescription, a.FullDescription, a.PostedBy, a.Date
  FROM Article a WHERE a.ArticleID = ArticleID //
DELIMITER ;
