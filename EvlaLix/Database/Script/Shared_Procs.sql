-- Stored procedures shared by several modules: Proc_Asnad (voucher reads) and Proc_Public (the
-- last-edit stamp). Run after CyvivanT_Database.sql, batch by batch (split on GO).
-- Factors sends @Type_Call_Proc, @ID_tbl_SalMaly, @ID_tbl and @Where_Query.

-- Shared reads: the voucher header search (year closed / profit and loss closed), a voucher with
-- its rows, its attached files, the rows for the voucher prints and the profit-and-loss accounts
-- to close.
CREATE PROCEDURE [Proc_Asnad]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    -- Voucher headers of the year, filtered by the caller's conditions on tbl_S1
    -- (e.g. AND(Type_ES1=N'Ekhtetamye')), with the name of the user who made each one.
    IF @Type_Call_Proc = N'Call_Sanad_By_Type1'
    BEGIN
        SET @Sql = N'SELECT tbl_S1.*, tbl_Users.Username FROM tbl_S1 LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_S1.ID_tbl_Users WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_S1.ID_tbl_S1'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- frmBastan_SaleMaly: one row per line of the year's vouchers that the conditions pick (the
    -- closing or the opening voucher), each with its header and the name of the user who made it.
    IF @Type_Call_Proc = N'Call_Sanad_By_Type'
    BEGIN
        SET @Sql = N'SELECT tbl_S1.*, tbl_Users.Username, tbl_S2.ID_tbl_S2, tbl_S2.Name_Hst_S2, tbl_S2.Code_Hst_S2, tbl_S2.Name_HsMt_S2, tbl_S2.Code_HsMt_S2,
            tbl_S2.Code_HsKt_S2, tbl_S2.Code_HsGt_S2, tbl_S2.Name_tbl_Self_Hesab_S2, tbl_S2.ID_tbl_Self_Hesab_S2, tbl_S2.Bedehkar_S2, tbl_S2.Bestankar_S2
            FROM tbl_S2 INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_S1.ID_tbl_Users
            WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_S1.ID_tbl_S1, tbl_S2.ID_tbl_S2'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- frmBastan_SaleMaly's closing voucher: each moein and detail account whose rows of the year
    -- (a closing voucher left out) leave a balance: Mnd is |debits - credits|, Type_Mnd its side;
    -- Code_Hesab_Sarfasl / Name_Hesab_Sarfasl the detail account, ID_tbl and Type_Tafsil_English
    -- its own row and table as the rows store them.
    IF @Type_Call_Proc = N'Call_Mnd_All_Hesab_For_Bastan_Sal_Maly'
    BEGIN
        SELECT ISNULL(tbl_S2.Code_Hst_S2, N'') AS Code_Hesab_Sarfasl, MAX(ISNULL(tbl_S2.Name_Hst_S2, N'')) AS Name_Hesab_Sarfasl,
               tbl_S2.Code_HsMt_S2 AS Code_Moein_Hesab_Sarfasl, MAX(tbl_S2.Name_HsMt_S2) AS Name_Moein_Hesab_Sarfasl,
               ABS(SUM(ISNULL(tbl_S2.Bedehkar_S2, 0)) - SUM(ISNULL(tbl_S2.Bestankar_S2, 0))) AS Mnd,
               CASE WHEN SUM(ISNULL(tbl_S2.Bedehkar_S2, 0)) > SUM(ISNULL(tbl_S2.Bestankar_S2, 0)) THEN N'بدهکار' ELSE N'بستانکار' END AS Type_Mnd,
               ISNULL(tbl_S2.ID_tbl_Self_Hesab_S2, 0) AS ID_tbl, ISNULL(tbl_S2.Name_tbl_Self_Hesab_S2, N'') AS Type_Tafsil_English
        FROM tbl_S2
        INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
        WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly AND ISNULL(tbl_S1.Type_ES1, N'') <> N'Ekhtetamye'
        GROUP BY tbl_S2.Code_HsMt_S2, ISNULL(tbl_S2.Code_Hst_S2, N''), ISNULL(tbl_S2.ID_tbl_Self_Hesab_S2, 0), ISNULL(tbl_S2.Name_tbl_Self_Hesab_S2, N'')
        HAVING SUM(ISNULL(tbl_S2.Bedehkar_S2, 0)) <> SUM(ISNULL(tbl_S2.Bestankar_S2, 0))
        ORDER BY tbl_S2.Code_HsMt_S2, ISNULL(tbl_S2.Code_Hst_S2, N'')
        RETURN
    END
    -- The rows of voucher @ID_tbl with its header's time, state, total and creating user.
    IF @Type_Call_Proc = N'Select_S11'
    BEGIN
        SELECT tbl_S2.*, tbl_S1.Number_S1, tbl_S1.Date_S1, tbl_S1.Time_S1, tbl_S1.Desc_S1, tbl_S1.Type_S1, tbl_S1.Type_ES1, tbl_S1.Vazyat_S1, tbl_S1.J_S1, tbl_S1.ID_tbl_Users, tbl_Users.Username
        FROM tbl_S2
        INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
        LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_S1.ID_tbl_Users
        WHERE tbl_S2.ID_tbl_S1 = @ID_tbl AND tbl_S2.ID_tbl_SalMaly = @ID_tbl_SalMaly
        ORDER BY tbl_S2.ID_tbl_S2
        RETURN
    END
    -- frmSanad: voucher @ID_tbl, one result row per voucher row, each repeating the header, the
    -- creating user's name and the voucher total (JBedehkar_Bestankar: the sum of its debits);
    -- the currency names come from tbl_Arz. A voucher without rows still gives its header row.
    -- Name_Anbar is the row's stored detail-account name (shown when its warehouse is gone).
    IF @Type_Call_Proc = N'Select_S1'
    BEGIN
        SELECT tbl_S1.ID_tbl_S1, tbl_S1.Number_S1, tbl_S1.Date_S1, tbl_S1.Time_S1, tbl_S1.Desc_S1, tbl_S1.Type_S1, tbl_S1.Type_ES1,
               tbl_S1.Vazyat_S1, tbl_S1.J_S1, tbl_S1.Date_C_S1, tbl_S1.Time_C_S1, tbl_S1.Comb_S1, tbl_S1.ID_tbl_Users,
               tbl_Users.Username,
               tbl_S2.ID_tbl_S2, tbl_S2.Created_By_Tb_I_S2, tbl_S2.Name_Hst_S2, tbl_S2.Code_Hst_S2, tbl_S2.Name_HsMt_S2, tbl_S2.Code_HsMt_S2,
               tbl_S2.Code_HsKt_S2, tbl_S2.Code_HsGt_S2, tbl_S2.Name_tbl_Self_Hesab_S2, tbl_S2.ID_tbl_Self_Hesab_S2, tbl_S2.Desc_S2,
               tbl_S2.Bedehkar_S2, tbl_S2.Bestankar_S2, tbl_S2.ID_tbl_Arz1, tbl_S2.Mbg_Arz1, tbl_S2.Tmbg, tbl_S2.ID_tbl_Arz_Mabna,
               tbl_S2.Mbg_Arz_Mabna, tbl_S2.Mbg_Arz_Riyal, tbl_S2.Create_By_Frm_P_s2, tbl_S2.Created_By_Tb_N_S2, tbl_S2.Comb_S2,
               tbl_S2.Trans_Frm_Old_V_Ch, tbl_S2.Name_Hst_S2 AS Name_Anbar,
               a1.Name_Arz AS Name_Arz1, a2.Name_Arz AS Name_Arz_Mabna,
               (SELECT ISNULL(SUM(j.Bedehkar_S2), 0) FROM tbl_S2 j WHERE j.ID_tbl_S1 = tbl_S1.ID_tbl_S1 AND j.ID_tbl_SalMaly = tbl_S1.ID_tbl_SalMaly) AS JBedehkar_Bestankar
        FROM tbl_S1
        LEFT JOIN tbl_S2 ON tbl_S2.ID_tbl_S1 = tbl_S1.ID_tbl_S1 AND tbl_S2.ID_tbl_SalMaly = tbl_S1.ID_tbl_SalMaly
        LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_S1.ID_tbl_Users
        LEFT JOIN tbl_Arz a1 ON a1.ID_tbl_Arz = tbl_S2.ID_tbl_Arz1
        LEFT JOIN tbl_Arz a2 ON a2.ID_tbl_Arz = tbl_S2.ID_tbl_Arz_Mabna
        WHERE tbl_S1.ID_tbl_S1 = @ID_tbl AND tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly
        ORDER BY tbl_S2.ID_tbl_S2
        RETURN
    END
    -- The files attached to voucher @ID_tbl (tbl_Files_S1 rows of Typ_Tbl tbl_S1).
    IF @Type_Call_Proc = N'Call_Files'
    BEGIN
        SELECT ID_tbl_Files_S1, Desc_Files_S1, Extention_Files_S1, Byte_Files_S1, ID_tbl, Typ_Tbl
        FROM tbl_Files_S1
        WHERE ID_tbl = @ID_tbl AND Typ_Tbl = N'tbl_S1' AND ID_tbl_SalMaly = @ID_tbl_SalMaly
        ORDER BY ID_tbl_Files_S1
        RETURN
    END
    -- Voucher prints (frmSanad, frmSanad_List, frmSoldalin, frmHesabdary): the voucher rows of
    -- the year with their headers and the names of their group, koll and moein accounts from the
    -- chart; @Where_Query adds the caller's conditions (on tbl_S1./tbl_S2. columns) and may end
    -- with its own ORDER BY. JBedehkar_Bestankar is each voucher's debit total.
    IF @Type_Call_Proc = N'Print_S1_BeTartib_Group_Koll_Moein_Tafsil'
    BEGIN
        SET @Sql = N'SELECT tbl_S2.*, tbl_S1.Number_S1, tbl_S1.Date_S1, tbl_S1.Time_S1, tbl_S1.Desc_S1, tbl_S1.Type_S1, tbl_S1.Type_ES1, tbl_S1.Vazyat_S1,
            tbl_S1.J_S1, tbl_S1.Date_C_S1, tbl_S1.Time_C_S1, tbl_Users.Username,
            sg.Name_Hesab_Sarfasl AS Name_HsGt_S2, sk.Name_Hesab_Sarfasl AS Name_HsKt_S2,
            a1.Name_Arz AS Name_Arz1, a2.Name_Arz AS Name_Arz_Mabna,
            (SELECT ISNULL(SUM(j.Bedehkar_S2), 0) FROM tbl_S2 j WHERE j.ID_tbl_S1 = tbl_S1.ID_tbl_S1 AND j.ID_tbl_SalMaly = tbl_S1.ID_tbl_SalMaly) AS JBedehkar_Bestankar
            FROM tbl_S2
            INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_S1.ID_tbl_Users
            LEFT JOIN tbl_Sarfasl sg ON sg.Code_Hesab_Sarfasl = tbl_S2.Code_HsGt_S2 AND sg.Code_Level_Sarfasl = 1
            LEFT JOIN tbl_Sarfasl sk ON sk.Code_Hesab_Sarfasl = tbl_S2.Code_HsKt_S2 AND sk.Code_Level_Sarfasl = 2
            LEFT JOIN tbl_Arz a1 ON a1.ID_tbl_Arz = tbl_S2.ID_tbl_Arz1
            LEFT JOIN tbl_Arz a2 ON a2.ID_tbl_Arz = tbl_S2.ID_tbl_Arz_Mabna
            WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- frmBastan_Hesab_Sod_Zyan / frmBastan_SaleMaly: each detail account under a profit-and-loss
    -- group (group Mahiyat_Hesab_Sarfasl 'سود و زیانی') whose rows of the year leave a balance:
    -- Mande_Hesab is |debits - credits|, Type_Mande_Hesab says which side; ID_tbl and
    -- Type_Tafsil_English are the detail account's own row and table as the rows store them.
    IF @Type_Call_Proc = N'Call_HesabHaye_Sod_Zyany_Jahat_Bastan'
    BEGIN
        SELECT tbl_S2.Code_Hst_S2 AS Code_Hesab_Sarfasl, MAX(tbl_S2.Name_Hst_S2) AS Name_Hesab_Sarfasl,
               tbl_S2.Code_HsMt_S2 AS Code_Hesab_Sarfasl_Moein, MAX(tbl_S2.Name_HsMt_S2) AS Name_Hesab_Sarfasl_Moein,
               ABS(SUM(ISNULL(tbl_S2.Bedehkar_S2, 0)) - SUM(ISNULL(tbl_S2.Bestankar_S2, 0))) AS Mande_Hesab,
               CASE WHEN SUM(ISNULL(tbl_S2.Bedehkar_S2, 0)) - SUM(ISNULL(tbl_S2.Bestankar_S2, 0)) > 0 THEN N'بدهکار' ELSE N'بستانکار' END AS Type_Mande_Hesab,
               MAX(tbl_S2.ID_tbl_Self_Hesab_S2) AS ID_tbl, MAX(tbl_S2.Name_tbl_Self_Hesab_S2) AS Type_Tafsil_English
        FROM tbl_S2
        INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
        INNER JOIN tbl_Sarfasl g ON g.Code_Hesab_Sarfasl = tbl_S2.Code_HsGt_S2 AND g.Code_Level_Sarfasl = 1
        WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly AND g.Mahiyat_Hesab_Sarfasl = N'سود و زیانی'
        GROUP BY tbl_S2.Code_HsMt_S2, tbl_S2.Code_Hst_S2
        HAVING SUM(ISNULL(tbl_S2.Bedehkar_S2, 0)) <> SUM(ISNULL(tbl_S2.Bestankar_S2, 0))
        ORDER BY tbl_S2.Code_HsMt_S2, tbl_S2.Code_Hst_S2
        RETURN
    END
END
GO

-- Shared reads. Select_Last_Up: the last-edit stamp of row @ID_tbl of table @Where_Query (the
-- callers pass a table name such as tbl_Eyd whose key is ID_<table name>), for
-- Chek_AllReady_Updated; a receipt's or payment's (tbl_DA, tbl_PA) of year @ID_tbl_SalMaly.
CREATE PROCEDURE [Proc_Public]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Select_Last_Up'
    BEGIN
        SET @Sql = N'SELECT Dt_Up, Tm_Up, ID_tbl_Users_Up FROM [' + @Where_Query + N'] WHERE [ID_' + @Where_Query + N'] = @ID_tbl'
        IF @Where_Query IN (N'tbl_DA', N'tbl_PA')
            SET @Sql = @Sql + N' AND ID_tbl_SalMaly = @ID_tbl_SalMaly'
        EXEC sp_executesql @Sql, N'@ID_tbl bigint, @ID_tbl_SalMaly int', @ID_tbl = @ID_tbl, @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The warehouses of product @ID_tbl: tbl_Kala.ID_tbl_AnbarHa holds their IDs joined by '-'.
    IF @Type_Call_Proc = N'split_string'
    BEGIN
        SELECT tbl_Anbar.ID_tbl_Anbar, tbl_Anbar.Name_Anbar
        FROM tbl_Anbar
        WHERE CHARINDEX(N'-' + CAST(tbl_Anbar.ID_tbl_Anbar AS nvarchar(50)) + N'-',
              N'-' + ISNULL((SELECT tbl_Kala.ID_tbl_AnbarHa FROM tbl_Kala WHERE tbl_Kala.ID_tbl_Kala = @ID_tbl), N'') + N'-') > 0
        ORDER BY tbl_Anbar.ID_tbl_Anbar
        RETURN
    END
    -- The sales invoice's period discount: the item rows (tbl_Aglm_Tkhfif_Dor) of the active
    -- discount periods (tbl_Tkhfif_Dor) that @Where_Query picks (the item or service, the
    -- invoice date between Frm_Dt_Tkhfif_Dor and End_Dt_Tkhfif_Dor), the newest period first.
    IF @Type_Call_Proc = N'Select_Last_Takhfif_Kala_Khedmat'
    BEGIN
        SET @Sql = N'SELECT tbl_Aglm_Tkhfif_Dor.*, tbl_Tkhfif_Dor.Title_Tkhfif_Dor, tbl_Tkhfif_Dor.Frm_Dt_Tkhfif_Dor, tbl_Tkhfif_Dor.End_Dt_Tkhfif_Dor
            FROM tbl_Aglm_Tkhfif_Dor
            INNER JOIN tbl_Tkhfif_Dor ON tbl_Tkhfif_Dor.ID_tbl_Tkhfif_Dor = tbl_Aglm_Tkhfif_Dor.ID_tbl_Tkhfif_Dor
            WHERE ISNULL(tbl_Tkhfif_Dor.St_Tkhfif_Dor, 0) = 1 ' + ISNULL(@Where_Query, N'') + N'
            ORDER BY tbl_Tkhfif_Dor.ID_tbl_Tkhfif_Dor DESC, tbl_Aglm_Tkhfif_Dor.ID_tbl_Aglm_Tkhfif_Dor DESC'
        EXEC sp_executesql @Sql
        RETURN
    END
END
GO
