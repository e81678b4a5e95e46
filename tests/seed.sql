INSERT INTO TblUsers VALUES (1, 'admin', 'secret');
INSERT INTO QryEmployeeDetails VALUES (1, '2024-03-01', 'Acme', 'Ali Khan', 'Engineer', '0300-1111111', '0300-2222222',
    '042-3333333', '111 222 333', 'Payroll', 'ali@acme.pk', 'Lahore', 'https://maps.example/ali', 'Head office');
INSERT INTO QryEmployeeDetails VALUES (2, '2024-05-10', 'Zenith', 'Sara Malik', 'Accountant', '0301-4444444', NULL,
    NULL, '444 555 666', 'Billing', 'sara@zenith.pk', 'Karachi', NULL, NULL);
INSERT INTO TblPrograms VALUES (1, 'Payroll'), (2, 'Inventory'), (3, 'Billing');
