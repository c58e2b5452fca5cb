-- Stored procedures of the payroll screens (src/Hogog) and the marketing-commission screen
-- (src/Forosh_Bzy). Run after CyvivanT_Database.sql, batch by batch (split on GO).
-- Every Factors caller sends @Type_Call_Proc, @ID_tbl_SalMaly, @ID_tbl and @Where_Query;
-- Exec_Procedure sends the same four to Proc_tbl_Sabt_Karkard; Porsant_Bzy adds the filters of
-- the marketer, item and service lists. The screens do the payroll arithmetic themselves; these
-- procedures read the rows they work on, and add up what the screens stored before.
-- @Where_Query of the list branches has the form '<top clause>@<conditions>': the part before
-- '@' (e.g. top(3000)) goes after SELECT, the part after it is added to the WHERE.

-- tbl_Pyk has no column for frmPayanKar's one-employee filter, which its load reads back with
-- Convert.ToBoolean; nothing writes it, so a document reads as saved without the filter.
IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = N'tbl_Pyk' AND COLUMN_NAME = N'chkTarafHesab')
    ALTER TABLE [tbl_Pyk] ADD [chkTarafHesab] bit NOT NULL DEFAULT 0
GO

-- Decree kinds (frmHokm). 'Load': decree kind @ID_tbl. Sat_To_Morkhs/Sat_To_Morkhs1 (the hours
-- and minutes of one leave day, used to turn bought-back leave hours into pay) are the kind's
-- daily working hours and minutes.
CREATE PROCEDURE [Proc_tbl_Hkm]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    IF @Type_Call_Proc = N'Load'
    BEGIN
        SELECT tbl_Hkm.*,
            ISNULL(tbl_Hkm.Sat_Kar_Yek_Rz, 0) AS Sat_To_Morkhs,
            ISNULL(tbl_Hkm.Sat_Kar_Yek_Rz1, 0) AS Sat_To_Morkhs1
        FROM tbl_Hkm
        WHERE tbl_Hkm.ID_tbl_Hkm = @ID_tbl
        RETURN
    END
END
GO

-- Decrees (frmSodor_Ahkam, frmList_Sodor_Ahkams; read by every payroll screen).
CREATE PROCEDURE [Proc_tbl_Sdr_Hkm]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max), @Top nvarchar(100), @Where nvarchar(max), @List nvarchar(max)
    -- 'Load': decree @ID_tbl with its employee, for the decree form.
    IF @Type_Call_Proc = N'Load'
    BEGIN
        SELECT tbl_Sdr_Hkm.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_Hkm.Nam_Hkm
        FROM tbl_Sdr_Hkm
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Sdr_Hkm.ID_tbl_TarafHesab
        LEFT JOIN tbl_Hkm ON tbl_Hkm.ID_tbl_Hkm = tbl_Sdr_Hkm.ID_tbl_Hkm
        WHERE tbl_Sdr_Hkm.ID_tbl_Sdr_Hkm = @ID_tbl
        RETURN
    END
    -- 'Load1': decree @ID_tbl with its employee and the working hours of its decree kind, for
    -- the pay, bonus, end-of-service and leave calculations.
    IF @Type_Call_Proc = N'Load1'
    BEGIN
        SELECT tbl_Sdr_Hkm.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
            tbl_Hkm.Nam_Hkm, tbl_Hkm.Sat_Kar_Yek_Rz, tbl_Hkm.Sat_Kar_Yek_Rz1, tbl_Hkm.Sat_Kar_Yek_Rz_Kaml
        FROM tbl_Sdr_Hkm
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Sdr_Hkm.ID_tbl_TarafHesab
        LEFT JOIN tbl_Hkm ON tbl_Hkm.ID_tbl_Hkm = tbl_Sdr_Hkm.ID_tbl_Hkm
        WHERE tbl_Sdr_Hkm.ID_tbl_Sdr_Hkm = @ID_tbl
        RETURN
    END
    -- The decree list with the names of what it points at; the combo indexes stored in the
    -- Type_* columns are shown as the combos' own texts (کد 1, کد 2, ...).
    SET @List = N'SELECT tbl_Sdr_Hkm.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_Hkm.Nam_Hkm,
            tbl_Mhl_Khdmt.Nam_Mhl_Khdmt, tbl_VSzman.Nam_VSzman, tbl_MshSzman.Nam_MshSzman, tbl_MshSzman.Cod_MshSzman, tbl_Bime.Nam_Bime,
            N''کد '' + CAST(ISNULL(tbl_Sdr_Hkm.Type_Estekhdam, 0) + 1 AS nvarchar(10)) AS Type_Estekhdam1,
            N''کد '' + CAST(ISNULL(tbl_Sdr_Hkm.Type_Gard, 0) + 1 AS nvarchar(10)) AS Type_Gard1,
            N''کد '' + CAST(ISNULL(tbl_Sdr_Hkm.Type_Bime_Darayi, 0) + 1 AS nvarchar(10)) AS Type_Bime_Darayi1,
            tbl_Users.Username
        FROM tbl_Sdr_Hkm
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Sdr_Hkm.ID_tbl_TarafHesab
        LEFT JOIN tbl_Hkm ON tbl_Hkm.ID_tbl_Hkm = tbl_Sdr_Hkm.ID_tbl_Hkm
        LEFT JOIN tbl_Mhl_Khdmt ON tbl_Mhl_Khdmt.ID_tbl_Mhl_Khdmt = tbl_Sdr_Hkm.ID_tbl_Mhl_Khdmt
        LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Sdr_Hkm.ID_tbl_VSzman
        LEFT JOIN tbl_MshSzman ON tbl_MshSzman.ID_tbl_MshSzman = tbl_Sdr_Hkm.ID_tbl_MshSzman
        LEFT JOIN tbl_Bime ON tbl_Bime.ID_tbl_Bime = tbl_Sdr_Hkm.ID_tbl_Bime
        LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Sdr_Hkm.ID_tbl_Users'
    -- 'List_Sdr': @Where_Query is '<top>@' or 'where(...)' on the list's own column names
    -- (and tbl_Sdr_Hkm.ID_tbl_Users), so the list is read as a derived table named tbl_Sdr_Hkm.
    IF @Type_Call_Proc = N'List_Sdr'
    BEGIN
        SET @Top = N''
        SET @Where = ISNULL(@Where_Query, N'')
        IF CHARINDEX(N'@', @Where) > 0
        BEGIN
            SET @Top = LEFT(@Where, CHARINDEX(N'@', @Where) - 1)
            SET @Where = SUBSTRING(@Where, CHARINDEX(N'@', @Where) + 1, LEN(@Where))
        END
        SET @Sql = N'SELECT ' + @Top + N' * FROM (' + @List + N') AS tbl_Sdr_Hkm ' + @Where + N' ORDER BY tbl_Sdr_Hkm.ID_tbl_Sdr_Hkm DESC'
        EXEC sp_executesql @Sql
        RETURN
    END
    -- 'Sdr_Print': the printed decree; @Where_Query is ' where ID_tbl_Sdr_Hkm=...'.
    IF @Type_Call_Proc = N'Sdr_Print'
    BEGIN
        SET @Sql = N'SELECT * FROM (' + @List + N') AS tbl_Sdr_Hkm ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql
        RETURN
    END
    -- 'Search_moh_Hog': the monthly pay runs (any year) that used decree @ID_tbl; a decree in
    -- use is not edited or deleted.
    IF @Type_Call_Proc = N'Search_moh_Hog'
    BEGIN
        SELECT tbl_Moh_Hog.ID_tbl_Moh_Hog, tbl_Moh_Hog.Mh, tbl_Moh_Hog.N_Moh, tbl_Moh_Hog.ID_tbl_SalMaly, tbl_SalMaly.Title_SalMaly
        FROM tbl_Aglm_Moh_Hog
        INNER JOIN tbl_Moh_Hog ON tbl_Moh_Hog.ID_tbl_Moh_Hog = tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog
        LEFT JOIN tbl_SalMaly ON tbl_SalMaly.ID_tbl_SalMaly = tbl_Moh_Hog.ID_tbl_SalMaly
        WHERE tbl_Aglm_Moh_Hog.ID_tbl_Sdr_Hkm = @ID_tbl
        ORDER BY tbl_Moh_Hog.ID_tbl_SalMaly, tbl_Moh_Hog.Mh
        RETURN
    END
    -- 'Search_Mazaya_In_Pyk': the monthly total of decree @ID_tbl's recurring benefits that the
    -- caller's filter picks (and tbl_MzyMostr.chkPayankar_MzyMostr=1 for end-of-service,
    -- chkEydi_MzyMostr=1 for the bonus); no row when the decree has none.
    IF @Type_Call_Proc = N'Search_Mazaya_In_Pyk'
    BEGIN
        SET @Sql = N'SELECT ISNULL(SUM(tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.Mbg), 0) AS Mbg
            FROM tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm
            INNER JOIN tbl_MzyMostr ON tbl_MzyMostr.ID_tbl_MzyMostr = tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.ID_tbl
            WHERE tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.Type_tbl = N''tbl_MzyMostr'' AND tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.ID_tbl_Sdr_Hkm = @ID_tbl ' + ISNULL(@Where_Query, N'') + N'
            HAVING COUNT(*) > 0'
        EXEC sp_executesql @Sql, N'@ID_tbl bigint', @ID_tbl = @ID_tbl
        RETURN
    END
END
GO
-- Monthly pay runs (frmMohasebe and its voucher (btnSabt_Sanad_Click), frmLists' monthly tab).
CREATE PROCEDURE [Proc_tbl_Moh_Hog]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max), @Top nvarchar(100), @Where nvarchar(max)
    -- 'Load' and 'Select': run @ID_tbl, one row per employee with the header and every stored
    -- amount of that employee.
    IF @Type_Call_Proc = N'Load' OR @Type_Call_Proc = N'Select'
    BEGIN
        SELECT tbl_Moh_Hog.N_Moh, tbl_Moh_Hog.Mh, tbl_Moh_Hog.Dt, tbl_Moh_Hog.ID_tbl_S1, tbl_Moh_Hog.ID_tbl_Users,
            tbl_Aglm_Moh_Hog.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab
        FROM tbl_Moh_Hog
        INNER JOIN tbl_Aglm_Moh_Hog ON tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog = tbl_Moh_Hog.ID_tbl_Moh_Hog
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab
        WHERE tbl_Moh_Hog.ID_tbl_Moh_Hog = @ID_tbl
        ORDER BY tbl_Aglm_Moh_Hog.ID_tbl_Aglm_Moh_Hog
        RETURN
    END
    -- 'Load_F': the files attached to run @ID_tbl.
    IF @Type_Call_Proc = N'Load_F'
    BEGIN
        SELECT ID_tbl_Files_F, Desc_Files_F, Extention_Files_F, Byte_Files_F, ID_tbl_F, Type_tbl_F
        FROM tbl_Files_F
        WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_Moh_Hog'
        ORDER BY ID_tbl_Files_F
        RETURN
    END
    -- 'List1': the runs of the year for frmLists (a run has no payment, so ID_tbl_PA1 is 0).
    IF @Type_Call_Proc = N'List1'
    BEGIN
        SET @Top = N''
        SET @Where = ISNULL(@Where_Query, N'')
        IF CHARINDEX(N'@', @Where) > 0
        BEGIN
            SET @Top = LEFT(@Where, CHARINDEX(N'@', @Where) - 1)
            SET @Where = SUBSTRING(@Where, CHARINDEX(N'@', @Where) + 1, LEN(@Where))
        END
        SET @Sql = N'SELECT ' + @Top + N' * FROM (SELECT tbl_Moh_Hog.*, 0 AS ID_tbl_PA1, tbl_Users.Username
            FROM tbl_Moh_Hog LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Moh_Hog.ID_tbl_Users
            WHERE tbl_Moh_Hog.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS t WHERE 1 = 1 ' + @Where + N' ORDER BY t.ID_tbl_Moh_Hog DESC'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'Print': the pay slips of the runs the caller picks (AND tbl_Moh_Hog.ID_tbl_Moh_Hog=...).
    IF @Type_Call_Proc = N'Print'
    BEGIN
        SET @Sql = N'SELECT tbl_Moh_Hog.N_Moh, tbl_Moh_Hog.Mh, tbl_Moh_Hog.Dt, tbl_Aglm_Moh_Hog.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_VSzman.Nam_VSzman
            FROM tbl_Moh_Hog
            INNER JOIN tbl_Aglm_Moh_Hog ON tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog = tbl_Moh_Hog.ID_tbl_Moh_Hog
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab
            LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Aglm_Moh_Hog.ID_tbl_VSzman
            WHERE tbl_Moh_Hog.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Aglm_Moh_Hog.ID_tbl_Aglm_Moh_Hog'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'Sum_Mbg_Mal': the taxable pay (Mablagh_Malyat rows) the employee's earlier runs of the year
    -- stored, and how many such runs (AND Mh<month AND ID_tbl_TarafHesab=...).
    IF @Type_Call_Proc = N'Sum_Mbg_Mal'
    BEGIN
        SET @Sql = N'SELECT ISNULL(SUM(tbl_Aglm_Moh_Hog_Mal.Mbg), 0) AS Mbg, COUNT(tbl_Aglm_Moh_Hog_Mal.ID_tbl_Aglm_Moh_Hog) AS Tedad
            FROM tbl_Aglm_Moh_Hog_Mal
            INNER JOIN tbl_Aglm_Moh_Hog ON tbl_Aglm_Moh_Hog.ID_tbl_Aglm_Moh_Hog = tbl_Aglm_Moh_Hog_Mal.ID_tbl_Aglm_Moh_Hog
            INNER JOIN tbl_Moh_Hog ON tbl_Moh_Hog.ID_tbl_Moh_Hog = tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog
            WHERE tbl_Aglm_Moh_Hog_Mal.Typ_tbl = N''Mablagh_Malyat'' AND tbl_Moh_Hog.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'Sum_Mbg_Mal1': the tax (Mbg_Mal) already charged to the employee in the year's runs
    -- (AND Mh<=month AND ID_tbl_TarafHesab=...).
    IF @Type_Call_Proc = N'Sum_Mbg_Mal1'
    BEGIN
        SET @Sql = N'SELECT ISNULL(SUM(tbl_Aglm_Moh_Hog.Mbg_Mal), 0) AS Mbg
            FROM tbl_Aglm_Moh_Hog
            INNER JOIN tbl_Moh_Hog ON tbl_Moh_Hog.ID_tbl_Moh_Hog = tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog
            WHERE tbl_Moh_Hog.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'select_TarafHesab': the year's runs that hold an employee from a month on (the caller's
    -- and Mh>=... and tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab=...); such runs block a bonus, leave
    -- reserve or buy-back of an earlier month.
    IF @Type_Call_Proc = N'select_TarafHesab'
    BEGIN
        SET @Sql = N'SELECT tbl_Moh_Hog.ID_tbl_Moh_Hog, tbl_Moh_Hog.Mh, tbl_Moh_Hog.N_Moh, tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab, tbl_TarafHesab.Name_TarafHesab
            FROM tbl_Moh_Hog
            INNER JOIN tbl_Aglm_Moh_Hog ON tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog = tbl_Moh_Hog.ID_tbl_Moh_Hog
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab
            WHERE tbl_Moh_Hog.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Moh_Hog.Mh'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Insurance kinds. 'Load': kind @ID_tbl with the names of its accounts. 'Load_In_Moh_Hg': each
-- kind used in run @ID_tbl with its accounts and the run's totals of every stored amount of
-- the employees under it (for the run's voucher).
CREATE PROCEDURE [Proc_tbl_Bime]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    IF @Type_Call_Proc = N'Load'
    BEGIN
        SELECT tbl_Bime.*,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Bime.Cd_Moen_Saz_Bime) AS Nam_Moen_Saz_Bime,
            dbo.Func_Nam_Tafsl(tbl_Bime.Name_tbl_Hesab_Saz_Bime, tbl_Bime.ID_tbl_Hesab_Saz_Bime, tbl_Bime.Cd_Tafsl_Saz_Bime) AS Nam_Tafsl_Saz_Bime,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Bime.Cd_Moen_Saz_Bime_Karkon) AS Nam_Moen_Saz_Bime_Karkon,
            dbo.Func_Nam_Tafsl(tbl_Bime.Name_tbl_Hesab_Saz_Bime_Karkon, tbl_Bime.ID_tbl_Hesab_Saz_Bime_Karkon, tbl_Bime.Cd_Tafsl_Saz_Bime_Karkon) AS Nam_Tafsl_Saz_Bime_Karkon,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Bime.Cd_Moen_Bim_Bime) AS Nam_Moen_Bim_Bime,
            dbo.Func_Nam_Tafsl(tbl_Bime.Name_tbl_Hesab_Bim_Bime, tbl_Bime.ID_tbl_Hesab_Bim_Bime, tbl_Bime.Cd_Tafsl_Bim_Bime) AS Nam_Tafsl_Bim_Bime,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Bime.Cd_Moen_Mal_Bime) AS Nam_Moen_Mal_Bime,
            dbo.Func_Nam_Tafsl(tbl_Bime.Name_tbl_Hesab_Mal_Bime, tbl_Bime.ID_tbl_Hesab_Mal_Bime, tbl_Bime.Cd_Tafsl_Mal_Bime) AS Nam_Tafsl_Mal_Bime,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Bime.Cd_Moen_Dar_Bime) AS Nam_Moen_Dar_Bime,
            dbo.Func_Nam_Tafsl(tbl_Bime.Name_tbl_Hesab_Dar_Bime, tbl_Bime.ID_tbl_Hesab_Dar_Bime, tbl_Bime.Cd_Tafsl_Dar_Bime) AS Nam_Tafsl_Dar_Bime,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Bime.Cd_Moen_Mash_Bime) AS Nam_Moen_Mash_Bime,
            dbo.Func_Nam_Tafsl(tbl_Bime.Name_tbl_Hesab_Mash_Bime, tbl_Bime.ID_tbl_Hesab_Mash_Bime, tbl_Bime.Cd_Tafsl_Mash_Bime) AS Nam_Tafsl_Mash_Bime
        FROM tbl_Bime
        WHERE tbl_Bime.ID_tbl_Bime = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'Load_In_Moh_Hg'
    BEGIN
        SELECT tbl_Bime.*,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Bime.Cd_Moen_Saz_Bime) AS Nam_Moen_Saz_Bime,
            dbo.Func_Nam_Tafsl(tbl_Bime.Name_tbl_Hesab_Saz_Bime, tbl_Bime.ID_tbl_Hesab_Saz_Bime, tbl_Bime.Cd_Tafsl_Saz_Bime) AS Nam_Tafsl_Saz_Bime,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Bime.Cd_Moen_Saz_Bime_Karkon) AS Nam_Moen_Saz_Bime_Karkon,
            dbo.Func_Nam_Tafsl(tbl_Bime.Name_tbl_Hesab_Saz_Bime_Karkon, tbl_Bime.ID_tbl_Hesab_Saz_Bime_Karkon, tbl_Bime.Cd_Tafsl_Saz_Bime_Karkon) AS Nam_Tafsl_Saz_Bime_Karkon,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Bime.Cd_Moen_Bim_Bime) AS Nam_Moen_Bim_Bime,
            dbo.Func_Nam_Tafsl(tbl_Bime.Name_tbl_Hesab_Bim_Bime, tbl_Bime.ID_tbl_Hesab_Bim_Bime, tbl_Bime.Cd_Tafsl_Bim_Bime) AS Nam_Tafsl_Bim_Bime,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Bime.Cd_Moen_Mal_Bime) AS Nam_Moen_Mal_Bime,
            dbo.Func_Nam_Tafsl(tbl_Bime.Name_tbl_Hesab_Mal_Bime, tbl_Bime.ID_tbl_Hesab_Mal_Bime, tbl_Bime.Cd_Tafsl_Mal_Bime) AS Nam_Tafsl_Mal_Bime,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Bime.Cd_Moen_Dar_Bime) AS Nam_Moen_Dar_Bime,
            dbo.Func_Nam_Tafsl(tbl_Bime.Name_tbl_Hesab_Dar_Bime, tbl_Bime.ID_tbl_Hesab_Dar_Bime, tbl_Bime.Cd_Tafsl_Dar_Bime) AS Nam_Tafsl_Dar_Bime,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Bime.Cd_Moen_Mash_Bime) AS Nam_Moen_Mash_Bime,
            dbo.Func_Nam_Tafsl(tbl_Bime.Name_tbl_Hesab_Mash_Bime, tbl_Bime.ID_tbl_Hesab_Mash_Bime, tbl_Bime.Cd_Tafsl_Mash_Bime) AS Nam_Tafsl_Mash_Bime,
            (SELECT ISNULL(SUM(a.Mbg_Karkard), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Karkard,
            (SELECT ISNULL(SUM(a.Mbg_Sagf_Bime), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Sagf_Bime,
            (SELECT ISNULL(SUM(a.Mbg_Bime_Karfrma), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Bime_Karfrma,
            (SELECT ISNULL(SUM(a.Mbg_Sahm_Bimeshode), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Sahm_Bimeshode,
            (SELECT ISNULL(SUM(a.Mbg_Bime_Bikary), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Bime_Bikary,
            (SELECT ISNULL(SUM(a.Mbg_Bime_Darman), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Bime_Darman,
            (SELECT ISNULL(SUM(a.Mbg_Bime_Mashagel), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Bime_Mashagel,
            (SELECT ISNULL(SUM(a.Mbg_PEzaf_Sat), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_PEzaf_Sat,
            (SELECT ISNULL(SUM(a.Mblg_PEzaf_Kar_Tatil_Sat), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mblg_PEzaf_Kar_Tatil_Sat,
            (SELECT ISNULL(SUM(a.Mblg_PKar_Tatil_Sat), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mblg_PKar_Tatil_Sat,
            (SELECT ISNULL(SUM(a.Mbg_Bim_Ezaf_Kar), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Bim_Ezaf_Kar,
            (SELECT ISNULL(SUM(a.Mbg_Mal_Ezaf_Kar), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Mal_Ezaf_Kar,
            (SELECT ISNULL(SUM(a.Mbg_Mamoryat), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Mamoryat,
            (SELECT ISNULL(SUM(a.Mbg_Bim_Mamoryat), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Bim_Mamoryat,
            (SELECT ISNULL(SUM(a.Mbg_Mal_Mamoryat), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Mal_Mamoryat,
            (SELECT ISNULL(SUM(a.Mbg_Baz_Kh_Morkhs), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Baz_Kh_Morkhs,
            (SELECT ISNULL(SUM(a.Mbg_MzyMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_MzyMostr,
            (SELECT ISNULL(SUM(a.Mbg_Bim_MzyMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Bim_MzyMostr,
            (SELECT ISNULL(SUM(a.Mbg_ListBim_MzyMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_ListBim_MzyMostr,
            (SELECT ISNULL(SUM(a.Mbg_ListMal_MzyMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_ListMal_MzyMostr,
            (SELECT ISNULL(SUM(a.Mbg_Mal_MzyMostr_Nagdi), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Mal_MzyMostr_Nagdi,
            (SELECT ISNULL(SUM(a.Mbg_Mal_MzyMostr_Geir_Nagdi), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Mal_MzyMostr_Geir_Nagdi,
            (SELECT ISNULL(SUM(a.Mbg_GMzyMostr_Nagdi), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_GMzyMostr_Nagdi,
            (SELECT ISNULL(SUM(a.Mbg_GMzyMostr_Geir_Nagdi), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_GMzyMostr_Geir_Nagdi,
            (SELECT ISNULL(SUM(a.Mbg_Bim_GMzyMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Bim_GMzyMostr,
            (SELECT ISNULL(SUM(a.Mbg_ListBim_GMzyMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_ListBim_GMzyMostr,
            (SELECT ISNULL(SUM(a.Mbg_ListMal_GMzyMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_ListMal_GMzyMostr,
            (SELECT ISNULL(SUM(a.Mbg_Mal_GMzyMostr_Nagdi), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Mal_GMzyMostr_Nagdi,
            (SELECT ISNULL(SUM(a.Mbg_Mal_GMzyMostr_Geir_Nagdi), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Mal_GMzyMostr_Geir_Nagdi,
            (SELECT ISNULL(SUM(a.Mbg_KosMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_KosMostr,
            (SELECT ISNULL(SUM(a.Mbg_Bim_KosMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Bim_KosMostr,
            (SELECT ISNULL(SUM(a.Mbg_Mal_KosMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Mal_KosMostr,
            (SELECT ISNULL(SUM(a.Mbg_GKosMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_GKosMostr,
            (SELECT ISNULL(SUM(a.Mbg_Bim_GKosMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Bim_GKosMostr,
            (SELECT ISNULL(SUM(a.Mbg_Mal_GKosMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Mal_GKosMostr,
            (SELECT ISNULL(SUM(a.Mbg_Mal), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Mal,
            (SELECT ISNULL(SUM(a.Mbg_Mos), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Mos,
            (SELECT ISNULL(SUM(a.Mbg_Nobatkar), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Nobatkar,
            (SELECT ISNULL(SUM(a.Mbg_Bim_Nobatkar), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Bim_Nobatkar,
            (SELECT ISNULL(SUM(a.Mbg_Mal_Nobatkar), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Mal_Nobatkar,
            (SELECT ISNULL(SUM(a.Mbg_PEzaf_Tld_Sat), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_PEzaf_Tld_Sat,
            (SELECT ISNULL(SUM(a.Mbg_Ezafe_Tolid), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Ezafe_Tolid,
            (SELECT ISNULL(SUM(a.Mbg_Bim_Ezafe_Tolid), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Bim_Ezafe_Tolid,
            (SELECT ISNULL(SUM(a.Mbg_Mal_Ezafe_Tolid), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Mal_Ezafe_Tolid,
            (SELECT ISNULL(SUM(a.Mbg_Kasr_Tolid), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_Bime = tbl_Bime.ID_tbl_Bime) AS Mbg_Kasr_Tolid
        FROM tbl_Bime
        WHERE tbl_Bime.ID_tbl_Bime IN (SELECT ID_tbl_Bime FROM tbl_Aglm_Moh_Hog WHERE ID_tbl_Moh_Hog = @ID_tbl)
        ORDER BY tbl_Bime.ID_tbl_Bime
        RETURN
    END
END
GO

-- Organisational units. 'Load_Hesab': unit @ID_tbl with the names of its accounts.
-- 'Load_Hesab_In_Moh_Hg': each unit used in run @ID_tbl with its accounts and the run's totals
-- of every stored amount of the employees under it (for the run's voucher).
CREATE PROCEDURE [Proc_tbl_VSzman]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    IF @Type_Call_Proc = N'Load_Hesab'
    BEGIN
        SELECT tbl_VSzman.*,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Hazine_Hogog) AS Nam_Moen_Hazine_Hogog,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Hazine_Hogog, tbl_VSzman.ID_tbl_Hesab_Hazine_Hogog, tbl_VSzman.Cd_Tafsl_Hazine_Hogog) AS Nam_Tafsl_Hazine_Hogog,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Dastm_PA) AS Nam_Moen_Dastm_PA,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Dastm_PA, tbl_VSzman.ID_tbl_Hesab_Dastm_PA, tbl_VSzman.Cd_Tafsl_Dastm_PA) AS Nam_Tafsl_Dastm_PA,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Mosa) AS Nam_Moen_Mosa,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Mosa, tbl_VSzman.ID_tbl_Hesab_Mosa, tbl_VSzman.Cd_Tafsl_Mosa) AS Nam_Tafsl_Mosa,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Morakhasi_Bedon_Hogog) AS Nam_Moen_Morakhasi_Bedon_Hogog,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Morakhasi_Bedon_Hogog, tbl_VSzman.ID_tbl_Hesab_Morakhasi_Bedon_Hogog, tbl_VSzman.Cd_Tafsl_Morakhasi_Bedon_Hogog) AS Nam_Tafsl_Morakhasi_Bedon_Hogog,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Ghibat) AS Nam_Moen_Ghibat,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Ghibat, tbl_VSzman.ID_tbl_Hesab_Ghibat, tbl_VSzman.Cd_Tafsl_Ghibat) AS Nam_Tafsl_Ghibat,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Kharid_Morakhasi) AS Nam_Moen_Kharid_Morakhasi,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Kharid_Morakhasi, tbl_VSzman.ID_tbl_Hesab_Kharid_Morakhasi, tbl_VSzman.Cd_Tafsl_Kharid_Morakhasi) AS Nam_Tafsl_Kharid_Morakhasi,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Ezaf_Saat) AS Nam_Moen_Haz_Ezaf_Saat,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Ezaf_Saat, tbl_VSzman.ID_tbl_Hesab_Haz_Ezaf_Saat, tbl_VSzman.Cd_Tafsl_Haz_Ezaf_Saat) AS Nam_Tafsl_Haz_Ezaf_Saat,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Ezaf_Tatil) AS Nam_Moen_Haz_Ezaf_Tatil,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Ezaf_Tatil, tbl_VSzman.ID_tbl_Hesab_Haz_Ezaf_Tatil, tbl_VSzman.Cd_Tafsl_Haz_Ezaf_Tatil) AS Nam_Tafsl_Haz_Ezaf_Tatil,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Ezaf_Tolid) AS Nam_Moen_Ezaf_Tolid,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Ezaf_Tolid, tbl_VSzman.ID_tbl_Hesab_Ezaf_Tolid, tbl_VSzman.Cd_Tafsl_Ezaf_Tolid) AS Nam_Tafsl_Ezaf_Tolid,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Kasr_Tolid) AS Nam_Moen_Haz_Kasr_Tolid,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Kasr_Tolid, tbl_VSzman.ID_tbl_Hesab_Haz_Kasr_Tolid, tbl_VSzman.Cd_Tafsl_Haz_Kasr_Tolid) AS Nam_Tafsl_Haz_Kasr_Tolid,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_NobatKar) AS Nam_Moen_Haz_NobatKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_NobatKar, tbl_VSzman.ID_tbl_Hesab_Haz_NobatKar, tbl_VSzman.Cd_Tafsl_Haz_NobatKar) AS Nam_Tafsl_Haz_NobatKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_ShiftKar) AS Nam_Moen_Haz_ShiftKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_ShiftKar, tbl_VSzman.ID_tbl_Hesab_Haz_ShiftKar, tbl_VSzman.Cd_Tafsl_Haz_ShiftKar) AS Nam_Tafsl_Haz_ShiftKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Mamoryat) AS Nam_Moen_Haz_Mamoryat,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Mamoryat, tbl_VSzman.ID_tbl_Hesab_Haz_Mamoryat, tbl_VSzman.Cd_Tafsl_Haz_Mamoryat) AS Nam_Tafsl_Haz_Mamoryat,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Bim_Karfarma) AS Nam_Moen_Haz_Bim_Karfarma,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Bim_Karfarma, tbl_VSzman.ID_tbl_Hesab_Haz_Bim_Karfarma, tbl_VSzman.Cd_Tafsl_Haz_Bim_Karfarma) AS Nam_Tafsl_Haz_Bim_Karfarma,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Mash_Sahkt) AS Nam_Moen_Haz_Mash_Sahkt,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Mash_Sahkt, tbl_VSzman.ID_tbl_Hesab_Haz_Mash_Sahkt, tbl_VSzman.Cd_Tafsl_Haz_Mash_Sahkt) AS Nam_Tafsl_Haz_Mash_Sahkt,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Bim_Bikar) AS Nam_Moen_Haz_Bim_Bikar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Bim_Bikar, tbl_VSzman.ID_tbl_Hesab_Haz_Bim_Bikar, tbl_VSzman.Cd_Tafsl_Haz_Bim_Bikar) AS Nam_Tafsl_Haz_Bim_Bikar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Darman) AS Nam_Moen_Haz_Darman,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Darman, tbl_VSzman.ID_tbl_Hesab_Haz_Darman, tbl_VSzman.Cd_Tafsl_Haz_Darman) AS Nam_Tafsl_Haz_Darman,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Rond_Mablagh) AS Nam_Moen_Rond_Mablagh,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Rond_Mablagh, tbl_VSzman.ID_tbl_Hesab_Rond_Mablagh, tbl_VSzman.Cd_Tafsl_Rond_Mablagh) AS Nam_Tafsl_Rond_Mablagh,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Edare_Darayi) AS Nam_Moen_Edare_Darayi,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Edare_Darayi, tbl_VSzman.ID_tbl_Hesab_Edare_Darayi, tbl_VSzman.Cd_Tafsl_Edare_Darayi) AS Nam_Tafsl_Edare_Darayi,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Eydi) AS Nam_Moen_Haz_Eydi,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Eydi, tbl_VSzman.ID_tbl_Hesab_Haz_Eydi, tbl_VSzman.Cd_Tafsl_Haz_Eydi) AS Nam_Tafsl_Haz_Eydi,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Eydi_Pardakhtani) AS Nam_Moen_Eydi_Pardakhtani,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Eydi_Pardakhtani, tbl_VSzman.ID_tbl_Hesab_Eydi_Pardakhtani, tbl_VSzman.Cd_Tafsl_Eydi_Pardakhtani) AS Nam_Tafsl_Eydi_Pardakhtani,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Zakhire_Eydi) AS Nam_Moen_Zakhire_Eydi,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Zakhire_Eydi, tbl_VSzman.ID_tbl_Hesab_Zakhire_Eydi, tbl_VSzman.Cd_Tafsl_Zakhire_Eydi) AS Nam_Tafsl_Zakhire_Eydi,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_PayanKar) AS Nam_Moen_Haz_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar, tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar, tbl_VSzman.Cd_Tafsl_Haz_PayanKar) AS Nam_Tafsl_Haz_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_PayanKar_Pardakhtani) AS Nam_Moen_PayanKar_Pardakhtani,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_PayanKar_Pardakhtani, tbl_VSzman.ID_tbl_Hesab_PayanKar_Pardakhtani, tbl_VSzman.Cd_Tafsl_PayanKar_Pardakhtani) AS Nam_Tafsl_PayanKar_Pardakhtani,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Zakhire_PayanKar) AS Nam_Moen_Zakhire_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar) AS Nam_Tafsl_Zakhire_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Zakhire_Mablagh) AS Nam_Moen_Zakhire_Mablagh,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Zakhire_Mablagh, tbl_VSzman.ID_tbl_Hesab_Zakhire_Mablagh, tbl_VSzman.Cd_Tafsl_Zakhire_Mablagh) AS Nam_Tafsl_Zakhire_Mablagh
        FROM tbl_VSzman
        WHERE tbl_VSzman.ID_tbl_VSzman = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'Load_Hesab_In_Moh_Hg'
    BEGIN
        SELECT tbl_VSzman.*,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Hazine_Hogog) AS Nam_Moen_Hazine_Hogog,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Hazine_Hogog, tbl_VSzman.ID_tbl_Hesab_Hazine_Hogog, tbl_VSzman.Cd_Tafsl_Hazine_Hogog) AS Nam_Tafsl_Hazine_Hogog,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Dastm_PA) AS Nam_Moen_Dastm_PA,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Dastm_PA, tbl_VSzman.ID_tbl_Hesab_Dastm_PA, tbl_VSzman.Cd_Tafsl_Dastm_PA) AS Nam_Tafsl_Dastm_PA,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Mosa) AS Nam_Moen_Mosa,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Mosa, tbl_VSzman.ID_tbl_Hesab_Mosa, tbl_VSzman.Cd_Tafsl_Mosa) AS Nam_Tafsl_Mosa,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Morakhasi_Bedon_Hogog) AS Nam_Moen_Morakhasi_Bedon_Hogog,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Morakhasi_Bedon_Hogog, tbl_VSzman.ID_tbl_Hesab_Morakhasi_Bedon_Hogog, tbl_VSzman.Cd_Tafsl_Morakhasi_Bedon_Hogog) AS Nam_Tafsl_Morakhasi_Bedon_Hogog,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Ghibat) AS Nam_Moen_Ghibat,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Ghibat, tbl_VSzman.ID_tbl_Hesab_Ghibat, tbl_VSzman.Cd_Tafsl_Ghibat) AS Nam_Tafsl_Ghibat,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Kharid_Morakhasi) AS Nam_Moen_Kharid_Morakhasi,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Kharid_Morakhasi, tbl_VSzman.ID_tbl_Hesab_Kharid_Morakhasi, tbl_VSzman.Cd_Tafsl_Kharid_Morakhasi) AS Nam_Tafsl_Kharid_Morakhasi,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Ezaf_Saat) AS Nam_Moen_Haz_Ezaf_Saat,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Ezaf_Saat, tbl_VSzman.ID_tbl_Hesab_Haz_Ezaf_Saat, tbl_VSzman.Cd_Tafsl_Haz_Ezaf_Saat) AS Nam_Tafsl_Haz_Ezaf_Saat,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Ezaf_Tatil) AS Nam_Moen_Haz_Ezaf_Tatil,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Ezaf_Tatil, tbl_VSzman.ID_tbl_Hesab_Haz_Ezaf_Tatil, tbl_VSzman.Cd_Tafsl_Haz_Ezaf_Tatil) AS Nam_Tafsl_Haz_Ezaf_Tatil,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Ezaf_Tolid) AS Nam_Moen_Ezaf_Tolid,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Ezaf_Tolid, tbl_VSzman.ID_tbl_Hesab_Ezaf_Tolid, tbl_VSzman.Cd_Tafsl_Ezaf_Tolid) AS Nam_Tafsl_Ezaf_Tolid,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Kasr_Tolid) AS Nam_Moen_Haz_Kasr_Tolid,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Kasr_Tolid, tbl_VSzman.ID_tbl_Hesab_Haz_Kasr_Tolid, tbl_VSzman.Cd_Tafsl_Haz_Kasr_Tolid) AS Nam_Tafsl_Haz_Kasr_Tolid,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_NobatKar) AS Nam_Moen_Haz_NobatKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_NobatKar, tbl_VSzman.ID_tbl_Hesab_Haz_NobatKar, tbl_VSzman.Cd_Tafsl_Haz_NobatKar) AS Nam_Tafsl_Haz_NobatKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_ShiftKar) AS Nam_Moen_Haz_ShiftKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_ShiftKar, tbl_VSzman.ID_tbl_Hesab_Haz_ShiftKar, tbl_VSzman.Cd_Tafsl_Haz_ShiftKar) AS Nam_Tafsl_Haz_ShiftKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Mamoryat) AS Nam_Moen_Haz_Mamoryat,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Mamoryat, tbl_VSzman.ID_tbl_Hesab_Haz_Mamoryat, tbl_VSzman.Cd_Tafsl_Haz_Mamoryat) AS Nam_Tafsl_Haz_Mamoryat,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Bim_Karfarma) AS Nam_Moen_Haz_Bim_Karfarma,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Bim_Karfarma, tbl_VSzman.ID_tbl_Hesab_Haz_Bim_Karfarma, tbl_VSzman.Cd_Tafsl_Haz_Bim_Karfarma) AS Nam_Tafsl_Haz_Bim_Karfarma,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Mash_Sahkt) AS Nam_Moen_Haz_Mash_Sahkt,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Mash_Sahkt, tbl_VSzman.ID_tbl_Hesab_Haz_Mash_Sahkt, tbl_VSzman.Cd_Tafsl_Haz_Mash_Sahkt) AS Nam_Tafsl_Haz_Mash_Sahkt,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Bim_Bikar) AS Nam_Moen_Haz_Bim_Bikar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Bim_Bikar, tbl_VSzman.ID_tbl_Hesab_Haz_Bim_Bikar, tbl_VSzman.Cd_Tafsl_Haz_Bim_Bikar) AS Nam_Tafsl_Haz_Bim_Bikar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Darman) AS Nam_Moen_Haz_Darman,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Darman, tbl_VSzman.ID_tbl_Hesab_Haz_Darman, tbl_VSzman.Cd_Tafsl_Haz_Darman) AS Nam_Tafsl_Haz_Darman,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Rond_Mablagh) AS Nam_Moen_Rond_Mablagh,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Rond_Mablagh, tbl_VSzman.ID_tbl_Hesab_Rond_Mablagh, tbl_VSzman.Cd_Tafsl_Rond_Mablagh) AS Nam_Tafsl_Rond_Mablagh,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Edare_Darayi) AS Nam_Moen_Edare_Darayi,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Edare_Darayi, tbl_VSzman.ID_tbl_Hesab_Edare_Darayi, tbl_VSzman.Cd_Tafsl_Edare_Darayi) AS Nam_Tafsl_Edare_Darayi,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Eydi) AS Nam_Moen_Haz_Eydi,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Eydi, tbl_VSzman.ID_tbl_Hesab_Haz_Eydi, tbl_VSzman.Cd_Tafsl_Haz_Eydi) AS Nam_Tafsl_Haz_Eydi,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Eydi_Pardakhtani) AS Nam_Moen_Eydi_Pardakhtani,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Eydi_Pardakhtani, tbl_VSzman.ID_tbl_Hesab_Eydi_Pardakhtani, tbl_VSzman.Cd_Tafsl_Eydi_Pardakhtani) AS Nam_Tafsl_Eydi_Pardakhtani,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Zakhire_Eydi) AS Nam_Moen_Zakhire_Eydi,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Zakhire_Eydi, tbl_VSzman.ID_tbl_Hesab_Zakhire_Eydi, tbl_VSzman.Cd_Tafsl_Zakhire_Eydi) AS Nam_Tafsl_Zakhire_Eydi,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_PayanKar) AS Nam_Moen_Haz_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar, tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar, tbl_VSzman.Cd_Tafsl_Haz_PayanKar) AS Nam_Tafsl_Haz_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_PayanKar_Pardakhtani) AS Nam_Moen_PayanKar_Pardakhtani,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_PayanKar_Pardakhtani, tbl_VSzman.ID_tbl_Hesab_PayanKar_Pardakhtani, tbl_VSzman.Cd_Tafsl_PayanKar_Pardakhtani) AS Nam_Tafsl_PayanKar_Pardakhtani,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Zakhire_PayanKar) AS Nam_Moen_Zakhire_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar) AS Nam_Tafsl_Zakhire_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Zakhire_Mablagh) AS Nam_Moen_Zakhire_Mablagh,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Zakhire_Mablagh, tbl_VSzman.ID_tbl_Hesab_Zakhire_Mablagh, tbl_VSzman.Cd_Tafsl_Zakhire_Mablagh) AS Nam_Tafsl_Zakhire_Mablagh,
            (SELECT ISNULL(SUM(a.Mbg_Karkard), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Karkard,
            (SELECT ISNULL(SUM(a.Mbg_Sagf_Bime), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Sagf_Bime,
            (SELECT ISNULL(SUM(a.Mbg_Bime_Karfrma), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Bime_Karfrma,
            (SELECT ISNULL(SUM(a.Mbg_Sahm_Bimeshode), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Sahm_Bimeshode,
            (SELECT ISNULL(SUM(a.Mbg_Bime_Bikary), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Bime_Bikary,
            (SELECT ISNULL(SUM(a.Mbg_Bime_Darman), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Bime_Darman,
            (SELECT ISNULL(SUM(a.Mbg_Bime_Mashagel), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Bime_Mashagel,
            (SELECT ISNULL(SUM(a.Mbg_PEzaf_Sat), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_PEzaf_Sat,
            (SELECT ISNULL(SUM(a.Mblg_PEzaf_Kar_Tatil_Sat), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mblg_PEzaf_Kar_Tatil_Sat,
            (SELECT ISNULL(SUM(a.Mblg_PKar_Tatil_Sat), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mblg_PKar_Tatil_Sat,
            (SELECT ISNULL(SUM(a.Mbg_Bim_Ezaf_Kar), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Bim_Ezaf_Kar,
            (SELECT ISNULL(SUM(a.Mbg_Mal_Ezaf_Kar), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Mal_Ezaf_Kar,
            (SELECT ISNULL(SUM(a.Mbg_Mamoryat), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Mamoryat,
            (SELECT ISNULL(SUM(a.Mbg_Bim_Mamoryat), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Bim_Mamoryat,
            (SELECT ISNULL(SUM(a.Mbg_Mal_Mamoryat), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Mal_Mamoryat,
            (SELECT ISNULL(SUM(a.Mbg_Baz_Kh_Morkhs), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Baz_Kh_Morkhs,
            (SELECT ISNULL(SUM(a.Mbg_MzyMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_MzyMostr,
            (SELECT ISNULL(SUM(a.Mbg_Bim_MzyMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Bim_MzyMostr,
            (SELECT ISNULL(SUM(a.Mbg_ListBim_MzyMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_ListBim_MzyMostr,
            (SELECT ISNULL(SUM(a.Mbg_ListMal_MzyMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_ListMal_MzyMostr,
            (SELECT ISNULL(SUM(a.Mbg_Mal_MzyMostr_Nagdi), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Mal_MzyMostr_Nagdi,
            (SELECT ISNULL(SUM(a.Mbg_Mal_MzyMostr_Geir_Nagdi), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Mal_MzyMostr_Geir_Nagdi,
            (SELECT ISNULL(SUM(a.Mbg_GMzyMostr_Nagdi), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_GMzyMostr_Nagdi,
            (SELECT ISNULL(SUM(a.Mbg_GMzyMostr_Geir_Nagdi), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_GMzyMostr_Geir_Nagdi,
            (SELECT ISNULL(SUM(a.Mbg_Bim_GMzyMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Bim_GMzyMostr,
            (SELECT ISNULL(SUM(a.Mbg_ListBim_GMzyMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_ListBim_GMzyMostr,
            (SELECT ISNULL(SUM(a.Mbg_ListMal_GMzyMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_ListMal_GMzyMostr,
            (SELECT ISNULL(SUM(a.Mbg_Mal_GMzyMostr_Nagdi), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Mal_GMzyMostr_Nagdi,
            (SELECT ISNULL(SUM(a.Mbg_Mal_GMzyMostr_Geir_Nagdi), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Mal_GMzyMostr_Geir_Nagdi,
            (SELECT ISNULL(SUM(a.Mbg_KosMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_KosMostr,
            (SELECT ISNULL(SUM(a.Mbg_Bim_KosMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Bim_KosMostr,
            (SELECT ISNULL(SUM(a.Mbg_Mal_KosMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Mal_KosMostr,
            (SELECT ISNULL(SUM(a.Mbg_GKosMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_GKosMostr,
            (SELECT ISNULL(SUM(a.Mbg_Bim_GKosMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Bim_GKosMostr,
            (SELECT ISNULL(SUM(a.Mbg_Mal_GKosMostr), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Mal_GKosMostr,
            (SELECT ISNULL(SUM(a.Mbg_Mal), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Mal,
            (SELECT ISNULL(SUM(a.Mbg_Mos), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Mos,
            (SELECT ISNULL(SUM(a.Mbg_Nobatkar), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Nobatkar,
            (SELECT ISNULL(SUM(a.Mbg_Bim_Nobatkar), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Bim_Nobatkar,
            (SELECT ISNULL(SUM(a.Mbg_Mal_Nobatkar), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Mal_Nobatkar,
            (SELECT ISNULL(SUM(a.Mbg_PEzaf_Tld_Sat), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_PEzaf_Tld_Sat,
            (SELECT ISNULL(SUM(a.Mbg_Ezafe_Tolid), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Ezafe_Tolid,
            (SELECT ISNULL(SUM(a.Mbg_Bim_Ezafe_Tolid), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Bim_Ezafe_Tolid,
            (SELECT ISNULL(SUM(a.Mbg_Mal_Ezafe_Tolid), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Mal_Ezafe_Tolid,
            (SELECT ISNULL(SUM(a.Mbg_Kasr_Tolid), 0) FROM tbl_Aglm_Moh_Hog a WHERE a.ID_tbl_Moh_Hog = @ID_tbl AND a.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg_Kasr_Tolid
        FROM tbl_VSzman
        WHERE tbl_VSzman.ID_tbl_VSzman IN (SELECT ID_tbl_VSzman FROM tbl_Aglm_Moh_Hog WHERE ID_tbl_Moh_Hog = @ID_tbl)
        ORDER BY tbl_VSzman.ID_tbl_VSzman
        RETURN
    END
END
GO

-- Recurring benefits (frmMazaya_Kosorat, read by frmMohasebe).
-- 'Load_Mzy': item @ID_tbl with its account's names.
-- 'Load_Mzy_In_M_H': the items of decree @ID_tbl with the decree's monthly amount (Mbg).
-- 'Load_Mzy_In_M_H1': the amounts a run stored per item for an employee (the caller's
-- conditions on tbl_Aglm_Moh_Hog), with the item and its account (for the run's voucher).
CREATE PROCEDURE [Proc_tbl_MzyMostr]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Load_Mzy'
    BEGIN
        SELECT tbl_MzyMostr.*,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_MzyMostr.Cd_Moen_Haz_MzyMostr) AS Nam_Moen_Haz_MzyMostr,
            dbo.Func_Nam_Tafsl(tbl_MzyMostr.Name_tbl_Hesab_Haz_MzyMostr, tbl_MzyMostr.ID_tbl_Hesab_Haz_MzyMostr, tbl_MzyMostr.Cd_Tafsl_Haz_MzyMostr) AS Nam_Tafsl_Haz_MzyMostr
        FROM tbl_MzyMostr
        WHERE tbl_MzyMostr.ID_tbl_MzyMostr = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'Load_Mzy_In_M_H'
    BEGIN
        SELECT tbl_MzyMostr.*, ISNULL(tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.Mbg, 0) AS Mbg
        FROM tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm
        INNER JOIN tbl_MzyMostr ON tbl_MzyMostr.ID_tbl_MzyMostr = tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.ID_tbl
        WHERE tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.Type_tbl = N'tbl_MzyMostr' AND tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.ID_tbl_Sdr_Hkm = @ID_tbl
        ORDER BY tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm
        RETURN
    END
    IF @Type_Call_Proc = N'Load_Mzy_In_M_H1'
    BEGIN
        SET @Sql = N'SELECT tbl_MzyMostr.*,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_MzyMostr.Cd_Moen_Haz_MzyMostr) AS Nam_Moen_Haz_MzyMostr,
            dbo.Func_Nam_Tafsl(tbl_MzyMostr.Name_tbl_Hesab_Haz_MzyMostr, tbl_MzyMostr.ID_tbl_Hesab_Haz_MzyMostr, tbl_MzyMostr.Cd_Tafsl_Haz_MzyMostr) AS Nam_Tafsl_Haz_MzyMostr,
            ISNULL(tbl_Mbg_Mzy_Kos_In_MohHog.Mbg, 0) AS Mbg, tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab, tbl_Aglm_Moh_Hog.ID_tbl_Aglm_Moh_Hog
            FROM tbl_Mbg_Mzy_Kos_In_MohHog
            INNER JOIN tbl_Aglm_Moh_Hog ON tbl_Aglm_Moh_Hog.ID_tbl_Aglm_Moh_Hog = tbl_Mbg_Mzy_Kos_In_MohHog.ID_tbl_Aglm_Moh_Hog
            INNER JOIN tbl_MzyMostr ON tbl_MzyMostr.ID_tbl_MzyMostr = tbl_Mbg_Mzy_Kos_In_MohHog.ID_tbl
            WHERE tbl_Mbg_Mzy_Kos_In_MohHog.Typ_tbl = N''tbl_MzyMostr'' ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Mbg_Mzy_Kos_In_MohHog.ID_tbl_Mbg_Mzy_Kos_In_MohHog'
        EXEC sp_executesql @Sql
        RETURN
    END
    -- 'Sum_MzyMostr_Mal': the taxable amounts the year's runs stored for one benefit and
    -- employee up to a month (the caller's conditions), and how many.
    IF @Type_Call_Proc = N'Sum_MzyMostr_Mal'
    BEGIN
        SET @Sql = N'SELECT ISNULL(SUM(tbl_Aglm_Moh_Hog_Mal.Mbg), 0) AS Mbg, COUNT(tbl_Aglm_Moh_Hog_Mal.ID_tbl_Aglm_Moh_Hog) AS Tedad
            FROM tbl_Aglm_Moh_Hog_Mal
            INNER JOIN tbl_Aglm_Moh_Hog ON tbl_Aglm_Moh_Hog.ID_tbl_Aglm_Moh_Hog = tbl_Aglm_Moh_Hog_Mal.ID_tbl_Aglm_Moh_Hog
            INNER JOIN tbl_Moh_Hog ON tbl_Moh_Hog.ID_tbl_Moh_Hog = tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog
            WHERE tbl_Aglm_Moh_Hog_Mal.Typ_tbl = N''tbl_MzyMostr'' AND tbl_Moh_Hog.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Recurring deductions (frmMazaya_Kosorat, read by frmMohasebe).
-- 'Load_Kos': item @ID_tbl with its account's names.
-- 'Load_Kos_In_M_H': the items of decree @ID_tbl with the decree's monthly amount (Mbg).
-- 'Load_Kos_In_M_H1': the amounts a run stored per item for an employee (the caller's
-- conditions on tbl_Aglm_Moh_Hog), with the item and its account (for the run's voucher).
CREATE PROCEDURE [Proc_tbl_KosMostr]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Load_Kos'
    BEGIN
        SELECT tbl_KosMostr.*,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_KosMostr.Cd_Moen_Haz_KosMostr) AS Nam_Moen_Haz_KosMostr,
            dbo.Func_Nam_Tafsl(tbl_KosMostr.Name_tbl_Hesab_Haz_KosMostr, tbl_KosMostr.ID_tbl_Hesab_Haz_KosMostr, tbl_KosMostr.Cd_Tafsl_Haz_KosMostr) AS Nam_Tafsl_Haz_KosMostr
        FROM tbl_KosMostr
        WHERE tbl_KosMostr.ID_tbl_KosMostr = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'Load_Kos_In_M_H'
    BEGIN
        SELECT tbl_KosMostr.*, ISNULL(tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.Mbg, 0) AS Mbg
        FROM tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm
        INNER JOIN tbl_KosMostr ON tbl_KosMostr.ID_tbl_KosMostr = tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.ID_tbl
        WHERE tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.Type_tbl = N'tbl_KosMostr' AND tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.ID_tbl_Sdr_Hkm = @ID_tbl
        ORDER BY tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm
        RETURN
    END
    IF @Type_Call_Proc = N'Load_Kos_In_M_H1'
    BEGIN
        SET @Sql = N'SELECT tbl_KosMostr.*,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_KosMostr.Cd_Moen_Haz_KosMostr) AS Nam_Moen_Haz_KosMostr,
            dbo.Func_Nam_Tafsl(tbl_KosMostr.Name_tbl_Hesab_Haz_KosMostr, tbl_KosMostr.ID_tbl_Hesab_Haz_KosMostr, tbl_KosMostr.Cd_Tafsl_Haz_KosMostr) AS Nam_Tafsl_Haz_KosMostr,
            ISNULL(tbl_Mbg_Mzy_Kos_In_MohHog.Mbg, 0) AS Mbg, tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab, tbl_Aglm_Moh_Hog.ID_tbl_Aglm_Moh_Hog
            FROM tbl_Mbg_Mzy_Kos_In_MohHog
            INNER JOIN tbl_Aglm_Moh_Hog ON tbl_Aglm_Moh_Hog.ID_tbl_Aglm_Moh_Hog = tbl_Mbg_Mzy_Kos_In_MohHog.ID_tbl_Aglm_Moh_Hog
            INNER JOIN tbl_KosMostr ON tbl_KosMostr.ID_tbl_KosMostr = tbl_Mbg_Mzy_Kos_In_MohHog.ID_tbl
            WHERE tbl_Mbg_Mzy_Kos_In_MohHog.Typ_tbl = N''tbl_KosMostr'' ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Mbg_Mzy_Kos_In_MohHog.ID_tbl_Mbg_Mzy_Kos_In_MohHog'
        EXEC sp_executesql @Sql
        RETURN
    END
END
GO

-- One-off (non-recurring) benefits. 'Load_GMzy': item @ID_tbl with its account's names.
-- 'Sum_GMzyMostr_Mal': the taxable amounts the year's runs stored (the caller names the
-- Typ_tbl, the month, the item and the employee), and how many.
CREATE PROCEDURE [Proc_tbl_GMzyMostr]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Load_GMzy'
    BEGIN
        SELECT tbl_GMzyMostr.*,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_GMzyMostr.Cd_Moen_Haz_GMzyMostr) AS Nam_Moen_Haz_GMzyMostr,
            dbo.Func_Nam_Tafsl(tbl_GMzyMostr.Name_tbl_Hesab_Haz_GMzyMostr, tbl_GMzyMostr.ID_tbl_Hesab_Haz_GMzyMostr, tbl_GMzyMostr.Cd_Tafsl_Haz_GMzyMostr) AS Nam_Tafsl_Haz_GMzyMostr
        FROM tbl_GMzyMostr
        WHERE tbl_GMzyMostr.ID_tbl_GMzyMostr = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'Sum_GMzyMostr_Mal'
    BEGIN
        SET @Sql = N'SELECT ISNULL(SUM(tbl_Aglm_Moh_Hog_Mal.Mbg), 0) AS Mbg, COUNT(tbl_Aglm_Moh_Hog_Mal.ID_tbl_Aglm_Moh_Hog) AS Tedad
            FROM tbl_Aglm_Moh_Hog_Mal
            INNER JOIN tbl_Aglm_Moh_Hog ON tbl_Aglm_Moh_Hog.ID_tbl_Aglm_Moh_Hog = tbl_Aglm_Moh_Hog_Mal.ID_tbl_Aglm_Moh_Hog
            INNER JOIN tbl_Moh_Hog ON tbl_Moh_Hog.ID_tbl_Moh_Hog = tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog
            WHERE tbl_Moh_Hog.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- One-off deductions. 'Load_GKos': item @ID_tbl with its account's names.
CREATE PROCEDURE [Proc_tbl_GKosMostr]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    IF @Type_Call_Proc = N'Load_GKos'
    BEGIN
        SELECT tbl_GKosMostr.*,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_GKosMostr.Cd_Moen_Haz_GKosMostr) AS Nam_Moen_Haz_GKosMostr,
            dbo.Func_Nam_Tafsl(tbl_GKosMostr.Name_tbl_Hesab_Haz_GKosMostr, tbl_GKosMostr.ID_tbl_Hesab_Haz_GKosMostr, tbl_GKosMostr.Cd_Tafsl_Haz_GKosMostr) AS Nam_Tafsl_Haz_GKosMostr
        FROM tbl_GKosMostr
        WHERE tbl_GKosMostr.ID_tbl_GKosMostr = @ID_tbl
        RETURN
    END
END
GO
-- Attendance sheets (frmSabt_Karkard, read by the pay, bonus and end-of-service screens).
CREATE PROCEDURE [Proc_tbl_Sabt_Karkard]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max), @Top nvarchar(100), @Where nvarchar(max)
    -- 'Load': the sheet(s) the caller picks (and tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=... or
    -- N_Sabt_Karkard=...), one row per employee with the header.
    IF @Type_Call_Proc = N'Load'
    BEGIN
        SET @Sql = N'SELECT tbl_Sabt_Karkard.N_Sabt_Karkard, tbl_Sabt_Karkard.Dt, tbl_Sabt_Karkard.Mh, tbl_Sabt_Karkard.ID_tbl_SalMaly, tbl_Sabt_Karkard.ID_tbl_Users,
                tbl_Aglm_Sabt_Karkard.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_VSzman.Nam_VSzman AS Nam_Vszman
            FROM tbl_Sabt_Karkard
            INNER JOIN tbl_Aglm_Sabt_Karkard ON tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard = tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Sabt_Karkard.ID_tbl_TarafHesab
            LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Aglm_Sabt_Karkard.ID_tbl_VSzman
            WHERE tbl_Sabt_Karkard.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Aglm_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'Load1': employee @ID_tbl's attendance row of the month the caller names ( AND Mh=...).
    IF @Type_Call_Proc = N'Load1'
    BEGIN
        SET @Sql = N'SELECT tbl_Aglm_Sabt_Karkard.*, tbl_Sabt_Karkard.Mh, tbl_Sabt_Karkard.N_Sabt_Karkard
            FROM tbl_Aglm_Sabt_Karkard
            INNER JOIN tbl_Sabt_Karkard ON tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard = tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard
            WHERE tbl_Sabt_Karkard.ID_tbl_SalMaly = @ID_tbl_SalMaly AND tbl_Aglm_Sabt_Karkard.ID_tbl_TarafHesab = @ID_tbl ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Aglm_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard DESC'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int, @ID_tbl bigint', @ID_tbl_SalMaly = @ID_tbl_SalMaly, @ID_tbl = @ID_tbl
        RETURN
    END
    -- 'List1': the year's sheets for frmLists.
    IF @Type_Call_Proc = N'List1'
    BEGIN
        SET @Top = N''
        SET @Where = ISNULL(@Where_Query, N'')
        IF CHARINDEX(N'@', @Where) > 0
        BEGIN
            SET @Top = LEFT(@Where, CHARINDEX(N'@', @Where) - 1)
            SET @Where = SUBSTRING(@Where, CHARINDEX(N'@', @Where) + 1, LEN(@Where))
        END
        SET @Sql = N'SELECT ' + @Top + N' * FROM (SELECT tbl_Sabt_Karkard.*, tbl_Users.Username
            FROM tbl_Sabt_Karkard LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Sabt_Karkard.ID_tbl_Users
            WHERE tbl_Sabt_Karkard.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS t WHERE 1 = 1 ' + @Where + N' ORDER BY t.ID_tbl_Sabt_Karkard DESC'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'Call_In_Pyk': an employee's attendance of one month (the caller's conditions on
    -- tbl_TarafHesab and tbl_Sabt_Karkard) for the bonus and end-of-service. Rz_Morakhasi and
    -- Sat_Morakhasi_Kml add up the month's paid leave (leave kinds with Morkhs_Ba_Hog) in days
    -- and hours; Morkhs_Bed_Hog is the month's unpaid leave in hours (days at the decree kind's
    -- full day hours Sat_Kar_Yek_Rz_Kaml, plus hours).
    IF @Type_Call_Proc = N'Call_In_Pyk'
    BEGIN
        SET @Sql = N'SELECT tbl_Aglm_Sabt_Karkard.*, tbl_Sabt_Karkard.Mh, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
                (SELECT ISNULL(SUM(m.Rz_Morakhasi), 0) FROM tbl_Aglm_Morakhasi_Sabt_Karkard m INNER JOIN tbl_Morakhasi k ON k.ID_tbl_Morakhasi = m.ID_tbl_Morakhasi
                    WHERE m.ID_tbl_Aglm_Sabt_Karkard = tbl_Aglm_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard AND k.Morkhs_Ba_Hog = 1) AS Rz_Morakhasi,
                (SELECT ISNULL(SUM(m.Sat_Morakhasi_Kml), 0) FROM tbl_Aglm_Morakhasi_Sabt_Karkard m INNER JOIN tbl_Morakhasi k ON k.ID_tbl_Morakhasi = m.ID_tbl_Morakhasi
                    WHERE m.ID_tbl_Aglm_Sabt_Karkard = tbl_Aglm_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard AND k.Morkhs_Ba_Hog = 1) AS Sat_Morakhasi_Kml,
                (SELECT ISNULL(SUM(ISNULL(m.Rz_Morakhasi, 0) * ISNULL(tbl_Hkm.Sat_Kar_Yek_Rz_Kaml, 0) + ISNULL(m.Sat_Morakhasi_Kml, 0)), 0)
                    FROM tbl_Aglm_Morakhasi_Sabt_Karkard m INNER JOIN tbl_Morakhasi k ON k.ID_tbl_Morakhasi = m.ID_tbl_Morakhasi
                    WHERE m.ID_tbl_Aglm_Sabt_Karkard = tbl_Aglm_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard AND ISNULL(k.Morkhs_Ba_Hog, 0) = 0) AS Morkhs_Bed_Hog
            FROM tbl_Aglm_Sabt_Karkard
            INNER JOIN tbl_Sabt_Karkard ON tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard = tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard
            INNER JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Sabt_Karkard.ID_tbl_TarafHesab
            LEFT JOIN tbl_Sdr_Hkm ON tbl_Sdr_Hkm.ID_tbl_Sdr_Hkm = tbl_Aglm_Sabt_Karkard.ID_tbl_Sdr_Hkm
            LEFT JOIN tbl_Hkm ON tbl_Hkm.ID_tbl_Hkm = tbl_Sdr_Hkm.ID_tbl_Hkm
            WHERE tbl_Sabt_Karkard.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Aglm_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard DESC'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'Cal_Exst_Nbt': the sheets (any year) where shift kind @ID_tbl carries an amount; such a
    -- kind is not deleted.
    IF @Type_Call_Proc = N'Cal_Exst_Nbt'
    BEGIN
        SELECT tbl_Sabt_Karkard.Mh, tbl_Sabt_Karkard.N_Sabt_Karkard, tbl_TarafHesab.Name_TarafHesab, tbl_SalMaly.Title_SalMaly
        FROM tbl_Aglm_NobatKar_Sabt_Karkard
        INNER JOIN tbl_Sabt_Karkard ON tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard = tbl_Aglm_NobatKar_Sabt_Karkard.ID_tbl_Sabt_Karkard
        INNER JOIN tbl_Aglm_Sabt_Karkard ON tbl_Aglm_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard = tbl_Aglm_NobatKar_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Sabt_Karkard.ID_tbl_TarafHesab
        LEFT JOIN tbl_SalMaly ON tbl_SalMaly.ID_tbl_SalMaly = tbl_Sabt_Karkard.ID_tbl_SalMaly
        WHERE tbl_Aglm_NobatKar_Sabt_Karkard.ID_tbl_Nbt = @ID_tbl AND (ISNULL(tbl_Aglm_NobatKar_Sabt_Karkard.Mbg, 0) <> 0 OR ISNULL(tbl_Aglm_NobatKar_Sabt_Karkard.Mbg1, 0) <> 0)
        RETURN
    END
    -- Exec_Procedure calls (no result): a new shift kind (@ID_tbl) gets a zero row on every
    -- attendance row of the year; a new one-off benefit or deduction (@ID_tbl) a zero row on
    -- every employee of the year's one-off sheets.
    IF @Type_Call_Proc = N'Sbt_Al_Nbt'
    BEGIN
        INSERT INTO tbl_Aglm_NobatKar_Sabt_Karkard (ID_tbl_Aglm_Sabt_Karkard, ID_tbl_Sabt_Karkard, ID_tbl_Nbt, Mbg, Mbg1)
        SELECT tbl_Aglm_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard, tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard, @ID_tbl, 0, 0
        FROM tbl_Aglm_Sabt_Karkard
        INNER JOIN tbl_Sabt_Karkard ON tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard = tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard
        WHERE tbl_Sabt_Karkard.ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Sbt_Al_Ghyr_Mzy' OR @Type_Call_Proc = N'Sbt_Al_Ghyr_Kos'
    BEGIN
        INSERT INTO tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy (ID_tbl_Ghyr_Mzy_Kos_Rialy, ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy, ID_tbl, Type_tbl, Mbg)
        SELECT tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy, tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy, @ID_tbl,
            CASE WHEN @Type_Call_Proc = N'Sbt_Al_Ghyr_Mzy' THEN N'tbl_GMzyMostr' ELSE N'tbl_GKosMostr' END, 0
        FROM tbl_Aglm_Ghyr_Mzy_Kos_Rialy
        INNER JOIN tbl_Ghyr_Mzy_Kos_Rialy ON tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy = tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy
        WHERE tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Leave kinds and the leave recorded on attendance rows.
CREATE PROCEDURE [Proc_tbl_Morakhasi]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    -- 'call_in_Moh_Hog': the paid leave (kinds with Morkhs_Ba_Hog) on attendance row @ID_tbl, in
    -- days and hours.
    IF @Type_Call_Proc = N'call_in_Moh_Hog'
    BEGIN
        SELECT ISNULL(SUM(tbl_Aglm_Morakhasi_Sabt_Karkard.Rz_Morakhasi), 0) AS Rz_Morakhasi,
            ISNULL(SUM(tbl_Aglm_Morakhasi_Sabt_Karkard.Sat_Morakhasi), 0) AS Sat_Morakhasi,
            ISNULL(SUM(tbl_Aglm_Morakhasi_Sabt_Karkard.Sat_Morakhasi1), 0) AS Sat_Morakhasi1,
            ISNULL(SUM(tbl_Aglm_Morakhasi_Sabt_Karkard.Sat_Morakhasi_Kml), 0) AS Sat_Morakhasi_Kml
        FROM tbl_Aglm_Morakhasi_Sabt_Karkard
        INNER JOIN tbl_Morakhasi ON tbl_Morakhasi.ID_tbl_Morakhasi = tbl_Aglm_Morakhasi_Sabt_Karkard.ID_tbl_Morakhasi
        WHERE tbl_Aglm_Morakhasi_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard = @ID_tbl AND tbl_Morakhasi.Morkhs_Ba_Hog = 1
        RETURN
    END
    -- 'call_in_load_sabat_karkard': the leave of each kind recorded on attendance row @ID_tbl.
    IF @Type_Call_Proc = N'call_in_load_sabat_karkard'
    BEGIN
        SELECT tbl_Aglm_Morakhasi_Sabt_Karkard.*, tbl_Morakhasi.Nam_Morakhasi, tbl_Morakhasi.Cod_Morakhasi, tbl_Morakhasi.Morkhs_Ba_Hog, tbl_Morakhasi.Type_Morakhasi
        FROM tbl_Aglm_Morakhasi_Sabt_Karkard
        INNER JOIN tbl_Morakhasi ON tbl_Morakhasi.ID_tbl_Morakhasi = tbl_Aglm_Morakhasi_Sabt_Karkard.ID_tbl_Morakhasi
        WHERE tbl_Aglm_Morakhasi_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard = @ID_tbl
        ORDER BY tbl_Aglm_Morakhasi_Sabt_Karkard.ID_tbl_Aglm_Morakhasi_Sabt_Karkard
        RETURN
    END
    -- 'list': the leave kinds, with the kind combo's text (روزانه / ساعتی).
    IF @Type_Call_Proc = N'list'
    BEGIN
        SELECT tbl_Morakhasi.*, CASE WHEN ISNULL(tbl_Morakhasi.Type_Morakhasi, 0) = 0 THEN N'روزانه' ELSE N'ساعتی' END AS Type_Morakhasi1
        FROM tbl_Morakhasi
        ORDER BY tbl_Morakhasi.ID_tbl_Morakhasi
        RETURN
    END
    -- 'when_change_type': the sheets (any year) where leave kind @ID_tbl was used; its kind is
    -- then not changed.
    IF @Type_Call_Proc = N'when_change_type'
    BEGIN
        SELECT tbl_Sabt_Karkard.Mh, tbl_Sabt_Karkard.N_Sabt_Karkard, tbl_TarafHesab.Name_TarafHesab, tbl_SalMaly.Title_SalMaly
        FROM tbl_Aglm_Morakhasi_Sabt_Karkard
        INNER JOIN tbl_Sabt_Karkard ON tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard = tbl_Aglm_Morakhasi_Sabt_Karkard.ID_tbl_Sabt_Karkard
        INNER JOIN tbl_Aglm_Sabt_Karkard ON tbl_Aglm_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard = tbl_Aglm_Morakhasi_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Sabt_Karkard.ID_tbl_TarafHesab
        LEFT JOIN tbl_SalMaly ON tbl_SalMaly.ID_tbl_SalMaly = tbl_Sabt_Karkard.ID_tbl_SalMaly
        WHERE tbl_Aglm_Morakhasi_Sabt_Karkard.ID_tbl_Morakhasi = @ID_tbl
            AND (ISNULL(tbl_Aglm_Morakhasi_Sabt_Karkard.Rz_Morakhasi, 0) <> 0 OR ISNULL(tbl_Aglm_Morakhasi_Sabt_Karkard.Sat_Morakhasi, 0) <> 0 OR ISNULL(tbl_Aglm_Morakhasi_Sabt_Karkard.Sat_Morakhasi1, 0) <> 0)
        RETURN
    END
END
GO

-- Working-hours calendar of a decree kind. 'call_in_SabtKarkard': the days and hours of decree
-- kind @ID_tbl in the year, for the month the caller names (and tbl_Aglm_JD_St_Kr_Hkm.Mh=...).
CREATE PROCEDURE [Proc_tbl_JD_Sat_Kr_Hkm]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'call_in_SabtKarkard'
    BEGIN
        SET @Sql = N'SELECT tbl_Aglm_JD_St_Kr_Hkm.*, tbl_JD_Sat_Kr_Hkm.ID_tbl_Hkm
            FROM tbl_Aglm_JD_St_Kr_Hkm
            INNER JOIN tbl_JD_Sat_Kr_Hkm ON tbl_JD_Sat_Kr_Hkm.ID_tbl_JD_Sat_Kr_Hkm = tbl_Aglm_JD_St_Kr_Hkm.ID_tbl_JD_Sat_Kr_Hkm
            WHERE tbl_JD_Sat_Kr_Hkm.ID_tbl_Hkm = @ID_tbl AND tbl_JD_Sat_Kr_Hkm.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int, @ID_tbl bigint', @ID_tbl_SalMaly = @ID_tbl_SalMaly, @ID_tbl = @ID_tbl
        RETURN
    END
END
GO

-- Year-end bonus (frmEydi, frmLists' bonus tab). The voucher's debit per unit is what its
-- credit lines carry: the amount (Mbg1) plus the tax (Mbg_Ml).
CREATE PROCEDURE [Proc_tbl_Eyd]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max), @Top nvarchar(100), @Where nvarchar(max)
    -- 'Load': document @ID_tbl, one row per employee with the header.
    IF @Type_Call_Proc = N'Load'
    BEGIN
        SELECT tbl_Eyd.*, tbl_Aglm_Eyd.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_VSzman.Nam_VSzman
        FROM tbl_Eyd
        INNER JOIN tbl_Aglm_Eyd ON tbl_Aglm_Eyd.ID_tbl_Eyd = tbl_Eyd.ID_tbl_Eyd
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Eyd.ID_tbl_TarafHesab
        LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Aglm_Eyd.ID_tbl_VSzman
        WHERE tbl_Eyd.ID_tbl_Eyd = @ID_tbl
        ORDER BY tbl_Aglm_Eyd.ID_tbl_Aglm_Eyd
        RETURN
    END
    -- 'Load_F': the files attached to document @ID_tbl.
    IF @Type_Call_Proc = N'Load_F'
    BEGIN
        SELECT ID_tbl_Files_F, Desc_Files_F, Extention_Files_F, Byte_Files_F, ID_tbl_F, Type_tbl_F
        FROM tbl_Files_F
        WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_Eyd'
        ORDER BY ID_tbl_Files_F
        RETURN
    END
    -- 'List1': the year's documents for frmLists, with their total (Mbg) and payment number.
    IF @Type_Call_Proc = N'List1'
    BEGIN
        SET @Top = N''
        SET @Where = ISNULL(@Where_Query, N'')
        IF CHARINDEX(N'@', @Where) > 0
        BEGIN
            SET @Top = LEFT(@Where, CHARINDEX(N'@', @Where) - 1)
            SET @Where = SUBSTRING(@Where, CHARINDEX(N'@', @Where) + 1, LEN(@Where))
        END
        SET @Sql = N'SELECT ' + @Top + N' * FROM (SELECT tbl_Eyd.*, (SELECT ISNULL(SUM(x.Mbg), 0) FROM tbl_Aglm_Eyd x WHERE x.ID_tbl_Eyd = tbl_Eyd.ID_tbl_Eyd) AS Mbg,
                tbl_PA1.N_PA1, tbl_Users.Username
            FROM tbl_Eyd
            LEFT JOIN tbl_PA1 ON tbl_PA1.ID_tbl_PA1 = tbl_Eyd.ID_tbl_PA1
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Eyd.ID_tbl_Users
            WHERE tbl_Eyd.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS t WHERE 1 = 1 ' + @Where + N' ORDER BY t.ID_tbl_Eyd DESC'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'Print': the rows of the document the caller picks ( AND t.ID_tbl_Eyd=...).
    IF @Type_Call_Proc = N'Print'
    BEGIN
        SET @Sql = N'SELECT t.*, tbl_Aglm_Eyd.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_VSzman.Nam_VSzman, tbl_PA1.N_PA1
            FROM tbl_Eyd AS t
            INNER JOIN tbl_Aglm_Eyd ON tbl_Aglm_Eyd.ID_tbl_Eyd = t.ID_tbl_Eyd
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Eyd.ID_tbl_TarafHesab
            LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Aglm_Eyd.ID_tbl_VSzman
            LEFT JOIN tbl_PA1 ON tbl_PA1.ID_tbl_PA1 = t.ID_tbl_PA1
            WHERE t.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Aglm_Eyd.ID_tbl_Aglm_Eyd'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'sum': how many documents the year holds and their total.
    IF @Type_Call_Proc = N'sum'
    BEGIN
        SELECT COUNT(*) AS Count_Eyd,
            ISNULL((SELECT SUM(tbl_Aglm_Eyd.Mbg) FROM tbl_Aglm_Eyd INNER JOIN tbl_Eyd x ON x.ID_tbl_Eyd = tbl_Aglm_Eyd.ID_tbl_Eyd WHERE x.ID_tbl_SalMaly = @ID_tbl_SalMaly), 0) AS Mbg
        FROM tbl_Eyd
        WHERE tbl_Eyd.ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'Check_Hsb_Sazm': unit @ID_tbl's accounts that the voucher uses, checked before it is
    -- written.
    IF @Type_Call_Proc = N'Check_Hsb_Sazm'
    BEGIN
        SELECT tbl_VSzman.ID_tbl_VSzman,
            tbl_VSzman.Nam_VSzman,
            tbl_VSzman.Cd_Moen_Dastm_PA,
            tbl_VSzman.Cd_Tafsl_Dastm_PA,
            tbl_VSzman.Name_tbl_Hesab_Dastm_PA,
            tbl_VSzman.ID_tbl_Hesab_Dastm_PA,
            tbl_VSzman.Cd_Moen_Edare_Darayi,
            tbl_VSzman.Cd_Tafsl_Edare_Darayi,
            tbl_VSzman.Name_tbl_Hesab_Edare_Darayi,
            tbl_VSzman.ID_tbl_Hesab_Edare_Darayi,
            tbl_VSzman.Cd_Moen_Haz_Eydi,
            tbl_VSzman.Cd_Tafsl_Haz_Eydi,
            tbl_VSzman.Name_tbl_Hesab_Haz_Eydi,
            tbl_VSzman.ID_tbl_Hesab_Haz_Eydi,
            tbl_VSzman.Cd_Moen_Eydi_Pardakhtani,
            tbl_VSzman.Cd_Tafsl_Eydi_Pardakhtani,
            tbl_VSzman.Name_tbl_Hesab_Eydi_Pardakhtani,
            tbl_VSzman.ID_tbl_Hesab_Eydi_Pardakhtani,
            tbl_VSzman.Cd_Moen_Zakhire_Eydi,
            tbl_VSzman.Cd_Tafsl_Zakhire_Eydi,
            tbl_VSzman.Name_tbl_Hesab_Zakhire_Eydi,
            tbl_VSzman.ID_tbl_Hesab_Zakhire_Eydi,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Dastm_PA) AS Nam_Moen_Dastm_PA,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Dastm_PA, tbl_VSzman.ID_tbl_Hesab_Dastm_PA, tbl_VSzman.Cd_Tafsl_Dastm_PA) AS Nam_Tafsl_Dastm_PA,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Edare_Darayi) AS Nam_Moen_Edare_Darayi,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Edare_Darayi, tbl_VSzman.ID_tbl_Hesab_Edare_Darayi, tbl_VSzman.Cd_Tafsl_Edare_Darayi) AS Nam_Tafsl_Edare_Darayi,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Eydi) AS Nam_Moen_Haz_Eydi,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Eydi, tbl_VSzman.ID_tbl_Hesab_Haz_Eydi, tbl_VSzman.Cd_Tafsl_Haz_Eydi) AS Nam_Tafsl_Haz_Eydi,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Eydi_Pardakhtani) AS Nam_Moen_Eydi_Pardakhtani,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Eydi_Pardakhtani, tbl_VSzman.ID_tbl_Hesab_Eydi_Pardakhtani, tbl_VSzman.Cd_Tafsl_Eydi_Pardakhtani) AS Nam_Tafsl_Eydi_Pardakhtani,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Zakhire_Eydi) AS Nam_Moen_Zakhire_Eydi,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Zakhire_Eydi, tbl_VSzman.ID_tbl_Hesab_Zakhire_Eydi, tbl_VSzman.Cd_Tafsl_Zakhire_Eydi) AS Nam_Tafsl_Zakhire_Eydi
        FROM tbl_VSzman
        WHERE tbl_VSzman.ID_tbl_VSzman = @ID_tbl
        RETURN
    END
    -- 'Load_Hsb_Sazm': each unit of document @ID_tbl with its accounts and the document's total
    -- for it (the voucher's debit lines).
    IF @Type_Call_Proc = N'Load_Hsb_Sazm'
    BEGIN
        SELECT tbl_VSzman.ID_tbl_VSzman,
            tbl_VSzman.Nam_VSzman,
            tbl_VSzman.Cd_Moen_Dastm_PA,
            tbl_VSzman.Cd_Tafsl_Dastm_PA,
            tbl_VSzman.Name_tbl_Hesab_Dastm_PA,
            tbl_VSzman.ID_tbl_Hesab_Dastm_PA,
            tbl_VSzman.Cd_Moen_Edare_Darayi,
            tbl_VSzman.Cd_Tafsl_Edare_Darayi,
            tbl_VSzman.Name_tbl_Hesab_Edare_Darayi,
            tbl_VSzman.ID_tbl_Hesab_Edare_Darayi,
            tbl_VSzman.Cd_Moen_Haz_Eydi,
            tbl_VSzman.Cd_Tafsl_Haz_Eydi,
            tbl_VSzman.Name_tbl_Hesab_Haz_Eydi,
            tbl_VSzman.ID_tbl_Hesab_Haz_Eydi,
            tbl_VSzman.Cd_Moen_Eydi_Pardakhtani,
            tbl_VSzman.Cd_Tafsl_Eydi_Pardakhtani,
            tbl_VSzman.Name_tbl_Hesab_Eydi_Pardakhtani,
            tbl_VSzman.ID_tbl_Hesab_Eydi_Pardakhtani,
            tbl_VSzman.Cd_Moen_Zakhire_Eydi,
            tbl_VSzman.Cd_Tafsl_Zakhire_Eydi,
            tbl_VSzman.Name_tbl_Hesab_Zakhire_Eydi,
            tbl_VSzman.ID_tbl_Hesab_Zakhire_Eydi,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Dastm_PA) AS Nam_Moen_Dastm_PA,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Dastm_PA, tbl_VSzman.ID_tbl_Hesab_Dastm_PA, tbl_VSzman.Cd_Tafsl_Dastm_PA) AS Nam_Tafsl_Dastm_PA,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Edare_Darayi) AS Nam_Moen_Edare_Darayi,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Edare_Darayi, tbl_VSzman.ID_tbl_Hesab_Edare_Darayi, tbl_VSzman.Cd_Tafsl_Edare_Darayi) AS Nam_Tafsl_Edare_Darayi,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Eydi) AS Nam_Moen_Haz_Eydi,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Eydi, tbl_VSzman.ID_tbl_Hesab_Haz_Eydi, tbl_VSzman.Cd_Tafsl_Haz_Eydi) AS Nam_Tafsl_Haz_Eydi,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Eydi_Pardakhtani) AS Nam_Moen_Eydi_Pardakhtani,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Eydi_Pardakhtani, tbl_VSzman.ID_tbl_Hesab_Eydi_Pardakhtani, tbl_VSzman.Cd_Tafsl_Eydi_Pardakhtani) AS Nam_Tafsl_Eydi_Pardakhtani,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Zakhire_Eydi) AS Nam_Moen_Zakhire_Eydi,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Zakhire_Eydi, tbl_VSzman.ID_tbl_Hesab_Zakhire_Eydi, tbl_VSzman.Cd_Tafsl_Zakhire_Eydi) AS Nam_Tafsl_Zakhire_Eydi,
            (SELECT ISNULL(SUM(ISNULL(x.Mbg1, 0) + ISNULL(x.Mbg_Ml, 0)), 0) FROM tbl_Aglm_Eyd x WHERE x.ID_tbl_Eyd = @ID_tbl AND x.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg
        FROM tbl_VSzman
        WHERE tbl_VSzman.ID_tbl_VSzman IN (SELECT ID_tbl_VSzman FROM tbl_Aglm_Eyd WHERE ID_tbl_Eyd = @ID_tbl)
        ORDER BY tbl_VSzman.ID_tbl_VSzman
        RETURN
    END
    -- 'Load_Hsb_Sazm1': each employee row of document @ID_tbl with its unit's accounts (the
    -- voucher's credit lines).
    IF @Type_Call_Proc = N'Load_Hsb_Sazm1'
    BEGIN
        SELECT tbl_Aglm_Eyd.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
            tbl_VSzman.Nam_VSzman,
            tbl_VSzman.Cd_Moen_Dastm_PA,
            tbl_VSzman.Cd_Tafsl_Dastm_PA,
            tbl_VSzman.Name_tbl_Hesab_Dastm_PA,
            tbl_VSzman.ID_tbl_Hesab_Dastm_PA,
            tbl_VSzman.Cd_Moen_Edare_Darayi,
            tbl_VSzman.Cd_Tafsl_Edare_Darayi,
            tbl_VSzman.Name_tbl_Hesab_Edare_Darayi,
            tbl_VSzman.ID_tbl_Hesab_Edare_Darayi,
            tbl_VSzman.Cd_Moen_Haz_Eydi,
            tbl_VSzman.Cd_Tafsl_Haz_Eydi,
            tbl_VSzman.Name_tbl_Hesab_Haz_Eydi,
            tbl_VSzman.ID_tbl_Hesab_Haz_Eydi,
            tbl_VSzman.Cd_Moen_Eydi_Pardakhtani,
            tbl_VSzman.Cd_Tafsl_Eydi_Pardakhtani,
            tbl_VSzman.Name_tbl_Hesab_Eydi_Pardakhtani,
            tbl_VSzman.ID_tbl_Hesab_Eydi_Pardakhtani,
            tbl_VSzman.Cd_Moen_Zakhire_Eydi,
            tbl_VSzman.Cd_Tafsl_Zakhire_Eydi,
            tbl_VSzman.Name_tbl_Hesab_Zakhire_Eydi,
            tbl_VSzman.ID_tbl_Hesab_Zakhire_Eydi,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Dastm_PA) AS Nam_Moen_Dastm_PA,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Dastm_PA, tbl_VSzman.ID_tbl_Hesab_Dastm_PA, tbl_VSzman.Cd_Tafsl_Dastm_PA) AS Nam_Tafsl_Dastm_PA,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Edare_Darayi) AS Nam_Moen_Edare_Darayi,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Edare_Darayi, tbl_VSzman.ID_tbl_Hesab_Edare_Darayi, tbl_VSzman.Cd_Tafsl_Edare_Darayi) AS Nam_Tafsl_Edare_Darayi,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_Eydi) AS Nam_Moen_Haz_Eydi,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_Eydi, tbl_VSzman.ID_tbl_Hesab_Haz_Eydi, tbl_VSzman.Cd_Tafsl_Haz_Eydi) AS Nam_Tafsl_Haz_Eydi,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Eydi_Pardakhtani) AS Nam_Moen_Eydi_Pardakhtani,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Eydi_Pardakhtani, tbl_VSzman.ID_tbl_Hesab_Eydi_Pardakhtani, tbl_VSzman.Cd_Tafsl_Eydi_Pardakhtani) AS Nam_Tafsl_Eydi_Pardakhtani,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Zakhire_Eydi) AS Nam_Moen_Zakhire_Eydi,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Zakhire_Eydi, tbl_VSzman.ID_tbl_Hesab_Zakhire_Eydi, tbl_VSzman.Cd_Tafsl_Zakhire_Eydi) AS Nam_Tafsl_Zakhire_Eydi
        FROM tbl_Aglm_Eyd
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Eyd.ID_tbl_TarafHesab
        LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Aglm_Eyd.ID_tbl_VSzman
        WHERE tbl_Aglm_Eyd.ID_tbl_Eyd = @ID_tbl
        ORDER BY tbl_Aglm_Eyd.ID_tbl_Aglm_Eyd
        RETURN
    END
END
GO

-- End-of-service pay (frmPayanKar, frmLists' end-of-service tab); Typ_PayanKar is the text
-- of the radio the document was saved with (reserve or payment).
CREATE PROCEDURE [Proc_tbl_Pyk]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max), @Top nvarchar(100), @Where nvarchar(max)
    -- 'Load': document @ID_tbl, one row per employee with the header.
    IF @Type_Call_Proc = N'Load'
    BEGIN
        SELECT tbl_Pyk.*, tbl_Aglm_Pyk.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_VSzman.Nam_VSzman
        FROM tbl_Pyk
        INNER JOIN tbl_Aglm_Pyk ON tbl_Aglm_Pyk.ID_tbl_Pyk = tbl_Pyk.ID_tbl_Pyk
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Pyk.ID_tbl_TarafHesab
        LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Aglm_Pyk.ID_tbl_VSzman
        WHERE tbl_Pyk.ID_tbl_Pyk = @ID_tbl
        ORDER BY tbl_Aglm_Pyk.ID_tbl_Aglm_Pyk
        RETURN
    END
    -- 'Load_F': the files attached to document @ID_tbl.
    IF @Type_Call_Proc = N'Load_F'
    BEGIN
        SELECT ID_tbl_Files_F, Desc_Files_F, Extention_Files_F, Byte_Files_F, ID_tbl_F, Type_tbl_F
        FROM tbl_Files_F
        WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_Pyk'
        ORDER BY ID_tbl_Files_F
        RETURN
    END
    -- 'List1': the year's documents for frmLists, with their total (Mbg) and payment number.
    IF @Type_Call_Proc = N'List1'
    BEGIN
        SET @Top = N''
        SET @Where = ISNULL(@Where_Query, N'')
        IF CHARINDEX(N'@', @Where) > 0
        BEGIN
            SET @Top = LEFT(@Where, CHARINDEX(N'@', @Where) - 1)
            SET @Where = SUBSTRING(@Where, CHARINDEX(N'@', @Where) + 1, LEN(@Where))
        END
        SET @Sql = N'SELECT ' + @Top + N' * FROM (SELECT tbl_Pyk.*, (SELECT ISNULL(SUM(x.Mbg), 0) FROM tbl_Aglm_Pyk x WHERE x.ID_tbl_Pyk = tbl_Pyk.ID_tbl_Pyk) AS Mbg,
                tbl_PA1.N_PA1, tbl_Users.Username,
                CASE WHEN tbl_Pyk.rdoZkh = 1 THEN N''ذخیره پایانکار'' ELSE N''پرداخت پایانکار'' END AS Typ_PayanKar
            FROM tbl_Pyk
            LEFT JOIN tbl_PA1 ON tbl_PA1.ID_tbl_PA1 = tbl_Pyk.ID_tbl_PA1
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Pyk.ID_tbl_Users
            WHERE tbl_Pyk.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS t WHERE 1 = 1 ' + @Where + N' ORDER BY t.ID_tbl_Pyk DESC'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'Print': the rows of the document the caller picks ( AND t.ID_tbl_Pyk=...).
    IF @Type_Call_Proc = N'Print'
    BEGIN
        SET @Sql = N'SELECT t.*, tbl_Aglm_Pyk.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_VSzman.Nam_VSzman, tbl_PA1.N_PA1
            FROM tbl_Pyk AS t
            INNER JOIN tbl_Aglm_Pyk ON tbl_Aglm_Pyk.ID_tbl_Pyk = t.ID_tbl_Pyk
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Pyk.ID_tbl_TarafHesab
            LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Aglm_Pyk.ID_tbl_VSzman
            LEFT JOIN tbl_PA1 ON tbl_PA1.ID_tbl_PA1 = t.ID_tbl_PA1
            WHERE t.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Aglm_Pyk.ID_tbl_Aglm_Pyk'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'sum': how many documents the year holds and their total.
    IF @Type_Call_Proc = N'sum'
    BEGIN
        SELECT COUNT(*) AS Count_Pyk,
            ISNULL((SELECT SUM(tbl_Aglm_Pyk.Mbg) FROM tbl_Aglm_Pyk INNER JOIN tbl_Pyk x ON x.ID_tbl_Pyk = tbl_Aglm_Pyk.ID_tbl_Pyk WHERE x.ID_tbl_SalMaly = @ID_tbl_SalMaly), 0) AS Mbg
        FROM tbl_Pyk
        WHERE tbl_Pyk.ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'Check_Hsb_Sazm': unit @ID_tbl's accounts that the voucher uses, checked before it is
    -- written.
    IF @Type_Call_Proc = N'Check_Hsb_Sazm'
    BEGIN
        SELECT tbl_VSzman.ID_tbl_VSzman,
            tbl_VSzman.Nam_VSzman,
            tbl_VSzman.Cd_Moen_Haz_PayanKar,
            tbl_VSzman.Cd_Tafsl_Haz_PayanKar,
            tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar,
            tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar,
            tbl_VSzman.Cd_Moen_PayanKar_Pardakhtani,
            tbl_VSzman.Cd_Tafsl_PayanKar_Pardakhtani,
            tbl_VSzman.Name_tbl_Hesab_PayanKar_Pardakhtani,
            tbl_VSzman.ID_tbl_Hesab_PayanKar_Pardakhtani,
            tbl_VSzman.Cd_Moen_Zakhire_PayanKar,
            tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar,
            tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar,
            tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_PayanKar) AS Nam_Moen_Haz_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar, tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar, tbl_VSzman.Cd_Tafsl_Haz_PayanKar) AS Nam_Tafsl_Haz_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_PayanKar_Pardakhtani) AS Nam_Moen_PayanKar_Pardakhtani,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_PayanKar_Pardakhtani, tbl_VSzman.ID_tbl_Hesab_PayanKar_Pardakhtani, tbl_VSzman.Cd_Tafsl_PayanKar_Pardakhtani) AS Nam_Tafsl_PayanKar_Pardakhtani,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Zakhire_PayanKar) AS Nam_Moen_Zakhire_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar) AS Nam_Tafsl_Zakhire_PayanKar
        FROM tbl_VSzman
        WHERE tbl_VSzman.ID_tbl_VSzman = @ID_tbl
        RETURN
    END
    -- 'Load_Hsb_Sazm': each unit of document @ID_tbl with its accounts and the document's total
    -- for it (the voucher's debit lines).
    IF @Type_Call_Proc = N'Load_Hsb_Sazm'
    BEGIN
        SELECT tbl_VSzman.ID_tbl_VSzman,
            tbl_VSzman.Nam_VSzman,
            tbl_VSzman.Cd_Moen_Haz_PayanKar,
            tbl_VSzman.Cd_Tafsl_Haz_PayanKar,
            tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar,
            tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar,
            tbl_VSzman.Cd_Moen_PayanKar_Pardakhtani,
            tbl_VSzman.Cd_Tafsl_PayanKar_Pardakhtani,
            tbl_VSzman.Name_tbl_Hesab_PayanKar_Pardakhtani,
            tbl_VSzman.ID_tbl_Hesab_PayanKar_Pardakhtani,
            tbl_VSzman.Cd_Moen_Zakhire_PayanKar,
            tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar,
            tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar,
            tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_PayanKar) AS Nam_Moen_Haz_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar, tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar, tbl_VSzman.Cd_Tafsl_Haz_PayanKar) AS Nam_Tafsl_Haz_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_PayanKar_Pardakhtani) AS Nam_Moen_PayanKar_Pardakhtani,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_PayanKar_Pardakhtani, tbl_VSzman.ID_tbl_Hesab_PayanKar_Pardakhtani, tbl_VSzman.Cd_Tafsl_PayanKar_Pardakhtani) AS Nam_Tafsl_PayanKar_Pardakhtani,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Zakhire_PayanKar) AS Nam_Moen_Zakhire_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar) AS Nam_Tafsl_Zakhire_PayanKar,
            (SELECT ISNULL(SUM(ISNULL(x.Mbg, 0)), 0) FROM tbl_Aglm_Pyk x WHERE x.ID_tbl_Pyk = @ID_tbl AND x.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg
        FROM tbl_VSzman
        WHERE tbl_VSzman.ID_tbl_VSzman IN (SELECT ID_tbl_VSzman FROM tbl_Aglm_Pyk WHERE ID_tbl_Pyk = @ID_tbl)
        ORDER BY tbl_VSzman.ID_tbl_VSzman
        RETURN
    END
    -- 'Load_Hsb_Sazm1': each employee row of document @ID_tbl with its unit's accounts (the
    -- voucher's credit lines).
    IF @Type_Call_Proc = N'Load_Hsb_Sazm1'
    BEGIN
        SELECT tbl_Aglm_Pyk.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
            tbl_VSzman.Nam_VSzman,
            tbl_VSzman.Cd_Moen_Haz_PayanKar,
            tbl_VSzman.Cd_Tafsl_Haz_PayanKar,
            tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar,
            tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar,
            tbl_VSzman.Cd_Moen_PayanKar_Pardakhtani,
            tbl_VSzman.Cd_Tafsl_PayanKar_Pardakhtani,
            tbl_VSzman.Name_tbl_Hesab_PayanKar_Pardakhtani,
            tbl_VSzman.ID_tbl_Hesab_PayanKar_Pardakhtani,
            tbl_VSzman.Cd_Moen_Zakhire_PayanKar,
            tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar,
            tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar,
            tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_PayanKar) AS Nam_Moen_Haz_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar, tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar, tbl_VSzman.Cd_Tafsl_Haz_PayanKar) AS Nam_Tafsl_Haz_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_PayanKar_Pardakhtani) AS Nam_Moen_PayanKar_Pardakhtani,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_PayanKar_Pardakhtani, tbl_VSzman.ID_tbl_Hesab_PayanKar_Pardakhtani, tbl_VSzman.Cd_Tafsl_PayanKar_Pardakhtani) AS Nam_Tafsl_PayanKar_Pardakhtani,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Zakhire_PayanKar) AS Nam_Moen_Zakhire_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar) AS Nam_Tafsl_Zakhire_PayanKar
        FROM tbl_Aglm_Pyk
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Pyk.ID_tbl_TarafHesab
        LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Aglm_Pyk.ID_tbl_VSzman
        WHERE tbl_Aglm_Pyk.ID_tbl_Pyk = @ID_tbl
        ORDER BY tbl_Aglm_Pyk.ID_tbl_Aglm_Pyk
        RETURN
    END
END
GO

-- Salary advances (frmMosaede, frmLists' advance tab, settled by the monthly pay run).
CREATE PROCEDURE [Proc_tbl_Ms]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max), @Top nvarchar(100), @Where nvarchar(max)
    -- 'Load': document @ID_tbl, one row per employee with the header.
    IF @Type_Call_Proc = N'Load'
    BEGIN
        SELECT tbl_Ms.*, tbl_Aglm_Ms.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_VSzman.Nam_VSzman
        FROM tbl_Ms
        INNER JOIN tbl_Aglm_Ms ON tbl_Aglm_Ms.ID_tbl_Ms = tbl_Ms.ID_tbl_Ms
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Ms.ID_tbl_TarafHesab
        LEFT JOIN tbl_Sdr_Hkm ON tbl_Sdr_Hkm.ID_tbl_Sdr_Hkm = tbl_Aglm_Ms.ID_tbl_Sdr_Hkm
        LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Sdr_Hkm.ID_tbl_VSzman
        WHERE tbl_Ms.ID_tbl_Ms = @ID_tbl
        ORDER BY tbl_Aglm_Ms.ID_tbl_Aglm_Ms
        RETURN
    END
    -- 'List1': the year's documents for frmLists, with their total (Mbg) and payment number.
    IF @Type_Call_Proc = N'List1'
    BEGIN
        SET @Top = N''
        SET @Where = ISNULL(@Where_Query, N'')
        IF CHARINDEX(N'@', @Where) > 0
        BEGIN
            SET @Top = LEFT(@Where, CHARINDEX(N'@', @Where) - 1)
            SET @Where = SUBSTRING(@Where, CHARINDEX(N'@', @Where) + 1, LEN(@Where))
        END
        SET @Sql = N'SELECT ' + @Top + N' * FROM (SELECT tbl_Ms.*, (SELECT ISNULL(SUM(x.Mbg), 0) FROM tbl_Aglm_Ms x WHERE x.ID_tbl_Ms = tbl_Ms.ID_tbl_Ms) AS Mbg,
                tbl_PA1.N_PA1, tbl_Users.Username
            FROM tbl_Ms
            LEFT JOIN tbl_PA1 ON tbl_PA1.ID_tbl_PA1 = tbl_Ms.ID_tbl_PA1
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Ms.ID_tbl_Users
            WHERE tbl_Ms.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS t WHERE 1 = 1 ' + @Where + N' ORDER BY t.ID_tbl_Ms DESC'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'Print': the rows of the document the caller picks ( AND t.ID_tbl_Ms=...).
    IF @Type_Call_Proc = N'Print'
    BEGIN
        SET @Sql = N'SELECT t.*, tbl_Aglm_Ms.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_VSzman.Nam_VSzman, tbl_PA1.N_PA1
            FROM tbl_Ms AS t
            INNER JOIN tbl_Aglm_Ms ON tbl_Aglm_Ms.ID_tbl_Ms = t.ID_tbl_Ms
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Ms.ID_tbl_TarafHesab
            LEFT JOIN tbl_Sdr_Hkm ON tbl_Sdr_Hkm.ID_tbl_Sdr_Hkm = tbl_Aglm_Ms.ID_tbl_Sdr_Hkm
        LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Sdr_Hkm.ID_tbl_VSzman
            LEFT JOIN tbl_PA1 ON tbl_PA1.ID_tbl_PA1 = t.ID_tbl_PA1
            WHERE t.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Aglm_Ms.ID_tbl_Aglm_Ms'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'sum': how many documents the year holds and their total.
    IF @Type_Call_Proc = N'sum'
    BEGIN
        SELECT COUNT(*) AS Count_Ms,
            ISNULL((SELECT SUM(tbl_Aglm_Ms.Mbg) FROM tbl_Aglm_Ms INNER JOIN tbl_Ms x ON x.ID_tbl_Ms = tbl_Aglm_Ms.ID_tbl_Ms WHERE x.ID_tbl_SalMaly = @ID_tbl_SalMaly), 0) AS Mbg
        FROM tbl_Ms
        WHERE tbl_Ms.ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'Load_In_Moh_Hog': an employee's advances of the month ( and ID_tbl_TarafHesab=... AND
    -- Mh=...) that the pay run settles.
    IF @Type_Call_Proc = N'Load_In_Moh_Hog'
    BEGIN
        SET @Sql = N'SELECT tbl_Aglm_Ms.*, tbl_Ms.Mh, tbl_Ms.N_Ms
            FROM tbl_Aglm_Ms
            INNER JOIN tbl_Ms ON tbl_Ms.ID_tbl_Ms = tbl_Aglm_Ms.ID_tbl_Ms
            WHERE tbl_Ms.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Aglm_Ms.ID_tbl_Aglm_Ms'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'Load_With_Hsb_Sazm1': the advance row the caller names (and ID_tbl_Aglm_Ms=...) with its
    -- employee, the month it was paid (Mh1) and the advances account of the unit of its decree.
    IF @Type_Call_Proc = N'Load_With_Hsb_Sazm1'
    BEGIN
        SET @Sql = N'SELECT tbl_Aglm_Ms.*, tbl_Ms.Mh AS Mh1, tbl_Ms.N_Ms, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
                tbl_VSzman.Nam_VSzman,
            tbl_VSzman.Cd_Moen_Mosa,
            tbl_VSzman.Cd_Tafsl_Mosa,
            tbl_VSzman.Name_tbl_Hesab_Mosa,
            tbl_VSzman.ID_tbl_Hesab_Mosa,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Mosa) AS Nam_Moen_Mosa,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Mosa, tbl_VSzman.ID_tbl_Hesab_Mosa, tbl_VSzman.Cd_Tafsl_Mosa) AS Nam_Tafsl_Mosa
            FROM tbl_Aglm_Ms
            INNER JOIN tbl_Ms ON tbl_Ms.ID_tbl_Ms = tbl_Aglm_Ms.ID_tbl_Ms
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Ms.ID_tbl_TarafHesab
            LEFT JOIN tbl_Sdr_Hkm ON tbl_Sdr_Hkm.ID_tbl_Sdr_Hkm = tbl_Aglm_Ms.ID_tbl_Sdr_Hkm
            LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Sdr_Hkm.ID_tbl_VSzman
            WHERE 1 = 1 ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql
        RETURN
    END
END
GO

-- Salary payments (frmPardakht_Hog, frmLists' payment tab).
CREATE PROCEDURE [Proc_tbl_Pardakht_Hog]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max), @Top nvarchar(100), @Where nvarchar(max)
    -- 'Load': document @ID_tbl, one row per employee with the header.
    IF @Type_Call_Proc = N'Load'
    BEGIN
        SELECT tbl_Pardakht_Hog.*, tbl_Aglm_Pardakht_Hog.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_VSzman.Nam_VSzman
        FROM tbl_Pardakht_Hog
        INNER JOIN tbl_Aglm_Pardakht_Hog ON tbl_Aglm_Pardakht_Hog.ID_tbl_Pardakht_Hog = tbl_Pardakht_Hog.ID_tbl_Pardakht_Hog
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Pardakht_Hog.ID_tbl_TarafHesab
        LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Aglm_Pardakht_Hog.ID_tbl_VSzman
        WHERE tbl_Pardakht_Hog.ID_tbl_Pardakht_Hog = @ID_tbl
        ORDER BY tbl_Aglm_Pardakht_Hog.ID_tbl_Aglm_Pardakht_Hog
        RETURN
    END
    -- 'Load_With_Hsb_Sazm1' (frmPardakht1): the rows of the document the caller names (and
    -- tbl_Pardakht_Hog.ID_tbl_Pardakht_Hog=...), one per employee with its amount (Mbg), and the
    -- wages-payable account of the employee's unit (Cd_Moen_Dastm_PA and its name).
    IF @Type_Call_Proc = N'Load_With_Hsb_Sazm1'
    BEGIN
        SET @Sql = N'SELECT tbl_Pardakht_Hog.*, tbl_Aglm_Pardakht_Hog.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_VSzman.Nam_VSzman,
                tbl_VSzman.Cd_Moen_Dastm_PA, tbl_VSzman.Cd_Tafsl_Dastm_PA, tbl_VSzman.Name_tbl_Hesab_Dastm_PA, tbl_VSzman.ID_tbl_Hesab_Dastm_PA,
                (SELECT MAX(Name_Hesab_Sarfasl) FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Dastm_PA) AS Nam_Moen_Dastm_PA
            FROM tbl_Pardakht_Hog
            INNER JOIN tbl_Aglm_Pardakht_Hog ON tbl_Aglm_Pardakht_Hog.ID_tbl_Pardakht_Hog = tbl_Pardakht_Hog.ID_tbl_Pardakht_Hog
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Pardakht_Hog.ID_tbl_TarafHesab
            LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Aglm_Pardakht_Hog.ID_tbl_VSzman
            WHERE 1 = 1 ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Aglm_Pardakht_Hog.ID_tbl_Aglm_Pardakht_Hog'
        EXEC sp_executesql @Sql
        RETURN
    END
    -- 'List1': the year's documents for frmLists, with their total (Mbg) and payment number.
    IF @Type_Call_Proc = N'List1'
    BEGIN
        SET @Top = N''
        SET @Where = ISNULL(@Where_Query, N'')
        IF CHARINDEX(N'@', @Where) > 0
        BEGIN
            SET @Top = LEFT(@Where, CHARINDEX(N'@', @Where) - 1)
            SET @Where = SUBSTRING(@Where, CHARINDEX(N'@', @Where) + 1, LEN(@Where))
        END
        SET @Sql = N'SELECT ' + @Top + N' * FROM (SELECT tbl_Pardakht_Hog.*, (SELECT ISNULL(SUM(x.Mbg), 0) FROM tbl_Aglm_Pardakht_Hog x WHERE x.ID_tbl_Pardakht_Hog = tbl_Pardakht_Hog.ID_tbl_Pardakht_Hog) AS Mbg,
                tbl_PA1.N_PA1, tbl_Users.Username,
                tbl_VSzman.Nam_VSzman, tbl_Mhl_Khdmt.Nam_Mhl_Khdmt
            FROM tbl_Pardakht_Hog
            LEFT JOIN tbl_PA1 ON tbl_PA1.ID_tbl_PA1 = tbl_Pardakht_Hog.ID_tbl_PA1
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Pardakht_Hog.ID_tbl_Users
            LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Pardakht_Hog.ID_tbl_VSzman
            LEFT JOIN tbl_Mhl_Khdmt ON tbl_Mhl_Khdmt.ID_tbl_Mhl_Khdmt = tbl_Pardakht_Hog.ID_tbl_Mhl_Khdmt
            WHERE tbl_Pardakht_Hog.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS t WHERE 1 = 1 ' + @Where + N' ORDER BY t.ID_tbl_Pardakht_Hog DESC'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'Print': the rows of the document the caller picks ( AND t.ID_tbl_Pardakht_Hog=...).
    IF @Type_Call_Proc = N'Print'
    BEGIN
        SET @Sql = N'SELECT t.*, tbl_Aglm_Pardakht_Hog.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_VSzman.Nam_VSzman, tbl_PA1.N_PA1
            FROM tbl_Pardakht_Hog AS t
            INNER JOIN tbl_Aglm_Pardakht_Hog ON tbl_Aglm_Pardakht_Hog.ID_tbl_Pardakht_Hog = t.ID_tbl_Pardakht_Hog
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Pardakht_Hog.ID_tbl_TarafHesab
            LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Aglm_Pardakht_Hog.ID_tbl_VSzman
            LEFT JOIN tbl_PA1 ON tbl_PA1.ID_tbl_PA1 = t.ID_tbl_PA1
            WHERE t.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Aglm_Pardakht_Hog.ID_tbl_Aglm_Pardakht_Hog'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'sum': how many documents the year holds and their total.
    IF @Type_Call_Proc = N'sum'
    BEGIN
        SELECT COUNT(*) AS Count_Pardakht_Hog,
            ISNULL((SELECT SUM(tbl_Aglm_Pardakht_Hog.Mbg) FROM tbl_Aglm_Pardakht_Hog INNER JOIN tbl_Pardakht_Hog x ON x.ID_tbl_Pardakht_Hog = tbl_Aglm_Pardakht_Hog.ID_tbl_Pardakht_Hog WHERE x.ID_tbl_SalMaly = @ID_tbl_SalMaly), 0) AS Mbg
        FROM tbl_Pardakht_Hog
        WHERE tbl_Pardakht_Hog.ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO
-- Leave reserve (frmZakhire_Morakhasi).
-- The rows of both documents are tbl_Aglm_Zkh_BazKh_Morkhs rows with Type_tbl_F = 'tbl_Zkh_Morkhs'.
CREATE PROCEDURE [Proc_tbl_Zkh_Morkhs]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    -- 'Load': document @ID_tbl, one row per employee with the header, the employee and the
    -- hourly wage and full day hours of the row's decree.
    IF @Type_Call_Proc = N'Load'
    BEGIN
        SELECT tbl_Zkh_Morkhs.*, tbl_Aglm_Zkh_BazKh_Morkhs.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
            tbl_Sdr_Hkm.ID_tbl_Hkm, tbl_Sdr_Hkm.Hog_P_Sat, tbl_Hkm.Sat_Kar_Yek_Rz_Kaml
        FROM tbl_Zkh_Morkhs
        INNER JOIN tbl_Aglm_Zkh_BazKh_Morkhs ON tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_F = tbl_Zkh_Morkhs.ID_tbl_Zkh_Morkhs AND tbl_Aglm_Zkh_BazKh_Morkhs.Type_tbl_F = N'tbl_Zkh_Morkhs'
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_TarafHesab
        LEFT JOIN tbl_Sdr_Hkm ON tbl_Sdr_Hkm.ID_tbl_Sdr_Hkm = tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_Sdr_Hkm
        LEFT JOIN tbl_Hkm ON tbl_Hkm.ID_tbl_Hkm = tbl_Sdr_Hkm.ID_tbl_Hkm
        WHERE tbl_Zkh_Morkhs.ID_tbl_Zkh_Morkhs = @ID_tbl
        ORDER BY tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_Aglm_Zkh_BazKh_Morkhs
        RETURN
    END
    -- 'Check_Hsb_Sazm': unit @ID_tbl's accounts that the voucher uses, checked before it is
    -- written.
    IF @Type_Call_Proc = N'Check_Hsb_Sazm'
    BEGIN
        SELECT tbl_VSzman.ID_tbl_VSzman,
            tbl_VSzman.Nam_VSzman,
            tbl_VSzman.Cd_Moen_Haz_PayanKar,
            tbl_VSzman.Cd_Tafsl_Haz_PayanKar,
            tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar,
            tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar,
            tbl_VSzman.Cd_Moen_Zakhire_PayanKar,
            tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar,
            tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar,
            tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_PayanKar) AS Nam_Moen_Haz_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar, tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar, tbl_VSzman.Cd_Tafsl_Haz_PayanKar) AS Nam_Tafsl_Haz_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Zakhire_PayanKar) AS Nam_Moen_Zakhire_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar) AS Nam_Tafsl_Zakhire_PayanKar
        FROM tbl_VSzman
        WHERE tbl_VSzman.ID_tbl_VSzman = @ID_tbl
        RETURN
    END
    -- 'Load_Hsb_Sazm': each unit of document @ID_tbl with its accounts and the document's total
    -- for it (the voucher's debit lines).
    IF @Type_Call_Proc = N'Load_Hsb_Sazm'
    BEGIN
        SELECT tbl_VSzman.ID_tbl_VSzman,
            tbl_VSzman.Nam_VSzman,
            tbl_VSzman.Cd_Moen_Haz_PayanKar,
            tbl_VSzman.Cd_Tafsl_Haz_PayanKar,
            tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar,
            tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar,
            tbl_VSzman.Cd_Moen_Zakhire_PayanKar,
            tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar,
            tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar,
            tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_PayanKar) AS Nam_Moen_Haz_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar, tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar, tbl_VSzman.Cd_Tafsl_Haz_PayanKar) AS Nam_Tafsl_Haz_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Zakhire_PayanKar) AS Nam_Moen_Zakhire_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar) AS Nam_Tafsl_Zakhire_PayanKar,
            (SELECT ISNULL(SUM(x.Mbg), 0) FROM tbl_Aglm_Zkh_BazKh_Morkhs x WHERE x.ID_tbl_F = @ID_tbl AND x.Type_tbl_F = N'tbl_Zkh_Morkhs' AND x.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg
        FROM tbl_VSzman
        WHERE tbl_VSzman.ID_tbl_VSzman IN (SELECT ID_tbl_VSzman FROM tbl_Aglm_Zkh_BazKh_Morkhs WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_Zkh_Morkhs')
        ORDER BY tbl_VSzman.ID_tbl_VSzman
        RETURN
    END
    -- 'Load_Hsb_Sazm1': each employee row of document @ID_tbl with its unit's accounts (the
    -- voucher's credit lines).
    IF @Type_Call_Proc = N'Load_Hsb_Sazm1'
    BEGIN
        SELECT tbl_Aglm_Zkh_BazKh_Morkhs.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
            tbl_VSzman.Nam_VSzman,
            tbl_VSzman.Cd_Moen_Haz_PayanKar,
            tbl_VSzman.Cd_Tafsl_Haz_PayanKar,
            tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar,
            tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar,
            tbl_VSzman.Cd_Moen_Zakhire_PayanKar,
            tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar,
            tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar,
            tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_PayanKar) AS Nam_Moen_Haz_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar, tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar, tbl_VSzman.Cd_Tafsl_Haz_PayanKar) AS Nam_Tafsl_Haz_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Zakhire_PayanKar) AS Nam_Moen_Zakhire_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar) AS Nam_Tafsl_Zakhire_PayanKar
        FROM tbl_Aglm_Zkh_BazKh_Morkhs
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_TarafHesab
        LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_VSzman
        WHERE tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_F = @ID_tbl AND tbl_Aglm_Zkh_BazKh_Morkhs.Type_tbl_F = N'tbl_Zkh_Morkhs'
        ORDER BY tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_Aglm_Zkh_BazKh_Morkhs
        RETURN
    END
    -- 'load_list_TarafHesab': the employees for month @ID_tbl with the leave hours still open
    -- to them (Ted_Mande_Morks_Sat): the unused monthly leave the
    -- year's attendance rows up to the month stored (Zkh_Morkhs, hours) less the hours the year's
    -- reserves already took (Ted_Morks_Sat).
    IF @Type_Call_Proc = N'load_list_TarafHesab'
    BEGIN
        SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
            (SELECT ISNULL(SUM(k.Zkh_Morkhs), 0) FROM tbl_Aglm_Sabt_Karkard k INNER JOIN tbl_Sabt_Karkard s ON s.ID_tbl_Sabt_Karkard = k.ID_tbl_Sabt_Karkard
                WHERE k.ID_tbl_TarafHesab = tbl_TarafHesab.ID_tbl_TarafHesab AND s.ID_tbl_SalMaly = @ID_tbl_SalMaly AND s.Mh <= @ID_tbl)
            - (SELECT ISNULL(SUM(z.Ted_Morks_Sat), 0) FROM tbl_Aglm_Zkh_BazKh_Morkhs z INNER JOIN tbl_Zkh_Morkhs h ON h.ID_tbl_Zkh_Morkhs = z.ID_tbl_F AND z.Type_tbl_F = N'tbl_Zkh_Morkhs'
                WHERE z.ID_tbl_TarafHesab = tbl_TarafHesab.ID_tbl_TarafHesab AND h.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS Ted_Mande_Morks_Sat
        FROM tbl_TarafHesab
        WHERE tbl_TarafHesab.ID_tbl_TarafHesab IN (SELECT k.ID_tbl_TarafHesab FROM tbl_Aglm_Sabt_Karkard k INNER JOIN tbl_Sabt_Karkard s ON s.ID_tbl_Sabt_Karkard = k.ID_tbl_Sabt_Karkard
                WHERE s.ID_tbl_SalMaly = @ID_tbl_SalMaly AND s.Mh <= @ID_tbl)
        ORDER BY tbl_TarafHesab.Code_TarafHesab
        RETURN
    END
END
GO

-- Leave buy-back (frmBazkh_Morakhasi): buys back reserved leave.
-- The rows of both documents are tbl_Aglm_Zkh_BazKh_Morkhs rows with Type_tbl_F = 'tbl_Bazkh_Morkhs'.
CREATE PROCEDURE [Proc_tbl_Bazkh_Morkhs]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    -- 'Load': document @ID_tbl, one row per employee with the header, the employee and the
    -- hourly wage and full day hours of the row's decree.
    IF @Type_Call_Proc = N'Load'
    BEGIN
        SELECT tbl_Bazkh_Morkhs.*, tbl_Aglm_Zkh_BazKh_Morkhs.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
            tbl_Sdr_Hkm.ID_tbl_Hkm, tbl_Sdr_Hkm.Hog_P_Sat, tbl_Hkm.Sat_Kar_Yek_Rz_Kaml
        FROM tbl_Bazkh_Morkhs
        INNER JOIN tbl_Aglm_Zkh_BazKh_Morkhs ON tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_F = tbl_Bazkh_Morkhs.ID_tbl_Bazkh_Morkhs AND tbl_Aglm_Zkh_BazKh_Morkhs.Type_tbl_F = N'tbl_Bazkh_Morkhs'
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_TarafHesab
        LEFT JOIN tbl_Sdr_Hkm ON tbl_Sdr_Hkm.ID_tbl_Sdr_Hkm = tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_Sdr_Hkm
        LEFT JOIN tbl_Hkm ON tbl_Hkm.ID_tbl_Hkm = tbl_Sdr_Hkm.ID_tbl_Hkm
        WHERE tbl_Bazkh_Morkhs.ID_tbl_Bazkh_Morkhs = @ID_tbl
        ORDER BY tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_Aglm_Zkh_BazKh_Morkhs
        RETURN
    END
    -- 'Check_Hsb_Sazm': unit @ID_tbl's accounts that the voucher uses, checked before it is
    -- written.
    IF @Type_Call_Proc = N'Check_Hsb_Sazm'
    BEGIN
        SELECT tbl_VSzman.ID_tbl_VSzman,
            tbl_VSzman.Nam_VSzman,
            tbl_VSzman.Cd_Moen_Dastm_PA,
            tbl_VSzman.Cd_Tafsl_Dastm_PA,
            tbl_VSzman.Name_tbl_Hesab_Dastm_PA,
            tbl_VSzman.ID_tbl_Hesab_Dastm_PA,
            tbl_VSzman.Cd_Moen_Haz_PayanKar,
            tbl_VSzman.Cd_Tafsl_Haz_PayanKar,
            tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar,
            tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar,
            tbl_VSzman.Cd_Moen_Zakhire_PayanKar,
            tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar,
            tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar,
            tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Dastm_PA) AS Nam_Moen_Dastm_PA,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Dastm_PA, tbl_VSzman.ID_tbl_Hesab_Dastm_PA, tbl_VSzman.Cd_Tafsl_Dastm_PA) AS Nam_Tafsl_Dastm_PA,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_PayanKar) AS Nam_Moen_Haz_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar, tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar, tbl_VSzman.Cd_Tafsl_Haz_PayanKar) AS Nam_Tafsl_Haz_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Zakhire_PayanKar) AS Nam_Moen_Zakhire_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar) AS Nam_Tafsl_Zakhire_PayanKar
        FROM tbl_VSzman
        WHERE tbl_VSzman.ID_tbl_VSzman = @ID_tbl
        RETURN
    END
    -- 'Load_Hsb_Sazm': each unit of document @ID_tbl with its accounts and the document's total
    -- for it (the voucher's debit lines).
    IF @Type_Call_Proc = N'Load_Hsb_Sazm'
    BEGIN
        SELECT tbl_VSzman.ID_tbl_VSzman,
            tbl_VSzman.Nam_VSzman,
            tbl_VSzman.Cd_Moen_Dastm_PA,
            tbl_VSzman.Cd_Tafsl_Dastm_PA,
            tbl_VSzman.Name_tbl_Hesab_Dastm_PA,
            tbl_VSzman.ID_tbl_Hesab_Dastm_PA,
            tbl_VSzman.Cd_Moen_Haz_PayanKar,
            tbl_VSzman.Cd_Tafsl_Haz_PayanKar,
            tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar,
            tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar,
            tbl_VSzman.Cd_Moen_Zakhire_PayanKar,
            tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar,
            tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar,
            tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Dastm_PA) AS Nam_Moen_Dastm_PA,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Dastm_PA, tbl_VSzman.ID_tbl_Hesab_Dastm_PA, tbl_VSzman.Cd_Tafsl_Dastm_PA) AS Nam_Tafsl_Dastm_PA,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_PayanKar) AS Nam_Moen_Haz_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar, tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar, tbl_VSzman.Cd_Tafsl_Haz_PayanKar) AS Nam_Tafsl_Haz_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Zakhire_PayanKar) AS Nam_Moen_Zakhire_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar) AS Nam_Tafsl_Zakhire_PayanKar,
            (SELECT ISNULL(SUM(x.Mbg), 0) FROM tbl_Aglm_Zkh_BazKh_Morkhs x WHERE x.ID_tbl_F = @ID_tbl AND x.Type_tbl_F = N'tbl_Bazkh_Morkhs' AND x.ID_tbl_VSzman = tbl_VSzman.ID_tbl_VSzman) AS Mbg
        FROM tbl_VSzman
        WHERE tbl_VSzman.ID_tbl_VSzman IN (SELECT ID_tbl_VSzman FROM tbl_Aglm_Zkh_BazKh_Morkhs WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_Bazkh_Morkhs')
        ORDER BY tbl_VSzman.ID_tbl_VSzman
        RETURN
    END
    -- 'Load_Hsb_Sazm1': each employee row of document @ID_tbl with its unit's accounts (the
    -- voucher's credit lines).
    IF @Type_Call_Proc = N'Load_Hsb_Sazm1'
    BEGIN
        SELECT tbl_Aglm_Zkh_BazKh_Morkhs.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
            tbl_VSzman.Nam_VSzman,
            tbl_VSzman.Cd_Moen_Dastm_PA,
            tbl_VSzman.Cd_Tafsl_Dastm_PA,
            tbl_VSzman.Name_tbl_Hesab_Dastm_PA,
            tbl_VSzman.ID_tbl_Hesab_Dastm_PA,
            tbl_VSzman.Cd_Moen_Haz_PayanKar,
            tbl_VSzman.Cd_Tafsl_Haz_PayanKar,
            tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar,
            tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar,
            tbl_VSzman.Cd_Moen_Zakhire_PayanKar,
            tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar,
            tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar,
            tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Dastm_PA) AS Nam_Moen_Dastm_PA,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Dastm_PA, tbl_VSzman.ID_tbl_Hesab_Dastm_PA, tbl_VSzman.Cd_Tafsl_Dastm_PA) AS Nam_Tafsl_Dastm_PA,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Haz_PayanKar) AS Nam_Moen_Haz_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Haz_PayanKar, tbl_VSzman.ID_tbl_Hesab_Haz_PayanKar, tbl_VSzman.Cd_Tafsl_Haz_PayanKar) AS Nam_Tafsl_Haz_PayanKar,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_VSzman.Cd_Moen_Zakhire_PayanKar) AS Nam_Moen_Zakhire_PayanKar,
            dbo.Func_Nam_Tafsl(tbl_VSzman.Name_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.ID_tbl_Hesab_Zakhire_PayanKar, tbl_VSzman.Cd_Tafsl_Zakhire_PayanKar) AS Nam_Tafsl_Zakhire_PayanKar
        FROM tbl_Aglm_Zkh_BazKh_Morkhs
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_TarafHesab
        LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_VSzman
        WHERE tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_F = @ID_tbl AND tbl_Aglm_Zkh_BazKh_Morkhs.Type_tbl_F = N'tbl_Bazkh_Morkhs'
        ORDER BY tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_Aglm_Zkh_BazKh_Morkhs
        RETURN
    END
    -- 'load_list_TarafHesab': the employees for month @ID_tbl with the leave hours still open
    -- to them (Ted_Mande_Morks_Sat): the hours the year's reserves up to
    -- the month took (Ted_Morks_Sat) less the hours the year's buy-backs already paid.
    IF @Type_Call_Proc = N'load_list_TarafHesab'
    BEGIN
        SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
            (SELECT ISNULL(SUM(z.Ted_Morks_Sat), 0) FROM tbl_Aglm_Zkh_BazKh_Morkhs z INNER JOIN tbl_Zkh_Morkhs h ON h.ID_tbl_Zkh_Morkhs = z.ID_tbl_F AND z.Type_tbl_F = N'tbl_Zkh_Morkhs'
                WHERE z.ID_tbl_TarafHesab = tbl_TarafHesab.ID_tbl_TarafHesab AND h.ID_tbl_SalMaly = @ID_tbl_SalMaly AND h.Mh <= @ID_tbl)
            - (SELECT ISNULL(SUM(z.Ted_Morks_Sat), 0) FROM tbl_Aglm_Zkh_BazKh_Morkhs z INNER JOIN tbl_Bazkh_Morkhs h ON h.ID_tbl_Bazkh_Morkhs = z.ID_tbl_F AND z.Type_tbl_F = N'tbl_Bazkh_Morkhs'
                WHERE z.ID_tbl_TarafHesab = tbl_TarafHesab.ID_tbl_TarafHesab AND h.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS Ted_Mande_Morks_Sat
        FROM tbl_TarafHesab
        WHERE tbl_TarafHesab.ID_tbl_TarafHesab IN (SELECT z.ID_tbl_TarafHesab FROM tbl_Aglm_Zkh_BazKh_Morkhs z INNER JOIN tbl_Zkh_Morkhs h ON h.ID_tbl_Zkh_Morkhs = z.ID_tbl_F AND z.Type_tbl_F = N'tbl_Zkh_Morkhs'
                WHERE h.ID_tbl_SalMaly = @ID_tbl_SalMaly AND h.Mh <= @ID_tbl)
        ORDER BY tbl_TarafHesab.Code_TarafHesab
        RETURN
    END
END
GO

-- Commission schemes (frmPorsantBzy).
CREATE PROCEDURE [Proc_tbl_Porsant]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    -- 'Load': scheme @ID_tbl, one row per bracket (Az, Ta, Mg) with the scheme repeated.
    IF @Type_Call_Proc = N'Load'
    BEGIN
        SELECT tbl_Porsant.*, tbl_Aglm_Porsant.ID_tbl_Aglm_Porsant, tbl_Aglm_Porsant.Az, tbl_Aglm_Porsant.Ta, tbl_Aglm_Porsant.Mg
        FROM tbl_Porsant
        LEFT JOIN tbl_Aglm_Porsant ON tbl_Aglm_Porsant.ID_tbl_Porsant = tbl_Porsant.ID_tbl_Porsant
        WHERE tbl_Porsant.ID_tbl_Porsant = @ID_tbl
        ORDER BY tbl_Aglm_Porsant.ID_tbl_Aglm_Porsant
        RETURN
    END
    -- 'KalaPorsant': the items and services scheme @ID_tbl is limited to, with their code and
    -- name.
    IF @Type_Call_Proc = N'KalaPorsant'
    BEGIN
        SELECT tbl_KalaPorsant.*,
            CASE WHEN tbl_KalaPorsant.Type_Kala_Khedmat = N'tbl_Kala' THEN tbl_Kala.Code_Kala ELSE tbl_Khedmat.Cde_Khedmat END AS Code_Kala_Khedmat,
            CASE WHEN tbl_KalaPorsant.Type_Kala_Khedmat = N'tbl_Kala' THEN tbl_Kala.Name_Kala ELSE tbl_Khedmat.Name_Khedmat END AS Name_Kala_Khedmat,
            CASE WHEN tbl_KalaPorsant.Type_Kala_Khedmat = N'tbl_Kala' THEN N'کالا' ELSE N'خدمت' END AS Type_Kala_Khedmat1
        FROM tbl_KalaPorsant
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_KalaPorsant.ID_tbl_Kala_Khedmat AND tbl_KalaPorsant.Type_Kala_Khedmat = N'tbl_Kala'
        LEFT JOIN tbl_Khedmat ON tbl_Khedmat.ID_tbl_Khedmat = tbl_KalaPorsant.ID_tbl_Kala_Khedmat AND tbl_KalaPorsant.Type_Kala_Khedmat <> N'tbl_Kala'
        WHERE tbl_KalaPorsant.ID_tbl_Porsant = @ID_tbl
        ORDER BY tbl_KalaPorsant.ID_tbl_KalaPorsant
        RETURN
    END
    -- 'Load_SetMoh_Porsant_Bazaryab': assignment number @ID_tbl, one row per marketer.
    IF @Type_Call_Proc = N'Load_SetMoh_Porsant_Bazaryab'
    BEGIN
        SELECT tbl_SetMoh_Porsant_Bazaryab.*, tbl_TarafHesab.Name_TarafHesab, tbl_Bzy.ID_tbl_TarafHesab
        FROM tbl_SetMoh_Porsant_Bazaryab
        LEFT JOIN tbl_Bzy ON tbl_Bzy.ID_tbl_Bzy = tbl_SetMoh_Porsant_Bazaryab.ID_tbl_Bzy
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Bzy.ID_tbl_TarafHesab
        WHERE tbl_SetMoh_Porsant_Bazaryab.NuSetMoh_Porsant_Bazaryab = @ID_tbl
        RETURN
    END
    -- Last-edit stamps, for Chek_AllReady_Updated.
    IF @Type_Call_Proc = N'Select_Last_Up'
    BEGIN
        SELECT Dt_Up, Tm_Up, ID_tbl_Users_Up FROM tbl_Porsant WHERE ID_tbl_Porsant = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'Select_Last_Up_SetMoh_Porsant_Bazaryab'
    BEGIN
        SELECT TOP (1) Dt_Up, Tm_Up, ID_tbl_Users_Up FROM tbl_SetMoh_Porsant_Bazaryab WHERE NuSetMoh_Porsant_Bazaryab = @ID_tbl
        RETURN
    END
END
GO
-- Monthly commissions of marketers (frmPorsantBzy), called through Porsant_Bzy.
-- @Where_Query holds five parts joined by '@': the conditions on the sales invoices (tbl_FF),
-- the sales returns (tbl_FBB), the service invoices (tbl_FF_KHed), the service returns
-- (tbl_FFB_KHed), and a 'where' on the joined list's Dt_F. @Where_BazaryabHa limits the
-- marketers (tbl_Bzy.ID_tbl_Bzy), @Where_KalaPorsant / @Where_KhadamatPorsant the goods
-- (tbl_F_Aglm.ID_tbl_Kala) and services (tbl_F_Aglm_Khed.ID_tbl_Khedmat) of a scheme limited to
-- some; @Is_KalaPorsant / @Is_KhadamatPorsant are 0 when the scheme names no goods / services.
-- The commission itself (Mablagh_Porsant1/2) is worked out by the screen; it is 0 here.
CREATE PROCEDURE [Proc_tbl_Moh_Porsant]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_BazaryabHa nvarchar(max) = N'',
    @Where_KalaPorsant nvarchar(max) = N'',
    @Is_KalaPorsant int = 0,
    @Where_KhadamatPorsant nvarchar(max) = N'',
    @Is_KhadamatPorsant int = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max), @Rest nvarchar(max), @W_FF nvarchar(max), @W_FBB nvarchar(max), @W_FF_KHed nvarchar(max), @W_FFB_KHed nvarchar(max), @W_Dt nvarchar(max)
    DECLARE @Heads nvarchar(max), @Lines nvarchar(max)
    -- 'Print_Moh_Porsant': commission run @ID_tbl with each marketer's amounts.
    IF @Type_Call_Proc = N'Print_Moh_Porsant'
    BEGIN
        SELECT tbl_Moh_Porsant.*, tbl_Bzy_Moh_Porsant.ID_tbl_Bzy, tbl_Bzy_Moh_Porsant.Mbg_Porsant_tbl_FF, tbl_Bzy_Moh_Porsant.Mbg_Porsant_tbl_FBB,
            tbl_Bzy_Moh_Porsant.Mbg_Porsant_tbl_FF_KHed, tbl_Bzy_Moh_Porsant.Mbg_Porsant_tbl_FFB_KHed, tbl_TarafHesab.Name_TarafHesab AS Name_Bzy
        FROM tbl_Moh_Porsant
        INNER JOIN tbl_Bzy_Moh_Porsant ON tbl_Bzy_Moh_Porsant.ID_tbl_Moh_Porsant = tbl_Moh_Porsant.ID_tbl_Moh_Porsant
        LEFT JOIN tbl_Bzy ON tbl_Bzy.ID_tbl_Bzy = tbl_Bzy_Moh_Porsant.ID_tbl_Bzy
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Bzy.ID_tbl_TarafHesab
        WHERE tbl_Moh_Porsant.ID_tbl_Moh_Porsant = @ID_tbl
        ORDER BY tbl_Bzy_Moh_Porsant.ID_tbl_Bzy_Moh_Porsant
        RETURN
    END
    -- 'Load_In_Pardakht' (frmPardakht1 paying commission run @ID_tbl): the run's number and each
    -- marketer's stored goods and service commissions, with the marketer's party and the moein
    -- accounts the settings row names for goods (Cd_Moen_Pors_F_D) and service commissions.
    IF @Type_Call_Proc = N'Load_In_Pardakht'
    BEGIN
        SELECT tbl_Moh_Porsant.ID_tbl_Moh_Porsant, tbl_Moh_Porsant.Nu, tbl_Bzy_Moh_Porsant.ID_tbl_Bzy,
            ISNULL(tbl_Bzy_Moh_Porsant.Mbg_Porsant_tbl_FF, 0) AS Mbg_Porsant_tbl_FF, ISNULL(tbl_Bzy_Moh_Porsant.Mbg_Porsant_tbl_FF_KHed, 0) AS Mbg_Porsant_tbl_FF_KHed,
            tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab,
            tbl_Settings.Cd_Moen_Pors_F_D, (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Pors_F_D) AS Nam_Moen_Pors_F_D,
            tbl_Settings.Cd_Moen_Hesab_PorsBzy_Khed, (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Hesab_PorsBzy_Khed) AS Nam_Moen_Hesab_PorsBzy_Khed
        FROM tbl_Moh_Porsant
        INNER JOIN tbl_Bzy_Moh_Porsant ON tbl_Bzy_Moh_Porsant.ID_tbl_Moh_Porsant = tbl_Moh_Porsant.ID_tbl_Moh_Porsant
        LEFT JOIN tbl_Bzy ON tbl_Bzy.ID_tbl_Bzy = tbl_Bzy_Moh_Porsant.ID_tbl_Bzy
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Bzy.ID_tbl_TarafHesab
        LEFT JOIN tbl_Settings ON tbl_Settings.ID_tbl_Settings = 1
        WHERE tbl_Moh_Porsant.ID_tbl_Moh_Porsant = @ID_tbl
        ORDER BY tbl_Bzy_Moh_Porsant.ID_tbl_Bzy_Moh_Porsant
        RETURN
    END
    SET @Rest = ISNULL(@Where_Query, N'') + N'@@@@'
    SET @W_FF = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
    SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
    SET @W_FBB = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
    SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
    SET @W_FF_KHed = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
    SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
    SET @W_FFB_KHed = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
    SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
    SET @W_Dt = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
    -- The year's invoices and returns of the marketers, one row per document, in one shape.
    SET @Heads = N'SELECT tbl_Bzy.ID_tbl_Bzy, tm.Name_TarafHesab AS Name_Bzy, N''tbl_FF'' AS Type_tbl_F, N''فاکتور فروش'' AS Type_Nam_F, tbl_FF.ID_tbl_FF AS ID_tbl_F, tbl_FF.N_F,
                tbl_FF.Dt_F, tbl_FF.J_F, tbl_FF.BG_F, tbl_FF.J_F AS M_Kol, tc.Name_TarafHesab, tbl_Users.Username
            FROM tbl_FF INNER JOIN tbl_Bzy ON tbl_Bzy.ID_tbl_Bzy = tbl_FF.ID_tbl_Bzy LEFT JOIN tbl_TarafHesab tm ON tm.ID_tbl_TarafHesab = tbl_Bzy.ID_tbl_TarafHesab
                LEFT JOIN tbl_TarafHesab tc ON tc.ID_tbl_TarafHesab = tbl_FF.ID_tbl_TarafHesab LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_FF.ID_tbl_Users
            WHERE tbl_FF.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_BazaryabHa, N'') + N' ' + @W_FF + N'
            UNION ALL
            SELECT tbl_Bzy.ID_tbl_Bzy, tm.Name_TarafHesab, N''tbl_FBB'', N''برگشت از فروش'', tbl_FBB.ID_tbl_FBB, tbl_FBB.N_FBB,
                tbl_FBB.Dt_FBB, tbl_FBB.J_F_FBB, tbl_FBB.BG_FBB, tbl_FBB.J_F_FBB, tc.Name_TarafHesab, tbl_Users.Username
            FROM tbl_FBB INNER JOIN tbl_Bzy ON tbl_Bzy.ID_tbl_Bzy = tbl_FBB.ID_tbl_Bzy LEFT JOIN tbl_TarafHesab tm ON tm.ID_tbl_TarafHesab = tbl_Bzy.ID_tbl_TarafHesab
                LEFT JOIN tbl_TarafHesab tc ON tc.ID_tbl_TarafHesab = tbl_FBB.ID_tbl_TarafHesab LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_FBB.ID_tbl_Users
            WHERE tbl_FBB.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_BazaryabHa, N'') + N' ' + @W_FBB + N'
            UNION ALL
            SELECT tbl_Bzy.ID_tbl_Bzy, tm.Name_TarafHesab, N''tbl_FF_KHed'', N''فاکتور خدمات'', tbl_FF_KHed.ID_tbl_FF_KHed, tbl_FF_KHed.N_FF_KHed,
                tbl_FF_KHed.Dt_FF_KHed, tbl_FF_KHed.J_FF_KHed, tbl_FF_KHed.BG_FF_KHed, tbl_FF_KHed.J_FF_KHed, tc.Name_TarafHesab, tbl_Users.Username
            FROM tbl_FF_KHed INNER JOIN tbl_Bzy ON tbl_Bzy.ID_tbl_Bzy = tbl_FF_KHed.ID_tbl_Bzy LEFT JOIN tbl_TarafHesab tm ON tm.ID_tbl_TarafHesab = tbl_Bzy.ID_tbl_TarafHesab
                LEFT JOIN tbl_TarafHesab tc ON tc.ID_tbl_TarafHesab = tbl_FF_KHed.ID_tbl_TarafHesab LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_FF_KHed.ID_tbl_Users
            WHERE tbl_FF_KHed.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_BazaryabHa, N'') + N' ' + @W_FF_KHed + N'
            UNION ALL
            SELECT tbl_Bzy.ID_tbl_Bzy, tm.Name_TarafHesab, N''tbl_FFB_KHed'', N''برگشت از خدمات'', tbl_FFB_KHed.ID_tbl_FFB_KHed, tbl_FFB_KHed.N_FFB_KHed,
                tbl_FFB_KHed.Dt_FFB_KHed, tbl_FFB_KHed.J_FFB_KHed, tbl_FFB_KHed.BG_FFB_KHed, tbl_FFB_KHed.J_FFB_KHed, tc.Name_TarafHesab, tbl_Users.Username
            FROM tbl_FFB_KHed INNER JOIN tbl_Bzy ON tbl_Bzy.ID_tbl_Bzy = tbl_FFB_KHed.ID_tbl_Bzy LEFT JOIN tbl_TarafHesab tm ON tm.ID_tbl_TarafHesab = tbl_Bzy.ID_tbl_TarafHesab
                LEFT JOIN tbl_TarafHesab tc ON tc.ID_tbl_TarafHesab = tbl_FFB_KHed.ID_tbl_TarafHesab LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_FFB_KHed.ID_tbl_Users
            WHERE tbl_FFB_KHed.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_BazaryabHa, N'') + N' ' + @W_FFB_KHed
    -- Their goods and service lines, one row per line; with @Type_Call_Proc ending in 1 or
    -- 'Any_Kala_Khedmat' only the goods and services of the scheme.
    SET @Lines = N'SELECT h.ID_tbl_Bzy, h.Name_Bzy, h.Type_tbl_F, h.Type_Nam_F, h.ID_tbl_F, h.N_F, h.Dt_F, h.Name_TarafHesab, h.Username,
                tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, tbl_F_Aglm.Tedad, tbl_F_Aglm.M_T_Radf_K AS M_Kol, tbl_F_Aglm.M_KHLS AS M_Pas_Takhfif
            FROM (' + @Heads + N') AS h
            INNER JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = h.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F = h.Type_tbl_F
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            WHERE h.Type_tbl_F IN (N''tbl_FF'', N''tbl_FBB'') '
    IF @Type_Call_Proc = N'Load_Aglam_Factors1' OR @Type_Call_Proc = N'All_Factor_Any_Kala_Khedmat'
    BEGIN
        IF @Is_KalaPorsant = 0 SET @Lines = @Lines + N' AND 1 = 0 '
        ELSE SET @Lines = @Lines + ISNULL(@Where_KalaPorsant, N'')
    END
    SET @Lines = @Lines + N'
            UNION ALL
            SELECT h.ID_tbl_Bzy, h.Name_Bzy, h.Type_tbl_F, h.Type_Nam_F, h.ID_tbl_F, h.N_F, h.Dt_F, h.Name_TarafHesab, h.Username,
                tbl_Khedmat.Cde_Khedmat, tbl_Khedmat.Name_Khedmat, tbl_F_Aglm_Khed.Tedad, tbl_F_Aglm_Khed.M_T_Radf_K, tbl_F_Aglm_Khed.M_KHLS
            FROM (' + @Heads + N') AS h
            INNER JOIN tbl_F_Aglm_Khed ON tbl_F_Aglm_Khed.ID_tbl_F = h.ID_tbl_F AND tbl_F_Aglm_Khed.Type_tbl_F = h.Type_tbl_F
            LEFT JOIN tbl_Khedmat ON tbl_Khedmat.ID_tbl_Khedmat = tbl_F_Aglm_Khed.ID_tbl_Khedmat
            WHERE h.Type_tbl_F IN (N''tbl_FF_KHed'', N''tbl_FFB_KHed'') '
    IF @Type_Call_Proc = N'Load_Aglam_Factors1' OR @Type_Call_Proc = N'All_Factor_Any_Kala_Khedmat'
    BEGIN
        IF @Is_KhadamatPorsant = 0 SET @Lines = @Lines + N' AND 1 = 0 '
        ELSE SET @Lines = @Lines + ISNULL(@Where_KhadamatPorsant, N'')
    END
    -- 'Load_Factors': the documents, in the columns of the screen's document grid.
    IF @Type_Call_Proc = N'Load_Factors'
    BEGIN
        SET @Sql = N'SELECT f.Name_Bzy AS Name_Bzy1, f.ID_tbl_Bzy AS ID_tbl_Bzy1, 0.0 AS Mablagh_Porsant1, f.Type_Nam_F AS Type_tbl_F1, f.Name_TarafHesab AS Name_TarafHesab1,
                f.N_F AS N_F1, f.Dt_F AS Dt_F1, f.J_F AS J_F1, f.BG_F AS BG_F1, f.M_Kol AS M_Kol1, f.Username AS Username1, f.ID_tbl_F AS ID_tbl_F1, f.Type_tbl_F AS Type_tbl_F11
            FROM (' + @Heads + N') AS f ' + @W_Dt + N' ORDER BY f.ID_tbl_Bzy, f.Dt_F'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'Load_Aglam_Factors' / 'Load_Aglam_Factors1': the lines, in the columns of the line grid.
    IF @Type_Call_Proc = N'Load_Aglam_Factors' OR @Type_Call_Proc = N'Load_Aglam_Factors1'
    BEGIN
        SET @Sql = N'SELECT f.Name_Bzy AS Name_Bzy2, f.ID_tbl_Bzy AS ID_tbl_Bzy2, f.Type_Nam_F AS Type_tbl_F2, f.Name_TarafHesab AS Name_TarafHesab2, f.N_F AS N_F2,
                f.Dt_F AS Dt_F2, f.Code_Kala, f.Name_Kala, 0.0 AS Mablagh_Porsant2, f.Tedad, f.M_Kol AS M_Kol2, f.M_Pas_Takhfif, f.Username AS Username2,
                f.ID_tbl_F AS ID_tbl_F2, f.Type_tbl_F AS Type_tbl_F22
            FROM (' + @Lines + N') AS f ' + @W_Dt + N' ORDER BY f.ID_tbl_Bzy, f.Dt_F'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'All_Factor_Not_Kala_Khedmat' / 'All_Factor_Any_Kala_Khedmat': each marketer's total per
    -- kind of document, over the documents or over the scheme's lines (with their summed Tedad).
    IF @Type_Call_Proc = N'All_Factor_Not_Kala_Khedmat' OR @Type_Call_Proc = N'All_Factor_Any_Kala_Khedmat'
    BEGIN
        SET @Sql = N'SELECT f.ID_tbl_Bzy, MAX(f.Name_Bzy) AS Name_Bzy, f.Type_tbl_F, ISNULL(SUM(f.M_Kol), 0) AS M_Kol'
            + CASE WHEN @Type_Call_Proc = N'All_Factor_Any_Kala_Khedmat' THEN N', ISNULL(SUM(f.Tedad), 0) AS Tedad' ELSE N'' END + N'
            FROM (' + CASE WHEN @Type_Call_Proc = N'All_Factor_Not_Kala_Khedmat' THEN @Heads ELSE @Lines END + N') AS f ' + @W_Dt + N'
            GROUP BY f.ID_tbl_Bzy, f.Type_tbl_F ORDER BY f.ID_tbl_Bzy, f.Type_tbl_F'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO
-- Payroll reports (frmReport_Hog). @Where_Query holds the caller's conditions (months,
-- employees, unit, place of service); for the one-off items it is '<conditions on the pay
-- runs>@<conditions on the one-off sheets>'.
CREATE PROCEDURE [Proc_Report_Hog]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max), @Where nvarchar(max), @Where1 nvarchar(max), @Item nvarchar(100)
    SET @Where = ISNULL(@Where_Query, N'')
    SET @Where1 = N''
    IF CHARINDEX(N'@', @Where) > 0
    BEGIN
        SET @Where1 = SUBSTRING(@Where, CHARINDEX(N'@', @Where) + 1, LEN(@Where))
        SET @Where = LEFT(@Where, CHARINDEX(N'@', @Where) - 1)
    END
    -- 'Fish': the pay slips: each employee's stored amounts per run, with unit and place.
    IF @Type_Call_Proc = N'Fish'
    BEGIN
        SET @Sql = N'SELECT tbl_Moh_Hog.N_Moh, tbl_Moh_Hog.Mh, tbl_Moh_Hog.Dt, tbl_Aglm_Moh_Hog.*, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
                tbl_TarafHesab.CodeMelli_TarafHesab, tbl_TarafHesab.Number_Bime_Karmand_TarafHesab, tbl_VSzman.Nam_VSzman, tbl_Mhl_Khdmt.Nam_Mhl_Khdmt,
                tbl_Sdr_Hkm.MblgHog_P_Roz, tbl_Sdr_Hkm.Hog_P_Sat, tbl_Sdr_Hkm.Hog_PRoz_Bime,
                tbl_Aglm_Sabt_Karkard.Karkard_Roz, tbl_Aglm_Sabt_Karkard.Karkard_Sat, tbl_Aglm_Sabt_Karkard.Karkard_Sat1, tbl_Aglm_Sabt_Karkard.Karkard_Roz_Bim
            FROM tbl_Moh_Hog
            INNER JOIN tbl_Aglm_Moh_Hog ON tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog = tbl_Moh_Hog.ID_tbl_Moh_Hog
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab
            LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Aglm_Moh_Hog.ID_tbl_VSzman
            LEFT JOIN tbl_Sdr_Hkm ON tbl_Sdr_Hkm.ID_tbl_Sdr_Hkm = tbl_Aglm_Moh_Hog.ID_tbl_Sdr_Hkm
            LEFT JOIN tbl_Mhl_Khdmt ON tbl_Mhl_Khdmt.ID_tbl_Mhl_Khdmt = tbl_Sdr_Hkm.ID_tbl_Mhl_Khdmt
            LEFT JOIN tbl_Aglm_Sabt_Karkard ON tbl_Aglm_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard = tbl_Aglm_Moh_Hog.ID_tbl_Aglm_Sabt_Karkard
            WHERE tbl_Moh_Hog.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Where + N' ORDER BY tbl_Moh_Hog.Mh, tbl_TarafHesab.Code_TarafHesab'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'Mazaya_Ba_Mh' / 'Kosorat_Ba_Mh': each recurring benefit / deduction amount the runs stored,
    -- by month and employee.
    IF @Type_Call_Proc = N'Mazaya_Ba_Mh' OR @Type_Call_Proc = N'Kosorat_Ba_Mh'
    BEGIN
        SET @Item = CASE WHEN @Type_Call_Proc = N'Mazaya_Ba_Mh' THEN N'MzyMostr' ELSE N'KosMostr' END
        SET @Sql = N'SELECT tbl_Moh_Hog.Mh, tbl_Moh_Hog.N_Moh, tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
                tbl_Mbg_Mzy_Kos_In_MohHog.ID_tbl, tbl_' + @Item + N'.Cod_' + @Item + N' AS Cod_Item, tbl_' + @Item + N'.Nam_' + @Item + N' AS Nam_Item,
                tbl_' + @Item + N'.Nam_' + @Item + N', ISNULL(tbl_Mbg_Mzy_Kos_In_MohHog.Mbg, 0) AS Mbg
            FROM tbl_Mbg_Mzy_Kos_In_MohHog
            INNER JOIN tbl_Aglm_Moh_Hog ON tbl_Aglm_Moh_Hog.ID_tbl_Aglm_Moh_Hog = tbl_Mbg_Mzy_Kos_In_MohHog.ID_tbl_Aglm_Moh_Hog
            INNER JOIN tbl_Moh_Hog ON tbl_Moh_Hog.ID_tbl_Moh_Hog = tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab
            LEFT JOIN tbl_' + @Item + N' ON tbl_' + @Item + N'.ID_tbl_' + @Item + N' = tbl_Mbg_Mzy_Kos_In_MohHog.ID_tbl
            WHERE tbl_Mbg_Mzy_Kos_In_MohHog.Typ_tbl = N''tbl_' + @Item + N''' AND tbl_Moh_Hog.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Where + N'
            ORDER BY tbl_Moh_Hog.Mh, tbl_TarafHesab.Code_TarafHesab'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'GMazaya_Ba_Mh' / 'GKosorat_Ba_Mh': each one-off benefit / deduction of the year's one-off
    -- sheets (second part of the filter) whose employee and month are in a pay run (first part).
    IF @Type_Call_Proc = N'GMazaya_Ba_Mh' OR @Type_Call_Proc = N'GKosorat_Ba_Mh'
    BEGIN
        SET @Item = CASE WHEN @Type_Call_Proc = N'GMazaya_Ba_Mh' THEN N'GMzyMostr' ELSE N'GKosMostr' END
        SET @Sql = N'SELECT tbl_Ghyr_Mzy_Kos_Rialy.Mh, tbl_Ghyr_Mzy_Kos_Rialy.N_Ghyr_Mzy_Kos_Rialy, tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_TarafHesab,
                tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy.ID_tbl,
                tbl_' + @Item + N'.Cod_' + @Item + N' AS Cod_Item, tbl_' + @Item + N'.Nam_' + @Item + N' AS Nam_Item, tbl_' + @Item + N'.Nam_' + @Item + N',
                ISNULL(tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy.Mbg, 0) AS Mbg
            FROM tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy
            INNER JOIN tbl_Aglm_Ghyr_Mzy_Kos_Rialy ON tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy = tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy
            INNER JOIN tbl_Ghyr_Mzy_Kos_Rialy ON tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy = tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_TarafHesab
            LEFT JOIN tbl_' + @Item + N' ON tbl_' + @Item + N'.ID_tbl_' + @Item + N' = tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy.ID_tbl
            WHERE tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy.Type_tbl = N''tbl_' + @Item + N''' AND tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Where1 + N'
                AND EXISTS (SELECT 1 FROM tbl_Moh_Hog INNER JOIN tbl_Aglm_Moh_Hog ON tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog = tbl_Moh_Hog.ID_tbl_Moh_Hog
                    WHERE tbl_Moh_Hog.ID_tbl_SalMaly = @ID_tbl_SalMaly AND tbl_Moh_Hog.Mh = tbl_Ghyr_Mzy_Kos_Rialy.Mh
                        AND tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab = tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_TarafHesab ' + @Where + N')
            ORDER BY tbl_Ghyr_Mzy_Kos_Rialy.Mh, tbl_TarafHesab.Code_TarafHesab'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'Fish_Mzy_GMzy' / 'Fish_Kos_GKos': the pay slip's benefits / deductions, the recurring
    -- ones the runs stored (first part of the filter) and the one-off ones of the pay runs' months
    -- and employees (second part; later parts are left aside), as one list by month and employee
    -- (Cod_Item, Nam_Item, Mablagh).
    IF @Type_Call_Proc = N'Fish_Mzy_GMzy' OR @Type_Call_Proc = N'Fish_Kos_GKos'
    BEGIN
        IF CHARINDEX(N'@', @Where1) > 0
            SET @Where1 = LEFT(@Where1, CHARINDEX(N'@', @Where1) - 1)
        SET @Item = CASE WHEN @Type_Call_Proc = N'Fish_Mzy_GMzy' THEN N'MzyMostr' ELSE N'KosMostr' END
        SET @Sql = N'SELECT * FROM (SELECT tbl_Moh_Hog.Mh, tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
                tbl_' + @Item + N'.Cod_' + @Item + N' AS Cod_Item, tbl_' + @Item + N'.Nam_' + @Item + N' AS Nam_Item, ISNULL(tbl_Mbg_Mzy_Kos_In_MohHog.Mbg, 0) AS Mablagh
            FROM tbl_Mbg_Mzy_Kos_In_MohHog
            INNER JOIN tbl_Aglm_Moh_Hog ON tbl_Aglm_Moh_Hog.ID_tbl_Aglm_Moh_Hog = tbl_Mbg_Mzy_Kos_In_MohHog.ID_tbl_Aglm_Moh_Hog
            INNER JOIN tbl_Moh_Hog ON tbl_Moh_Hog.ID_tbl_Moh_Hog = tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab
            LEFT JOIN tbl_' + @Item + N' ON tbl_' + @Item + N'.ID_tbl_' + @Item + N' = tbl_Mbg_Mzy_Kos_In_MohHog.ID_tbl
            WHERE tbl_Mbg_Mzy_Kos_In_MohHog.Typ_tbl = N''tbl_' + @Item + N''' AND tbl_Moh_Hog.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Where + N'
            UNION ALL
            SELECT tbl_Ghyr_Mzy_Kos_Rialy.Mh, tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
                tbl_G' + @Item + N'.Cod_G' + @Item + N', tbl_G' + @Item + N'.Nam_G' + @Item + N', ISNULL(tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy.Mbg, 0)
            FROM tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy
            INNER JOIN tbl_Aglm_Ghyr_Mzy_Kos_Rialy ON tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy = tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy
            INNER JOIN tbl_Ghyr_Mzy_Kos_Rialy ON tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy = tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_TarafHesab
            LEFT JOIN tbl_G' + @Item + N' ON tbl_G' + @Item + N'.ID_tbl_G' + @Item + N' = tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy.ID_tbl
            WHERE tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy.Type_tbl = N''tbl_G' + @Item + N''' AND tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Where1 + N'
                AND EXISTS (SELECT 1 FROM tbl_Moh_Hog INNER JOIN tbl_Aglm_Moh_Hog ON tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog = tbl_Moh_Hog.ID_tbl_Moh_Hog
                    WHERE tbl_Moh_Hog.ID_tbl_SalMaly = @ID_tbl_SalMaly AND tbl_Moh_Hog.Mh = tbl_Ghyr_Mzy_Kos_Rialy.Mh
                        AND tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab = tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_TarafHesab ' + @Where + N')) AS f
            ORDER BY f.Mh, f.Code_TarafHesab'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- 'Karkard_Riz': the attendance rows; 'Karkard_Tjm': their totals per employee.
    IF @Type_Call_Proc = N'Karkard_Riz'
    BEGIN
        SET @Sql = N'SELECT tbl_Sabt_Karkard.N_Sabt_Karkard, tbl_Sabt_Karkard.Mh, tbl_Sabt_Karkard.Dt, tbl_Aglm_Sabt_Karkard.*,
                tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_VSzman.Nam_VSzman
            FROM tbl_Sabt_Karkard
            INNER JOIN tbl_Aglm_Sabt_Karkard ON tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard = tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Sabt_Karkard.ID_tbl_TarafHesab
            LEFT JOIN tbl_VSzman ON tbl_VSzman.ID_tbl_VSzman = tbl_Aglm_Sabt_Karkard.ID_tbl_VSzman
            WHERE tbl_Sabt_Karkard.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Where + N' ORDER BY tbl_Sabt_Karkard.Mh, tbl_TarafHesab.Code_TarafHesab'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Karkard_Tjm'
    BEGIN
        SET @Sql = N'SELECT tbl_Aglm_Sabt_Karkard.ID_tbl_TarafHesab, MAX(tbl_TarafHesab.Code_TarafHesab) AS Code_TarafHesab, MAX(tbl_TarafHesab.Name_TarafHesab) AS Name_TarafHesab,
                SUM(ISNULL(Karkard_Roz, 0)) AS Karkard_Roz, SUM(ISNULL(Karkard_Sat, 0)) AS Karkard_Sat, SUM(ISNULL(Karkard_Sat1, 0)) AS Karkard_Sat1, SUM(ISNULL(Karkard, 0)) AS Karkard,
                SUM(ISNULL(Karkard_K_Rz, 0)) AS Karkard_K_Rz, SUM(ISNULL(Karkard_Roz_Bim, 0)) AS Karkard_Roz_Bim,
                SUM(ISNULL(EzefKar_Sat_Sat, 0)) AS EzefKar_Sat_Sat, SUM(ISNULL(EzefKar_Sat_Sat1, 0)) AS EzefKar_Sat_Sat1,
                SUM(ISNULL(EzefKar_Tatil_Sat, 0)) AS EzefKar_Tatil_Sat, SUM(ISNULL(EzefKar_Tatil_Sat1, 0)) AS EzefKar_Tatil_Sat1,
                SUM(ISNULL(Kar_Tatil_Sat, 0)) AS Kar_Tatil_Sat, SUM(ISNULL(Kar_Tatil_Sat1, 0)) AS Kar_Tatil_Sat1,
                SUM(ISNULL(Ezef_Tld_Sat, 0)) AS Ezef_Tld_Sat, SUM(ISNULL(Ezef_Tld_Sat1, 0)) AS Ezef_Tld_Sat1,
                SUM(ISNULL(Mamor_Roz, 0)) AS Mamor_Roz, SUM(ISNULL(Mamor_Sat, 0)) AS Mamor_Sat, SUM(ISNULL(Mamor_Sat1, 0)) AS Mamor_Sat1,
                SUM(ISNULL(Morkhs_Roz, 0)) AS Morkhs_Roz, SUM(ISNULL(Morkhs_Sat, 0)) AS Morkhs_Sat, SUM(ISNULL(Morkhs_Sat1, 0)) AS Morkhs_Sat1,
                SUM(ISNULL(Ghibt_Roz, 0)) AS Ghibt_Roz, SUM(ISNULL(Bimary_Roz, 0)) AS Bimary_Roz,
                SUM(ISNULL(Takhir_Sat, 0)) AS Takhir_Sat, SUM(ISNULL(Takhir_Sat1, 0)) AS Takhir_Sat1,
                SUM(ISNULL(Kasr_Kar_Sat, 0)) AS Kasr_Kar_Sat, SUM(ISNULL(Kasr_Kar_Sat1, 0)) AS Kasr_Kar_Sat1,
                SUM(ISNULL(Baz_Kh_Morkhs_Roz, 0)) AS Baz_Kh_Morkhs_Roz, SUM(ISNULL(Sat_Baz_Kh_Morkhs, 0)) AS Sat_Baz_Kh_Morkhs, SUM(ISNULL(Sat_Baz_Kh_Morkhs1, 0)) AS Sat_Baz_Kh_Morkhs1
            FROM tbl_Sabt_Karkard
            INNER JOIN tbl_Aglm_Sabt_Karkard ON tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard = tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Sabt_Karkard.ID_tbl_TarafHesab
            WHERE tbl_Sabt_Karkard.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Where + N'
            GROUP BY tbl_Aglm_Sabt_Karkard.ID_tbl_TarafHesab ORDER BY MAX(tbl_TarafHesab.Code_TarafHesab)'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Insurance and tax disks (frmDisk_Bime, frmDisk_Malyat): the month's pay run rows.
-- 'Select_P_D_B': per employee of insurance kind @ID_tbl (the caller adds the place of service
-- and the month): insured days (the attendance row's Karkard_K_Rz), the decree's daily wage,
-- the month's wage (daily wage x days), the insurable benefits the run listed
-- (Mbg_ListBim_MzyMostr + Mbg_ListBim_GMzyMostr), wage plus those benefits, and the run's
-- insurance shares.
-- 'D_B': the totals of those rows for the disk's header, with the kind's rates.
-- 'Select_P_D_M': per employee of place of service @ID_tbl (the caller adds the month): the
-- month's wage (Mbg_Karkard), cash and non-cash benefits, the taxable total the run stored
-- (its tbl_Aglm_Moh_Hog_Mal rows) and wage plus benefits.
CREATE PROCEDURE [Proc_Disk_Bime_Malyat]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max), @Rows nvarchar(max)
    SET @Rows = N'SELECT tbl_Aglm_Moh_Hog.ID_tbl_Aglm_Moh_Hog, tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
            tbl_TarafHesab.CodeMelli_TarafHesab, tbl_TarafHesab.National_TarafHesab, tbl_TarafHesab.Number_Bime_Karmand_TarafHesab, tbl_TarafHesab.Fathername_Karmand_TarafHesab,
            tbl_TarafHesab.Shomare_Shenasname_Karmand_TarafHesab, tbl_TarafHesab.BirthDay_TarafHesab, tbl_TarafHesab.Jensyat_Karmand_TarafHesab,
            tbl_TarafHesab.MadrakTahsily_Karmand_TarafHesab, tbl_TarafHesab.ChelPhone_TarafHesab, tbl_TarafHesab.Email_TarafHesab, tbl_TarafHesab.Address_Home_TarafHesab,
            tbl_TarafHesab.CodePosti_Home_TarafHesab, tbl_TarafHesab.Dt_Es, tbl_TarafHesab.Dt_Pay, tbl_TarafHesab.Typ_Mal,
            tbl_SharOstan.Name_SharOstan AS Name_SharOstan_Sodor, tbl_MshSzman.Nam_MshSzman, tbl_MshSzman.Cod_MshSzman, tbl_Bime.Nam_Bime,
            tbl_Sdr_Hkm.Dt_Sdr, tbl_Sdr_Hkm.Dt_TSdr, tbl_Sdr_Hkm.Type_Bime_Darayi, tbl_Sdr_Hkm.Type_Estekhdam, tbl_Sdr_Hkm.Type_Gard, tbl_Sdr_Hkm.Hog_PRoz_Bime,
            ISNULL(tbl_Sdr_Hkm.MblgHog_P_Roz, 0) AS MblgHog_P_Roz,
            ISNULL(tbl_Aglm_Sabt_Karkard.Karkard_K_Rz, 0) AS Karkard_K_Rz, ISNULL(tbl_Aglm_Sabt_Karkard.Karkard_Roz_Bim, 0) AS Karkard_Roz_Bim,
            ISNULL(tbl_Sdr_Hkm.MblgHog_P_Roz, 0) * ISNULL(tbl_Aglm_Sabt_Karkard.Karkard_K_Rz, 0) AS MblgHog_P_Mh,
            ISNULL(tbl_Aglm_Moh_Hog.Mbg_ListBim_MzyMostr, 0) + ISNULL(tbl_Aglm_Moh_Hog.Mbg_ListBim_GMzyMostr, 0) AS Mbg_ListBim_Mazaya,
            ISNULL(tbl_Sdr_Hkm.MblgHog_P_Roz, 0) * ISNULL(tbl_Aglm_Sabt_Karkard.Karkard_K_Rz, 0) + ISNULL(tbl_Aglm_Moh_Hog.Mbg_ListBim_MzyMostr, 0) + ISNULL(tbl_Aglm_Moh_Hog.Mbg_ListBim_GMzyMostr, 0) AS Mbg_ListBim_Mazaya1,
            ISNULL(tbl_Sdr_Hkm.MblgHog_P_Roz, 0) * ISNULL(tbl_Aglm_Sabt_Karkard.Karkard_K_Rz, 0) + ISNULL(tbl_Aglm_Moh_Hog.Mbg_ListBim_MzyMostr, 0) + ISNULL(tbl_Aglm_Moh_Hog.Mbg_ListBim_GMzyMostr, 0) AS Mbg_ListBim_Mazaya2,
            ISNULL(tbl_Aglm_Moh_Hog.Mbg_Sahm_Bimeshode, 0) AS Mbg_Sahm_Bimeshode, ISNULL(tbl_Aglm_Moh_Hog.Mbg_Bime_Darman, 0) AS Mbg_Bime_Darman,
            ISNULL(tbl_Aglm_Moh_Hog.Mbg_Bime_Karfrma, 0) AS Mbg_Bime_Karfrma, ISNULL(tbl_Aglm_Moh_Hog.Mbg_Bime_Bikary, 0) AS Mbg_Bime_Bikary,
            ISNULL(tbl_Aglm_Moh_Hog.Mbg_Karkard, 0) AS Mblg_Dastmozd_Mahane,
            ISNULL(tbl_Aglm_Moh_Hog.Mbg_MzyMostr, 0) + ISNULL(tbl_Aglm_Moh_Hog.Mbg_GMzyMostr_Nagdi, 0) + ISNULL(tbl_Aglm_Moh_Hog.Mbg_GMzyMostr_Geir_Nagdi, 0) AS Mblg_Mazayaye_Mahane,
            (SELECT ISNULL(SUM(m.Mbg), 0) FROM tbl_Aglm_Moh_Hog_Mal m WHERE m.ID_tbl_Aglm_Moh_Hog = tbl_Aglm_Moh_Hog.ID_tbl_Aglm_Moh_Hog) AS Mblg_Jam_Dastmozd_Va_Mazayaye_Mahane_Mashmol,
            ISNULL(tbl_Aglm_Moh_Hog.Mbg_Karkard, 0) + ISNULL(tbl_Aglm_Moh_Hog.Mbg_MzyMostr, 0) + ISNULL(tbl_Aglm_Moh_Hog.Mbg_GMzyMostr_Nagdi, 0) + ISNULL(tbl_Aglm_Moh_Hog.Mbg_GMzyMostr_Geir_Nagdi, 0) AS Mblg_Jam_Kol_Dastmozd_Va_Mazayaye_Mahane_Mashmol
        FROM tbl_Moh_Hog
        INNER JOIN tbl_Aglm_Moh_Hog ON tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog = tbl_Moh_Hog.ID_tbl_Moh_Hog
        INNER JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab
        LEFT JOIN tbl_SharOstan ON tbl_SharOstan.ID_tbl_SharOstan = tbl_TarafHesab.ID_tbl_SharOstan_Sd
        LEFT JOIN tbl_Sdr_Hkm ON tbl_Sdr_Hkm.ID_tbl_Sdr_Hkm = tbl_Aglm_Moh_Hog.ID_tbl_Sdr_Hkm
        LEFT JOIN tbl_MshSzman ON tbl_MshSzman.ID_tbl_MshSzman = tbl_Sdr_Hkm.ID_tbl_MshSzman
        LEFT JOIN tbl_Bime ON tbl_Bime.ID_tbl_Bime = tbl_Aglm_Moh_Hog.ID_tbl_Bime
        LEFT JOIN tbl_Aglm_Sabt_Karkard ON tbl_Aglm_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard = tbl_Aglm_Moh_Hog.ID_tbl_Aglm_Sabt_Karkard
        WHERE tbl_Moh_Hog.ID_tbl_SalMaly = @ID_tbl_SalMaly '
    IF @Type_Call_Proc = N'Select_P_D_B'
    BEGIN
        SET @Sql = @Rows + N' AND tbl_Aglm_Moh_Hog.ID_tbl_Bime = @ID_tbl ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_TarafHesab.Code_TarafHesab'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int, @ID_tbl bigint', @ID_tbl_SalMaly = @ID_tbl_SalMaly, @ID_tbl = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'D_B'
    BEGIN
        SET @Sql = N'SELECT COUNT(*) AS Countt, SUM(r.Karkard_K_Rz) AS Karkard_Rozane_Bime, ISNULL(SUM(r.MblgHog_P_Roz), 0) AS Mbg_Rozane_Bime,
                ISNULL(SUM(r.MblgHog_P_Mh), 0) AS Mbg_Mahane_Bime, ISNULL(SUM(r.Mbg_ListBim_Mazaya), 0) AS Mbg_Mazaya_Mahane_Bime, ISNULL(SUM(r.Mbg_ListBim_Mazaya1), 0) AS Mbg_Dastmozd_Mahane_Mashmol_Bime,
                ISNULL(SUM(r.Mbg_ListBim_Mazaya2), 0) AS Mbg_Dastmozd_Mahane_Mashmol_GMashmol_Bime, ISNULL(SUM(r.Mbg_Sahm_Bimeshode), 0) AS Mbg_Sahm_Bimeshode,
                ISNULL(SUM(r.Mbg_Bime_Karfrma), 0) AS Mbg_Bime_Karfrma, ISNULL(SUM(r.Mbg_Bime_Bikary), 0) AS Mbg_Bime_Bikary, ISNULL(MAX(r.Hog_PRoz_Bime), 0) AS Max_Hog_PRoz_Bime,
                ISNULL((SELECT Drsd_Bime_Darman FROM tbl_Bime WHERE ID_tbl_Bime = @ID_tbl), 0) AS Drsd_Bime_Darman,
                ISNULL((SELECT Drsd_Mashagel FROM tbl_Bime WHERE ID_tbl_Bime = @ID_tbl), 0) AS Drsd_Mashagel
            FROM (' + @Rows + N' AND tbl_Aglm_Moh_Hog.ID_tbl_Bime = @ID_tbl ' + ISNULL(@Where_Query, N'') + N') AS r'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int, @ID_tbl bigint', @ID_tbl_SalMaly = @ID_tbl_SalMaly, @ID_tbl = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'Select_P_D_M'
    BEGIN
        SET @Sql = @Rows + N' AND tbl_Sdr_Hkm.ID_tbl_Mhl_Khdmt = @ID_tbl ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_TarafHesab.Code_TarafHesab'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int, @ID_tbl bigint', @ID_tbl_SalMaly = @ID_tbl_SalMaly, @ID_tbl = @ID_tbl
        RETURN
    END
END
GO

-- One-off benefit and deduction sheets (frmMazaya_Kosorat_Gheyr_Mostamar). Only the branch the
-- payroll screens call. 'Load_Ghyr_Mzy_Kos_Rialy': sheet @ID_tbl, one row per employee with
-- the header.
CREATE PROCEDURE [Proc_tbl_Ksr_Ezf_Tld_Ghyr_Mzy_Kos]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    IF @Type_Call_Proc = N'Load_Ghyr_Mzy_Kos_Rialy'
    BEGIN
        SELECT tbl_Ghyr_Mzy_Kos_Rialy.*, tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy, tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_TarafHesab,
            tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab
        FROM tbl_Ghyr_Mzy_Kos_Rialy
        INNER JOIN tbl_Aglm_Ghyr_Mzy_Kos_Rialy ON tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy = tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_TarafHesab
        WHERE tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy = @ID_tbl
        ORDER BY tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy
        RETURN
    END
END
GO
