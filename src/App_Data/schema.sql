-- The site's database (PetDataContext). The start script creates App_Data/pets.db from this file.
CREATE TABLE Accounts (id INTEGER PRIMARY KEY AUTOINCREMENT, email TEXT, password TEXT, firstname TEXT, lastname TEXT, phone TEXT, provider BIT NOT NULL DEFAULT 0, notifyemail BIT, notifysms BIT);
CREATE TABLE users (id INTEGER PRIMARY KEY AUTOINCREMENT, email TEXT, password TEXT, type TEXT, close_date DATETIME);
CREATE TABLE Professionals (id INTEGER PRIMARY KEY AUTOINCREMENT, accountid INTEGER NOT NULL, name TEXT, firstname TEXT, lastname TEXT, email TEXT, address1 TEXT, address2 TEXT, calendarurl TEXT, image BLOB);
CREATE TABLE AvailableTimes (id INTEGER PRIMARY KEY AUTOINCREMENT, professionalid INTEGER NOT NULL, eventid TEXT, start DATETIME NOT NULL, finish DATETIME NOT NULL, locked BIT NOT NULL DEFAULT 0);
CREATE TABLE Appointments (id INTEGER PRIMARY KEY AUTOINCREMENT, accountid INTEGER NOT NULL, professionalid INTEGER NOT NULL, start DATETIME NOT NULL, finish DATETIME NOT NULL, newclient BIT, reason TEXT, petType TEXT, specialInstruction TEXT);
CREATE TABLE VisitReasons (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE AppReasons (id INTEGER PRIMARY KEY AUTOINCREMENT, appid INTEGER NOT NULL, reasonid INTEGER NOT NULL);
CREATE TABLE ProfessionalReviews (id INTEGER PRIMARY KEY AUTOINCREMENT, appid INTEGER NOT NULL);
CREATE TABLE TypeFields (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE ProfessionalFields (id INTEGER PRIMARY KEY AUTOINCREMENT, professionalid INTEGER NOT NULL, typefieldid INTEGER NOT NULL, contents TEXT, image BLOB);
CREATE TABLE PracticeImages (id INTEGER PRIMARY KEY AUTOINCREMENT, accountid INTEGER NOT NULL, image BLOB);
CREATE TABLE ProfessionalImages (id INTEGER PRIMARY KEY AUTOINCREMENT, professionalid INTEGER NOT NULL, imageURL TEXT, thumbnailURL TEXT, occurred DATETIME NOT NULL);
CREATE TABLE HappyCustomersImages (id INTEGER PRIMARY KEY AUTOINCREMENT, professionalid INTEGER NOT NULL, imageURL TEXT, thumbnailURL TEXT, occurred DATETIME NOT NULL);
CREATE TABLE ProfessionalCovers (id INTEGER PRIMARY KEY AUTOINCREMENT, professionalid INTEGER NOT NULL, imageURL TEXT, occurred DATETIME NOT NULL);
CREATE TABLE PetTypes (id INTEGER PRIMARY KEY AUTOINCREMENT, pettype TEXT);
CREATE TABLE Breeds (id INTEGER PRIMARY KEY AUTOINCREMENT, breedname TEXT);
CREATE TABLE Pets (id INTEGER PRIMARY KEY AUTOINCREMENT, userid INTEGER NOT NULL, pettypeid INTEGER NOT NULL, petname TEXT, gender TEXT, dob TEXT, weight REAL, breedid INTEGER, immunizations TEXT, spayed TEXT, note TEXT);

-- Profiles (Web.config: profile provider)
CREATE TABLE Profiles (pId GUID PRIMARY KEY, Username TEXT, ApplicationName TEXT, IsAnonymous BIT, LastActivityDate DATETIME, LastUpdatedDate DATETIME);
CREATE TABLE ProfileData (pId GUID PRIMARY KEY, Profile GUID, Name TEXT, ValueString TEXT, ValueBinary BLOB);

-- Reference data
INSERT INTO TypeFields (name) VALUES ('specials');
INSERT INTO PetTypes (pettype) VALUES ('Dog'), ('Cat'), ('Bird');
INSERT INTO Breeds (breedname) VALUES ('Mixed'), ('Labrador'), ('Siamese');
