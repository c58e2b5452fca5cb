-- Rows of the base-information tables that the program expects to exist: row 1 of each is the
-- "unspecified" entry that new account parties and bank accounts point at by default
-- (tbl_TarafHesab_Class sets ID 1 for province, county, bank, branch and account type) and that
-- the base-information screens neither edit nor delete.
INSERT INTO [tbl_Ostan] (Name_Ostan, Code_Ostan) VALUES (N'نامشخص', N'0')
GO
INSERT INTO [tbl_SharOstan] (Name_SharOstan, Code_Shahrostan, ID_tbl_Ostan) VALUES (N'نامشخص', N'0', 1)
GO
INSERT INTO [tbl_Mant] (Name_Mant, ID_tbl_Ostan, ID_tbl_SharOstan) VALUES (N'نامشخص', 1, 1)
GO
INSERT INTO [tbl_Bank] (Name_Bank) VALUES (N'نامشخص')
GO
INSERT INTO [tbl_BanchBank] (Name_BanchBank, Code_BanchBank, Address_BanchBank, Tell_BanchBank, Fax_BanchBank, ID_tbl_Bank) VALUES (N'نامشخص', N'', N'', N'', N'', 1)
GO
INSERT INTO [tbl_TypeHesab] (TypeHesab) VALUES (N'نامشخص')
GO
-- Row 1 of the party groups (tbl_TarafHesab_Class's default group, which frmGroup_TarafHesab
-- neither edits nor deletes), of the job titles (the parties' default job) and of the tax-office
-- units (fmKala's unit combo reads one to define a unit).
INSERT INTO [tbl_Group_TF] (Name_Group) VALUES (N'نامشخص')
GO
INSERT INTO [tbl_Job] (Title_Job) VALUES (N'نامشخص')
GO
INSERT INTO [tblVahede_Kala_Moadyan] (Vahede_Code_Moadyan, Vahede_Name_Moadyan) VALUES (N'', N'نامشخص')
GO

-- Petty-cash holders (frmTankhah), Select1: each holder of tbl_Tankhah with its party and ledger
-- names and, for the fiscal year, its opening balance (the opening voucher), its debit and credit
-- totals and its balance with their sides. @Where_Query is a "where ..." on these columns.
CREATE PROCEDURE [Proc_tbl_Tankhah]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Select1'
    BEGIN
        SET @Sql = N'SELECT T.*,
            CASE WHEN T.Aval_Mnd > 0 THEN N''بدهکار'' WHEN T.Aval_Mnd < 0 THEN N''بستانکار'' ELSE N''بی حساب'' END AS Aval_Type_Mnd,
            T.J_D_Tnakhah_Gardan - T.J_P_Tnakhah_Gardan AS Mnd,
            CASE WHEN T.J_D_Tnakhah_Gardan > T.J_P_Tnakhah_Gardan THEN N''بدهکار'' WHEN T.J_D_Tnakhah_Gardan < T.J_P_Tnakhah_Gardan THEN N''بستانکار'' ELSE N''بی حساب'' END AS Type_Mnd
            FROM (SELECT tbl_Tankhah.ID_tbl_Tankhah, tbl_Tankhah.ID_tbl_TarafHesab, tbl_Tankhah.Code_Hesab_Sarfasl_Moein_Tankhah, tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah,
                tbl_Tankhah.State, tbl_Tankhah.ID_tbl_Users, tbl_TarafHesab.Name_TarafHesab,
                (SELECT TOP 1 s.Name_Hesab_Sarfasl FROM tbl_Sarfasl s WHERE s.Code_Hesab_Sarfasl = tbl_Tankhah.Code_Hesab_Sarfasl_Moein_Tankhah) AS Name_Hesab_Sarfasl,
                (SELECT ISNULL(SUM(a.Bedehkar_S2 - a.Bestankar_S2), 0) FROM tbl_S2 a INNER JOIN tbl_S1 b ON b.ID_tbl_S1 = a.ID_tbl_S1
                    WHERE a.Code_Hst_S2 = tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah AND b.ID_tbl_SalMaly = @ID_tbl_SalMaly AND b.Type_ES1 = N''Eftetahye'') AS Aval_Mnd,
                (SELECT ISNULL(SUM(a.Bedehkar_S2), 0) FROM tbl_S2 a INNER JOIN tbl_S1 b ON b.ID_tbl_S1 = a.ID_tbl_S1
                    WHERE a.Code_Hst_S2 = tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah AND b.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS J_D_Tnakhah_Gardan,
                (SELECT ISNULL(SUM(a.Bestankar_S2), 0) FROM tbl_S2 a INNER JOIN tbl_S1 b ON b.ID_tbl_S1 = a.ID_tbl_S1
                    WHERE a.Code_Hst_S2 = tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah AND b.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS J_P_Tnakhah_Gardan
                FROM tbl_Tankhah LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Tankhah.ID_tbl_TarafHesab) T ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Received cheques (frmChek), Search_Daryaft_Check: the fiscal year's received cheques with party,
-- bank and branch, the receipt they came with, and their latest status (tbl_V_Ch); J_F is the sum of
-- the listed amounts. @Where_Query is "AND(...)" conditions on these columns, then an optional
-- "order by ...".
CREATE PROCEDURE [Proc_tbl_Daryaft_Chek]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Inner nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Order nvarchar(max)
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Search_Daryaft_Check'
    BEGIN
        SET @Cond = ISNULL(@Where_Query, N'')
        SET @Order = N''
        IF CHARINDEX(N'order by', @Cond) > 0
        BEGIN
            SET @Order = SUBSTRING(@Cond, CHARINDEX(N'order by', @Cond), LEN(@Cond))
            SET @Cond = LEFT(@Cond, CHARINDEX(N'order by', @Cond) - 1)
        END
        SET @Inner = N'SELECT tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek, tbl_Daryaft_Chek.ID_tbl_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_Daryaft_Chek.PN,
                tbl_Daryaft_Chek.Shomare_Chek, tbl_Daryaft_Chek.Mablagh_Chek, tbl_Daryaft_Chek.Dt_D_Chek, tbl_Daryaft_Chek.Dt_S_Chek, tbl_Daryaft_Chek.Desc_Chek,
                tbl_Daryaft_Chek.Number_Hesab_Chek, tbl_Daryaft_Chek.Serial_Chek, tbl_Bank.Name_Bank + N'' - '' + tbl_BanchBank.Name_BanchBank AS Name_Bank_Banch,
                tbl_Daryaft_Chek.ID_tbl_DA, tbl_DA.Typ_DA, tbl_Daryaft_Chek.ID_tbl_SalMaly, tbl_Users.Username,
                (SELECT TOP 1 v.rdoEnglish_V_Ch FROM tbl_V_Ch v WHERE v.ID_tbl_Daryaft_Chek = tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek ORDER BY v.ID_tbl_V_Ch DESC) AS rdoEnglish_V_Ch,
                (SELECT TOP 1 v.rdoPersian_V_Ch FROM tbl_V_Ch v WHERE v.ID_tbl_Daryaft_Chek = tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek ORDER BY v.ID_tbl_V_Ch DESC) AS L_rdoPersian_V_Ch
            FROM tbl_Daryaft_Chek
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Daryaft_Chek.ID_tbl_TarafHesab
            LEFT JOIN tbl_Bank ON tbl_Bank.ID_tbl_Bank = tbl_Daryaft_Chek.ID_tbl_Bank
            LEFT JOIN tbl_BanchBank ON tbl_BanchBank.ID_tbl_BanchBank = tbl_Daryaft_Chek.ID_tbl_BanchBank
            LEFT JOIN tbl_DA ON tbl_DA.ID_tbl_DA = tbl_Daryaft_Chek.ID_tbl_DA
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Daryaft_Chek.ID_tbl_Users
            WHERE tbl_Daryaft_Chek.ID_tbl_SalMaly = @ID_tbl_SalMaly'
        SET @Sql = N'SELECT T.*, (SELECT ISNULL(SUM(U.Mablagh_Chek), 0) FROM (' + @Inner + N') U WHERE 1 = 1 ' + @Cond + N') AS J_F
            FROM (' + @Inner + N') T WHERE 1 = 1 ' + @Cond + N' ' + @Order
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Owners' capital (frmSarmaye_Avalye), Select1: each owner of tbl_SA with the name of its ledger
-- (moein) account and, for the fiscal year, the debit and credit totals of its detail account and
-- its balance, credit minus debit since capital is a credit account. @Where_Query is a
-- "where ..." on these columns.
CREATE PROCEDURE [Proc_tbl_SA]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Select1'
    BEGIN
        SET @Sql = N'SELECT T.*, T.J_P_Sarmaye - T.J_D_Sarmaye AS Mnd
            FROM (SELECT tbl_SA.*,
                (SELECT TOP 1 s.Name_Hesab_Sarfasl FROM tbl_Sarfasl s WHERE s.Code_Hesab_Sarfasl = tbl_SA.Code_Hesab_Sarfasl_Moein_SA) AS Name_Hesab_Sarfasl,
                (SELECT ISNULL(SUM(a.Bedehkar_S2), 0) FROM tbl_S2 a INNER JOIN tbl_S1 b ON b.ID_tbl_S1 = a.ID_tbl_S1
                    WHERE a.Code_Hst_S2 = tbl_SA.Code_Hesab_Sarfasl_Tafsil_SA AND b.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS J_D_Sarmaye,
                (SELECT ISNULL(SUM(a.Bestankar_S2), 0) FROM tbl_S2 a INNER JOIN tbl_S1 b ON b.ID_tbl_S1 = a.ID_tbl_S1
                    WHERE a.Code_Hst_S2 = tbl_SA.Code_Hesab_Sarfasl_Tafsil_SA AND b.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS J_P_Sarmaye
                FROM tbl_SA) T ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO
