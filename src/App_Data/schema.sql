CREATE TABLE TblUsers (UserCode NUMERIC PRIMARY KEY, UserName TEXT, Password TEXT);
CREATE TABLE TblPrograms (ProgramCode NUMERIC PRIMARY KEY, Program TEXT);
CREATE TABLE QryEmployeeDetails (EmployeeCode NUMERIC PRIMARY KEY, Date DATETIME, CompanyName TEXT, EmployeeName TEXT,
    Designation TEXT, Contact1 TEXT, Contact2 TEXT, PTCL TEXT, Anydesk TEXT, Program TEXT, Email TEXT, Address TEXT,
    LocationLinks TEXT, Description TEXT);
