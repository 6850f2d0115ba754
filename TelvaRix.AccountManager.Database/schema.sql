-- A new, empty Account Manager file: sqlite3 FILE < TelvaRix.AccountManager.Database/schema.sql
-- Each row keeps its record as the XML that the record's SaveData writes.
CREATE TABLE AccountGroup (_id INTEGER PRIMARY KEY AUTOINCREMENT, Data TEXT);
CREATE TABLE AccountItem (_id INTEGER PRIMARY KEY AUTOINCREMENT, Data TEXT);
CREATE TABLE Setting (_id INTEGER PRIMARY KEY AUTOINCREMENT, Data TEXT);
-- The one settings row: the master password entry, with no password yet.
INSERT INTO Setting (Data) VALUES ('<?xml version="1.0" encoding="utf-16"?><SettingData MasterPassword="" />');
