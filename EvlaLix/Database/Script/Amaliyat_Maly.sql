-- Stored procedures of the accounting screens (src/Amaliyat_Maly, src/SarFasl) that the schema
-- lacks. Run after CyvivanT_Database.sql, batch by batch (split on GO).
-- Factors sends @Type_Call_Proc, @ID_tbl_SalMaly, @ID_tbl and @Where_Query.

-- Accounting vouchers (tbl_S1 with its rows in tbl_S2).
-- List_S1 / List_S1_Diffrence: the voucher list of frmSanad_List. @Where_Query has the form
-- '<top clause>@<conditions>@<order by>' (e.g. 'top(600)@@ORDER BY Number_S1 DESC'); the conditions
-- may name header columns (Number_S1, Desc_S1, tbl_S1.ID_tbl_Users, ...) or row columns (Desc_S2,
-- Bedehkar_S2, ...): a voucher is listed when one of its rows (or its header alone) matches.
-- List_S1_Diffrence keeps only the vouchers whose debit and credit totals differ. J_S11 is the
-- total (J_S1) of all the vouchers listed.
-- Return_Sanad_Has_Diference: every unbalanced voucher of the year.
-- select_Code_Name_Sarfasl: the chart account whose code is @Where_Query, with the codes and names
-- of its moein, koll and group (Code_Parent_Sarfasl holds the parent's ID).
-- Combination_Sanad / Combination_F_Kh / Combination_FF (frmCombination_Sanad): the voucher rows
-- that @Where_Query picks ('where(...)AND(...)' on tbl_S1./tbl_S2. columns and, for the invoice
-- forms, tbl_F_Kh. / tbl_FF. columns of the invoice that made the voucher), each with its
-- voucher's header and the debit total of all of them (J_Bedehkar_S2).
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
            (SELECT ISNULL(SUM(a.Bedehkar_S2), 0) FROM tbl_S2 a WHERE a.ID_tbl_S1 = tbl_S1.ID_tbl_S1 AND a.ID_tbl_SalMaly = tbl_S1.ID_tbl_SalMaly) AS J_Bedehkar,
            (SELECT ISNULL(SUM(b.Bestankar_S2), 0) FROM tbl_S2 b WHERE b.ID_tbl_S1 = tbl_S1.ID_tbl_S1 AND b.ID_tbl_SalMaly = tbl_S1.ID_tbl_SalMaly) AS J_Bestankar,
            SUM(ISNULL(tbl_S1.J_S1, 0)) OVER () AS J_S11
            FROM tbl_S1 LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_S1.ID_tbl_Users
            WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly
            AND tbl_S1.ID_tbl_S1 IN (SELECT tbl_S1.ID_tbl_S1 FROM tbl_S1 LEFT JOIN tbl_S2 ON tbl_S2.ID_tbl_S1 = tbl_S1.ID_tbl_S1 AND tbl_S2.ID_tbl_SalMaly = tbl_S1.ID_tbl_SalMaly WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N')'
        IF @Type_Call_Proc = N'List_S1_Diffrence'
            SET @Sql = @Sql + N' AND (SELECT ISNULL(SUM(c.Bedehkar_S2), 0) FROM tbl_S2 c WHERE c.ID_tbl_S1 = tbl_S1.ID_tbl_S1 AND c.ID_tbl_SalMaly = tbl_S1.ID_tbl_SalMaly) <> (SELECT ISNULL(SUM(d.Bestankar_S2), 0) FROM tbl_S2 d WHERE d.ID_tbl_S1 = tbl_S1.ID_tbl_S1 AND d.ID_tbl_SalMaly = tbl_S1.ID_tbl_SalMaly)'
        SET @Sql = @Sql + N' ' + @Order
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Return_Sanad_Has_Diference'
    BEGIN
        SELECT tbl_S1.ID_tbl_S1, tbl_S1.Number_S1
        FROM tbl_S1
        WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly
        AND (SELECT ISNULL(SUM(a.Bedehkar_S2), 0) FROM tbl_S2 a WHERE a.ID_tbl_S1 = tbl_S1.ID_tbl_S1 AND a.ID_tbl_SalMaly = tbl_S1.ID_tbl_SalMaly) <> (SELECT ISNULL(SUM(b.Bestankar_S2), 0) FROM tbl_S2 b WHERE b.ID_tbl_S1 = tbl_S1.ID_tbl_S1 AND b.ID_tbl_SalMaly = tbl_S1.ID_tbl_SalMaly)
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
    IF @Type_Call_Proc = N'Combination_Sanad' OR @Type_Call_Proc = N'Combination_F_Kh' OR @Type_Call_Proc = N'Combination_FF'
    BEGIN
        SET @Sql = N'SELECT u.*, SUM(u.Bedehkar_S2) OVER () AS J_Bedehkar_S2 FROM (SELECT tbl_S1.ID_tbl_S1, tbl_S1.Number_S1, tbl_S1.Date_S1, tbl_S1.Vazyat_S1, tbl_S1.J_S1,
            tbl_S2.ID_tbl_S2, tbl_S2.Create_By_Frm_P_s2, tbl_S2.Name_Hst_S2, tbl_S2.Code_Hst_S2, tbl_S2.Name_HsMt_S2, tbl_S2.Code_HsMt_S2, tbl_S2.Code_HsKt_S2,
            tbl_S2.Code_HsGt_S2, tbl_S2.Name_tbl_Self_Hesab_S2, ISNULL(tbl_S2.ID_tbl_Self_Hesab_S2, 0) AS ID_tbl_Self_Hesab_S2, tbl_S2.Desc_S2,
            ISNULL(tbl_S2.Bedehkar_S2, 0) AS Bedehkar_S2, ISNULL(tbl_S2.Bestankar_S2, 0) AS Bestankar_S2
            FROM tbl_S2
            INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly '
            + CASE WHEN @Type_Call_Proc = N'Combination_F_Kh' THEN N'INNER JOIN tbl_F_Kh ON tbl_F_Kh.ID_tbl_S1 = tbl_S1.ID_tbl_S1 AND tbl_F_Kh.ID_tbl_SalMaly = tbl_S1.ID_tbl_SalMaly '
                   WHEN @Type_Call_Proc = N'Combination_FF' THEN N'INNER JOIN tbl_FF ON tbl_FF.ID_tbl_S1 = tbl_S1.ID_tbl_S1 AND tbl_FF.ID_tbl_SalMaly = tbl_S1.ID_tbl_SalMaly ' ELSE N'' END
            + ISNULL(@Where_Query, N'') + N') AS u ORDER BY u.ID_tbl_S1, u.ID_tbl_S2'
        EXEC sp_executesql @Sql
        RETURN
    END
END
GO

-- Receipts (frmDaryaft: tbl_DA); a receipt is its id in year @ID_tbl_SalMaly (ids restart each year).
-- Loadt_DT_Daryaft: the receipt that @Where_Query picks ('where ID_tbl_DA=<id>'), with its party's
-- name and code, its cash box's name and active flag (State), its currency's name and code and
-- the ID and name of its moein account (Code_HsMt_S2_DA).
-- Call_Files: the files attached to receipt @ID_tbl.
-- Print_DA / Print_DA3 (the currency layouts): receipt @ID_tbl with the same names, for the
-- receipt slip; @Where_Query may repeat the receipt filter (' and(ID_tbl_DA=<id>)'). With @ID_tbl 0
-- (frmDA's prints): the year's receipts that @Where_Query's 'AND(...)' conditions pick.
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
        SET @Sql = @Select + ISNULL(@Where_Query, N'') + N' AND tbl_DA.ID_tbl_SalMaly = @ID_tbl_SalMaly'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Print_DA' OR @Type_Call_Proc = N'Print_DA3'
    BEGIN
        SET @Sql = @Select + N' WHERE tbl_DA.ID_tbl_DA = @ID_tbl AND tbl_DA.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'')
        IF @ID_tbl = 0
            SET @Sql = N'SELECT * FROM (' + @Select + N') AS t WHERE t.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY t.Dt_DA, t.ID_tbl_DA'
        EXEC sp_executesql @Sql, N'@ID_tbl bigint, @ID_tbl_SalMaly int', @ID_tbl = @ID_tbl, @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Call_Files'
    BEGIN
        SELECT ID_tbl_Files_S1, Desc_Files_S1, Extention_Files_S1, Byte_Files_S1, ID_tbl, Typ_Tbl
        FROM tbl_Files_S1
        WHERE ID_tbl = @ID_tbl AND Typ_Tbl = N'tbl_DA' AND ID_tbl_SalMaly = @ID_tbl_SalMaly
        ORDER BY ID_tbl_Files_S1
        RETURN
    END
END
GO

-- Payments (frmPardakht: tbl_PA), in the same shapes and years as Proc_tbl_DA: Loadt_DT_Pardakht
-- ('where ID_tbl_PA=<id>'), Call_Files, Print_PA (payment @ID_tbl) and Print_PA1 (@ID_tbl 0,
-- the payment picked by @Where_Query ' and ID_tbl_PA=<id>').
-- Search_Pardakht_Check (frmChek's paid cheques): the year's cheques of payments (tbl_P_Ch) with
-- their leaf number and bank account (tbl_D_Ch), party, payment and latest state (tbl_V_P_Ch); J_F
-- is the sum of the listed amounts. @Where_Query is "AND(...)" conditions on these columns, then
-- an optional "order by ...".
-- Show_List_White_Check (frmChek's cheque leaves): every leaf of the cheque books (tbl_D_Ch), with
-- the payment cheque written on it, if any (tbl_P_Ch, or tbl_P_Ch1 of a multi-payee payment), in
-- columns named as frmChek's grid (..._DGSefid_Chek). @Where_Query is '<filter>@<filter and sort>'
-- ("where(...) AND ID_tbl_Hesab=<id> order by ..."); the part after @ is applied.
CREATE PROCEDURE [Proc_tbl_PA]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Select nvarchar(max)
    DECLARE @Inner nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Order nvarchar(max)
    IF @Type_Call_Proc = N'Search_Pardakht_Check'
    BEGIN
        SET @Cond = ISNULL(@Where_Query, N'')
        SET @Order = N''
        IF CHARINDEX(N'order by', @Cond) > 0
        BEGIN
            SET @Order = SUBSTRING(@Cond, CHARINDEX(N'order by', @Cond), LEN(@Cond))
            SET @Cond = LEFT(@Cond, CHARINDEX(N'order by', @Cond) - 1)
        END
        SET @Inner = N'SELECT tbl_P_Ch.ID_tbl_P_Ch, tbl_P_Ch.ID_tbl_PA, tbl_P_Ch.ID_tbl_D_Ch, tbl_D_Ch.N_Ch, tbl_D_Ch.ID_tbl_Hesab, tbl_Hesab.Number_Hesab,
                tbl_P_Ch.M_P_Ch, tbl_P_Ch.Dt_P_P_Ch, tbl_P_Ch.Dt_S_P_Ch, tbl_P_Ch.Desc_P_Ch, tbl_P_Ch.ID_tbl_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
                tbl_PA.Date_PA, tbl_PA.Typ_PA, tbl_PA.Use_AvalD, tbl_P_Ch.ID_tbl_SalMaly, tbl_Users.Username,
                (SELECT TOP 1 v.rdoEnglish_V_P_Ch FROM tbl_V_P_Ch v WHERE v.ID_tbl_P_Ch = tbl_P_Ch.ID_tbl_P_Ch ORDER BY v.ID_tbl_V_P_Ch DESC) AS rdoEnglish_V_P_Ch,
                (SELECT TOP 1 v.rdoPersian_V_P_Ch FROM tbl_V_P_Ch v WHERE v.ID_tbl_P_Ch = tbl_P_Ch.ID_tbl_P_Ch ORDER BY v.ID_tbl_V_P_Ch DESC) AS L_rdoPersian_V_P_Ch
            FROM tbl_P_Ch
            INNER JOIN tbl_PA ON tbl_PA.ID_tbl_PA = tbl_P_Ch.ID_tbl_PA AND tbl_PA.ID_tbl_SalMaly = tbl_P_Ch.ID_tbl_SalMaly
            LEFT JOIN tbl_D_Ch ON tbl_D_Ch.ID_tbl_D_Ch = tbl_P_Ch.ID_tbl_D_Ch
            LEFT JOIN tbl_Hesab ON tbl_Hesab.ID_tbl_Hesab = tbl_D_Ch.ID_tbl_Hesab
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_P_Ch.ID_tbl_TarafHesab
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_P_Ch.ID_tbl_Users
            WHERE tbl_P_Ch.ID_tbl_SalMaly = @ID_tbl_SalMaly'
        SET @Sql = N'SELECT T.*, (SELECT ISNULL(SUM(U.M_P_Ch), 0) FROM (' + @Inner + N') U WHERE 1 = 1 ' + @Cond + N') AS J_F
            FROM (' + @Inner + N') T WHERE 1 = 1 ' + @Cond + N' ' + @Order
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Show_List_White_Check'
    BEGIN
        SET @Cond = ISNULL(@Where_Query, N'')
        IF CHARINDEX(N'@', @Cond) > 0
            SET @Cond = SUBSTRING(@Cond, CHARINDEX(N'@', @Cond) + 1, LEN(@Cond))
        SET @Sql = N'SELECT * FROM (SELECT tbl_D_Ch.ID_tbl_D_Ch, tbl_D_Ch.ID_tbl_Hesab, tbl_D_Ch.S_Shoro, tbl_D_Ch.S_Payan, tbl_D_Ch.Used_N_Ch,
                tbl_Hesab.Number_Hesab AS Number_Hesab_DGSefid_Chek, tbl_D_Ch.N_Ch AS N_Ch_DGSefid_Chek,
                ISNULL(tbl_P_Ch.M_P_Ch, tbl_P_Ch1.M_P_Ch) AS M_P_Ch_DGSefid_Chek, tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_DGSefid_Chek,
                ISNULL(tbl_PA.Date_PA, tbl_PA1.Date_PA) AS Date_PA_DGSefid_Chek, ISNULL(tbl_P_Ch.Dt_S_P_Ch, tbl_P_Ch1.Dt_S_P_Ch) AS Dt_S_P_Ch_DGSefid_Chek,
                tbl_P_Ch.ID_tbl_PA AS ID_tbl_PA_DGSefid_Chek, tbl_PA.Typ_PA, tbl_P_Ch1.ID_tbl_PA1,
                ISNULL(tbl_P_Ch.L_rdoPersian_V_P_Ch, tbl_P_Ch1.L_rdoPersian_V_P_Ch) AS L_rdoPersian_V_P_Ch_DGSefid_Chek,
                tbl_Users.Username AS Username_DGSefid_Chek
            FROM tbl_D_Ch
            LEFT JOIN tbl_Hesab ON tbl_Hesab.ID_tbl_Hesab = tbl_D_Ch.ID_tbl_Hesab
            LEFT JOIN tbl_P_Ch ON tbl_P_Ch.ID_tbl_D_Ch = tbl_D_Ch.ID_tbl_D_Ch
            LEFT JOIN tbl_PA ON tbl_PA.ID_tbl_PA = tbl_P_Ch.ID_tbl_PA AND tbl_PA.ID_tbl_SalMaly = tbl_P_Ch.ID_tbl_SalMaly
            LEFT JOIN tbl_P_Ch1 ON tbl_P_Ch1.ID_tbl_D_Ch = tbl_D_Ch.ID_tbl_D_Ch
            LEFT JOIN tbl_PA1 ON tbl_PA1.ID_tbl_PA1 = tbl_P_Ch1.ID_tbl_PA1
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_P_Ch.ID_tbl_TarafHesab
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = ISNULL(tbl_P_Ch.ID_tbl_Users, tbl_P_Ch1.ID_tbl_Users)) AS W ' + @Cond
        EXEC sp_executesql @Sql
        RETURN
    END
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
        SET @Sql = @Select + ISNULL(@Where_Query, N'') + N' AND tbl_PA.ID_tbl_SalMaly = @ID_tbl_SalMaly'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Print_PA'
    BEGIN
        SET @Sql = @Select + N' WHERE tbl_PA.ID_tbl_PA = @ID_tbl AND tbl_PA.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl bigint, @ID_tbl_SalMaly int', @ID_tbl = @ID_tbl, @ID_tbl_SalMaly = @ID_tbl_SalMaly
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
        WHERE ID_tbl = @ID_tbl AND Typ_Tbl = N'tbl_PA' AND ID_tbl_SalMaly = @ID_tbl_SalMaly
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
-- Search_Pardakht_Check1 (frmChek): the year's cheques of multi-payee payments (tbl_P_Ch1) in the
-- shape of Proc_tbl_PA's Search_Pardakht_Check (latest state from tbl_V_P_Ch1, the payment's N_PA1);
-- frmChek's "all states" choice sends AND(rdoEnglish_V_P_Ch=N'RdoAll'), which filters nothing.
CREATE PROCEDURE [Proc_tbl_PA1]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Inner nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Order nvarchar(max)
    IF @Type_Call_Proc = N'Search_Pardakht_Check1'
    BEGIN
        SET @Cond = REPLACE(ISNULL(@Where_Query, N''), N'AND(rdoEnglish_V_P_Ch=N''RdoAll'')', N'')
        SET @Order = N''
        IF CHARINDEX(N'order by', @Cond) > 0
        BEGIN
            SET @Order = SUBSTRING(@Cond, CHARINDEX(N'order by', @Cond), LEN(@Cond))
            SET @Cond = LEFT(@Cond, CHARINDEX(N'order by', @Cond) - 1)
        END
        SET @Inner = N'SELECT tbl_P_Ch1.ID_tbl_P_Ch1, tbl_P_Ch1.ID_tbl_PA1, tbl_PA1.N_PA1, tbl_P_Ch1.ID_tbl_D_Ch, tbl_D_Ch.N_Ch, tbl_D_Ch.ID_tbl_Hesab, tbl_Hesab.Number_Hesab,
                tbl_P_Ch1.M_P_Ch, tbl_P_Ch1.Dt_P_P_Ch, tbl_P_Ch1.Dt_S_P_Ch, tbl_P_Ch1.Desc_P_Ch, tbl_PA1.Date_PA, tbl_PA1.Use_AvalD, tbl_P_Ch1.ID_tbl_SalMaly, tbl_Users.Username,
                (SELECT TOP 1 v.rdoEnglish_V_P_Ch FROM tbl_V_P_Ch1 v WHERE v.ID_tbl_P_Ch1 = tbl_P_Ch1.ID_tbl_P_Ch1 ORDER BY v.ID_tbl_V_P_Ch1 DESC) AS rdoEnglish_V_P_Ch,
                (SELECT TOP 1 v.rdoPersian_V_P_Ch FROM tbl_V_P_Ch1 v WHERE v.ID_tbl_P_Ch1 = tbl_P_Ch1.ID_tbl_P_Ch1 ORDER BY v.ID_tbl_V_P_Ch1 DESC) AS L_rdoPersian_V_P_Ch
            FROM tbl_P_Ch1
            INNER JOIN tbl_PA1 ON tbl_PA1.ID_tbl_PA1 = tbl_P_Ch1.ID_tbl_PA1
            LEFT JOIN tbl_D_Ch ON tbl_D_Ch.ID_tbl_D_Ch = tbl_P_Ch1.ID_tbl_D_Ch
            LEFT JOIN tbl_Hesab ON tbl_Hesab.ID_tbl_Hesab = tbl_D_Ch.ID_tbl_Hesab
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_P_Ch1.ID_tbl_Users
            WHERE tbl_P_Ch1.ID_tbl_SalMaly = @ID_tbl_SalMaly'
        SET @Sql = N'SELECT T.*, (SELECT ISNULL(SUM(U.M_P_Ch), 0) FROM (' + @Inner + N') U WHERE 1 = 1 ' + @Cond + N') AS J_F
            FROM (' + @Inner + N') T WHERE 1 = 1 ' + @Cond + N' ' + @Order
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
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
-- Select_By_DA (tbl_Sandog_Class's receipt delete check): the cash amount (M_to_S) of the year's receipt @ID_tbl
-- with its box's Mnd and Alw_To_Mnus.
-- Select_All (frmSandog's list, frmBastan_SaleMaly's negative-balance check): every box with its
-- opening balance as entered (Aval_Mnd), the year's debits and credits outside the opening voucher
-- (J_D_To_Sndg, J_P_Frm_Sndg) and Mnd. Select1: the same rows, picked by @Where_Query ('where
-- ID_tbl_Sandog=<id>', 'where Name_Sandog LIKE ...', 'where Code_Hesab_Sarfasl_Tafsil_Sandog=...').
CREATE PROCEDURE [Proc_tbl_Sandog]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Select_All' OR @Type_Call_Proc = N'Select1'
    BEGIN
        SET @Sql = N'SELECT * FROM (SELECT tbl_Sandog.*,
            (SELECT ISNULL(SUM(ISNULL(s.Bedehkar_S2, 0)), 0) FROM tbl_S2 s INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = s.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = s.ID_tbl_SalMaly
             WHERE s.Name_tbl_Self_Hesab_S2 = N''tbl_Sandog'' AND s.ID_tbl_Self_Hesab_S2 = tbl_Sandog.ID_tbl_Sandog AND s.ID_tbl_SalMaly = @ID_tbl_SalMaly
             AND ISNULL(tbl_S1.Type_ES1, N'''') <> N''Eftetahye'') AS J_D_To_Sndg,
            (SELECT ISNULL(SUM(ISNULL(s.Bestankar_S2, 0)), 0) FROM tbl_S2 s INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = s.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = s.ID_tbl_SalMaly
             WHERE s.Name_tbl_Self_Hesab_S2 = N''tbl_Sandog'' AND s.ID_tbl_Self_Hesab_S2 = tbl_Sandog.ID_tbl_Sandog AND s.ID_tbl_SalMaly = @ID_tbl_SalMaly
             AND ISNULL(tbl_S1.Type_ES1, N'''') <> N''Eftetahye'') AS J_P_Frm_Sndg,
            (SELECT ISNULL(SUM(ISNULL(s.Bedehkar_S2, 0) - ISNULL(s.Bestankar_S2, 0)), 0) FROM tbl_S2 s
             WHERE s.Name_tbl_Self_Hesab_S2 = N''tbl_Sandog'' AND s.ID_tbl_Self_Hesab_S2 = tbl_Sandog.ID_tbl_Sandog AND s.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS Mnd
            FROM tbl_Sandog) AS tbl_Sandog '
        IF @Type_Call_Proc = N'Select1'
            SET @Sql = @Sql + ISNULL(@Where_Query, N'')
        SET @Sql = @Sql + N' ORDER BY tbl_Sandog.ID_tbl_Sandog'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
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
        WHERE tbl_DA.ID_tbl_DA = @ID_tbl AND tbl_DA.ID_tbl_SalMaly = @ID_tbl_SalMaly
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
-- Select_All_Hesab (frmBank_Shobe_Hesab's list, frmBastan_SaleMaly's negative-balance check): every
-- account, with its branch, account type and user, the side of its opening balance (Aval_Type_Mnd),
-- the year's debits and credits outside the opening voucher (J_D_To_Hesab, J_P_Frm_Hesab) and Mnd.
-- The rows stand under the name tbl_Hesab, so a filter may also read 'where tbl_Hesab.ID_tbl_Hesab=<id>'.
CREATE PROCEDURE [Proc_tbl_Hesab]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    SET @Sql = N'SELECT * FROM (SELECT tbl_Hesab.*, tbl_Bank.Name_Bank, tbl_BanchBank.Name_BanchBank, tbl_TypeHesab.TypeHesab, tbl_Users.Username,
        tbl_Sarfasl.Code_Hesab_Sarfasl, tbl_Sarfasl.Name_Hesab_Sarfasl,
        CASE WHEN tbl_Hesab.Aval_Mnd > 0 THEN N''بدهکار'' WHEN tbl_Hesab.Aval_Mnd < 0 THEN N''بستانکار'' ELSE N''بی حساب'' END AS Aval_Type_Mnd,
        (SELECT ISNULL(SUM(ISNULL(s.Bedehkar_S2, 0)), 0) FROM tbl_S2 s INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = s.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = s.ID_tbl_SalMaly
         WHERE s.Name_tbl_Self_Hesab_S2 = N''tbl_Hesab'' AND s.ID_tbl_Self_Hesab_S2 = tbl_Hesab.ID_tbl_Hesab AND s.ID_tbl_SalMaly = @ID_tbl_SalMaly
         AND ISNULL(tbl_S1.Type_ES1, N'''') <> N''Eftetahye'') AS J_D_To_Hesab,
        (SELECT ISNULL(SUM(ISNULL(s.Bestankar_S2, 0)), 0) FROM tbl_S2 s INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = s.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = s.ID_tbl_SalMaly
         WHERE s.Name_tbl_Self_Hesab_S2 = N''tbl_Hesab'' AND s.ID_tbl_Self_Hesab_S2 = tbl_Hesab.ID_tbl_Hesab AND s.ID_tbl_SalMaly = @ID_tbl_SalMaly
         AND ISNULL(tbl_S1.Type_ES1, N'''') <> N''Eftetahye'') AS J_P_Frm_Hesab,
        (SELECT ISNULL(SUM(ISNULL(s.Bedehkar_S2, 0) - ISNULL(s.Bestankar_S2, 0)), 0) FROM tbl_S2 s
         WHERE s.Name_tbl_Self_Hesab_S2 = N''tbl_Hesab'' AND s.ID_tbl_Self_Hesab_S2 = tbl_Hesab.ID_tbl_Hesab AND s.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS Mnd
        FROM tbl_Hesab
        LEFT JOIN tbl_Bank ON tbl_Bank.ID_tbl_Bank = tbl_Hesab.ID_tbl_Bank
        LEFT JOIN tbl_BanchBank ON tbl_BanchBank.ID_tbl_BanchBank = tbl_Hesab.ID_tbl_BanchBank
        LEFT JOIN tbl_TypeHesab ON tbl_TypeHesab.ID_tbl_TypeHesab = tbl_Hesab.ID_tbl_TypeHesab
        LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Hesab.ID_tbl_Users
        LEFT JOIN tbl_Sarfasl ON tbl_Sarfasl.ID_tbl_Sarfasl = tbl_Hesab.Parent_ID_tbl_Sarfasl) AS tbl_Hesab '
    IF @Type_Call_Proc = N'Select1'
        SET @Sql = @Sql + ISNULL(@Where_Query, N'')
    ELSE IF @Type_Call_Proc = N'Select_All_Hesab'
        SET @Sql = @Sql + N'ORDER BY tbl_Hesab.ID_tbl_Hesab'
    ELSE IF @Type_Call_Proc = N'Select2'
        SET @Sql = @Sql + N'WHERE tbl_Hesab.ID_tbl_Hesab = @ID_tbl'
    ELSE IF @Type_Call_Proc = N'Select_By_Code_Hesab_Tafsil_Hesab'
        SET @Sql = @Sql + N'WHERE tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab = @Where_Query'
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
        INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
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
-- Proc_Soldalin_Level does the work for all four (@Level G, K, M or T). The group, koll and
-- moein levels join their chart account as s, so the search on Name_Hesab_Sarfasl /
-- Code_Hesab_Sarfasl finds it.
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
        SET @Join = N' LEFT JOIN tbl_Sarfasl s ON s.Code_Hesab_Sarfasl = tbl_S2.Code_HsMt_S2 AND s.Code_Level_Sarfasl = 3'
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
        FROM tbl_S2 INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly' + @Join + N'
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
-- G_D_Ch (frmChek's cheque turnover print): received cheque @ID_tbl, one row per state it went
-- through (tbl_V_Ch, oldest first), with its party, bank and branch, the state's voucher number
-- and user.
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
    IF @Type_Call_Proc = N'G_D_Ch'
    BEGIN
        SELECT tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek, tbl_Daryaft_Chek.ID_tbl_DA, tbl_Daryaft_Chek.Shomare_Chek, tbl_Daryaft_Chek.Mablagh_Chek,
               tbl_Daryaft_Chek.Serial_Chek, tbl_Daryaft_Chek.Dt_D_Chek, tbl_Daryaft_Chek.Dt_S_Chek, tbl_Daryaft_Chek.Number_Hesab_Chek,
               tbl_Daryaft_Chek.PN, tbl_Daryaft_Chek.Desc_Chek, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab,
               tbl_Bank.Name_Bank, tbl_BanchBank.Name_BanchBank, tbl_V_Ch.ID_tbl_V_Ch, tbl_V_Ch.rdoEnglish_V_Ch, tbl_V_Ch.rdoPersian_V_Ch,
               tbl_V_Ch.Date_V_Ch, tbl_V_Ch.Time_V_Ch, tbl_V_Ch.Code_Hesab_Sarfasl_Tafsil_Kh_Chek, tbl_V_Ch.Name_Hesab_Sarfasl_Tafsil_Kh_Chek,
               tbl_V_Ch.Shomare_Vagozari_Kh_Chek, tbl_V_Ch.ID_tbl_S1, tbl_S1.Number_S1, tbl_Users.Username
        FROM tbl_Daryaft_Chek
        INNER JOIN tbl_V_Ch ON tbl_V_Ch.ID_tbl_Daryaft_Chek = tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Daryaft_Chek.ID_tbl_TarafHesab
        LEFT JOIN tbl_Bank ON tbl_Bank.ID_tbl_Bank = tbl_Daryaft_Chek.ID_tbl_Bank
        LEFT JOIN tbl_BanchBank ON tbl_BanchBank.ID_tbl_BanchBank = tbl_Daryaft_Chek.ID_tbl_BanchBank
        LEFT JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_V_Ch.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_Daryaft_Chek.ID_tbl_SalMaly
        LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_V_Ch.ID_tbl_Users
        WHERE tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek = @ID_tbl
        ORDER BY tbl_V_Ch.ID_tbl_V_Ch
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
                  FROM tbl_S2 INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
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
-- (tbl_V_P_Ch). select_NameCode_TarafHesab_DA / _PA: the party of receipt / payment @ID_tbl_Chek of year @ID_tbl_SalMaly.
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
        INNER JOIN tbl_Daryaft_Chek ON tbl_Daryaft_Chek.ID_tbl_DA = tbl_DA.ID_tbl_DA AND tbl_Daryaft_Chek.ID_tbl_SalMaly = tbl_DA.ID_tbl_SalMaly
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
        INNER JOIN tbl_P_Ch ON tbl_P_Ch.ID_tbl_PA = tbl_PA.ID_tbl_PA AND tbl_P_Ch.ID_tbl_SalMaly = tbl_PA.ID_tbl_SalMaly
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
        INNER JOIN tbl_PA ON tbl_PA.ID_tbl_PA = tbl_Khrj_Ch.ID_tbl_PA AND tbl_PA.ID_tbl_SalMaly = tbl_Khrj_Ch.ID_tbl_SalMaly
        INNER JOIN tbl_Daryaft_Chek ON tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek = tbl_Khrj_Ch.ID_tbl_Daryaft_Chek
        WHERE tbl_PA.ID_tbl_SalMaly = @ID_tbl_SalMaly
        ORDER BY tbl_PA.ID_tbl_PA, tbl_Khrj_Ch.ID_tbl_Khrj_Ch
        RETURN
    END
    IF @Type_Call_Procedure = N'select_Rsd_d_To_Del'
    BEGIN
        SELECT tbl_DA.ID_tbl_DA, tbl_DA.ID_tbl_S1, tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek
        FROM tbl_DA
        INNER JOIN tbl_Daryaft_Chek ON tbl_Daryaft_Chek.ID_tbl_DA = tbl_DA.ID_tbl_DA AND tbl_Daryaft_Chek.ID_tbl_SalMaly = tbl_DA.ID_tbl_SalMaly
        WHERE tbl_DA.ID_tbl_SalMaly = @ID_tbl_SalMaly AND ISNULL(tbl_DA.Trans_Frm_Old_DA, 0) = 1
        ORDER BY tbl_DA.ID_tbl_DA, tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek
        RETURN
    END
    IF @Type_Call_Procedure = N'select_Rsd_P_To_Del'
    BEGIN
        SELECT tbl_PA.ID_tbl_PA, tbl_PA.ID_tbl_S1, tbl_P_Ch.ID_tbl_P_Ch
        FROM tbl_PA
        INNER JOIN tbl_P_Ch ON tbl_P_Ch.ID_tbl_PA = tbl_PA.ID_tbl_PA AND tbl_P_Ch.ID_tbl_SalMaly = tbl_PA.ID_tbl_SalMaly
        WHERE tbl_PA.ID_tbl_SalMaly = @ID_tbl_SalMaly AND ISNULL(tbl_PA.Trans_Frm_Old_PA, 0) = 1
        ORDER BY tbl_PA.ID_tbl_PA, tbl_P_Ch.ID_tbl_P_Ch
        RETURN
    END
    IF @Type_Call_Procedure = N'select_NameCode_TarafHesab_DA'
    BEGIN
        SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, N'tbl_TarafHesab' AS Name_tbl_Self_Hesab_S2
        FROM tbl_DA
        INNER JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_DA.ID_tbl_TarafHesab
        WHERE tbl_DA.ID_tbl_DA = @ID_tbl_Chek AND tbl_DA.ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Procedure = N'select_NameCode_TarafHesab_PA'
    BEGIN
        SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, N'tbl_TarafHesab' AS Name_tbl_Self_Hesab_S2
        FROM tbl_PA
        INNER JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_PA.ID_tbl_TarafHesab
        WHERE tbl_PA.ID_tbl_PA = @ID_tbl_Chek AND tbl_PA.ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- The tax-system serial (inno) that frmSamane_Moadayan_Sam takes for each invoice it sends through Sam.
CREATE SEQUENCE [Seq_inno] AS bigint START WITH 1 INCREMENT BY 1
GO

-- Tax-system screens (frmSamane_Moadayan, frmSamane_Moadayan_Sam): the sales invoices (tbl_FF)
-- and service invoices (tbl_FF_KHed) of the year with their latest tax-system row
-- (tbl_Samane_Moadayan, matched on ID_tbl_F and Type_tbl_F), the buyer (tbl_TarafHesab), the
-- marketer's party (tbl_TarafHesab1), the voucher number, the currency and the user.
-- List_F_NotSend: the invoices with no tax-system row, filtered by @Where_Query (conditions on
-- the invoice side). List_F_Send: the invoices with one; @Where_Query is '<invoice conditions>@
-- <conditions on the tax-system row>' (State_Sorathesab, Date_Send, inno, Sstid_Sorathesab).
-- Both lists carry the listed invoices' total (Total_Mablagh_Search_Forosh) on every row.
-- Both carry the tax-system row's state, subject, type and pattern as texts, and its sender, as the grids show them
-- (State_Sorathesab1, Subject_Sorathesab1, Type_Sorathesab1, Olgo1, TypeSend_MySelf_Sam1).
-- G_Tax: the tax-system rows of invoice @ID_tbl, oldest first, with its number, buyer and user.
-- select_FF: the invoice that @Where_Query picks ('and tbl_FF.ID_tbl_FF=<id>'), one row per
-- invoice row, with the buyer's tax-system fields, the item's (service's) name and tax ID, the
-- unit and its tax-system unit, and the latest tax-system row's subject ('0' when never sent).
-- Send_FF: invoice @ID_tbl in the tax system's fields, one row per invoice row, as the invoice screen
-- computes them: Am the quantity, Fee the price before discount, Prdis Am*Fee, Dis the row discount,
-- Adis Prdis-Dis, Vra the goods' tax and duty percents (D_Ma_Kala + D_Av_Kala, kept on the row),
-- Vam the row's tax and duty amount, Tsstam Adis+Vam, Mu the unit's tax-system code; the header's T... are the sums, Tbill
-- Tadis+Tvam; the buyer's codes (Tinb, Bid, Bpc, Tob), the seller's economic code (Tins), and the
-- latest tax-system row's tax id and serial (Taxid, inno) for a corrective or void send.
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
        SET @Sql = N'SELECT f.*, SUM(ISNULL(f.J_F, 0)) OVER () AS Total_Mablagh_Search_Forosh FROM (SELECT tbl_FF.*, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab1.Name_TarafHesab AS Name_TarafHesab1, tbl_S1.Number_S1,
            tbl_Arz.Name_Arz, tbl_Users.Username,
            sm.ID_tbl_Samane_Moadayan, sm.State_Sorathesab, sm.Date_Send, sm.Time_Send, sm.Type_Sorathesab, sm.Subject_Sorathesab, sm.Sstid,
            sm.Sstid AS Sstid_Sorathesab, sm.Uid, sm.ReferenceNumber, sm.inno, sm.TypeSend_MySelf_Sam, sm.Type_Tasviye, sm.Olgo,
            ISNULL(CASE WHEN sm.State_Sorathesab = 0 THEN N''ارسال شده'' WHEN sm.State_Sorathesab = 1 THEN N''در حال استعلام ثبت'' WHEN sm.State_Sorathesab = 2 THEN N''در حال استعلام اصلاح''
                WHEN sm.State_Sorathesab = 3 THEN N''در حال استعلام ابطال'' WHEN sm.State_Sorathesab = 4 THEN N''اصلاح شده'' WHEN sm.State_Sorathesab = 5 THEN N''ابطال شده''
                WHEN sm.State_Sorathesab = 6 THEN N''آماده برای ارسال مجدد'' END, N'''') AS State_Sorathesab1,
            ISNULL(CASE WHEN sm.Subject_Sorathesab = 1 THEN N''اصلی'' WHEN sm.Subject_Sorathesab = 2 THEN N''اصلاحی'' WHEN sm.Subject_Sorathesab = 3 THEN N''ابطالی'' END, N'''') AS Subject_Sorathesab1,
            ISNULL(CASE WHEN sm.Type_Sorathesab = 1 THEN N''نوع اول'' WHEN sm.Type_Sorathesab = 2 THEN N''نوع دوم'' WHEN sm.Type_Sorathesab = 3 THEN N''نوع سوم'' END, N'''') AS Type_Sorathesab1,
            ISNULL(CASE WHEN sm.Olgo = 1 THEN N''الگوی اول : فروش'' WHEN sm.Olgo = 2 THEN N''الگوی دوم : فروش ارز'' WHEN sm.Olgo = 3 THEN N''الگوی سوم : صورتحساب طلا، جواهرو پلاتین''
                WHEN sm.Olgo = 4 THEN N''الگوی چهارم : قرارداد پیمانکاری'' WHEN sm.Olgo = 5 THEN N''الگوی پنجم : قبوض خدماتی'' WHEN sm.Olgo = 6 THEN N''الگوی ششم : بلیط هواپیما''
                WHEN sm.Olgo = 7 THEN N''الگوی هفتم : صادرات'' END, N'''') AS Olgo1, sm.TypeSend_MySelf_Sam AS TypeSend_MySelf_Sam1
            FROM tbl_FF
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF.ID_tbl_TarafHesab
            LEFT JOIN tbl_Bzy ON tbl_Bzy.ID_tbl_Bzy = tbl_FF.ID_tbl_Bzy
            LEFT JOIN tbl_TarafHesab tbl_TarafHesab1 ON tbl_TarafHesab1.ID_tbl_TarafHesab = tbl_Bzy.ID_tbl_TarafHesab
            LEFT JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_FF.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_FF.ID_tbl_SalMaly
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
    IF @Type_Call_Proc = N'G_Tax'
    BEGIN
        SELECT sm.*, tbl_FF.N_F, tbl_FF.Dt_F, tbl_TarafHesab.Name_TarafHesab, tbl_Users.Username
        FROM tbl_Samane_Moadayan sm
        INNER JOIN tbl_FF ON tbl_FF.ID_tbl_FF = sm.ID_tbl_F
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF.ID_tbl_TarafHesab
        LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = sm.ID_tbl_Users
        WHERE sm.ID_tbl_F = @ID_tbl AND sm.Type_tbl_F = N'tbl_FF'
        ORDER BY sm.ID_tbl_Samane_Moadayan
        RETURN
    END
    IF @Type_Call_Proc = N'select_FF'
    BEGIN
        SET @Sql = N'SELECT tbl_FF.*, tbl_F_Aglm.*, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.CodeMelli_TarafHesab, tbl_TarafHesab.CodeEgtesad_TarafHesab,
            ISNULL(tbl_TarafHesab.Type_TarafHesab_Samane_Moadyan, 0) AS Type_TarafHesab_Samane_Moadyan, tbl_TarafHesab.Address_Asli, tbl_TarafHesab.CodePosti_Asli,
            tbl_TarafHesab.ID_tbl_Ostan_Asli, tbl_TarafHesab.ID_tbl_SharOstan_Asli, tbl_Kala.Name_Kala, tbl_Kala.Shenase_Kala, tbl_Kala.Desc_Shenase_Kala, tblVahede_Kala.Vahede_Name, tblVahede_Kala.ID_tblVahede_Kala_Moadyan,
            ISNULL(sm.Subject_Sorathesab, N''0'') AS Subject_Sorathesab, ISNULL(sm.TypeSend_MySelf_Sam, N'''') AS TypeSend_MySelf_Sam, sm.State_Sorathesab
            FROM tbl_FF
            INNER JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_FF.ID_tbl_FF AND tbl_F_Aglm.Type_tbl_F = N''tbl_FF''
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF.ID_tbl_TarafHesab
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
            LEFT JOIN tbl_Samane_Moadayan sm ON sm.ID_tbl_Samane_Moadayan = (SELECT MAX(x.ID_tbl_Samane_Moadayan) FROM tbl_Samane_Moadayan x
                WHERE x.ID_tbl_F = tbl_FF.ID_tbl_FF AND x.Type_tbl_F = N''tbl_FF'')
            WHERE tbl_FF.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_F_Aglm.ID_tbl_F_Aglm'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Send_FF'
    BEGIN
        SELECT tbl_FF.Dt_F AS Indatim, tbl_FF.Tm_C_F, ISNULL(sm.Sstid, N'') AS Taxid, ISNULL(sm.inno, N'') AS inno,
            ISNULL(tbl_TarafHesab.CodeEgtesad_TarafHesab, N'') AS Tinb, ISNULL(tbl_Comp.Code_E_Comp, N'') AS Tins,
            ISNULL(tbl_TarafHesab.Type_TarafHesab_Samane_Moadyan, 1) AS Tob, ISNULL(tbl_TarafHesab.CodeMelli_TarafHesab, N'') AS Bid,
            ISNULL(tbl_TarafHesab.CodePosti_Asli, N'') AS Bpc, N'' AS Pid, N'' AS Sbc, N'' AS Crn,
            t.Tprdis, t.Tdis, t.Tadis, t.Tvam, 0 AS Todam, t.Tadis + t.Tvam AS Tbill,
            l.Sstid, l.Sstt, l.Mu, l.Am, l.Fee, l.Prdis, l.Dis, l.Prdis - l.Dis AS Adis, l.Vra, l.Vam, l.Prdis - l.Dis + l.Vam AS Tsstam
        FROM tbl_FF
        INNER JOIN (SELECT tbl_F_Aglm.ID_tbl_F_Aglm, ISNULL(tbl_Kala.Shenase_Kala, N'') AS Sstid, ISNULL(tbl_Kala.Desc_Shenase_Kala, N'') AS Sstt,
                ISNULL(tblVahede_Kala_Moadyan.Vahede_Code_Moadyan, N'') AS Mu, ISNULL(tbl_F_Aglm.Tedad, 0) AS Am, ISNULL(tbl_F_Aglm.Fi_Bed_Haz, 0) AS Fee,
                ISNULL(tbl_F_Aglm.Tedad, 0) * ISNULL(tbl_F_Aglm.Fi_Bed_Haz, 0) AS Prdis, ISNULL(tbl_F_Aglm.M_T_Radf_K, 0) AS Dis,
                ISNULL(tbl_F_Aglm.MA_Radf_K, 0) + ISNULL(tbl_F_Aglm.AV_Radf_K, 0) AS Vra, ISNULL(tbl_F_Aglm.M_AV_Radf_K, 0) AS Vam
            FROM tbl_F_Aglm
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
            LEFT JOIN tblVahede_Kala_Moadyan ON tblVahede_Kala_Moadyan.ID_tblVahede_Kala_Moadyan = tblVahede_Kala.ID_tblVahede_Kala_Moadyan
            WHERE tbl_F_Aglm.ID_tbl_F = @ID_tbl AND tbl_F_Aglm.Type_tbl_F = N'tbl_FF') AS l ON 1 = 1
        CROSS JOIN (SELECT SUM(ISNULL(Tedad, 0) * ISNULL(Fi_Bed_Haz, 0)) AS Tprdis, SUM(ISNULL(M_T_Radf_K, 0)) AS Tdis,
                SUM(ISNULL(Tedad, 0) * ISNULL(Fi_Bed_Haz, 0) - ISNULL(M_T_Radf_K, 0)) AS Tadis, SUM(ISNULL(tbl_F_Aglm.M_AV_Radf_K, 0)) AS Tvam
            FROM tbl_F_Aglm WHERE tbl_F_Aglm.ID_tbl_F = @ID_tbl AND tbl_F_Aglm.Type_tbl_F = N'tbl_FF') AS t
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF.ID_tbl_TarafHesab
        LEFT JOIN tbl_Comp ON tbl_Comp.ID_tbl_Comp = 1
        LEFT JOIN tbl_Samane_Moadayan sm ON sm.ID_tbl_Samane_Moadayan = (SELECT MAX(x.ID_tbl_Samane_Moadayan) FROM tbl_Samane_Moadayan x
            WHERE x.ID_tbl_F = tbl_FF.ID_tbl_FF AND x.Type_tbl_F = N'tbl_FF')
        WHERE tbl_FF.ID_tbl_FF = @ID_tbl
        ORDER BY l.ID_tbl_F_Aglm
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
        SET @Sql = N'SELECT f.*, SUM(ISNULL(f.J_FF_KHed, 0)) OVER () AS Total_Mablagh_Search_Forosh FROM (SELECT tbl_FF_KHed.*, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab1.Name_TarafHesab AS Name_TarafHesab1, tbl_S1.Number_S1,
            tbl_Users.Username,
            sm.ID_tbl_Samane_Moadayan, sm.ID_tbl_Samane_Moadayan AS ID_tbl_Samane_Moadayan_Khed, sm.State_Sorathesab, sm.Date_Send, sm.Time_Send,
            sm.Type_Sorathesab, sm.Subject_Sorathesab, sm.Sstid, sm.Sstid AS Sstid_Sorathesab, sm.Uid, sm.ReferenceNumber, sm.inno, sm.inno AS inno_Khed,
            sm.TypeSend_MySelf_Sam, sm.Type_Tasviye, sm.Olgo,
            ISNULL(CASE WHEN sm.State_Sorathesab = 0 THEN N''ارسال شده'' WHEN sm.State_Sorathesab = 1 THEN N''در حال استعلام ثبت'' WHEN sm.State_Sorathesab = 2 THEN N''در حال استعلام اصلاح''
                WHEN sm.State_Sorathesab = 3 THEN N''در حال استعلام ابطال'' WHEN sm.State_Sorathesab = 4 THEN N''اصلاح شده'' WHEN sm.State_Sorathesab = 5 THEN N''ابطال شده''
                WHEN sm.State_Sorathesab = 6 THEN N''آماده برای ارسال مجدد'' END, N'''') AS State_Sorathesab1,
            ISNULL(CASE WHEN sm.Subject_Sorathesab = 1 THEN N''اصلی'' WHEN sm.Subject_Sorathesab = 2 THEN N''اصلاحی'' WHEN sm.Subject_Sorathesab = 3 THEN N''ابطالی'' END, N'''') AS Subject_Sorathesab1,
            ISNULL(CASE WHEN sm.Type_Sorathesab = 1 THEN N''نوع اول'' WHEN sm.Type_Sorathesab = 2 THEN N''نوع دوم'' WHEN sm.Type_Sorathesab = 3 THEN N''نوع سوم'' END, N'''') AS Type_Sorathesab1,
            ISNULL(CASE WHEN sm.Olgo = 1 THEN N''الگوی اول : فروش'' WHEN sm.Olgo = 2 THEN N''الگوی دوم : فروش ارز'' WHEN sm.Olgo = 3 THEN N''الگوی سوم : صورتحساب طلا، جواهرو پلاتین''
                WHEN sm.Olgo = 4 THEN N''الگوی چهارم : قرارداد پیمانکاری'' WHEN sm.Olgo = 5 THEN N''الگوی پنجم : قبوض خدماتی'' WHEN sm.Olgo = 6 THEN N''الگوی ششم : بلیط هواپیما''
                WHEN sm.Olgo = 7 THEN N''الگوی هفتم : صادرات'' END, N'''') AS Olgo1, sm.TypeSend_MySelf_Sam AS TypeSend_MySelf_Sam1
            FROM tbl_FF_KHed
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF_KHed.ID_tbl_TarafHesab
            LEFT JOIN tbl_Bzy ON tbl_Bzy.ID_tbl_Bzy = tbl_FF_KHed.ID_tbl_Bzy
            LEFT JOIN tbl_TarafHesab tbl_TarafHesab1 ON tbl_TarafHesab1.ID_tbl_TarafHesab = tbl_Bzy.ID_tbl_TarafHesab
            LEFT JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_FF_KHed.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_FF_KHed.ID_tbl_SalMaly
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_FF_KHed.ID_tbl_Users
            LEFT JOIN tbl_Samane_Moadayan sm ON sm.ID_tbl_Samane_Moadayan = (SELECT MAX(x.ID_tbl_Samane_Moadayan) FROM tbl_Samane_Moadayan x
                WHERE x.ID_tbl_F = tbl_FF_KHed.ID_tbl_FF_KHed AND x.Type_tbl_F = N''tbl_FF_KHed'')
            WHERE tbl_FF_KHed.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N') AS f WHERE '
            + CASE WHEN @Type_Call_Proc = N'List_F_NotSend' THEN N'f.ID_tbl_Samane_Moadayan IS NULL ' ELSE N'f.ID_tbl_Samane_Moadayan IS NOT NULL ' + @Cond2 END
            + N' ORDER BY f.N_FF_KHed'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'G_Tax'
    BEGIN
        SELECT sm.*, tbl_FF_KHed.N_FF_KHed, tbl_FF_KHed.Dt_FF_KHed, tbl_TarafHesab.Name_TarafHesab, tbl_Users.Username
        FROM tbl_Samane_Moadayan sm
        INNER JOIN tbl_FF_KHed ON tbl_FF_KHed.ID_tbl_FF_KHed = sm.ID_tbl_F
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF_KHed.ID_tbl_TarafHesab
        LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = sm.ID_tbl_Users
        WHERE sm.ID_tbl_F = @ID_tbl AND sm.Type_tbl_F = N'tbl_FF_KHed'
        ORDER BY sm.ID_tbl_Samane_Moadayan
        RETURN
    END
    IF @Type_Call_Proc = N'select_FF'
    BEGIN
        SET @Sql = N'SELECT tbl_FF_KHed.*, tbl_F_Aglm_Khed.*, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.CodeMelli_TarafHesab, tbl_TarafHesab.CodeEgtesad_TarafHesab,
            ISNULL(tbl_TarafHesab.Type_TarafHesab_Samane_Moadyan, 0) AS Type_TarafHesab_Samane_Moadyan, tbl_TarafHesab.Address_Asli, tbl_TarafHesab.CodePosti_Asli,
            tbl_TarafHesab.ID_tbl_Ostan_Asli, tbl_TarafHesab.ID_tbl_SharOstan_Asli, tbl_Khedmat.Name_Khedmat, tbl_Khedmat.Shenase_Khedmat, tbl_Khedmat.Desc_Shenase_Khedmat, tblVahede_Kala.Vahede_Name, tblVahede_Kala.ID_tblVahede_Kala_Moadyan,
            ISNULL(sm.Subject_Sorathesab, N''0'') AS Subject_Sorathesab, ISNULL(sm.TypeSend_MySelf_Sam, N'''') AS TypeSend_MySelf_Sam, sm.State_Sorathesab
            FROM tbl_FF_KHed
            INNER JOIN tbl_F_Aglm_Khed ON tbl_F_Aglm_Khed.ID_tbl_F = tbl_FF_KHed.ID_tbl_FF_KHed AND tbl_F_Aglm_Khed.Type_tbl_F = N''tbl_FF_KHed''
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF_KHed.ID_tbl_TarafHesab
            LEFT JOIN tbl_Khedmat ON tbl_Khedmat.ID_tbl_Khedmat = tbl_F_Aglm_Khed.ID_tbl_Khedmat
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm_Khed.ID_tblVahede_Kala
            LEFT JOIN tbl_Samane_Moadayan sm ON sm.ID_tbl_Samane_Moadayan = (SELECT MAX(x.ID_tbl_Samane_Moadayan) FROM tbl_Samane_Moadayan x
                WHERE x.ID_tbl_F = tbl_FF_KHed.ID_tbl_FF_KHed AND x.Type_tbl_F = N''tbl_FF_KHed'')
            WHERE tbl_FF_KHed.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_F_Aglm_Khed.ID_tbl_F_Aglm_Khed'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Send_FF'
    BEGIN
        SELECT tbl_FF_KHed.Dt_FF_KHed AS Indatim, tbl_FF_KHed.Tm_C_FF_KHed, ISNULL(sm.Sstid, N'') AS Taxid, ISNULL(sm.inno, N'') AS inno,
            ISNULL(tbl_TarafHesab.CodeEgtesad_TarafHesab, N'') AS Tinb, ISNULL(tbl_Comp.Code_E_Comp, N'') AS Tins,
            ISNULL(tbl_TarafHesab.Type_TarafHesab_Samane_Moadyan, 1) AS Tob, ISNULL(tbl_TarafHesab.CodeMelli_TarafHesab, N'') AS Bid,
            ISNULL(tbl_TarafHesab.CodePosti_Asli, N'') AS Bpc, N'' AS Pid, ISNULL(tbl_FF_KHed.CoeBranch_TarafHesab, N'') AS Sbc, ISNULL(tbl_FF_KHed.Number_Garardad, N'') AS Crn,
            t.Tprdis, t.Tdis, t.Tadis, t.Tvam, 0 AS Todam, t.Tadis + t.Tvam AS Tbill,
            l.Sstid, l.Sstt, l.Mu, l.Am, l.Fee, l.Prdis, l.Dis, l.Prdis - l.Dis AS Adis, l.Vra, l.Vam, l.Prdis - l.Dis + l.Vam AS Tsstam
        FROM tbl_FF_KHed
        INNER JOIN (SELECT tbl_F_Aglm_Khed.ID_tbl_F_Aglm_Khed, ISNULL(tbl_Khedmat.Shenase_Khedmat, N'') AS Sstid, ISNULL(tbl_Khedmat.Desc_Shenase_Khedmat, N'') AS Sstt,
                ISNULL(tblVahede_Kala_Moadyan.Vahede_Code_Moadyan, N'') AS Mu, ISNULL(tbl_F_Aglm_Khed.Tedad, 0) AS Am, ISNULL(tbl_F_Aglm_Khed.Fi_Bed_Haz, 0) AS Fee,
                ISNULL(tbl_F_Aglm_Khed.Tedad, 0) * ISNULL(tbl_F_Aglm_Khed.Fi_Bed_Haz, 0) AS Prdis, ISNULL(tbl_F_Aglm_Khed.M_T_Radf_K, 0) AS Dis,
                ISNULL(tbl_F_Aglm_Khed.MA_Radf_K, 0) + ISNULL(tbl_F_Aglm_Khed.AV_Radf_K, 0) AS Vra, ISNULL(tbl_F_Aglm_Khed.Mbg_MA_Radf_K, 0) + ISNULL(tbl_F_Aglm_Khed.Mbg_AV_Radf_K, 0) AS Vam
            FROM tbl_F_Aglm_Khed
            LEFT JOIN tbl_Khedmat ON tbl_Khedmat.ID_tbl_Khedmat = tbl_F_Aglm_Khed.ID_tbl_Khedmat
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm_Khed.ID_tblVahede_Kala
            LEFT JOIN tblVahede_Kala_Moadyan ON tblVahede_Kala_Moadyan.ID_tblVahede_Kala_Moadyan = tblVahede_Kala.ID_tblVahede_Kala_Moadyan
            WHERE tbl_F_Aglm_Khed.ID_tbl_F = @ID_tbl AND tbl_F_Aglm_Khed.Type_tbl_F = N'tbl_FF_KHed') AS l ON 1 = 1
        CROSS JOIN (SELECT SUM(ISNULL(Tedad, 0) * ISNULL(Fi_Bed_Haz, 0)) AS Tprdis, SUM(ISNULL(M_T_Radf_K, 0)) AS Tdis,
                SUM(ISNULL(Tedad, 0) * ISNULL(Fi_Bed_Haz, 0) - ISNULL(M_T_Radf_K, 0)) AS Tadis, SUM(ISNULL(tbl_F_Aglm_Khed.Mbg_MA_Radf_K, 0) + ISNULL(tbl_F_Aglm_Khed.Mbg_AV_Radf_K, 0)) AS Tvam
            FROM tbl_F_Aglm_Khed WHERE tbl_F_Aglm_Khed.ID_tbl_F = @ID_tbl AND tbl_F_Aglm_Khed.Type_tbl_F = N'tbl_FF_KHed') AS t
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF_KHed.ID_tbl_TarafHesab
        LEFT JOIN tbl_Comp ON tbl_Comp.ID_tbl_Comp = 1
        LEFT JOIN tbl_Samane_Moadayan sm ON sm.ID_tbl_Samane_Moadayan = (SELECT MAX(x.ID_tbl_Samane_Moadayan) FROM tbl_Samane_Moadayan x
            WHERE x.ID_tbl_F = tbl_FF_KHed.ID_tbl_FF_KHed AND x.Type_tbl_F = N'tbl_FF_KHed')
        WHERE tbl_FF_KHed.ID_tbl_FF_KHed = @ID_tbl
        ORDER BY l.ID_tbl_F_Aglm_Khed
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

-- Legal books (frmGanony), over the voucher rows of the year summed per voucher and koll account
-- (Code_Hesab_Sarfasl / Name_Hesab_Sarfasl: the koll account's code and name from the chart).
-- @Where_Query holds the caller's conditions on those two columns ('AND(...)', for
-- Dafater_Rozane_Ganony_Koll 'where(...)').
-- Dafater_Rozane_Ganony_Rozname: the journal, one row per voucher and koll account (Bedehkar,
-- Bestankar) in date and voucher order.
-- Dafater_Rozane_Ganony_Koll: the ledger, the same rows per koll account with the running
-- balance (Mande, its side in Type_Mande).
-- Dafater_Mahane_Ganony_Rozname: the monthly journal, one row per month (Mah_S1 'yyyy/MM') and
-- koll account.
-- Dafater_Mahane_Ganony_Koll: the monthly ledger, those rows per koll account with the running
-- balance.
-- Dafater_Mahane_Ganony_Kholase_Asnad: the monthly summary of vouchers, the monthly rows with
-- the first and last voucher number of the month (Az_Number_S1, Ta_Number_S1) and their count.
CREATE PROCEDURE [Proc_Rport_Ganony]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Rows nvarchar(max)
    DECLARE @Months nvarchar(max)
    SET @Rows = N'SELECT tbl_S1.ID_tbl_S1, tbl_S1.Number_S1, tbl_S1.Date_S1, tbl_S1.Desc_S1, tbl_S2.Code_HsKt_S2 AS Code_Hesab_Sarfasl, MAX(k.Name_Hesab_Sarfasl) AS Name_Hesab_Sarfasl,
        SUM(ISNULL(tbl_S2.Bedehkar_S2, 0)) AS Bedehkar, SUM(ISNULL(tbl_S2.Bestankar_S2, 0)) AS Bestankar
        FROM tbl_S2
        INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
        LEFT JOIN tbl_Sarfasl k ON k.Code_Hesab_Sarfasl = tbl_S2.Code_HsKt_S2 AND k.Code_Level_Sarfasl = 2
        WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly
        GROUP BY tbl_S1.ID_tbl_S1, tbl_S1.Number_S1, tbl_S1.Date_S1, tbl_S1.Desc_S1, tbl_S2.Code_HsKt_S2'
    SET @Months = N'SELECT SUBSTRING(r.Date_S1, 1, 7) AS Mah_S1, r.Code_Hesab_Sarfasl, MAX(r.Name_Hesab_Sarfasl) AS Name_Hesab_Sarfasl,
        SUM(r.Bedehkar) AS Bedehkar, SUM(r.Bestankar) AS Bestankar, MIN(r.Number_S1) AS Az_Number_S1, MAX(r.Number_S1) AS Ta_Number_S1,
        COUNT(r.ID_tbl_S1) AS Count_S1
        FROM (' + @Rows + N') AS r GROUP BY SUBSTRING(r.Date_S1, 1, 7), r.Code_Hesab_Sarfasl'
    IF @Type_Call_Proc = N'Dafater_Rozane_Ganony_Rozname'
    BEGIN
        SET @Sql = N'SELECT * FROM (' + @Rows + N') AS t WHERE 1=1 ' + ISNULL(@Where_Query, N'') + N'
            ORDER BY t.Date_S1, t.Number_S1, CASE WHEN t.Bedehkar > 0 THEN 0 ELSE 1 END, t.Code_Hesab_Sarfasl'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Dafater_Rozane_Ganony_Koll'
    BEGIN
        SET @Sql = N'SELECT * FROM (SELECT r.*,
            ABS(SUM(r.Bedehkar - r.Bestankar) OVER (PARTITION BY r.Code_Hesab_Sarfasl ORDER BY r.Date_S1, r.Number_S1 ROWS UNBOUNDED PRECEDING)) AS Mande,
            CASE WHEN SUM(r.Bedehkar - r.Bestankar) OVER (PARTITION BY r.Code_Hesab_Sarfasl ORDER BY r.Date_S1, r.Number_S1 ROWS UNBOUNDED PRECEDING) > 0 THEN N''بدهکار''
                 WHEN SUM(r.Bedehkar - r.Bestankar) OVER (PARTITION BY r.Code_Hesab_Sarfasl ORDER BY r.Date_S1, r.Number_S1 ROWS UNBOUNDED PRECEDING) < 0 THEN N''بستانکار'' ELSE N'''' END AS Type_Mande
            FROM (' + @Rows + N') AS r) AS t ' + ISNULL(@Where_Query, N'') + N'
            ORDER BY t.Code_Hesab_Sarfasl, t.Date_S1, t.Number_S1'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Dafater_Mahane_Ganony_Rozname' OR @Type_Call_Proc = N'Dafater_Mahane_Ganony_Kholase_Asnad'
    BEGIN
        SET @Sql = N'SELECT * FROM (' + @Months + N') AS t WHERE 1=1 ' + ISNULL(@Where_Query, N'') + N'
            ORDER BY t.Mah_S1, CASE WHEN t.Bedehkar > 0 THEN 0 ELSE 1 END, t.Code_Hesab_Sarfasl'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Dafater_Mahane_Ganony_Koll'
    BEGIN
        SET @Sql = N'SELECT * FROM (SELECT m.*,
            ABS(SUM(m.Bedehkar - m.Bestankar) OVER (PARTITION BY m.Code_Hesab_Sarfasl ORDER BY m.Mah_S1 ROWS UNBOUNDED PRECEDING)) AS Mande,
            CASE WHEN SUM(m.Bedehkar - m.Bestankar) OVER (PARTITION BY m.Code_Hesab_Sarfasl ORDER BY m.Mah_S1 ROWS UNBOUNDED PRECEDING) > 0 THEN N''بدهکار''
                 WHEN SUM(m.Bedehkar - m.Bestankar) OVER (PARTITION BY m.Code_Hesab_Sarfasl ORDER BY m.Mah_S1 ROWS UNBOUNDED PRECEDING) < 0 THEN N''بستانکار'' ELSE N'''' END AS Type_Mande
            FROM (' + @Months + N') AS m) AS t WHERE 1=1 ' + ISNULL(@Where_Query, N'') + N'
            ORDER BY t.Code_Hesab_Sarfasl, t.Mah_S1'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Electronic trade books: the voucher rows of the year summed per voucher and koll account
-- (DafaterElektonic_Koll) or per voucher, koll and moein account (DafaterElektonic_KollMoein):
-- ID_tbl_S1, Number_S1, Date_S1, Desc_S1, Type_ES1, Code_Hesab_Sarfasl / Name_Hesab_Sarfasl (the
-- koll account), Code_Hesab_Sarfasl_Moein / Name_Hesab_Sarfasl_Moein, Bedehkar, Bestankar.
-- frmDafaterElektonic sends '<koll code>@<moein code>@<15 flags 0/1>': the opening voucher,
-- the twelve months (Farvardin..Esfand; an ordinary voucher is taken when its month is ticked),
-- the profit-and-loss closing voucher and the closing voucher.
-- frmGanony sends '<conditions on the result columns>@<voucher kinds>@...@<order by>': a kind
-- given with '!=' is left out, one given with '=' stays in.
CREATE PROCEDURE [Proc_DafaterElektonic]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Rest nvarchar(max)
    DECLARE @Part nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Kinds nvarchar(max)
    DECLARE @Order nvarchar(max)
    DECLARE @Koll nvarchar(max)
    DECLARE @Moein nvarchar(max)
    DECLARE @Flags nvarchar(max)
    DECLARE @Keys nvarchar(max)
    IF NOT (@Type_Call_Proc = N'DafaterElektonic_Koll' OR @Type_Call_Proc = N'DafaterElektonic_KollMoein')
        RETURN
    SET @Cond = N''
    SET @Kinds = N''
    SET @Order = N'ORDER BY t.Date_S1, t.Number_S1, t.Code_Hesab_Sarfasl, t.Code_Hesab_Sarfasl_Moein'
    SET @Koll = N''
    SET @Moein = N''
    SET @Flags = N''
    SET @Rest = ISNULL(@Where_Query, N'') + N'@'
    IF CHARINDEX(N'AND(', @Rest) > 0 OR CHARINDEX(N'order by', @Rest) > 0 OR @Rest = N'@'
    BEGIN
        SET @Cond = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
        SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
        WHILE CHARINDEX(N'@', @Rest) > 0
        BEGIN
            SET @Part = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
            SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
            IF LEFT(LTRIM(@Part), 8) = N'order by'
                SET @Order = @Part
            ELSE IF CHARINDEX(N'!=', @Part) > 0
                SET @Kinds = @Kinds + @Part
        END
    END
    ELSE
    BEGIN
        SET @Koll = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
        SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
        IF CHARINDEX(N'@', @Rest) > 0
        BEGIN
            SET @Moein = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
            SET @Flags = REPLACE(SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest)), N'@', N'')
        END
        IF @Koll <> N''
            SET @Kinds = @Kinds + N' AND tbl_S2.Code_HsKt_S2 = @Koll'
        IF @Moein <> N''
            SET @Kinds = @Kinds + N' AND tbl_S2.Code_HsMt_S2 = @Moein'
        IF LEN(@Flags) >= 15
            SET @Kinds = @Kinds + N' AND ((ISNULL(tbl_S1.Type_ES1, N'''') = N''Eftetahye'' AND SUBSTRING(@Flags, 1, 1) = N''1'')
                OR (ISNULL(tbl_S1.Type_ES1, N'''') = N''Bastan_HesabHaye_Sod_Zyany'' AND SUBSTRING(@Flags, 14, 1) = N''1'')
                OR (ISNULL(tbl_S1.Type_ES1, N'''') = N''Ekhtetamye'' AND SUBSTRING(@Flags, 15, 1) = N''1'')
                OR (ISNULL(tbl_S1.Type_ES1, N'''') NOT IN (N''Eftetahye'', N''Bastan_HesabHaye_Sod_Zyany'', N''Ekhtetamye'')
                    AND SUBSTRING(@Flags, CAST(SUBSTRING(tbl_S1.Date_S1, 6, 2) AS int) + 1, 1) = N''1''))'
    END
    SET @Keys = N'tbl_S1.ID_tbl_S1, tbl_S1.Number_S1, tbl_S1.Date_S1, tbl_S1.Desc_S1, tbl_S1.Type_ES1, tbl_S2.Code_HsKt_S2'
    IF @Type_Call_Proc = N'DafaterElektonic_KollMoein'
        SET @Keys = @Keys + N', tbl_S2.Code_HsMt_S2'
    SET @Sql = N'SELECT * FROM (SELECT tbl_S1.ID_tbl_S1, tbl_S1.Number_S1, tbl_S1.Date_S1, tbl_S1.Desc_S1, tbl_S1.Type_ES1,
            tbl_S2.Code_HsKt_S2 AS Code_Hesab_Sarfasl, MAX(k.Name_Hesab_Sarfasl) AS Name_Hesab_Sarfasl, '
        + CASE WHEN @Type_Call_Proc = N'DafaterElektonic_KollMoein' THEN N'tbl_S2.Code_HsMt_S2' ELSE N'N''''' END + N' AS Code_Hesab_Sarfasl_Moein, '
        + CASE WHEN @Type_Call_Proc = N'DafaterElektonic_KollMoein' THEN N'MAX(tbl_S2.Name_HsMt_S2)' ELSE N'N''''' END + N' AS Name_Hesab_Sarfasl_Moein,
            SUM(ISNULL(tbl_S2.Bedehkar_S2, 0)) AS Bedehkar, SUM(ISNULL(tbl_S2.Bestankar_S2, 0)) AS Bestankar
            FROM tbl_S2
            INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
            LEFT JOIN tbl_Sarfasl k ON k.Code_Hesab_Sarfasl = tbl_S2.Code_HsKt_S2 AND k.Code_Level_Sarfasl = 2
            WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Kinds + N'
            GROUP BY ' + @Keys + N') AS t WHERE 1=1 ' + @Cond + N' ' + @Order
    EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int, @Koll nvarchar(max), @Moein nvarchar(max), @Flags nvarchar(max)',
        @ID_tbl_SalMaly = @ID_tbl_SalMaly, @Koll = @Koll, @Moein = @Moein, @Flags = @Flags
END
GO

-- Profit and loss (frmHesabdary 'Sod_Ziyan'; Exec_Proc_Func_Sql_Class.Tarazname sends @Date1 and
-- @Date2, either may be empty): one row per moein account under a profit-and-loss group (group
-- Mahiyat_Hesab_Sarfasl 'سود و زیانی') with its group and koll (codes and names), its debits and
-- credits from @Date1 to @Date2 (the profit-and-loss closing and the closing vouchers left out),
-- Mande (credits less debits: income positive, cost negative), Type_Mande and the period's net
-- profit on every row (Sod_Khales).
CREATE PROCEDURE [Proc_Sod_Ziyan]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @Date1 nvarchar(50) = N'',
    @Date2 nvarchar(50) = N''
AS
BEGIN
    IF @Type_Call_Proc = N'Sod_Ziyan'
    BEGIN
        SELECT t.*, SUM(t.Mande) OVER () AS Sod_Khales
        FROM (SELECT tbl_S2.Code_HsGt_S2 AS Code_Hesab_Sarfasl_Group, MAX(g.Name_Hesab_Sarfasl) AS Name_Hesab_Sarfasl_Group,
                     tbl_S2.Code_HsKt_S2 AS Code_Hesab_Sarfasl_Koll, MAX(k.Name_Hesab_Sarfasl) AS Name_Hesab_Sarfasl_Koll,
                     tbl_S2.Code_HsMt_S2 AS Code_Hesab_Sarfasl, MAX(tbl_S2.Name_HsMt_S2) AS Name_Hesab_Sarfasl,
                     SUM(ISNULL(tbl_S2.Bedehkar_S2, 0)) AS Bedehkar, SUM(ISNULL(tbl_S2.Bestankar_S2, 0)) AS Bestankar,
                     SUM(ISNULL(tbl_S2.Bestankar_S2, 0)) - SUM(ISNULL(tbl_S2.Bedehkar_S2, 0)) AS Mande,
                     CASE WHEN SUM(ISNULL(tbl_S2.Bestankar_S2, 0)) >= SUM(ISNULL(tbl_S2.Bedehkar_S2, 0)) THEN N'بستانکار' ELSE N'بدهکار' END AS Type_Mande
              FROM tbl_S2
              INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
              INNER JOIN tbl_Sarfasl g ON g.Code_Hesab_Sarfasl = tbl_S2.Code_HsGt_S2 AND g.Code_Level_Sarfasl = 1
              LEFT JOIN tbl_Sarfasl k ON k.Code_Hesab_Sarfasl = tbl_S2.Code_HsKt_S2 AND k.Code_Level_Sarfasl = 2
              WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly AND g.Mahiyat_Hesab_Sarfasl = N'سود و زیانی'
                AND ISNULL(tbl_S1.Type_ES1, N'') NOT IN (N'Bastan_HesabHaye_Sod_Zyany', N'Ekhtetamye')
                AND (ISNULL(@Date1, N'') = N'' OR tbl_S1.Date_S1 >= @Date1)
                AND (ISNULL(@Date2, N'') = N'' OR tbl_S1.Date_S1 <= @Date2)
              GROUP BY tbl_S2.Code_HsGt_S2, tbl_S2.Code_HsKt_S2, tbl_S2.Code_HsMt_S2) AS t
        ORDER BY t.Code_Hesab_Sarfasl
        RETURN
    END
END
GO

-- Profit and loss against the year before (frmHesabdary 'Sod_Ziyan_Mogayesei'): @ID_tbl_SalMaly
-- is the current year, @ID_tbl the one before (0 when there is none), @Where_Query
-- '<from>@<to>@<year before from>@<year before to>'. The rows of Proc_Sod_Ziyan for both years,
-- one per moein account: Mande and Mande_Old (credits less debits), with the net profit of
-- each year (Sod_Khales, Sod_Khales_Old).
CREATE PROCEDURE [Proc_Sod_Ziyan_Mogayesei]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Rest nvarchar(max)
    DECLARE @Date1 nvarchar(max)
    DECLARE @Date2 nvarchar(max)
    DECLARE @Old_Date1 nvarchar(max)
    DECLARE @Old_Date2 nvarchar(max)
    IF @Type_Call_Proc = N'Sod_Ziyan_Mogayesei'
    BEGIN
        SET @Rest = ISNULL(@Where_Query, N'') + N'@@@@'
        SET @Date1 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
        SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
        SET @Date2 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
        SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
        SET @Old_Date1 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
        SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
        SET @Old_Date2 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
        SELECT u.*, SUM(u.Mande) OVER () AS Sod_Khales, SUM(u.Mande_Old) OVER () AS Sod_Khales_Old
        FROM (SELECT t.Code_Hesab_Sarfasl_Group, MAX(t.Name_Hesab_Sarfasl_Group) AS Name_Hesab_Sarfasl_Group,
               t.Code_Hesab_Sarfasl_Koll, MAX(t.Name_Hesab_Sarfasl_Koll) AS Name_Hesab_Sarfasl_Koll,
               t.Code_Hesab_Sarfasl, MAX(t.Name_Hesab_Sarfasl) AS Name_Hesab_Sarfasl,
               SUM(CASE WHEN t.ID_tbl_SalMaly = @ID_tbl_SalMaly THEN t.Mande ELSE 0 END) AS Mande,
               SUM(CASE WHEN t.ID_tbl_SalMaly = @ID_tbl THEN t.Mande ELSE 0 END) AS Mande_Old
        FROM (SELECT tbl_S1.ID_tbl_SalMaly, tbl_S2.Code_HsGt_S2 AS Code_Hesab_Sarfasl_Group, g.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_Group,
                     tbl_S2.Code_HsKt_S2 AS Code_Hesab_Sarfasl_Koll, k.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_Koll,
                     tbl_S2.Code_HsMt_S2 AS Code_Hesab_Sarfasl, tbl_S2.Name_HsMt_S2 AS Name_Hesab_Sarfasl,
                     ISNULL(tbl_S2.Bestankar_S2, 0) - ISNULL(tbl_S2.Bedehkar_S2, 0) AS Mande
              FROM tbl_S2
              INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
              INNER JOIN tbl_Sarfasl g ON g.Code_Hesab_Sarfasl = tbl_S2.Code_HsGt_S2 AND g.Code_Level_Sarfasl = 1
              LEFT JOIN tbl_Sarfasl k ON k.Code_Hesab_Sarfasl = tbl_S2.Code_HsKt_S2 AND k.Code_Level_Sarfasl = 2
              WHERE g.Mahiyat_Hesab_Sarfasl = N'سود و زیانی'
                AND ISNULL(tbl_S1.Type_ES1, N'') NOT IN (N'Bastan_HesabHaye_Sod_Zyany', N'Ekhtetamye')
                AND ((tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly AND (@Date1 = N'' OR tbl_S1.Date_S1 >= @Date1) AND (@Date2 = N'' OR tbl_S1.Date_S1 <= @Date2))
                  OR (tbl_S1.ID_tbl_SalMaly = @ID_tbl AND (@Old_Date1 = N'' OR tbl_S1.Date_S1 >= @Old_Date1) AND (@Old_Date2 = N'' OR tbl_S1.Date_S1 <= @Old_Date2)))) AS t
        GROUP BY t.Code_Hesab_Sarfasl_Group, t.Code_Hesab_Sarfasl_Koll, t.Code_Hesab_Sarfasl) AS u
        ORDER BY u.Code_Hesab_Sarfasl
        RETURN
    END
END
GO

-- Balance sheet (frmHesabdary 'Tarazname' and 'SoldalinName_Mogayesei'): one row per moein account
-- under a balance-sheet group (any group but 'سود و زیانی') with its group (code, name, nature
-- Mahiyat_Hesab_Sarfasl_Group) and koll, its balance Bed_Mnd / Bes_Mnd (the closing voucher left
-- out) and the period's net profit (Sod_Khales: credits less debits of the profit-and-loss
-- accounts, the profit-and-loss closing voucher left out too).
-- SoldalinName: @Where_Query '<from>@<to>@@' of the current year.
-- SoldalinName_Mogayesei: @Where_Query '<from>@<to>@<year before from>@<year before to>', @ID_tbl
-- the year before; the same columns for it end in _Old.
CREATE PROCEDURE [Proc_SoldalinName]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Rest nvarchar(max)
    DECLARE @Date1 nvarchar(max)
    DECLARE @Date2 nvarchar(max)
    DECLARE @Old_Date1 nvarchar(max)
    DECLARE @Old_Date2 nvarchar(max)
    DECLARE @Old_SalMaly bigint
    IF NOT (@Type_Call_Proc = N'SoldalinName' OR @Type_Call_Proc = N'SoldalinName_Mogayesei')
        RETURN
    SET @Rest = ISNULL(@Where_Query, N'') + N'@@@@'
    SET @Date1 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
    SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
    SET @Date2 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
    SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
    SET @Old_Date1 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
    SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
    SET @Old_Date2 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
    SET @Old_SalMaly = -1
    IF @Type_Call_Proc = N'SoldalinName_Mogayesei'
        SET @Old_SalMaly = @ID_tbl
    SELECT * FROM (SELECT u.*,
           CASE WHEN u.Mande > 0 THEN u.Mande ELSE 0 END AS Bed_Mnd, CASE WHEN u.Mande < 0 THEN -u.Mande ELSE 0 END AS Bes_Mnd,
           CASE WHEN u.Mande_Old > 0 THEN u.Mande_Old ELSE 0 END AS Bed_Mnd_Old, CASE WHEN u.Mande_Old < 0 THEN -u.Mande_Old ELSE 0 END AS Bes_Mnd_Old,
           SUM(u.Sod) OVER () AS Sod_Khales, SUM(u.Sod_Old) OVER () AS Sod_Khales_Old
    FROM (SELECT t.Code_Hesab_Sarfasl_Group, MAX(t.Name_Hesab_Sarfasl_Group) AS Name_Hesab_Sarfasl_Group, MAX(t.Mahiyat_Hesab_Sarfasl_Group) AS Mahiyat_Hesab_Sarfasl_Group,
                 t.Code_Hesab_Sarfasl_Koll, MAX(t.Name_Hesab_Sarfasl_Koll) AS Name_Hesab_Sarfasl_Koll,
                 t.Code_Hesab_Sarfasl, MAX(t.Name_Hesab_Sarfasl) AS Name_Hesab_Sarfasl,
                 SUM(CASE WHEN t.Sod_Ziyany = 0 AND t.ID_tbl_SalMaly = @ID_tbl_SalMaly THEN t.Mande ELSE 0 END) AS Mande,
                 SUM(CASE WHEN t.Sod_Ziyany = 0 AND t.ID_tbl_SalMaly = @Old_SalMaly THEN t.Mande ELSE 0 END) AS Mande_Old,
                 SUM(CASE WHEN t.Sod_Ziyany = 1 AND t.ID_tbl_SalMaly = @ID_tbl_SalMaly AND t.Type_ES1 <> N'Bastan_HesabHaye_Sod_Zyany' THEN -t.Mande ELSE 0 END) AS Sod,
                 SUM(CASE WHEN t.Sod_Ziyany = 1 AND t.ID_tbl_SalMaly = @Old_SalMaly AND t.Type_ES1 <> N'Bastan_HesabHaye_Sod_Zyany' THEN -t.Mande ELSE 0 END) AS Sod_Old,
                 MAX(t.Sod_Ziyany) AS Sod_Ziyany
          FROM (SELECT tbl_S1.ID_tbl_SalMaly, ISNULL(tbl_S1.Type_ES1, N'') AS Type_ES1,
                       CASE WHEN g.Mahiyat_Hesab_Sarfasl = N'سود و زیانی' THEN 1 ELSE 0 END AS Sod_Ziyany,
                       tbl_S2.Code_HsGt_S2 AS Code_Hesab_Sarfasl_Group, g.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_Group, g.Mahiyat_Hesab_Sarfasl AS Mahiyat_Hesab_Sarfasl_Group,
                       tbl_S2.Code_HsKt_S2 AS Code_Hesab_Sarfasl_Koll, k.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_Koll,
                       tbl_S2.Code_HsMt_S2 AS Code_Hesab_Sarfasl, tbl_S2.Name_HsMt_S2 AS Name_Hesab_Sarfasl,
                       ISNULL(tbl_S2.Bedehkar_S2, 0) - ISNULL(tbl_S2.Bestankar_S2, 0) AS Mande
                FROM tbl_S2
                INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
                LEFT JOIN tbl_Sarfasl g ON g.Code_Hesab_Sarfasl = tbl_S2.Code_HsGt_S2 AND g.Code_Level_Sarfasl = 1
                LEFT JOIN tbl_Sarfasl k ON k.Code_Hesab_Sarfasl = tbl_S2.Code_HsKt_S2 AND k.Code_Level_Sarfasl = 2
                WHERE ISNULL(tbl_S1.Type_ES1, N'') <> N'Ekhtetamye'
                  AND ((tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly AND (@Date1 = N'' OR tbl_S1.Date_S1 >= @Date1) AND (@Date2 = N'' OR tbl_S1.Date_S1 <= @Date2))
                    OR (tbl_S1.ID_tbl_SalMaly = @Old_SalMaly AND (@Old_Date1 = N'' OR tbl_S1.Date_S1 >= @Old_Date1) AND (@Old_Date2 = N'' OR tbl_S1.Date_S1 <= @Old_Date2)))) AS t
          GROUP BY t.Code_Hesab_Sarfasl_Group, t.Code_Hesab_Sarfasl_Koll, t.Code_Hesab_Sarfasl) AS u) AS w
    WHERE w.Sod_Ziyany = 0
    ORDER BY w.Code_Hesab_Sarfasl
END
GO
