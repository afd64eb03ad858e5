-- Users and roles of the site, read by Mono's SQLite membership and role providers
-- (App_Data/aspnetdb.sqlite, made from this file by scripts/start.sh).
CREATE TABLE Users (
  pId CHAR(36) NOT NULL PRIMARY KEY, Username VARCHAR(255) NOT NULL, ApplicationName VARCHAR(255) NOT NULL,
  Email VARCHAR(128), Comment VARCHAR(128), Password VARCHAR(255) NOT NULL,
  -- Mono's provider reads these two as strings: a NULL (no question and answer) becomes ''.
  PasswordQuestion VARCHAR(255) NOT NULL ON CONFLICT REPLACE DEFAULT '',
  PasswordAnswer VARCHAR(255) NOT NULL ON CONFLICT REPLACE DEFAULT '', IsApproved BOOL, LastActivityDate DATETIME, LastLoginDate DATETIME,
  LastPasswordChangedDate DATETIME, CreationDate DATETIME, IsLockedOut BOOL, LastLockedOutDate DATETIME,
  FailedPasswordAttemptCount INTEGER, FailedPasswordAttemptWindowStart DATETIME,
  FailedPasswordAnswerAttemptCount INTEGER, FailedPasswordAnswerAttemptWindowStart DATETIME);
CREATE UNIQUE INDEX idxUsers ON Users (Username, ApplicationName);
CREATE TABLE Roles (Rolename VARCHAR(255) NOT NULL, ApplicationName VARCHAR(255) NOT NULL, PRIMARY KEY (Rolename, ApplicationName));
CREATE TABLE UsersInRoles (Username VARCHAR(255) NOT NULL, Rolename VARCHAR(255) NOT NULL, ApplicationName VARCHAR(255) NOT NULL,
  PRIMARY KEY (Username, Rolename, ApplicationName));
INSERT INTO Roles VALUES ('Administrador', '/'), ('DGA:Tesorero', '/'), ('DGA:Logístico', '/'), ('Invitado', '/');
-- First administrator: admin / admin123 (hashed with the machineKey of Web.config).
INSERT INTO Users VALUES ('7d3e4a52-0c59-4d0b-9a51-5b1f2f0e1a01', 'admin', '/', 'admin@elmeria.local', NULL,
  'JOUINfzhGk07lQnrJ6FO9bzsjMY=', '', '', 1, '2026-01-01 00:00:00', '2026-01-01 00:00:00', '2026-01-01 00:00:00',
  '2026-01-01 00:00:00', 0, '2026-01-01 00:00:00', 0, '2026-01-01 00:00:00', 0, '2026-01-01 00:00:00');
INSERT INTO UsersInRoles VALUES ('admin', 'Administrador', '/');
