// The kiosk runs on the main program's SQLDB, RFID wrappers and book-code check (DRABEZO.exe).
global using DorraNia;
global using DorraNia.Common;
