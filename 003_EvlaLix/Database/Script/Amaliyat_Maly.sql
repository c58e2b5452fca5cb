-- Stored procedures of the accounting screens (src/Amaliyat_Maly, src/SarFasl) that the schema
-- lacks. Run after CyvivanT_Database.sql, batch by batch (split on GO).
-- Factors sends @Type_Call_Proc, @ID_tbl_SalMaly, @ID_tbl and @Where_Query.

-- Accounting vouchers (tbl_S1 with its rows in tbl_S2).
-- List_S1 / List_S1_Diffrence: the voucher list of frmSanad_List. @Where_Query has the form
-- '<top clause>@<conditions>@<order by>' (e.g. 'top(600)@@ORDER BY Number_S1 DESC'); the conditions
-- may name header columns (Number_S1, Desc_S1, tbl_S1.ID_tbl_Users, ...) or row columns (Desc_S2,
-- Bedehkar_S2, ...): a voucher is listed when one of its rows (or its header alone) matches.
-- List_S1_Diffrence keeps only the vouchers whose debit and credit totals differ.
-- Return_Sanad_Has_Diference: every unbalanced voucher of the year.
-- select_Code_Name_Sarfasl: the chart account whose code is @Where_Query, with the codes and names
-- of its moein, koll and group (Code_Parent_Sarfasl holds the parent's ID).
CREATE PROCEDURE [Proc_tbl_S1]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Top nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Order nvarchar(max)
    IF @Type_Call_Proc = N'List_S1' OR @Type_Call_Proc = N'List_S1_Diffrence'
    BEGIN
        SET @Top = N''
        SET @Cond = ISNULL(@Where_Query, N'')
        SET @Order = N''
        IF CHARINDEX(N'@', @Cond) > 0
        BEGIN
            SET @Top = LEFT(@Cond, CHARINDEX(N'@', @Cond) - 1)
            SET @Cond = SUBSTRING(@Cond, CHARINDEX(N'@', @Cond) + 1, LEN(@Cond))
        END
        IF CHARINDEX(N'@', @Cond) > 0
        BEGIN
            SET @Order = SUBSTRING(@Cond, CHARINDEX(N'@', @Cond) + 1, LEN(@Cond))
            SET @Cond = LEFT(@Cond, CHARINDEX(N'@', @Cond) - 1)
        END
        SET @Sql = N'SELECT ' + @Top + N' tbl_S1.ID_tbl_S1, tbl_S1.Number_S1, tbl_S1.Date_S1, tbl_S1.Type_S1, tbl_S1.Type_ES1, tbl_S1.Vazyat_S1, tbl_S1.Desc_S1, tbl_S1.J_S1, tbl_Users.Username,
            (SELECT ISNULL(SUM(a.Bedehkar_S2), 0) FROM tbl_S2 a WHERE a.ID_tbl_S1 = tbl_S1.ID_tbl_S1) AS J_Bedehkar,
            (SELECT ISNULL(SUM(b.Bestankar_S2), 0) FROM tbl_S2 b WHERE b.ID_tbl_S1 = tbl_S1.ID_tbl_S1) AS J_Bestankar
            FROM tbl_S1 LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_S1.ID_tbl_Users
            WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly
            AND tbl_S1.ID_tbl_S1 IN (SELECT tbl_S1.ID_tbl_S1 FROM tbl_S1 LEFT JOIN tbl_S2 ON tbl_S2.ID_tbl_S1 = tbl_S1.ID_tbl_S1 WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N')'
        IF @Type_Call_Proc = N'List_S1_Diffrence'
            SET @Sql = @Sql + N' AND (SELECT ISNULL(SUM(c.Bedehkar_S2), 0) FROM tbl_S2 c WHERE c.ID_tbl_S1 = tbl_S1.ID_tbl_S1) <> (SELECT ISNULL(SUM(d.Bestankar_S2), 0) FROM tbl_S2 d WHERE d.ID_tbl_S1 = tbl_S1.ID_tbl_S1)'
        SET @Sql = @Sql + N' ' + @Order
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Return_Sanad_Has_Diference'
    BEGIN
        SELECT tbl_S1.ID_tbl_S1, tbl_S1.Number_S1
        FROM tbl_S1
        WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly
        AND (SELECT ISNULL(SUM(a.Bedehkar_S2), 0) FROM tbl_S2 a WHERE a.ID_tbl_S1 = tbl_S1.ID_tbl_S1) <> (SELECT ISNULL(SUM(b.Bestankar_S2), 0) FROM tbl_S2 b WHERE b.ID_tbl_S1 = tbl_S1.ID_tbl_S1)
        ORDER BY tbl_S1.ID_tbl_S1
        RETURN
    END
    IF @Type_Call_Proc = N'select_Code_Name_Sarfasl'
    BEGIN
        SELECT t.ID_tbl_Sarfasl, t.Code_Hesab_Sarfasl, t.Name_Hesab_Sarfasl,
               m.Code_Hesab_Sarfasl AS Code_Hesab_Sarfasl_Moein, m.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_Moein,
               k.Code_Hesab_Sarfasl AS Code_Hesab_Sarfasl_Koll, k.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_Koll,
               g.Code_Hesab_Sarfasl AS Code_Hesab_Sarfasl_Group, g.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_Group
        FROM tbl_Sarfasl t
        LEFT JOIN tbl_Sarfasl m ON CAST(m.ID_tbl_Sarfasl AS nvarchar(50)) = t.Code_Parent_Sarfasl
        LEFT JOIN tbl_Sarfasl k ON CAST(k.ID_tbl_Sarfasl AS nvarchar(50)) = m.Code_Parent_Sarfasl
        LEFT JOIN tbl_Sarfasl g ON CAST(g.ID_tbl_Sarfasl AS nvarchar(50)) = k.Code_Parent_Sarfasl
        WHERE t.Code_Hesab_Sarfasl = @Where_Query
        RETURN
    END
END
GO

-- Receipts (frmDaryaft: tbl_DA).
-- Loadt_DT_Daryaft: the receipt that @Where_Query picks ('where ID_tbl_DA=<id>'), with its party's
-- name and code, its cash box's name and active flag (State), its currency's name and code and
-- the ID and name of its moein account (Code_HsMt_S2_DA).
-- Call_Files: the files attached to receipt @ID_tbl.
-- Print_DA / Print_DA3 (the currency layouts): receipt @ID_tbl with the same names, for the
-- receipt slip; @Where_Query may repeat the receipt filter (' and(ID_tbl_DA=<id>)').
CREATE PROCEDURE [Proc_tbl_DA]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Select nvarchar(max)
    SET @Select = N'SELECT tbl_DA.*, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_Sandog.Name_Sandog, tbl_Sandog.State,
        tbl_Arz.Name_Arz, tbl_Arz.Code_Arz, tbl_Sarfasl.ID_tbl_Sarfasl, tbl_Sarfasl.Name_Hesab_Sarfasl, tbl_Users.Username
        FROM tbl_DA
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_DA.ID_tbl_TarafHesab
        LEFT JOIN tbl_Sandog ON tbl_Sandog.ID_tbl_Sandog = tbl_DA.ID_tbl_Sandog
        LEFT JOIN tbl_Arz ON tbl_Arz.ID_tbl_Arz = tbl_DA.ID_tbl_Arz
        LEFT JOIN tbl_Sarfasl ON tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_DA.Code_HsMt_S2_DA AND tbl_Sarfasl.Code_Level_Sarfasl = 3
        LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_DA.ID_tbl_Users '
    IF @Type_Call_Proc = N'Loadt_DT_Daryaft'
    BEGIN
        SET @Sql = @Select + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql
        RETURN
    END
    IF @Type_Call_Proc = N'Print_DA' OR @Type_Call_Proc = N'Print_DA3'
    BEGIN
        SET @Sql = @Select + N' WHERE tbl_DA.ID_tbl_DA = @ID_tbl ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl bigint', @ID_tbl = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'Call_Files'
    BEGIN
        SELECT ID_tbl_Files_S1, Desc_Files_S1, Extention_Files_S1, Byte_Files_S1, ID_tbl, Typ_Tbl
        FROM tbl_Files_S1
        WHERE ID_tbl = @ID_tbl AND Typ_Tbl = N'tbl_DA'
        ORDER BY ID_tbl_Files_S1
        RETURN
    END
END
GO

-- Payments (frmPardakht: tbl_PA), in the same shapes as Proc_tbl_DA: Loadt_DT_Pardakht
-- ('where ID_tbl_PA=<id>'), Call_Files, Print_PA (payment @ID_tbl) and Print_PA1 (@ID_tbl 0,
-- the payment picked by @Where_Query ' and ID_tbl_PA=<id>').
CREATE PROCEDURE [Proc_tbl_PA]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Select nvarchar(max)
    SET @Select = N'SELECT tbl_PA.*, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_Sandog.Name_Sandog, tbl_Sandog.State,
        tbl_Arz.Name_Arz, tbl_Arz.Code_Arz, tbl_Sarfasl.ID_tbl_Sarfasl, tbl_Sarfasl.Name_Hesab_Sarfasl, tbl_Users.Username
        FROM tbl_PA
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_PA.ID_tbl_TarafHesab
        LEFT JOIN tbl_Sandog ON tbl_Sandog.ID_tbl_Sandog = tbl_PA.ID_tbl_Sandog
        LEFT JOIN tbl_Arz ON tbl_Arz.ID_tbl_Arz = tbl_PA.ID_tbl_Arz
        LEFT JOIN tbl_Sarfasl ON tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_PA.Code_HsMt_S2_PA AND tbl_Sarfasl.Code_Level_Sarfasl = 3
        LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_PA.ID_tbl_Users '
    IF @Type_Call_Proc = N'Loadt_DT_Pardakht'
    BEGIN
        SET @Sql = @Select + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql
        RETURN
    END
    IF @Type_Call_Proc = N'Print_PA'
    BEGIN
        SET @Sql = @Select + N' WHERE tbl_PA.ID_tbl_PA = @ID_tbl ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl bigint', @ID_tbl = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'Print_PA1'
    BEGIN
        SET @Sql = @Select + N' WHERE tbl_PA.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Call_Files'
    BEGIN
        SELECT ID_tbl_Files_S1, Desc_Files_S1, Extention_Files_S1, Byte_Files_S1, ID_tbl, Typ_Tbl
        FROM tbl_Files_S1
        WHERE ID_tbl = @ID_tbl AND Typ_Tbl = N'tbl_PA'
        ORDER BY ID_tbl_Files_S1
        RETURN
    END
END
GO

-- Multi-payee payments (frmPardakht1: tbl_PA1 with its payee rows in tbl_Riz_PA1).
-- Loadt_DT: payment @ID_tbl with its cash box's name and active flag (State).
-- Riz_PA1: its payee rows, with the moein account's name (from the chart) and the detail
-- account's name (Func_Nam_Tafsl over the table and row the payee row stores).
-- Print_PA1: the payment picked by @Where_Query (' and ID_tbl_PA1=<id>'), one row per payee.
-- Call_Files: the files attached to payment @ID_tbl.
CREATE PROCEDURE [Proc_tbl_PA1]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Loadt_DT'
    BEGIN
        SELECT tbl_PA1.*, tbl_Sandog.Name_Sandog, tbl_Sandog.State
        FROM tbl_PA1
        LEFT JOIN tbl_Sandog ON tbl_Sandog.ID_tbl_Sandog = tbl_PA1.ID_tbl_Sandog
        WHERE tbl_PA1.ID_tbl_PA1 = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'Riz_PA1'
    BEGIN
        SELECT tbl_Riz_PA1.*, tbl_Sarfasl.Name_Hesab_Sarfasl AS Name_HsMt_Riz_PA1,
               dbo.Func_Nam_Tafsl(tbl_Riz_PA1.Name_tbl_Self_Hesab_Riz_PA1, tbl_Riz_PA1.ID_tbl_Self_Hesab_Riz_PA1, tbl_Riz_PA1.Code_Hst_Riz_PA1) AS Name_Hst_Riz_PA1
        FROM tbl_Riz_PA1
        LEFT JOIN tbl_Sarfasl ON tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Riz_PA1.Code_HsMt_Riz_PA1 AND tbl_Sarfasl.Code_Level_Sarfasl = 3
        WHERE tbl_Riz_PA1.ID_tbl_PA1 = @ID_tbl
        ORDER BY tbl_Riz_PA1.ID_tbl_Riz_PA1
        RETURN
    END
    IF @Type_Call_Proc = N'Print_PA1'
    BEGIN
        SET @Sql = N'SELECT tbl_PA1.*, tbl_Sandog.Name_Sandog, tbl_Riz_PA1.ID_tbl_Riz_PA1, tbl_Riz_PA1.Code_HsMt_Riz_PA1, tbl_Riz_PA1.Code_Hst_Riz_PA1,
            tbl_Riz_PA1.Name_tbl_Self_Hesab_Riz_PA1, tbl_Riz_PA1.ID_tbl_Self_Hesab_Riz_PA1, tbl_Riz_PA1.Mbg, tbl_Sarfasl.Name_Hesab_Sarfasl AS Name_HsMt_Riz_PA1,
            dbo.Func_Nam_Tafsl(tbl_Riz_PA1.Name_tbl_Self_Hesab_Riz_PA1, tbl_Riz_PA1.ID_tbl_Self_Hesab_Riz_PA1, tbl_Riz_PA1.Code_Hst_Riz_PA1) AS Name_Hst_Riz_PA1
            FROM tbl_PA1
            LEFT JOIN tbl_Sandog ON tbl_Sandog.ID_tbl_Sandog = tbl_PA1.ID_tbl_Sandog
            LEFT JOIN tbl_Riz_PA1 ON tbl_Riz_PA1.ID_tbl_PA1 = tbl_PA1.ID_tbl_PA1
            LEFT JOIN tbl_Sarfasl ON tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Riz_PA1.Code_HsMt_Riz_PA1 AND tbl_Sarfasl.Code_Level_Sarfasl = 3
            WHERE tbl_PA1.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + REPLACE(ISNULL(@Where_Query, N''), N'ID_tbl_PA1', N'tbl_PA1.ID_tbl_PA1') + N' ORDER BY tbl_Riz_PA1.ID_tbl_Riz_PA1'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Call_Files'
    BEGIN
        SELECT ID_tbl_Files_S1, Desc_Files_S1, Extention_Files_S1, Byte_Files_S1, ID_tbl, Typ_Tbl
        FROM tbl_Files_S1
        WHERE ID_tbl = @ID_tbl AND Typ_Tbl = N'tbl_PA1'
        ORDER BY ID_tbl_Files_S1
        RETURN
    END
END
GO

-- Cash boxes (tbl_Sandog). Mnd is the box's balance in the fiscal year: the debits less the
-- credits of the voucher rows that name it (Name_tbl_Self_Hesab_S2 'tbl_Sandog'); the opening
-- balance is one of those rows (frmSandog writes it into the opening voucher).
-- Select2: box @ID_tbl with Mnd and the name of its moein account.
-- Select_By_Code_Hesab_Tafsil_Sandog: the box whose detail-account code is @Where_Query.
-- Select_By_DA (tbl_Sandog_Class's receipt delete check): receipt @ID_tbl's cash amount (M_to_S)
-- with its box's Mnd and Alw_To_Mnus.
CREATE PROCEDURE [Proc_tbl_Sandog]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    IF @Type_Call_Proc = N'Select2' OR @Type_Call_Proc = N'Select_By_Code_Hesab_Tafsil_Sandog'
    BEGIN
        SELECT tbl_Sandog.*, tbl_Sarfasl.Code_Hesab_Sarfasl, tbl_Sarfasl.Name_Hesab_Sarfasl,
               (SELECT ISNULL(SUM(ISNULL(s.Bedehkar_S2, 0) - ISNULL(s.Bestankar_S2, 0)), 0) FROM tbl_S2 s
                WHERE s.Name_tbl_Self_Hesab_S2 = N'tbl_Sandog' AND s.ID_tbl_Self_Hesab_S2 = tbl_Sandog.ID_tbl_Sandog AND s.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS Mnd
        FROM tbl_Sandog
        LEFT JOIN tbl_Sarfasl ON tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Sandog.Code_Hesab_Sarfasl_Moein_Sandog AND tbl_Sarfasl.Code_Level_Sarfasl = 3
        WHERE (@Type_Call_Proc = N'Select2' AND tbl_Sandog.ID_tbl_Sandog = @ID_tbl)
           OR (@Type_Call_Proc = N'Select_By_Code_Hesab_Tafsil_Sandog' AND tbl_Sandog.Code_Hesab_Sarfasl_Tafsil_Sandog = @Where_Query)
        RETURN
    END
    IF @Type_Call_Proc = N'Select_By_DA'
    BEGIN
        SELECT tbl_DA.ID_tbl_DA, ISNULL(tbl_DA.M_to_S, 0) AS M_to_S, tbl_Sandog.ID_tbl_Sandog, tbl_Sandog.Name_Sandog, tbl_Sandog.Alw_To_Mnus,
               (SELECT ISNULL(SUM(ISNULL(s.Bedehkar_S2, 0) - ISNULL(s.Bestankar_S2, 0)), 0) FROM tbl_S2 s
                WHERE s.Name_tbl_Self_Hesab_S2 = N'tbl_Sandog' AND s.ID_tbl_Self_Hesab_S2 = tbl_Sandog.ID_tbl_Sandog AND s.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS Mnd
        FROM tbl_DA
        INNER JOIN tbl_Sandog ON tbl_Sandog.ID_tbl_Sandog = tbl_DA.ID_tbl_Sandog
        WHERE tbl_DA.ID_tbl_DA = @ID_tbl
        RETURN
    END
END
GO

-- Bank accounts (tbl_Hesab). Mnd as for cash boxes, over the voucher rows that name the account
-- (Name_tbl_Self_Hesab_S2 'tbl_Hesab').
-- Select1: the accounts that @Where_Query picks ('where ID_tbl_Hesab=<id>' or
-- 'where Code_Hesab_Sarfasl_Tafsil_Hesab=N''<code>''').
-- Select2: account @ID_tbl. Select_By_Code_Hesab_Tafsil_Hesab: the account whose detail-account
-- code is @Where_Query. Each row carries its bank's name and its moein account's code and name.
-- Select_By_DA_K / Select_By_DA_H (tbl_Hesab_Class's receipt delete check): the card-reader and
-- transfer rows of receipts (tbl_DA_K, tbl_DA_H) that @Where_Query picks.
CREATE PROCEDURE [Proc_tbl_Hesab]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    SET @Sql = N'SELECT * FROM (SELECT tbl_Hesab.*, tbl_Bank.Name_Bank, tbl_Sarfasl.Code_Hesab_Sarfasl, tbl_Sarfasl.Name_Hesab_Sarfasl,
        (SELECT ISNULL(SUM(ISNULL(s.Bedehkar_S2, 0) - ISNULL(s.Bestankar_S2, 0)), 0) FROM tbl_S2 s
         WHERE s.Name_tbl_Self_Hesab_S2 = N''tbl_Hesab'' AND s.ID_tbl_Self_Hesab_S2 = tbl_Hesab.ID_tbl_Hesab AND s.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS Mnd
        FROM tbl_Hesab
        LEFT JOIN tbl_Bank ON tbl_Bank.ID_tbl_Bank = tbl_Hesab.ID_tbl_Bank
        LEFT JOIN tbl_Sarfasl ON tbl_Sarfasl.ID_tbl_Sarfasl = tbl_Hesab.Parent_ID_tbl_Sarfasl) AS h '
    IF @Type_Call_Proc = N'Select1'
        SET @Sql = @Sql + ISNULL(@Where_Query, N'')
    ELSE IF @Type_Call_Proc = N'Select2'
        SET @Sql = @Sql + N'WHERE h.ID_tbl_Hesab = @ID_tbl'
    ELSE IF @Type_Call_Proc = N'Select_By_Code_Hesab_Tafsil_Hesab'
        SET @Sql = @Sql + N'WHERE h.Code_Hesab_Sarfasl_Tafsil_Hesab = @Where_Query'
    ELSE IF @Type_Call_Proc = N'Select_By_DA_K'
        SET @Sql = N'SELECT tbl_DA_K.* FROM tbl_DA_K ' + ISNULL(@Where_Query, N'')
    ELSE IF @Type_Call_Proc = N'Select_By_DA_H'
        SET @Sql = N'SELECT tbl_DA_H.* FROM tbl_DA_H ' + ISNULL(@Where_Query, N'')
    ELSE
        RETURN
    EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int, @ID_tbl bigint, @Where_Query nvarchar(max)', @ID_tbl_SalMaly = @ID_tbl_SalMaly, @ID_tbl = @ID_tbl, @Where_Query = @Where_Query
END
GO

-- Account turnover (frmGardesh; frmSoldalin's combined print). Exec_Proc_Func_Sql_Class.Gardesh
-- sends @Where1 (the caller's conditions on tbl_S1./tbl_S2. columns), @Where2 ('<account
-- columns>@<sort columns>' or the sort columns alone, e.g. 'Code_HsMt_S2@Date_S1,ID_tbl_S2'),
-- and the three voucher-kind conditions: a row is taken when its voucher meets one of
-- @Str_Eftetahye, @Str_Sod_Zyani and @Str_Ekhtetamye (each a string of AND(...) parts; all
-- empty takes every voucher).
-- G / G_Taraf: the rows of the account in sort order, each with the running debit and credit
-- totals (per account columns), the running balance (Mande_Hesab, its side in
-- Type_Mande_Hesab, empty when zero) and the totals of the whole result (J_Bedehkar,
-- J_Bestankar), with the names of the group, koll and moein accounts and the voucher's user.
-- Moein_Tafsil_Tjm: one row per moein and detail account with its totals and balance.
CREATE PROCEDURE [Proc_Gardesh]
    @Type_Call_Proc nvarchar(100),
    @Where1 nvarchar(max) = N'',
    @Where2 nvarchar(max) = N'',
    @Str_Eftetahye nvarchar(max) = N'',
    @Str_Sod_Zyani nvarchar(max) = N'',
    @Str_Ekhtetamye nvarchar(max) = N'',
    @ID_tbl_SalMaly int = 0
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Rows nvarchar(max)
    DECLARE @Kinds nvarchar(max)
    DECLARE @Group nvarchar(max)
    DECLARE @Sort nvarchar(max)
    DECLARE @Window nvarchar(max)
    SET @Kinds = N''
    IF ISNULL(@Str_Eftetahye, N'') <> N'' OR ISNULL(@Str_Sod_Zyani, N'') <> N'' OR ISNULL(@Str_Ekhtetamye, N'') <> N''
        SET @Kinds = N' AND ((1=1 ' + ISNULL(@Str_Eftetahye, N'') + N') OR (1=1 ' + ISNULL(@Str_Sod_Zyani, N'') + N') OR (1=1 ' + ISNULL(@Str_Ekhtetamye, N'') + N'))'
    SET @Rows = N'SELECT tbl_S2.ID_tbl_S2, tbl_S2.ID_tbl_S1, tbl_S1.Number_S1, tbl_S1.Date_S1, tbl_S1.Type_ES1, tbl_S2.Code_HsGt_S2, tbl_S2.Code_HsKt_S2,
        tbl_S2.Code_HsMt_S2, tbl_S2.Name_HsMt_S2, tbl_S2.Code_Hst_S2, tbl_S2.Name_Hst_S2, tbl_S2.Name_tbl_Self_Hesab_S2, tbl_S2.ID_tbl_Self_Hesab_S2,
        tbl_S2.Desc_S2, ISNULL(tbl_S2.Bedehkar_S2, 0) AS Bedehkar_S2, ISNULL(tbl_S2.Bestankar_S2, 0) AS Bestankar_S2,
        tbl_S2.Created_By_Tb_I_S2, tbl_S2.Created_By_Tb_N_S2, tbl_Users.Username,
        sg.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_Group, sk.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_Koll,
        tbl_S2.Code_HsMt_S2 AS Code_Hesab_Sarfasl_Moein, tbl_S2.Name_HsMt_S2 AS Name_Hesab_Sarfasl_Moein,
        CASE WHEN ISNULL(tbl_S2.Name_Hst_S2, N'''') <> N'''' THEN tbl_S2.Name_Hst_S2 ELSE tbl_S2.Name_HsMt_S2 END AS Name_Hesab
        FROM tbl_S2
        INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1
        LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_S1.ID_tbl_Users
        LEFT JOIN tbl_Sarfasl sg ON sg.Code_Hesab_Sarfasl = tbl_S2.Code_HsGt_S2 AND sg.Code_Level_Sarfasl = 1
        LEFT JOIN tbl_Sarfasl sk ON sk.Code_Hesab_Sarfasl = tbl_S2.Code_HsKt_S2 AND sk.Code_Level_Sarfasl = 2
        WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where1, N'') + @Kinds
    IF @Type_Call_Proc = N'G' OR @Type_Call_Proc = N'G_Taraf' OR @Type_Call_Proc = N'Gardesh_All'
    BEGIN
        SET @Group = N''
        SET @Sort = ISNULL(@Where2, N'')
        IF CHARINDEX(N'@', @Sort) > 0
        BEGIN
            SET @Group = LEFT(@Sort, CHARINDEX(N'@', @Sort) - 1)
            SET @Sort = SUBSTRING(@Sort, CHARINDEX(N'@', @Sort) + 1, LEN(@Sort))
        END
        IF LTRIM(RTRIM(@Sort)) = N''
            SET @Sort = N'ID_tbl_S2'
        SET @Window = N'ORDER BY ' + @Sort + N' ROWS UNBOUNDED PRECEDING'
        IF LTRIM(RTRIM(@Group)) <> N''
            SET @Window = N'PARTITION BY ' + @Group + N' ' + @Window
        SET @Sql = N'SELECT g.*,
            SUM(g.Bedehkar_S2) OVER (' + @Window + N') AS RunningTotal_Bedehkar_S2,
            SUM(g.Bestankar_S2) OVER (' + @Window + N') AS RunningTotal_Bestankar_S2,
            ABS(SUM(g.Bedehkar_S2 - g.Bestankar_S2) OVER (' + @Window + N')) AS Mande_Hesab,
            CASE WHEN SUM(g.Bedehkar_S2 - g.Bestankar_S2) OVER (' + @Window + N') > 0 THEN N''بدهکار''
                 WHEN SUM(g.Bedehkar_S2 - g.Bestankar_S2) OVER (' + @Window + N') < 0 THEN N''بستانکار'' ELSE N'''' END AS Type_Mande_Hesab,
            SUM(g.Bedehkar_S2) OVER () AS J_Bedehkar,
            SUM(g.Bestankar_S2) OVER () AS J_Bestankar
            FROM (' + @Rows + N') AS g ORDER BY ' + @Sort
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Moein_Tafsil_Tjm'
    BEGIN
        SET @Sql = N'SELECT g.Code_HsGt_S2, g.Code_HsKt_S2, g.Code_HsMt_S2, MAX(g.Name_HsMt_S2) AS Name_HsMt_S2, g.Code_Hst_S2, MAX(g.Name_Hst_S2) AS Name_Hst_S2,
            g.Name_tbl_Self_Hesab_S2, MAX(g.Name_Hesab_Sarfasl_Group) AS Name_Hesab_Sarfasl_Group, MAX(g.Name_Hesab_Sarfasl_Koll) AS Name_Hesab_Sarfasl_Koll,
            SUM(g.Bedehkar_S2) AS J_Bedehkar, SUM(g.Bestankar_S2) AS J_Bestankar,
            ABS(SUM(g.Bedehkar_S2) - SUM(g.Bestankar_S2)) AS Mande_Hesab,
            CASE WHEN SUM(g.Bedehkar_S2) > SUM(g.Bestankar_S2) THEN N''بدهکار'' WHEN SUM(g.Bedehkar_S2) < SUM(g.Bestankar_S2) THEN N''بستانکار'' ELSE N'''' END AS Type_Mande_Hesab
            FROM (' + @Rows + N') AS g
            GROUP BY g.Code_HsGt_S2, g.Code_HsKt_S2, g.Code_HsMt_S2, g.Code_Hst_S2, g.Name_tbl_Self_Hesab_S2
            ORDER BY g.Code_HsMt_S2, g.Code_Hst_S2'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- frmGardesh's all-accounts turnover: the rows of Proc_Gardesh 'G' for the same arguments.
CREATE PROCEDURE [Proc_Gardesh_All]
    @Type_Call_Proc nvarchar(100),
    @Where1 nvarchar(max) = N'',
    @Where2 nvarchar(max) = N'',
    @Str_Eftetahye nvarchar(max) = N'',
    @Str_Sod_Zyani nvarchar(max) = N'',
    @Str_Ekhtetamye nvarchar(max) = N'',
    @ID_tbl_SalMaly int = 0
AS
BEGIN
    IF @Type_Call_Proc = N'Gardesh_All'
        EXEC [Proc_Gardesh] @Type_Call_Proc = N'Gardesh_All', @Where1 = @Where1, @Where2 = @Where2, @Str_Eftetahye = @Str_Eftetahye,
            @Str_Sod_Zyani = @Str_Sod_Zyani, @Str_Ekhtetamye = @Str_Ekhtetamye, @ID_tbl_SalMaly = @ID_tbl_SalMaly
END
GO

-- Trial balance (frmSoldalin), one level per procedure: Proc_SoldalinG (groups), Proc_SoldalinK
-- (koll), Proc_SoldalinM (moein), Proc_SoldalinT (detail accounts). Exec_Proc_Func_Sql_Class.
-- Soldalin sends @Str_Search_Where as '<conditions>@<filter on the result>' (the conditions on
-- tbl_S1./tbl_S2. columns, including the parent account picked one level up; the filter e.g.
-- ' where Bed_Mnd>0'), @Str_Sod_Zyani and @Str_Eftetahye (conditions that leave out the
-- profit-and-loss closing and the opening vouchers when unticked). 'Ekht'/'Ekht1' take the
-- closing voucher (Type_ES1 'Ekhtetamye') too, 'NoEkht'/'NoEkht1' leave it out; the '1' forms
-- are the ones called with a parent account in the conditions. Per account: Bed_Aval/Bes_Aval
-- the opening voucher's debits and credits, Bed_Tey_Dore/Bes_Tey_Dore those of the other
-- vouchers, Bed_Ta_Konon/Bes_Ta_Konon their sums, Bed_Mnd/Bes_Mnd the balance on its side.
-- Proc_Soldalin_Level does the work for all four (@Level G, K, M or T).
CREATE PROCEDURE [Proc_Soldalin_Level]
    @Level nvarchar(10),
    @Type_Call_Proc nvarchar(100),
    @Str_Search_Where nvarchar(max) = N'',
    @Str_Sod_Zyani nvarchar(max) = N'',
    @Str_Eftetahye nvarchar(max) = N'',
    @ID_tbl_SalMaly int = 0
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Filter nvarchar(max)
    DECLARE @Keys nvarchar(max)
    DECLARE @Select nvarchar(max)
    DECLARE @Join nvarchar(max)
    SET @Cond = ISNULL(@Str_Search_Where, N'')
    SET @Filter = N''
    IF CHARINDEX(N'@', @Cond) > 0
    BEGIN
        SET @Filter = SUBSTRING(@Cond, CHARINDEX(N'@', @Cond) + 1, LEN(@Cond))
        SET @Cond = LEFT(@Cond, CHARINDEX(N'@', @Cond) - 1)
    END
    IF @Type_Call_Proc = N'NoEkht' OR @Type_Call_Proc = N'NoEkht1'
        SET @Cond = @Cond + N' AND(ISNULL(tbl_S1.Type_ES1, N'''')<>N''Ekhtetamye'')'
    ELSE IF NOT (@Type_Call_Proc = N'Ekht' OR @Type_Call_Proc = N'Ekht1' OR @Type_Call_Proc = N'All')
        RETURN
    SET @Join = N''
    IF @Level = N'G'
    BEGIN
        SET @Keys = N'tbl_S2.Code_HsGt_S2'
        SET @Select = N'tbl_S2.Code_HsGt_S2 AS Code_Hesab_Sarfasl, MAX(s.Name_Hesab_Sarfasl) AS Name_Hesab_Sarfasl'
        SET @Join = N' LEFT JOIN tbl_Sarfasl s ON s.Code_Hesab_Sarfasl = tbl_S2.Code_HsGt_S2 AND s.Code_Level_Sarfasl = 1'
    END
    ELSE IF @Level = N'K'
    BEGIN
        SET @Keys = N'tbl_S2.Code_HsKt_S2'
        SET @Select = N'tbl_S2.Code_HsKt_S2 AS Code_Hesab_Sarfasl, MAX(s.Name_Hesab_Sarfasl) AS Name_Hesab_Sarfasl'
        SET @Join = N' LEFT JOIN tbl_Sarfasl s ON s.Code_Hesab_Sarfasl = tbl_S2.Code_HsKt_S2 AND s.Code_Level_Sarfasl = 2'
    END
    ELSE IF @Level = N'M'
    BEGIN
        SET @Keys = N'tbl_S2.Code_HsMt_S2'
        SET @Select = N'tbl_S2.Code_HsMt_S2 AS Code_Hesab_Sarfasl, MAX(tbl_S2.Name_HsMt_S2) AS Name_Hesab_Sarfasl'
    END
    ELSE
    BEGIN
        SET @Keys = N'tbl_S2.Code_HsMt_S2, tbl_S2.Code_Hst_S2, tbl_S2.Name_tbl_Self_Hesab_S2, tbl_S2.ID_tbl_Self_Hesab_S2'
        SET @Select = N'tbl_S2.Code_Hst_S2 AS Code_Hesab_Sarfasl, MAX(tbl_S2.Name_Hst_S2) AS Name_Hesab_Sarfasl,
            tbl_S2.Code_HsMt_S2 AS Code_Hesab_Sarfasl_Moein, MAX(tbl_S2.Name_HsMt_S2) AS Name_Hesab_Sarfasl_Moein,
            tbl_S2.Name_tbl_Self_Hesab_S2, tbl_S2.ID_tbl_Self_Hesab_S2'
    END
    SET @Sql = N'SELECT * FROM (SELECT ' + @Select + N',
        SUM(CASE WHEN ISNULL(tbl_S1.Type_ES1, N'''') = N''Eftetahye'' THEN ISNULL(tbl_S2.Bedehkar_S2, 0) ELSE 0 END) AS Bed_Aval,
        SUM(CASE WHEN ISNULL(tbl_S1.Type_ES1, N'''') = N''Eftetahye'' THEN ISNULL(tbl_S2.Bestankar_S2, 0) ELSE 0 END) AS Bes_Aval,
        SUM(CASE WHEN ISNULL(tbl_S1.Type_ES1, N'''') <> N''Eftetahye'' THEN ISNULL(tbl_S2.Bedehkar_S2, 0) ELSE 0 END) AS Bed_Tey_Dore,
        SUM(CASE WHEN ISNULL(tbl_S1.Type_ES1, N'''') <> N''Eftetahye'' THEN ISNULL(tbl_S2.Bestankar_S2, 0) ELSE 0 END) AS Bes_Tey_Dore,
        SUM(ISNULL(tbl_S2.Bedehkar_S2, 0)) AS Bed_Ta_Konon,
        SUM(ISNULL(tbl_S2.Bestankar_S2, 0)) AS Bes_Ta_Konon,
        CASE WHEN SUM(ISNULL(tbl_S2.Bedehkar_S2, 0)) > SUM(ISNULL(tbl_S2.Bestankar_S2, 0)) THEN SUM(ISNULL(tbl_S2.Bedehkar_S2, 0)) - SUM(ISNULL(tbl_S2.Bestankar_S2, 0)) ELSE 0 END AS Bed_Mnd,
        CASE WHEN SUM(ISNULL(tbl_S2.Bestankar_S2, 0)) > SUM(ISNULL(tbl_S2.Bedehkar_S2, 0)) THEN SUM(ISNULL(tbl_S2.Bestankar_S2, 0)) - SUM(ISNULL(tbl_S2.Bedehkar_S2, 0)) ELSE 0 END AS Bes_Mnd
        FROM tbl_S2 INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1' + @Join + N'
        WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + ISNULL(@Str_Sod_Zyani, N'') + ISNULL(@Str_Eftetahye, N'') + N'
        GROUP BY ' + @Keys + N') AS t ' + @Filter + N' ORDER BY Code_Hesab_Sarfasl'
    EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
END
GO

CREATE PROCEDURE [Proc_SoldalinG]
    @Type_Call_Proc nvarchar(100),
    @Str_Search_Where nvarchar(max) = N'',
    @Str_Search_Where_Selected_Code nvarchar(max) = N'',
    @Str_Sod_Zyani nvarchar(max) = N'',
    @Str_Eftetahye nvarchar(max) = N'',
    @ID_tbl_SalMaly int = 0
AS
BEGIN
    EXEC [Proc_Soldalin_Level] @Level = N'G', @Type_Call_Proc = @Type_Call_Proc, @Str_Search_Where = @Str_Search_Where,
        @Str_Sod_Zyani = @Str_Sod_Zyani, @Str_Eftetahye = @Str_Eftetahye, @ID_tbl_SalMaly = @ID_tbl_SalMaly
END
GO

CREATE PROCEDURE [Proc_SoldalinK]
    @Type_Call_Proc nvarchar(100),
    @Str_Search_Where nvarchar(max) = N'',
    @Str_Search_Where_Selected_Code nvarchar(max) = N'',
    @Str_Sod_Zyani nvarchar(max) = N'',
    @Str_Eftetahye nvarchar(max) = N'',
    @ID_tbl_SalMaly int = 0
AS
BEGIN
    EXEC [Proc_Soldalin_Level] @Level = N'K', @Type_Call_Proc = @Type_Call_Proc, @Str_Search_Where = @Str_Search_Where,
        @Str_Sod_Zyani = @Str_Sod_Zyani, @Str_Eftetahye = @Str_Eftetahye, @ID_tbl_SalMaly = @ID_tbl_SalMaly
END
GO

CREATE PROCEDURE [Proc_SoldalinM]
    @Type_Call_Proc nvarchar(100),
    @Str_Search_Where nvarchar(max) = N'',
    @Str_Search_Where_Selected_Code nvarchar(max) = N'',
    @Str_Sod_Zyani nvarchar(max) = N'',
    @Str_Eftetahye nvarchar(max) = N'',
    @ID_tbl_SalMaly int = 0
AS
BEGIN
    EXEC [Proc_Soldalin_Level] @Level = N'M', @Type_Call_Proc = @Type_Call_Proc, @Str_Search_Where = @Str_Search_Where,
        @Str_Sod_Zyani = @Str_Sod_Zyani, @Str_Eftetahye = @Str_Eftetahye, @ID_tbl_SalMaly = @ID_tbl_SalMaly
END
GO

CREATE PROCEDURE [Proc_SoldalinT]
    @Type_Call_Proc nvarchar(100),
    @Str_Search_Where nvarchar(max) = N'',
    @Str_Search_Where_Selected_Code nvarchar(max) = N'',
    @Str_Sod_Zyani nvarchar(max) = N'',
    @Str_Eftetahye nvarchar(max) = N'',
    @ID_tbl_SalMaly int = 0
AS
BEGIN
    EXEC [Proc_Soldalin_Level] @Level = N'T', @Type_Call_Proc = @Type_Call_Proc, @Str_Search_Where = @Str_Search_Where,
        @Str_Sod_Zyani = @Str_Sod_Zyani, @Str_Eftetahye = @Str_Eftetahye, @ID_tbl_SalMaly = @ID_tbl_SalMaly
END
GO

-- frmSoldalin's detail level under the sales and sales-return moein accounts (410101...410303):
-- the detail-account trial rows (as Proc_SoldalinT) of every voucher of the year, under the
-- moein that @Where_Query names. The four Show_TarafHesab_* branches read the same rows.
CREATE PROCEDURE [Proc_Soldalin1]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    IF @Type_Call_Proc = N'Show_TarafHesab_Forosh_in_frmSoldalin' OR @Type_Call_Proc = N'Show_TarafHesab_Forosh_KHedmat_in_frmSoldalin'
       OR @Type_Call_Proc = N'Show_TarafHesab_BForosh_in_frmSoldalin' OR @Type_Call_Proc = N'Show_TarafHesab_Forosh_BKHedmat_in_frmSoldalin'
        EXEC [Proc_Soldalin_Level] @Level = N'T', @Type_Call_Proc = N'All', @Str_Search_Where = @Where_Query,
            @Str_Sod_Zyani = N'', @Str_Eftetahye = N'', @ID_tbl_SalMaly = @ID_tbl_SalMaly
END
GO

-- Received cheques (tbl_Daryaft_Chek) spent on payments (tbl_Khrj_Ch).
-- Load_List_DCh_To_Khrj: the received cheques of the year not yet spent (Is_Khrj_Ch unset),
-- with the party's name and code and the cheque's last state (rdoPersian_V_Ch of its newest
-- tbl_V_Ch row); @Where_Query may pick one (' AND ID_tbl_Daryaft_Chek=<id>').
-- List_Khrj_Chek: the received cheques spent on payment @ID_tbl, with the same names and the
-- spent cheque's last state (rdoPersian_V_Khrj_Ch of its newest tbl_V_Khrj_Ch row).
CREATE PROCEDURE [Proc_Darayft_Ch]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Load_List_DCh_To_Khrj'
    BEGIN
        SET @Sql = N'SELECT * FROM (SELECT tbl_Daryaft_Chek.*, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab,
            (SELECT TOP 1 v.rdoPersian_V_Ch FROM tbl_V_Ch v WHERE v.ID_tbl_Daryaft_Chek = tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek ORDER BY v.ID_tbl_V_Ch DESC) AS rdoPersian_V_Ch
            FROM tbl_Daryaft_Chek
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Daryaft_Chek.ID_tbl_TarafHesab
            WHERE tbl_Daryaft_Chek.ID_tbl_SalMaly = @ID_tbl_SalMaly AND ISNULL(tbl_Daryaft_Chek.Is_Khrj_Ch, 0) = 0) AS d
            WHERE 1=1 ' + ISNULL(@Where_Query, N'') + N' ORDER BY ID_tbl_Daryaft_Chek'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'List_Khrj_Chek'
    BEGIN
        SELECT tbl_Khrj_Ch.ID_tbl_Khrj_Ch, tbl_Khrj_Ch.ID_tbl_PA, tbl_Khrj_Ch.Is_Final_Reg, tbl_Khrj_Ch.Trans_Frm_Old_Khrj_Ch,
               tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek, tbl_Daryaft_Chek.ID_tbl_DA, tbl_Daryaft_Chek.Shomare_Chek, tbl_Daryaft_Chek.Mablagh_Chek,
               tbl_Daryaft_Chek.Serial_Chek, tbl_Daryaft_Chek.Dt_D_Chek, tbl_Daryaft_Chek.Dt_S_Chek, tbl_Daryaft_Chek.Number_Hesab_Chek,
               tbl_Daryaft_Chek.Desc_Chek, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab,
               (SELECT TOP 1 v.rdoPersian_V_Khrj_Ch FROM tbl_V_Khrj_Ch v WHERE v.ID_tbl_Khrj_Ch = tbl_Khrj_Ch.ID_tbl_Khrj_Ch ORDER BY v.ID_tbl_V_Khrj_Ch DESC) AS rdoPersian_V_Khrj_Ch
        FROM tbl_Khrj_Ch
        INNER JOIN tbl_Daryaft_Chek ON tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek = tbl_Khrj_Ch.ID_tbl_Daryaft_Chek
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Daryaft_Chek.ID_tbl_TarafHesab
        WHERE tbl_Khrj_Ch.ID_tbl_PA = @ID_tbl AND tbl_Khrj_Ch.ID_tbl_SalMaly = @ID_tbl_SalMaly
        ORDER BY tbl_Khrj_Ch.ID_tbl_Khrj_Ch
        RETURN
    END
END
GO

-- frmPardakht in a later fiscal year (Exec_Proc_Func_Sql_Class.Proc_tbl_Khrj_Ch also sends
-- @Old_ID_tbl_SalMaly, the year before): List_Khrj_Chek as Proc_Darayft_Ch's, the spent
-- cheques of payment @ID_tbl of year @ID_tbl_SalMaly, whichever year received them.
CREATE PROCEDURE [Proc_tbl_Khrj_Ch]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @Old_ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    IF @Type_Call_Proc = N'List_Khrj_Chek'
        EXEC [Proc_Darayft_Ch] @Type_Call_Proc = N'List_Khrj_Chek', @ID_tbl_SalMaly = @ID_tbl_SalMaly, @ID_tbl = @ID_tbl, @Where_Query = @Where_Query
END
GO

-- Bank reconciliation (frmMoghayerat: tbl_Conflict with its rows in tbl_Aglm_Conflict).
-- Load: reconciliation @ID_tbl, one result row per stored row (Type_Conflict Conflict1 for the
-- ledger side, Conflict2 for the other), each repeating the header and both accounts' numbers.
-- Load_H_G: the ledger rows of bank account @ID_tbl (voucher rows naming tbl_Hesab @ID_tbl) in
-- the year, filtered by @Where_Query (the date range on Date_S1); N_Barge is the row's source
-- document ID (Created_By_Tb_I_S2); every row carries the totals (j_Bed, j_Bes) and the balance
-- (Mnd, its side in Type_Mnd: بد or بس).
CREATE PROCEDURE [Proc_tbl_Conflict]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Load'
    BEGIN
        SELECT tbl_Conflict.*, h1.Number_Hesab AS Number_Hesab1, h2.Number_Hesab AS Number_Hesab2,
               tbl_Aglm_Conflict.ID_tbl_Aglm_Conflict, tbl_Aglm_Conflict.N_Barge, tbl_Aglm_Conflict.Dt, tbl_Aglm_Conflict.Nsd,
               tbl_Aglm_Conflict.Bed, tbl_Aglm_Conflict.Bes, tbl_Aglm_Conflict.Dc, tbl_Aglm_Conflict.Link, tbl_Aglm_Conflict.Type_Conflict,
               tbl_Aglm_Conflict.ID_tbl_Aglm_Conflict_Linked
        FROM tbl_Conflict
        LEFT JOIN tbl_Aglm_Conflict ON tbl_Aglm_Conflict.ID_tbl_Conflict = tbl_Conflict.ID_tbl_Conflict
        LEFT JOIN tbl_Hesab h1 ON h1.ID_tbl_Hesab = tbl_Conflict.ID_tbl_Hesab1
        LEFT JOIN tbl_Hesab h2 ON h2.ID_tbl_Hesab = tbl_Conflict.ID_tbl_Hesab2
        WHERE tbl_Conflict.ID_tbl_Conflict = @ID_tbl
        ORDER BY tbl_Aglm_Conflict.ID_tbl_Aglm_Conflict
        RETURN
    END
    IF @Type_Call_Proc = N'Load_H_G'
    BEGIN
        SET @Sql = N'SELECT g.*, SUM(g.Bedehkar_S2) OVER () AS j_Bed, SUM(g.Bestankar_S2) OVER () AS j_Bes,
            ABS(SUM(g.Bedehkar_S2 - g.Bestankar_S2) OVER ()) AS Mnd,
            CASE WHEN SUM(g.Bedehkar_S2 - g.Bestankar_S2) OVER () < 0 THEN N''بس'' ELSE N''بد'' END AS Type_Mnd
            FROM (SELECT tbl_S2.ID_tbl_S2, tbl_S2.Created_By_Tb_I_S2 AS N_Barge, tbl_S1.ID_tbl_S1, tbl_S1.Date_S1, tbl_S1.Number_S1, tbl_S1.Desc_S1,
                  tbl_S2.Desc_S2, ISNULL(tbl_S2.Bedehkar_S2, 0) AS Bedehkar_S2, ISNULL(tbl_S2.Bestankar_S2, 0) AS Bestankar_S2
                  FROM tbl_S2 INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1
                  WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly AND tbl_S2.Name_tbl_Self_Hesab_S2 = N''tbl_Hesab'' AND tbl_S2.ID_tbl_Self_Hesab_S2 = @ID_tbl '
                  + ISNULL(@Where_Query, N'') + N') AS g ORDER BY g.Date_S1, g.ID_tbl_S2'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int, @ID_tbl bigint', @ID_tbl_SalMaly = @ID_tbl_SalMaly, @ID_tbl = @ID_tbl
        RETURN
    END
END
GO

-- Account classes (frmTbg_Sarfasl and the delete checks of the base-information screens):
-- Select1: the class links (tbl_Lnk_Tbg_Sarfasl) that @Where_Query picks ('where Type_tbl=N''tbl_Sandog''
-- and ID_tbl=<id>' or 'where tbl_Lnk_Tbg_Sarfasl.ID_tbl_Tbg_Sarfasl=<id>'), with the class's name and code.
CREATE PROCEDURE [Proc_Serch_Select_Srfsl]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Select1'
    BEGIN
        SET @Sql = N'SELECT tbl_Lnk_Tbg_Sarfasl.*, tbl_Tbg_Sarfasl.Name_Tbg_Sarfasl, tbl_Tbg_Sarfasl.Code_Tbg_Sarfasl
            FROM tbl_Lnk_Tbg_Sarfasl
            INNER JOIN tbl_Tbg_Sarfasl ON tbl_Tbg_Sarfasl.ID_tbl_Tbg_Sarfasl = tbl_Lnk_Tbg_Sarfasl.ID_tbl_Tbg_Sarfasl ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql
        RETURN
    END
END
GO

-- Year closing (frmBastan_SaleMaly): carrying received and paid cheques into the new year.
-- Exec_Proc_Func_Sql_Class.Rasid_D_P_To_Transfer sends @Type_Call_Procedure, @dt (the old year's
-- end date), @ID_tbl_Chek and @ID_tbl_SalMaly.
-- select_V_Ch: the state rows (tbl_V_Ch) of received cheque @ID_tbl_Chek, oldest first, with the
-- ID of the moein account they name. select_V_PCh: the same for paid cheque @ID_tbl_Chek
-- (tbl_V_P_Ch). select_NameCode_TarafHesab_DA / _PA: the party of receipt / payment @ID_tbl_Chek.
-- select_Rsd_d_To_Ins: the received cheques of year @ID_tbl_SalMaly with their receipt's fields
-- and their latest state (rdoEnglish_V_Ch, L_rdoPersian_V_Ch as stored), by receipt then cheque;
-- the screen picks the states it carries. select_Rsd_P_To_Ins: the same for the payments' own
-- cheques (tbl_P_Ch, latest state in tbl_V_P_Ch). select_Khrj_Check_To_Ins: the received cheques
-- spent on the year's payments (tbl_Khrj_Ch) with the payment's fields, the cheque's amount also
-- as M_P_Ch, and the spent cheque's latest state (tbl_V_Khrj_Ch).
-- select_Rsd_d_To_Del / select_Rsd_P_To_Del: in year @ID_tbl_SalMaly, the receipts' / payments'
-- cheques carried from the year before (Trans_Frm_Old_DA / Trans_Frm_Old_PA set), with the
-- carried document's voucher.
-- @dt (the old year's end date) is taken but no branch needs it: the states decide.
CREATE PROCEDURE [Proc_Rsd_D_P_To_Transfr]
    @Type_Call_Procedure nvarchar(100),
    @dt nvarchar(max) = N'',
    @ID_tbl_Chek bigint = 0,
    @ID_tbl_SalMaly int = 0
AS
BEGIN
    IF @Type_Call_Procedure = N'select_V_Ch'
    BEGIN
        SELECT tbl_V_Ch.*, tbl_Sarfasl.ID_tbl_Sarfasl
        FROM tbl_V_Ch
        LEFT JOIN tbl_Sarfasl ON tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_V_Ch.Code_Hesab_Sarfasl_Moein_Daryaft_Chek AND tbl_Sarfasl.Code_Level_Sarfasl = 3
        WHERE tbl_V_Ch.ID_tbl_Daryaft_Chek = @ID_tbl_Chek
        ORDER BY tbl_V_Ch.ID_tbl_V_Ch
        RETURN
    END
    IF @Type_Call_Procedure = N'select_V_PCh'
    BEGIN
        SELECT tbl_V_P_Ch.*, tbl_Sarfasl.ID_tbl_Sarfasl
        FROM tbl_V_P_Ch
        LEFT JOIN tbl_Sarfasl ON tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_V_P_Ch.Code_Hesab_Sarfasl_Moein_V_P_Ch AND tbl_Sarfasl.Code_Level_Sarfasl = 3
        WHERE tbl_V_P_Ch.ID_tbl_P_Ch = @ID_tbl_Chek
        ORDER BY tbl_V_P_Ch.ID_tbl_V_P_Ch
        RETURN
    END
    IF @Type_Call_Procedure = N'select_Rsd_d_To_Ins'
    BEGIN
        SELECT tbl_DA.ID_tbl_DA, tbl_DA.Typ_DA, tbl_DA.Code_HsMt_S2_DA, tbl_DA.Type_Tafsir_In_Sayer, tbl_DA.J_DA_Ch, tbl_DA.ID_tbl_S1,
               tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek, tbl_Daryaft_Chek.ID_tbl_TarafHesab, tbl_Daryaft_Chek.Shomare_Chek, tbl_Daryaft_Chek.Mablagh_Chek,
               tbl_Daryaft_Chek.Serial_Chek, tbl_Daryaft_Chek.Dt_D_Chek, tbl_Daryaft_Chek.Dt_S_Chek, tbl_Daryaft_Chek.Number_Hesab_Chek, tbl_Daryaft_Chek.PN,
               tbl_Daryaft_Chek.ID_tbl_Bank, tbl_Daryaft_Chek.ID_tbl_BanchBank, tbl_Daryaft_Chek.Desc_Chek, tbl_Daryaft_Chek.L_rdoPersian_V_Ch,
               ISNULL((SELECT TOP 1 v.rdoEnglish_V_Ch FROM tbl_V_Ch v WHERE v.ID_tbl_Daryaft_Chek = tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek ORDER BY v.ID_tbl_V_Ch DESC), N'') AS rdoEnglish_V_Ch
        FROM tbl_DA
        INNER JOIN tbl_Daryaft_Chek ON tbl_Daryaft_Chek.ID_tbl_DA = tbl_DA.ID_tbl_DA
        WHERE tbl_DA.ID_tbl_SalMaly = @ID_tbl_SalMaly
        ORDER BY tbl_DA.ID_tbl_DA, tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek
        RETURN
    END
    IF @Type_Call_Procedure = N'select_Rsd_P_To_Ins'
    BEGIN
        SELECT tbl_PA.ID_tbl_PA, tbl_PA.Typ_PA, tbl_PA.Code_HsMt_S2_PA, tbl_PA.Type_Tafsir_In_Sayer, tbl_PA.ID_tbl_TarafHesab, tbl_PA.ID_tbl_S1,
               tbl_P_Ch.ID_tbl_P_Ch, tbl_P_Ch.M_P_Ch, tbl_P_Ch.Dt_P_P_Ch, tbl_P_Ch.Dt_S_P_Ch, tbl_P_Ch.Desc_P_Ch, tbl_P_Ch.ID_tbl_D_Ch, tbl_P_Ch.L_rdoPersian_V_P_Ch,
               ISNULL((SELECT TOP 1 v.rdoEnglish_V_P_Ch FROM tbl_V_P_Ch v WHERE v.ID_tbl_P_Ch = tbl_P_Ch.ID_tbl_P_Ch ORDER BY v.ID_tbl_V_P_Ch DESC), N'') AS rdoEnglish_V_P_Ch
        FROM tbl_PA
        INNER JOIN tbl_P_Ch ON tbl_P_Ch.ID_tbl_PA = tbl_PA.ID_tbl_PA
        WHERE tbl_PA.ID_tbl_SalMaly = @ID_tbl_SalMaly
        ORDER BY tbl_PA.ID_tbl_PA, tbl_P_Ch.ID_tbl_P_Ch
        RETURN
    END
    IF @Type_Call_Procedure = N'select_Khrj_Check_To_Ins'
    BEGIN
        SELECT tbl_PA.ID_tbl_PA, tbl_PA.Typ_PA, tbl_PA.Code_HsMt_S2_PA, tbl_PA.Type_Tafsir_In_Sayer, tbl_PA.ID_tbl_TarafHesab, tbl_PA.ID_tbl_S1,
               tbl_Khrj_Ch.ID_tbl_Khrj_Ch, tbl_Daryaft_Chek.ID_tbl_DA, tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek, tbl_Daryaft_Chek.Mablagh_Chek,
               tbl_Daryaft_Chek.Mablagh_Chek AS M_P_Ch,
               ISNULL((SELECT TOP 1 v.rdoEnglish_V_Khrj_Ch FROM tbl_V_Khrj_Ch v WHERE v.ID_tbl_Khrj_Ch = tbl_Khrj_Ch.ID_tbl_Khrj_Ch ORDER BY v.ID_tbl_V_Khrj_Ch DESC), N'') AS rdoEnglish_V_Khrj_Ch
        FROM tbl_Khrj_Ch
        INNER JOIN tbl_PA ON tbl_PA.ID_tbl_PA = tbl_Khrj_Ch.ID_tbl_PA
        INNER JOIN tbl_Daryaft_Chek ON tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek = tbl_Khrj_Ch.ID_tbl_Daryaft_Chek
        WHERE tbl_PA.ID_tbl_SalMaly = @ID_tbl_SalMaly
        ORDER BY tbl_PA.ID_tbl_PA, tbl_Khrj_Ch.ID_tbl_Khrj_Ch
        RETURN
    END
    IF @Type_Call_Procedure = N'select_Rsd_d_To_Del'
    BEGIN
        SELECT tbl_DA.ID_tbl_DA, tbl_DA.ID_tbl_S1, tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek
        FROM tbl_DA
        INNER JOIN tbl_Daryaft_Chek ON tbl_Daryaft_Chek.ID_tbl_DA = tbl_DA.ID_tbl_DA
        WHERE tbl_DA.ID_tbl_SalMaly = @ID_tbl_SalMaly AND ISNULL(tbl_DA.Trans_Frm_Old_DA, 0) = 1
        ORDER BY tbl_DA.ID_tbl_DA, tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek
        RETURN
    END
    IF @Type_Call_Procedure = N'select_Rsd_P_To_Del'
    BEGIN
        SELECT tbl_PA.ID_tbl_PA, tbl_PA.ID_tbl_S1, tbl_P_Ch.ID_tbl_P_Ch
        FROM tbl_PA
        INNER JOIN tbl_P_Ch ON tbl_P_Ch.ID_tbl_PA = tbl_PA.ID_tbl_PA
        WHERE tbl_PA.ID_tbl_SalMaly = @ID_tbl_SalMaly AND ISNULL(tbl_PA.Trans_Frm_Old_PA, 0) = 1
        ORDER BY tbl_PA.ID_tbl_PA, tbl_P_Ch.ID_tbl_P_Ch
        RETURN
    END
    IF @Type_Call_Procedure = N'select_NameCode_TarafHesab_DA'
    BEGIN
        SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, N'tbl_TarafHesab' AS Name_tbl_Self_Hesab_S2
        FROM tbl_DA
        INNER JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_DA.ID_tbl_TarafHesab
        WHERE tbl_DA.ID_tbl_DA = @ID_tbl_Chek
        RETURN
    END
    IF @Type_Call_Procedure = N'select_NameCode_TarafHesab_PA'
    BEGIN
        SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, N'tbl_TarafHesab' AS Name_tbl_Self_Hesab_S2
        FROM tbl_PA
        INNER JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_PA.ID_tbl_TarafHesab
        WHERE tbl_PA.ID_tbl_PA = @ID_tbl_Chek
        RETURN
    END
END
GO

-- Tax-system screens (frmSamane_Moadayan, frmSamane_Moadayan_Sam): the sales invoices (tbl_FF)
-- and service invoices (tbl_FF_KHed) of the year with their latest tax-system row
-- (tbl_Samane_Moadayan, matched on ID_tbl_F and Type_tbl_F), the buyer (tbl_TarafHesab), the
-- marketer's party (tbl_TarafHesab1), the voucher number, the currency and the user.
-- List_F_NotSend: the invoices with no tax-system row, filtered by @Where_Query (conditions on
-- the invoice side). List_F_Send: the invoices with one; @Where_Query is '<invoice conditions>@
-- <conditions on the tax-system row>' (State_Sorathesab, Date_Send, inno, Sstid_Sorathesab).
CREATE PROCEDURE [Proc_tbl_Samane_Moadayan]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Cond2 nvarchar(max)
    IF @Type_Call_Proc = N'List_F_NotSend' OR @Type_Call_Proc = N'List_F_Send'
    BEGIN
        SET @Cond = ISNULL(@Where_Query, N'')
        SET @Cond2 = N''
        IF CHARINDEX(N'@', @Cond) > 0
        BEGIN
            SET @Cond2 = SUBSTRING(@Cond, CHARINDEX(N'@', @Cond) + 1, LEN(@Cond))
            SET @Cond = LEFT(@Cond, CHARINDEX(N'@', @Cond) - 1)
        END
        SET @Sql = N'SELECT * FROM (SELECT tbl_FF.*, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab1.Name_TarafHesab AS Name_TarafHesab1, tbl_S1.Number_S1,
            tbl_Arz.Name_Arz, tbl_Users.Username,
            sm.ID_tbl_Samane_Moadayan, sm.State_Sorathesab, sm.Date_Send, sm.Time_Send, sm.Type_Sorathesab, sm.Subject_Sorathesab, sm.Sstid,
            sm.Sstid AS Sstid_Sorathesab, sm.Uid, sm.ReferenceNumber, sm.inno, sm.TypeSend_MySelf_Sam, sm.Type_Tasviye, sm.Olgo
            FROM tbl_FF
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF.ID_tbl_TarafHesab
            LEFT JOIN tbl_Bzy ON tbl_Bzy.ID_tbl_Bzy = tbl_FF.ID_tbl_Bzy
            LEFT JOIN tbl_TarafHesab tbl_TarafHesab1 ON tbl_TarafHesab1.ID_tbl_TarafHesab = tbl_Bzy.ID_tbl_TarafHesab
            LEFT JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_FF.ID_tbl_S1
            LEFT JOIN tbl_Arz ON tbl_Arz.ID_tbl_Arz = tbl_FF.ID_tbl_Arz
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_FF.ID_tbl_Users
            LEFT JOIN tbl_Samane_Moadayan sm ON sm.ID_tbl_Samane_Moadayan = (SELECT MAX(x.ID_tbl_Samane_Moadayan) FROM tbl_Samane_Moadayan x
                WHERE x.ID_tbl_F = tbl_FF.ID_tbl_FF AND x.Type_tbl_F = N''tbl_FF'')
            WHERE tbl_FF.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N') AS f WHERE '
            + CASE WHEN @Type_Call_Proc = N'List_F_NotSend' THEN N'f.ID_tbl_Samane_Moadayan IS NULL ' ELSE N'f.ID_tbl_Samane_Moadayan IS NOT NULL ' + @Cond2 END
            + N' ORDER BY f.N_F'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

CREATE PROCEDURE [Proc_tbl_Samane_Moadayan_Khed]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Cond2 nvarchar(max)
    IF @Type_Call_Proc = N'List_F_NotSend' OR @Type_Call_Proc = N'List_F_Send'
    BEGIN
        SET @Cond = ISNULL(@Where_Query, N'')
        SET @Cond2 = N''
        IF CHARINDEX(N'@', @Cond) > 0
        BEGIN
            SET @Cond2 = SUBSTRING(@Cond, CHARINDEX(N'@', @Cond) + 1, LEN(@Cond))
            SET @Cond = LEFT(@Cond, CHARINDEX(N'@', @Cond) - 1)
        END
        SET @Sql = N'SELECT * FROM (SELECT tbl_FF_KHed.*, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab1.Name_TarafHesab AS Name_TarafHesab1, tbl_S1.Number_S1,
            tbl_Users.Username,
            sm.ID_tbl_Samane_Moadayan, sm.ID_tbl_Samane_Moadayan AS ID_tbl_Samane_Moadayan_Khed, sm.State_Sorathesab, sm.Date_Send, sm.Time_Send,
            sm.Type_Sorathesab, sm.Subject_Sorathesab, sm.Sstid, sm.Sstid AS Sstid_Sorathesab, sm.Uid, sm.ReferenceNumber, sm.inno, sm.inno AS inno_Khed,
            sm.TypeSend_MySelf_Sam, sm.Type_Tasviye, sm.Olgo
            FROM tbl_FF_KHed
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF_KHed.ID_tbl_TarafHesab
            LEFT JOIN tbl_Bzy ON tbl_Bzy.ID_tbl_Bzy = tbl_FF_KHed.ID_tbl_Bzy
            LEFT JOIN tbl_TarafHesab tbl_TarafHesab1 ON tbl_TarafHesab1.ID_tbl_TarafHesab = tbl_Bzy.ID_tbl_TarafHesab
            LEFT JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_FF_KHed.ID_tbl_S1
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_FF_KHed.ID_tbl_Users
            LEFT JOIN tbl_Samane_Moadayan sm ON sm.ID_tbl_Samane_Moadayan = (SELECT MAX(x.ID_tbl_Samane_Moadayan) FROM tbl_Samane_Moadayan x
                WHERE x.ID_tbl_F = tbl_FF_KHed.ID_tbl_FF_KHed AND x.Type_tbl_F = N''tbl_FF_KHed'')
            WHERE tbl_FF_KHed.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N') AS f WHERE '
            + CASE WHEN @Type_Call_Proc = N'List_F_NotSend' THEN N'f.ID_tbl_Samane_Moadayan IS NULL ' ELSE N'f.ID_tbl_Samane_Moadayan IS NOT NULL ' + @Cond2 END
            + N' ORDER BY f.N_FF_KHed'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Seasonal report (frmReport_Fasl). @Where_Query is the screen's '@'-joined parts: for ForoshD
-- '<sales>@<sales returns>@<waste invoices>@<service sales>@<service returns>@<order by>', for
-- ForoshV '<sales>@<sales returns>@<order by>', for Kharid '<purchases>@<purchase returns>@
-- <order by>'; each part holds that table's own conditions (season dates, checked flag, kind).
-- One row per document of the year in the sales (N_F, Dt_F, JM_F, JAv_F, J_Hz_F, Tkh_A_F, J_F)
-- or purchase (..._F_Kh) shape with its kind (Type_Persian_Factor) and party (codes, address,
-- province, county); returns carry their amounts negated, so the totals on every row
-- (J_JM_F, J_JAv_F, J_J_Hz_F, J_Tkh_A_F, J_J_F and the _Kh forms) are net of them.
CREATE PROCEDURE [Proc_Report_Fasl]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Rest nvarchar(max)
    DECLARE @W1 nvarchar(max)
    DECLARE @W2 nvarchar(max)
    DECLARE @W3 nvarchar(max)
    DECLARE @W4 nvarchar(max)
    DECLARE @W5 nvarchar(max)
    DECLARE @W6 nvarchar(max)
    DECLARE @Order nvarchar(max)
    DECLARE @Party nvarchar(max)
    DECLARE @Join nvarchar(max)
    SET @Rest = ISNULL(@Where_Query, N'') + N'@@@@@@'
    SET @W1 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
    SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
    SET @W2 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
    SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
    SET @W3 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
    SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
    SET @W4 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
    SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
    SET @W5 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
    SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
    SET @W6 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
    SET @Party = N', tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Type_TarafHesab,
        tbl_TarafHesab.CodeMelli_TarafHesab, tbl_TarafHesab.CodeEgtesad_TarafHesab, tbl_TarafHesab.CodePosti_Home_TarafHesab, tbl_TarafHesab.Address_Home_TarafHesab,
        tbl_Ostan.Name_Ostan, tbl_Ostan.Code_Ostan, tbl_SharOstan.Name_SharOstan, tbl_SharOstan.Code_Shahrostan '
    SET @Join = N' LEFT JOIN tbl_Ostan ON tbl_Ostan.ID_tbl_Ostan = tbl_TarafHesab.ID_tbl_Ostan
        LEFT JOIN tbl_SharOstan ON tbl_SharOstan.ID_tbl_SharOstan = tbl_TarafHesab.ID_tbl_SharOstan '
    IF @Type_Call_Proc = N'ForoshD' OR @Type_Call_Proc = N'ForoshV'
    BEGIN
        SET @Order = @W6
        IF @Type_Call_Proc = N'ForoshV'
            SET @Order = @W3
        SET @Sql = N'SELECT tbl_FF.ID_tbl_FF, tbl_FF.N_F, tbl_FF.Dt_F, ISNULL(tbl_FF.JM_F, 0) AS JM_F, ISNULL(tbl_FF.JAv_F, 0) AS JAv_F, ISNULL(tbl_FF.J_Hz_F, 0) AS J_Hz_F,
                ISNULL(tbl_FF.Tkh_A_F, 0) AS Tkh_A_F, ISNULL(tbl_FF.J_F, 0) AS J_F, tbl_FF.Type_Forosh, N''فاکتور فروش'' AS Type_Persian_Factor' + @Party + N'
            FROM tbl_FF LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF.ID_tbl_TarafHesab' + @Join + N'
            WHERE tbl_FF.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @W1 + N'
            UNION ALL
            SELECT tbl_FBB.ID_tbl_FBB, tbl_FBB.N_FBB, tbl_FBB.Dt_FBB, -ISNULL(tbl_FBB.JM_FBB, 0), -ISNULL(tbl_FBB.JAv_FBB, 0), -ISNULL(tbl_FBB.J_Hz_FBB, 0),
                -ISNULL(tbl_FBB.Tkh_A_FBB, 0), -ISNULL(tbl_FBB.J_F_FBB, 0), tbl_FBB.Type_Bargasht_Forosh, N''برگشت از فروش''' + @Party + N'
            FROM tbl_FBB LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FBB.ID_tbl_TarafHesab' + @Join + N'
            WHERE tbl_FBB.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @W2
        IF @Type_Call_Proc = N'ForoshD'
            SET @Sql = @Sql + N'
            UNION ALL
            SELECT tbl_Z.ID_tbl_Z, tbl_Z.N_Z, tbl_Z.Dt_Z, ISNULL(tbl_Z.JM_Z, 0), ISNULL(tbl_Z.JAv_Z, 0), ISNULL(tbl_Z.J_Hz_Z, 0),
                ISNULL(tbl_Z.Tkh_A_Z, 0), ISNULL(tbl_Z.J_Z, 0), tbl_Z.Type_tbl_F, N''فاکتور ضایعات''' + @Party + N'
            FROM tbl_Z LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Z.ID_tbl_TarafHesab' + @Join + N'
            WHERE tbl_Z.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @W3 + N'
            UNION ALL
            SELECT tbl_FF_KHed.ID_tbl_FF_KHed, tbl_FF_KHed.N_FF_KHed, tbl_FF_KHed.Dt_FF_KHed, ISNULL(tbl_FF_KHed.JM_FF_KHed, 0), ISNULL(tbl_FF_KHed.JAv_FF_KHed, 0),
                ISNULL(tbl_FF_KHed.J_Hz_FF_KHed, 0), ISNULL(tbl_FF_KHed.Tkh_A_FF_KHed, 0), ISNULL(tbl_FF_KHed.J_FF_KHed, 0), tbl_FF_KHed.Type_tbl_F, N''فاکتور خدمات''' + @Party + N'
            FROM tbl_FF_KHed LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF_KHed.ID_tbl_TarafHesab' + @Join + N'
            WHERE tbl_FF_KHed.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @W4 + N'
            UNION ALL
            SELECT tbl_FFB_KHed.ID_tbl_FFB_KHed, tbl_FFB_KHed.N_FFB_KHed, tbl_FFB_KHed.Dt_FFB_KHed, -ISNULL(tbl_FFB_KHed.JM_FFB_KHed, 0), -ISNULL(tbl_FFB_KHed.JAv_FFB_KHed, 0),
                -ISNULL(tbl_FFB_KHed.J_Hz_FFB_KHed, 0), -ISNULL(tbl_FFB_KHed.Tkh_A_FFB_KHed, 0), -ISNULL(tbl_FFB_KHed.J_FFB_KHed, 0), tbl_FFB_KHed.Type_tbl_F, N''برگشت از خدمات''' + @Party + N'
            FROM tbl_FFB_KHed LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FFB_KHed.ID_tbl_TarafHesab' + @Join + N'
            WHERE tbl_FFB_KHed.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @W5
        SET @Sql = N'SELECT u.*, SUM(u.JM_F) OVER () AS J_JM_F, SUM(u.JAv_F) OVER () AS J_JAv_F, SUM(u.J_Hz_F) OVER () AS J_J_Hz_F,
            SUM(u.Tkh_A_F) OVER () AS J_Tkh_A_F, SUM(u.J_F) OVER () AS J_J_F FROM (' + @Sql + N') AS u ' + @Order
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Kharid'
    BEGIN
        SET @Sql = N'SELECT u.*, SUM(u.JM_F_Kh) OVER () AS J_JM_F_Kh, SUM(u.JAv_F_Kh) OVER () AS J_JAv_F_Kh, SUM(u.J_Hz_F_Kh) OVER () AS J_J_Hz_F_Kh,
            SUM(u.Tkh_A_F_Kh) OVER () AS J_Tkh_A_F_Kh, SUM(u.J_F_Kh) OVER () AS J_J_F_Kh FROM (
            SELECT tbl_F_Kh.ID_tbl_F_Kh, tbl_F_Kh.N_F_Kh, tbl_F_Kh.Date_F_Kh, ISNULL(tbl_F_Kh.JM_F_Kh, 0) AS JM_F_Kh, ISNULL(tbl_F_Kh.JAv_F_Kh, 0) AS JAv_F_Kh,
                ISNULL(tbl_F_Kh.J_Hz_F_Kh, 0) AS J_Hz_F_Kh, ISNULL(tbl_F_Kh.Tkh_A_F_Kh, 0) AS Tkh_A_F_Kh, ISNULL(tbl_F_Kh.J_F_Kh, 0) AS J_F_Kh, tbl_F_Kh.Type_Kharid,
                N''فاکتور خرید'' AS Type_Persian_Factor' + @Party + N'
            FROM tbl_F_Kh LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_F_Kh.ID_tbl_TarafHesab' + @Join + N'
            WHERE tbl_F_Kh.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @W1 + N'
            UNION ALL
            SELECT tbl_BB.ID_tbl_BB, tbl_BB.N_BB, tbl_BB.Dte_BB, -ISNULL(tbl_BB.JM_BB, 0), -ISNULL(tbl_BB.JAv_BB, 0), -ISNULL(tbl_BB.J_Hz_BB, 0),
                -ISNULL(tbl_BB.Tkh_A_BB, 0), -ISNULL(tbl_BB.J_F_BB, 0), tbl_BB.Type_Bargasht_Kharid, N''برگشت از خرید''' + @Party + N'
            FROM tbl_BB LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_BB.ID_tbl_TarafHesab' + @Join + N'
            WHERE tbl_BB.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @W2 + N') AS u ' + @W3
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO
