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
-- neither edits nor deletes), of the parties (which frmManage_TarafHesab does not delete; it has no
-- code, so the first party the user defines is proposed code 1000), of the job titles (the
-- parties' default job) and of the tax-office units (fmKala's unit combo reads one to define a unit).
INSERT INTO [tbl_Group_TF] (Name_Group) VALUES (N'نامشخص')
GO
INSERT INTO [tbl_TarafHesab] (Name_TarafHesab, ID_tbl_Group_TF, ID_tbl_Job, State) VALUES (N'نامشخص', 1, 1, 1)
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
                (SELECT ISNULL(SUM(a.Bedehkar_S2 - a.Bestankar_S2), 0) FROM tbl_S2 a INNER JOIN tbl_S1 b ON b.ID_tbl_S1 = a.ID_tbl_S1 AND b.ID_tbl_SalMaly = a.ID_tbl_SalMaly
                    WHERE a.Code_Hst_S2 = tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah AND b.ID_tbl_SalMaly = @ID_tbl_SalMaly AND b.Type_ES1 = N''Eftetahye'') AS Aval_Mnd,
                (SELECT ISNULL(SUM(a.Bedehkar_S2), 0) FROM tbl_S2 a INNER JOIN tbl_S1 b ON b.ID_tbl_S1 = a.ID_tbl_S1 AND b.ID_tbl_SalMaly = a.ID_tbl_SalMaly
                    WHERE a.Code_Hst_S2 = tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah AND b.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS J_D_Tnakhah_Gardan,
                (SELECT ISNULL(SUM(a.Bestankar_S2), 0) FROM tbl_S2 a INNER JOIN tbl_S1 b ON b.ID_tbl_S1 = a.ID_tbl_S1 AND b.ID_tbl_SalMaly = a.ID_tbl_SalMaly
                    WHERE a.Code_Hst_S2 = tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah AND b.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS J_P_Tnakhah_Gardan
                FROM tbl_Tankhah LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Tankhah.ID_tbl_TarafHesab) T ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Account parties (frmManage_TarafHesab, frmNew_TarafHesab, frmDetail_TarafHesab), by @i:
-- 9 the list (all parties), 10 one party's list row, with its group, job and roles
-- (Type_TarafHesab1); 2 and 12 the party's row with its province and county names; 4 its files;
-- 13 its work history; 5, 6, 7 the fiscal year's cheques received from it whose latest state is
-- not cashed, cashed and bounced, in the columns of frmDetail_TarafHesab's grids; 8 the year's
-- cheques paid to it, with the account, leaf number and latest state.
CREATE PROCEDURE [Proc_Detail_TarafHesab]
    @i int,
    @ID_tbl_TarafHesab bigint,
    @ID_tbl_SalMaly int
AS
BEGIN
    DECLARE @S nvarchar(20)
    DECLARE @Sql nvarchar(max)
    IF @i = 9 OR @i = 10
    BEGIN
        SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Type_TarafHesab,
               tbl_TarafHesab.State_TarafHesab, tbl_TarafHesab.CodeMelli_TarafHesab, tbl_TarafHesab.CodeEgtesad_TarafHesab, tbl_TarafHesab.ChelPhone_TarafHesab,
               tbl_TarafHesab.Tell_MahaleKar_TarafHesab, tbl_TarafHesab.Address_Home_TarafHesab,
               CASE WHEN Kharidar_TarafHesab = 1 THEN N'خریدار' ELSE N'' END + CASE WHEN Tamin_Konande_TarafHesab = 1 THEN N'_ تامین کننده' ELSE N'' END +
               CASE WHEN Karmand_TarafHesab = 1 THEN N'_ کارمند' ELSE N'' END + CASE WHEN Bzy_TarafHesab = 1 THEN N'_ بازاریاب' ELSE N'' END AS Type_TarafHesab1,
               tbl_Group_TF.Name_Group, tbl_Job.Title_Job
        FROM tbl_TarafHesab
        LEFT JOIN tbl_Group_TF ON tbl_Group_TF.ID_tbl_Group_TF = tbl_TarafHesab.ID_tbl_Group_TF
        LEFT JOIN tbl_Job ON tbl_Job.ID_tbl_Job = tbl_TarafHesab.ID_tbl_Job
        WHERE @i = 9 OR tbl_TarafHesab.ID_tbl_TarafHesab = @ID_tbl_TarafHesab
        ORDER BY tbl_TarafHesab.Code_TarafHesab
        RETURN
    END
    IF @i = 2 OR @i = 12
    BEGIN
        SELECT tbl_TarafHesab.*, tbl_Ostan.Name_Ostan, tbl_SharOstan.Name_SharOstan
        FROM tbl_TarafHesab
        LEFT JOIN tbl_Ostan ON tbl_Ostan.ID_tbl_Ostan = tbl_TarafHesab.ID_tbl_Ostan
        LEFT JOIN tbl_SharOstan ON tbl_SharOstan.ID_tbl_SharOstan = tbl_TarafHesab.ID_tbl_SharOstan
        WHERE tbl_TarafHesab.ID_tbl_TarafHesab = @ID_tbl_TarafHesab
        RETURN
    END
    IF @i = 4
    BEGIN
        SELECT * FROM tbl_Files_TarafHesab WHERE ID_tbl_TarafHesab = @ID_tbl_TarafHesab ORDER BY ID_tbl_Files_TarafHesab
        RETURN
    END
    IF @i = 13
    BEGIN
        SELECT * FROM Tbl_SavabegKary_TarafHesab WHERE ID_tbl_TarafHesab = @ID_tbl_TarafHesab ORDER BY Id_Tbl_SavabegKary_TarafHesab
        RETURN
    END
    IF @i = 5 OR @i = 6 OR @i = 7
    BEGIN
        SET @S = CASE @i WHEN 5 THEN N'PNashode' WHEN 6 THEN N'Pshode' ELSE N'Bargashty' END
        SET @Sql = N'SELECT * FROM (SELECT c.PN AS PN_dgD_Chek_' + @S + N', c.Shomare_Chek AS Shomare_Chek_dgD_Chek_' + @S + N',
                c.Mablagh_Chek AS Mablagh_Chek_dgD_Chek_' + @S + N', c.Dt_D_Chek AS Dt_D_Chek_dgD_Chek_' + @S + N', c.Dt_S_Chek AS Dt_S_Chek_dgD_Chek_' + @S + N',
                tbl_Bank.Name_Bank + N'' - '' + tbl_BanchBank.Name_BanchBank AS Name_Bank_Banch_dgD_Chek_' + @S + N',
                c.ID_tbl_DA AS ID_tbl_DA_dgD_Chek_' + @S + CASE @i WHEN 5 THEN N'a' ELSE N'' END + N',
                (SELECT TOP 1 v.rdoEnglish_V_Ch FROM tbl_V_Ch v WHERE v.ID_tbl_Daryaft_Chek = c.ID_tbl_Daryaft_Chek ORDER BY v.ID_tbl_V_Ch DESC) AS rdoEnglish_V_Ch
            FROM tbl_Daryaft_Chek c
            LEFT JOIN tbl_Bank ON tbl_Bank.ID_tbl_Bank = c.ID_tbl_Bank
            LEFT JOIN tbl_BanchBank ON tbl_BanchBank.ID_tbl_BanchBank = c.ID_tbl_BanchBank
            WHERE c.ID_tbl_TarafHesab = @ID_tbl_TarafHesab AND c.ID_tbl_SalMaly = @ID_tbl_SalMaly) T
            WHERE T.rdoEnglish_V_Ch = ' + CASE @i WHEN 5 THEN N'N''rdoPas_Nashode''' WHEN 6 THEN N'N''rdoPas_Shode''' ELSE N'N''rdoBargashti''' END
        EXEC sp_executesql @Sql, N'@ID_tbl_TarafHesab bigint, @ID_tbl_SalMaly int', @ID_tbl_TarafHesab = @ID_tbl_TarafHesab, @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @i = 8
    BEGIN
        SELECT tbl_Hesab.Number_Hesab, tbl_D_Ch.N_Ch, tbl_P_Ch.M_P_Ch, tbl_P_Ch.Dt_P_P_Ch, tbl_P_Ch.Dt_S_P_Ch, tbl_P_Ch.ID_tbl_PA,
               (SELECT TOP 1 v.rdoPersian_V_P_Ch FROM tbl_V_P_Ch v WHERE v.ID_tbl_P_Ch = tbl_P_Ch.ID_tbl_P_Ch ORDER BY v.ID_tbl_V_P_Ch DESC) AS L_rdoPersian_V_P_Ch
        FROM tbl_P_Ch
        LEFT JOIN tbl_D_Ch ON tbl_D_Ch.ID_tbl_D_Ch = tbl_P_Ch.ID_tbl_D_Ch
        LEFT JOIN tbl_Hesab ON tbl_Hesab.ID_tbl_Hesab = tbl_D_Ch.ID_tbl_Hesab
        WHERE tbl_P_Ch.ID_tbl_TarafHesab = @ID_tbl_TarafHesab AND tbl_P_Ch.ID_tbl_SalMaly = @ID_tbl_SalMaly
        ORDER BY tbl_P_Ch.ID_tbl_P_Ch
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
            LEFT JOIN tbl_DA ON tbl_DA.ID_tbl_DA = tbl_Daryaft_Chek.ID_tbl_DA AND tbl_DA.ID_tbl_SalMaly = tbl_Daryaft_Chek.ID_tbl_SalMaly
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
                (SELECT ISNULL(SUM(a.Bedehkar_S2), 0) FROM tbl_S2 a INNER JOIN tbl_S1 b ON b.ID_tbl_S1 = a.ID_tbl_S1 AND b.ID_tbl_SalMaly = a.ID_tbl_SalMaly
                    WHERE a.Code_Hst_S2 = tbl_SA.Code_Hesab_Sarfasl_Tafsil_SA AND b.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS J_D_Sarmaye,
                (SELECT ISNULL(SUM(a.Bestankar_S2), 0) FROM tbl_S2 a INNER JOIN tbl_S1 b ON b.ID_tbl_S1 = a.ID_tbl_S1 AND b.ID_tbl_SalMaly = a.ID_tbl_SalMaly
                    WHERE a.Code_Hst_S2 = tbl_SA.Code_Hesab_Sarfasl_Tafsil_SA AND b.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS J_P_Sarmaye
                FROM tbl_SA) T ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO
