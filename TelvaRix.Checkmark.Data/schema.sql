-- A new, empty Checkmark file: sqlite3 FILE < TelvaRix.Checkmark.Data/schema.sql
-- Checklists and tasks: the real values live in Detail (the DetailData XML) and Data (the list
-- XML); the other columns get placeholder values from CheckmarkDatabase.InsertChecklist.
CREATE TABLE Checklist (
	_id INTEGER PRIMARY KEY AUTOINCREMENT,
	Title TEXT,
	Type INTEGER,
	ActionType INTEGER,
	Category INTEGER,
	Frequency INTEGER,
	Priority INTEGER,
	Note TEXT,
	StartDate TEXT,
	EndDate TEXT,
	ActiveType INTEGER,
	IsDeleted INTEGER,
	TotalItem INTEGER,
	TotalCheckedItem INTEGER,
	AlarmTime INTEGER,
	Detail TEXT,
	Data TEXT
);

-- The groups; Visible 1 shows a group. Group 1 is the one a new checklist or task gets.
CREATE TABLE ChecklistCategory (
	_id INTEGER PRIMARY KEY,
	Name TEXT,
	Visible INTEGER
);

INSERT INTO ChecklistCategory (_id, Name, Visible) VALUES (1, 'Default', 1);
