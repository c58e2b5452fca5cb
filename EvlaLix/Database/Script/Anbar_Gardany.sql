-- Stored procedures of the warehouse screens (src/Anbar_Gardany: stocktaking, consumption,
-- transfers between warehouses, dispatch, cost recalculation) and the goods turnover that the
-- schema lacks. Run after CyvivanT_Database.sql, batch by batch (split on GO).
-- Factors sends @Type_Call_Proc, @ID_tbl_SalMaly, @ID_tbl and @Where_Query.

-- Stocktaking (frmAnbar_Gardany, frmList_Anbar_Gardany: tbl_Anb_G with its rows in
-- tbl_F_Aglm_Anb_G). The caller sends @Type_Call_Proc, @Where_Query, @ID_tbl_Anb_G, @ID_tbl_Anbar
-- and @ID_tbl_SalMaly.
-- Show_Kala: the goods of warehouse @ID_tbl_Anbar (its ID in the goods' ID_tbl_AnbarHa, joined by
-- '-') with their main unit and their stock there in the year (Mnd_Kala: the year's opening stock
-- in tbl_TF_Kala and the quantities of the item rows in tbl_F_Aglm that came in minus those that
-- went out, as Proc_Mnd_Kala counts them);
-- Tag, Sh1, Sh2 and Sh3 start empty. @Where_Query is the caller's ' where (...) order by ...'
-- on these columns.
-- Load_AnabarGardany / Print_AnabarGardany / Print_Tag: count @ID_tbl_Anb_G, one row per counted
-- line, each repeating the header with the names of its warehouse, group, searched goods,
-- responsible party and user.
-- List_AnabarGardany: the counts of the year, newest first; @Where_Query adds ' AND(...)'.
CREATE PROCEDURE [Proc_tbl_Anb_G]
    @Type_Call_Proc nvarchar(100),
    @Where_Query nvarchar(max) = N'',
    @ID_tbl_Anb_G bigint = 0,
    @ID_tbl_Anbar int = 0,
    @ID_tbl_SalMaly int = 0
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    -- The goods to count in the warehouse with their stock.
    IF @Type_Call_Proc = N'Show_Kala'
    BEGIN
        SET @Sql = N'SELECT * FROM (SELECT tbl_Kala.ID_tbl_Kala, tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tbl_Kala.ID_tbl_G_Tee, tbl_Anbar.ID_tbl_Anbar, tbl_Anbar.Name_Anbar,
            (SELECT MIN(z.ID_tblVahede_Asli) FROM tbl_Zarayeb z WHERE z.ID_tbl_Kala = tbl_Kala.ID_tbl_Kala) AS ID_tblVahede_Kala,
            (SELECT v.Vahede_Name FROM tblVahede_Kala v WHERE v.ID_tblVahede_Kala = (SELECT MIN(z.ID_tblVahede_Asli) FROM tbl_Zarayeb z WHERE z.ID_tbl_Kala = tbl_Kala.ID_tbl_Kala)) AS Vahede_Name,
            (SELECT ISNULL(SUM(CASE
                WHEN a.Type_tbl_F IN (N''tbl_F_Kh'', N''tbl_FBB'', N''tbl_Am_D_Nz_Ma'', N''tbl_EAnb_Up'', N''Ezafi_Anbar'', N''tbl_Daryaft_Tld'', N''tbl_Daryaft_Tld_Sofaresh'', N''tbl_DS_Tld'', N''tbl_TK_Tld_Dr'') THEN ISNULL(a.Tedad, 0)
                WHEN a.Type_tbl_F IN (N''tbl_FF'', N''tbl_BB'', N''tbl_Z'', N''tbl_BAm_D_Nz_Ma'', N''tbl_EAnb_Down'', N''Kasr_Anbar'', N''tbl_Send_Tld'', N''tbl_Send_Tld_Sofaresh'', N''tbl_Masraf'', N''tbl_BS_Tld'', N''tbl_TK_Tld_snd'') THEN 0 - ISNULL(a.Tedad, 0)
                ELSE 0 END), 0)
                FROM tbl_F_Aglm a WHERE a.ID_tbl_Kala = tbl_Kala.ID_tbl_Kala AND a.ID_tbl_Anbar = @ID_tbl_Anbar AND a.ID_tbl_SalMaly = @ID_tbl_SalMaly AND a.Spnd_tbl_F = 0)
                + (SELECT ISNULL(SUM(t.Avl_Td_Kala), 0) FROM tbl_TF_Kala t WHERE t.ID_tbl_Kala = tbl_Kala.ID_tbl_Kala AND t.ID_tbl_Anbar = @ID_tbl_Anbar AND t.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS Mnd_Kala,
            N'''' AS Tag, N'''' AS Sh1, N'''' AS Sh2, N'''' AS Sh3
            FROM tbl_Kala
            INNER JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = @ID_tbl_Anbar
            WHERE N''-'' + ISNULL(tbl_Kala.ID_tbl_AnbarHa, N'''') + N''-'' LIKE N''%-'' + CAST(@ID_tbl_Anbar AS nvarchar(20)) + N''-%'') Kala ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl_Anbar int, @ID_tbl_SalMaly int', @ID_tbl_Anbar = @ID_tbl_Anbar, @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- A saved count with its lines (the form, its prints and the tag print).
    IF @Type_Call_Proc = N'Load_AnabarGardany' OR @Type_Call_Proc = N'Print_AnabarGardany' OR @Type_Call_Proc = N'Print_Tag'
    BEGIN
        SELECT tbl_Anb_G.ID_tbl_Anb_G, tbl_Anb_G.ID_tbl_Anbar, tbl_Anb_G.ID_tbl_G_Tee, tbl_Anb_G.ID_tbl_Kala_Search_Ba_Kala, tbl_Anb_G.ID_tbl_TarafHesab,
            tbl_Anb_G.Min_Mnd_Kala, tbl_Anb_G.Dc, tbl_Anb_G.Dt, tbl_Anb_G.Dt_C, tbl_Anb_G.Tm_C, tbl_Anb_G.cmbCheck_Sh_Kala,
            ISNULL(tbl_Anb_G.ID_tbl_S1_Kasr, 0) AS ID_tbl_S1_Kasr, ISNULL(tbl_Anb_G.ID_tbl_S1_Ezafi, 0) AS ID_tbl_S1_Ezafi, tbl_Anb_G.ID_tbl_SalMaly, tbl_Anb_G.ID_tbl_Users,
            tbl_Anbar.Name_Anbar, tbl_G_Tee.Ful_Bach_Nam, Kala_Search.Name_Kala AS Search_Ba_Name_Kala,
            tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_Users.Username,
            tbl_F_Aglm_Anb_G.ID_tbl_F_Aglm_Anb_G, tbl_F_Aglm_Anb_G.ID_tbl_Kala, tbl_F_Aglm_Anb_G.ID_tblVahede_Kala, tbl_F_Aglm_Anb_G.Tag,
            tbl_F_Aglm_Anb_G.Mnd_Kala_In_Sys, tbl_F_Aglm_Anb_G.Sh1, tbl_F_Aglm_Anb_G.Sh2, tbl_F_Aglm_Anb_G.Sh3, tbl_F_Aglm_Anb_G.Diff_Mnd_Kala,
            tbl_F_Aglm_Anb_G.Check_Sh_Kala, tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tblVahede_Kala.Vahede_Name
        FROM tbl_Anb_G
        INNER JOIN tbl_F_Aglm_Anb_G ON tbl_F_Aglm_Anb_G.ID_tbl_Anb_G = tbl_Anb_G.ID_tbl_Anb_G
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm_Anb_G.ID_tbl_Kala
        LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm_Anb_G.ID_tblVahede_Kala
        LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_Anb_G.ID_tbl_Anbar
        LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Anb_G.ID_tbl_G_Tee
        LEFT JOIN tbl_Kala Kala_Search ON Kala_Search.ID_tbl_Kala = tbl_Anb_G.ID_tbl_Kala_Search_Ba_Kala
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Anb_G.ID_tbl_TarafHesab
        LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Anb_G.ID_tbl_Users
        WHERE tbl_Anb_G.ID_tbl_Anb_G = @ID_tbl_Anb_G
        ORDER BY tbl_F_Aglm_Anb_G.ID_tbl_F_Aglm_Anb_G
        RETURN
    END
    -- The list of counts.
    IF @Type_Call_Proc = N'List_AnabarGardany'
    BEGIN
        SET @Sql = N'SELECT tbl_Anb_G.ID_tbl_Anb_G, tbl_Anb_G.Dt, tbl_Anb_G.Dc, tbl_Anb_G.ID_tbl_Anbar, tbl_Anb_G.ID_tbl_TarafHesab, tbl_Anb_G.ID_tbl_S1_Kasr, tbl_Anb_G.ID_tbl_S1_Ezafi,
            tbl_Anbar.Name_Anbar, tbl_TarafHesab.Name_TarafHesab, tbl_Users.Username
            FROM tbl_Anb_G
            LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_Anb_G.ID_tbl_Anbar
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Anb_G.ID_tbl_TarafHesab
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Anb_G.ID_tbl_Users
            WHERE tbl_Anb_G.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Anb_G.ID_tbl_Anb_G DESC'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Consumption slips (frmMasraf, frmList_Masraf: tbl_Masraf with its rows in tbl_F_Aglm,
-- Type_tbl_F = 'tbl_Masraf'); the expense account's names come from the chart by code.
-- Last_N: the last slip number of the year (LastNumber_Masraf; empty when the year has none).
-- Load_Dt: slip @ID_tbl with its account names.
-- Load_Aglam: the rows of slip @ID_tbl with their goods' names, in order.
-- Select_ID_tbl_F_Aglm: the newest row of slip @ID_tbl.
-- List_Masraf: the slips of the year, newest first; @Where_Query is '<top clause>@<conditions>'.
-- Load_Masraf: one row per item row of the slips that @Where_Query picks (' and tbl_Masraf....'),
-- each repeating its slip, for the prints and the detailed export.
CREATE PROCEDURE [Proc_tbl_Masraf]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Top nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Names nvarchar(max)
    SET @Names = N'(SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Masraf.Cd_Moen_Masraf) AS Nam_Moen_Masraf,
        (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Masraf.Cd_Tafsl_Masraf) AS Nam_Tafsl_Masraf, tbl_Users.Username'
    -- The last slip number.
    IF @Type_Call_Proc = N'Last_N'
    BEGIN
        SELECT MAX(N_Masraf) AS LastNumber_Masraf FROM tbl_Masraf WHERE ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The slip header.
    IF @Type_Call_Proc = N'Load_Dt'
    BEGIN
        SET @Sql = N'SELECT tbl_Masraf.*, ' + @Names + N' FROM tbl_Masraf
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Masraf.ID_tbl_Users
            WHERE tbl_Masraf.ID_tbl_Masraf = @ID_tbl'
        EXEC sp_executesql @Sql, N'@ID_tbl bigint', @ID_tbl = @ID_tbl
        RETURN
    END
    -- The slip's item rows.
    IF @Type_Call_Proc = N'Load_Aglam'
    BEGIN
        SELECT tbl_F_Aglm.*, tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tbl_Anbar.Name_Anbar, tblVahede_Kala.Vahede_Name
        FROM tbl_F_Aglm
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
        LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
        LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
        WHERE tbl_F_Aglm.ID_tbl_F = @ID_tbl AND tbl_F_Aglm.Type_tbl_F = N'tbl_Masraf'
        ORDER BY tbl_F_Aglm.ID_tbl_F_Aglm
        RETURN
    END
    -- The row just saved.
    IF @Type_Call_Proc = N'Select_ID_tbl_F_Aglm'
    BEGIN
        SELECT TOP 1 ID_tbl_F_Aglm FROM tbl_F_Aglm WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_Masraf' ORDER BY ID_tbl_F_Aglm DESC
        RETURN
    END
    -- The slip list.
    IF @Type_Call_Proc = N'List_Masraf'
    BEGIN
        SET @Top = N''
        SET @Cond = ISNULL(@Where_Query, N'')
        IF CHARINDEX(N'@', @Cond) > 0
        BEGIN
            SET @Top = LEFT(@Cond, CHARINDEX(N'@', @Cond) - 1)
            SET @Cond = SUBSTRING(@Cond, CHARINDEX(N'@', @Cond) + 1, LEN(@Cond))
        END
        SET @Sql = N'SELECT ' + @Top + N' tbl_Masraf.*, ' + @Names + N' FROM tbl_Masraf
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Masraf.ID_tbl_Users
            WHERE tbl_Masraf.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N' ORDER BY tbl_Masraf.N_Masraf DESC'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The slips with their item rows.
    IF @Type_Call_Proc = N'Load_Masraf'
    BEGIN
        SET @Sql = N'SELECT tbl_Masraf.*, ' + @Names + N', tbl_F_Aglm.ID_tbl_F_Aglm, tbl_F_Aglm.ID_tbl_Kala, tbl_F_Aglm.ID_tbl_Anbar, tbl_F_Aglm.ID_tblVahede_Kala,
            tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Sadere, tbl_F_Aglm.Mablagh_Sadere,
            tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tbl_Anbar.Name_Anbar, tblVahede_Kala.Vahede_Name
            FROM tbl_Masraf
            INNER JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_Masraf.ID_tbl_Masraf AND tbl_F_Aglm.Type_tbl_F = N''tbl_Masraf''
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Masraf.ID_tbl_Users
            WHERE tbl_Masraf.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Masraf.N_Masraf, tbl_F_Aglm.ID_tbl_F_Aglm'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Transfers between warehouses (frmEntegal_Beyn_Anbar: tbl_EAnb; each item leaves the source
-- warehouse on a 'tbl_EAnb_Down' row and enters the destination on a 'tbl_EAnb_Up' row of tbl_F_Aglm).
-- Last_N: the last transfer number of the year (LastNumber_EAnb; empty when the year has none).
-- Load_Dt: transfer @ID_tbl, one row per item (its 'tbl_EAnb_Up' row) with the goods' names.
CREATE PROCEDURE [Proc_tbl_EAnb]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    -- The last transfer number.
    IF @Type_Call_Proc = N'Last_N'
    BEGIN
        SELECT MAX(N_EAnb) AS LastNumber_EAnb FROM tbl_EAnb WHERE ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The transfer with its items.
    IF @Type_Call_Proc = N'Load_Dt'
    BEGIN
        SELECT tbl_EAnb.*, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_F_Aglm.ID_tbl_Kala, tbl_F_Aglm.ID_tblVahede_Kala, tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare, tbl_F_Aglm.Tedad,
            tbl_Kala.Name_Kala, tbl_Kala.Code_Kala
        FROM tbl_EAnb
        INNER JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_EAnb.ID_tbl_EAnb AND tbl_F_Aglm.Type_tbl_F = N'tbl_EAnb_Up'
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
        WHERE tbl_EAnb.ID_tbl_EAnb = @ID_tbl
        ORDER BY tbl_F_Aglm.ID_tbl_F_Aglm
        RETURN
    END
END
GO

-- Dispatches of invoices (frmErsal_Factor, frmList_Ersal: tbl_Ers with its rows in tbl_Ers_Aglm,
-- each naming the invoice (ID_tbl_F, Type_Factor_EN) and the item it carries).
-- Last_N: the last dispatch number of the year (LastNumber_Ers; empty when the year has none).
-- Load_Dt: one row per dispatched item of the dispatches that @Where_Query picks
-- ('<top clause>@<conditions>', e.g. '@AND tbl_Ers.ID_tbl_Ers=5'), each repeating its dispatch with
-- the names of its vehicle (Nm_Khod), sender, receiver, goods, warehouse, unit and user.
-- List_Ers: the dispatches (one row each) whose items match @Where_Query (same form), newest first.
CREATE PROCEDURE [Proc_tbl_Ers]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Top nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @From nvarchar(max)
    -- The last dispatch number.
    IF @Type_Call_Proc = N'Last_N'
    BEGIN
        SELECT MAX(Number_Ers) AS LastNumber_Ers FROM tbl_Ers WHERE ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    SET @Top = N''
    SET @Cond = ISNULL(@Where_Query, N'')
    IF CHARINDEX(N'@', @Cond) > 0
    BEGIN
        SET @Top = LEFT(@Cond, CHARINDEX(N'@', @Cond) - 1)
        SET @Cond = SUBSTRING(@Cond, CHARINDEX(N'@', @Cond) + 1, LEN(@Cond))
    END
    SET @From = N' FROM tbl_Ers
        LEFT JOIN tbl_Ers_Aglm ON tbl_Ers_Aglm.ID_tbl_Ers = tbl_Ers.ID_tbl_Ers
        LEFT JOIN tbl_Khod ON tbl_Khod.ID_tbl_Khod = tbl_Ers.ID_tbl_Khod
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Ers.ID_tbl_Taraf_Fers
        LEFT JOIN tbl_TarafHesab tbl_TarafHesab1 ON tbl_TarafHesab1.ID_tbl_TarafHesab = tbl_Ers.ID_tbl_Taraf_Gir
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_Ers_Aglm.ID_tbl_Kala
        LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_Ers_Aglm.ID_tbl_Anbar
        LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_Ers_Aglm.ID_tblVahede_Kala
        LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Ers.ID_tbl_Users
        WHERE tbl_Ers.ID_tbl_SalMaly = @ID_tbl_SalMaly '
    -- The dispatched items.
    IF @Type_Call_Proc = N'Load_Dt'
    BEGIN
        SET @Sql = N'SELECT ' + @Top + N' tbl_Ers.*, tbl_Ers_Aglm.ID_tbl_Ers_Aglm, tbl_Ers_Aglm.ID_tbl_F, tbl_Ers_Aglm.Type_Factor_EN, tbl_Ers_Aglm.Type_Factor_PA,
            tbl_Ers_Aglm.ID_tbl_Kala, tbl_Ers_Aglm.ID_tbl_Anbar, tbl_Ers_Aglm.ID_tblVahede_Kala, tbl_Ers_Aglm.V_Asl, tbl_Ers_Aglm.V_Fare, tbl_Ers_Aglm.Tedad,
            tbl_Ers_Aglm.Tedad_Ers, tbl_Ers_Aglm.Tedad_Bar, tbl_Ers_Aglm.ID_tbl_F_Aglm, tbl_Khod.Nm_Khod, tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_TahvilDahande,
            tbl_TarafHesab1.Name_TarafHesab AS Name_TarafHesab_TahvilGirande, tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tbl_Anbar.Name_Anbar, tblVahede_Kala.Vahede_Name, tbl_Users.Username'
            + @From + @Cond + N' ORDER BY tbl_Ers.Number_Ers, tbl_Ers_Aglm.ID_tbl_Ers_Aglm'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The dispatch list.
    IF @Type_Call_Proc = N'List_Ers'
    BEGIN
        SET @Sql = N'SELECT ' + @Top + N' tbl_Ers.ID_tbl_Ers, tbl_Ers.Number_Ers, tbl_Ers.Dt_Ers, tbl_Ers.Tm_Ers, tbl_Ers.Dc_Ers, tbl_Ers.J_Vz_Ers, tbl_Ers.J_Haj_Ers,
            tbl_Ers.Dt_Dryft, tbl_Ers.Tm_Dryft, tbl_Ers.ID_tbl_Users, tbl_Khod.Nm_Khod, tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_TahvilDahande,
            tbl_TarafHesab1.Name_TarafHesab AS Name_TarafHesab_TahvilGirande, tbl_Users.Username
            FROM tbl_Ers
            LEFT JOIN tbl_Khod ON tbl_Khod.ID_tbl_Khod = tbl_Ers.ID_tbl_Khod
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Ers.ID_tbl_Taraf_Fers
            LEFT JOIN tbl_TarafHesab tbl_TarafHesab1 ON tbl_TarafHesab1.ID_tbl_TarafHesab = tbl_Ers.ID_tbl_Taraf_Gir
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Ers.ID_tbl_Users
            WHERE tbl_Ers.ID_tbl_Ers IN (SELECT tbl_Ers.ID_tbl_Ers' + @From + @Cond + N') ORDER BY tbl_Ers.Number_Ers DESC'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO
-- Cost recalculation (frmReCreate_Bah_Kala). Bah_Kala: every stock movement of goods @ID_tbl_Kala in
-- the year, one row per item row, for the cost chain: the opening balance (tbl_TF_Kala, dated by the
-- year's opening voucher, Type_tbl_F 'Eftetahye', ID_tbl_F_Aglm 0), purchases, sales returns, purchase
-- returns, sales, waste, consignments in and back, stocktaking shortages and surpluses (Kasr_Anbar,
-- Ezafi_Anbar), production receipts and sends, custom ones too, and the single-stage productions'
-- material and product rows (tbl_TK_Tld_snd, tbl_TK_Tld_Dr, filtered as the sends are). Each row gives Datee (its header's
-- date), ID_tbl (its header), Tedad, Fi and M_Kol (its price and amount), the stored cost snapshot
-- (Mnd_Megdar, Mnd_Fi, Mnd_Mablagh, Tedad_Sadere, Fi_Sadere), Name_Kala and N_F / N_AM (the header's
-- number); the lines of a suspended invoice (Spnd_tbl_F) are no movement. @where is thirteen
-- '<conditions>@' parts, one per source in that order, then the caller's 'order by t...'.
CREATE PROCEDURE [Proc_Kala1]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl_Users bigint = 0,
    @ID_tbl_Kala bigint = 0,
    @ID_tbl_Anbar int = NULL,
    @where nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Rest nvarchar(max)
    DECLARE @W0 nvarchar(max)
    DECLARE @W1 nvarchar(max)
    DECLARE @W2 nvarchar(max)
    DECLARE @W3 nvarchar(max)
    DECLARE @W4 nvarchar(max)
    DECLARE @W5 nvarchar(max)
    DECLARE @W6 nvarchar(max)
    DECLARE @W7 nvarchar(max)
    DECLARE @W8 nvarchar(max)
    DECLARE @W9 nvarchar(max)
    DECLARE @W10 nvarchar(max)
    DECLARE @W11 nvarchar(max)
    DECLARE @W12 nvarchar(max)
    -- The movements of the goods.
    IF @Type_Call_Proc = N'Bah_Kala'
    BEGIN
        SET @Rest = ISNULL(@where, N'')
        SET @W0 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
        SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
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
        SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
        SET @W7 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
        SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
        SET @W8 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
        SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
        SET @W9 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
        SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
        SET @W10 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
        SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
        SET @W11 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
        SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
        SET @W12 = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
        SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
        SET @Sql = N'SELECT * FROM (SELECT N''Eftetahye'' AS Type_tbl_F, 0 AS ID_tbl, 0 AS ID_tbl_F_Aglm, tbl_S1.Date_S1 AS Datee,
            tbl_TF_Kala.Avl_Td_Kala AS Tedad, tbl_TF_Kala.Avl_Fi_Kala AS Fi, ISNULL(tbl_TF_Kala.Avl_Td_Kala, 0) * ISNULL(tbl_TF_Kala.Avl_Fi_Kala, 0) AS M_Kol,
            tbl_TF_Kala.Avl_Td_Kala AS Mnd_Megdar, tbl_TF_Kala.Avl_Fi_Kala AS Mnd_Fi, ISNULL(tbl_TF_Kala.Avl_Td_Kala, 0) * ISNULL(tbl_TF_Kala.Avl_Fi_Kala, 0) AS Mnd_Mablagh,
            0 AS Tedad_Sadere, 0 AS Fi_Sadere, tbl_Kala.Name_Kala, 0 AS N_F, 0 AS N_AM
            FROM tbl_TF_Kala
            INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_SalMaly = tbl_TF_Kala.ID_tbl_SalMaly AND tbl_S1.Type_ES1 = N''Eftetahye''
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_TF_Kala.ID_tbl_Kala
            WHERE tbl_TF_Kala.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @W0
            + N' UNION ALL SELECT tbl_F_Aglm.Type_tbl_F, tbl_F_Aglm.ID_tbl_F, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_F_Kh.Date_F_Kh, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Ba_Haz,
            ISNULL(tbl_F_Aglm.Tedad, 0) * ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0), tbl_F_Aglm.Mnd_Megdar, tbl_F_Aglm.Mnd_Fi, tbl_F_Aglm.Mnd_Mablagh, tbl_F_Aglm.Tedad_Sadere, tbl_F_Aglm.Fi_Sadere,
            tbl_Kala.Name_Kala, tbl_F_Kh.N_F_Kh AS N_F, 0 AS N_AM FROM tbl_F_Aglm
            INNER JOIN tbl_F_Kh ON tbl_F_Kh.ID_tbl_F_Kh = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F IN (N''tbl_F_Kh'')
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            WHERE tbl_F_Aglm.ID_tbl_SalMaly = @ID_tbl_SalMaly AND tbl_F_Aglm.Spnd_tbl_F = 0 ' + @W1
            + N' UNION ALL SELECT tbl_F_Aglm.Type_tbl_F, tbl_F_Aglm.ID_tbl_F, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_FBB.Dt_FBB, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Ba_Haz,
            ISNULL(tbl_F_Aglm.Tedad, 0) * ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0), tbl_F_Aglm.Mnd_Megdar, tbl_F_Aglm.Mnd_Fi, tbl_F_Aglm.Mnd_Mablagh, tbl_F_Aglm.Tedad_Sadere, tbl_F_Aglm.Fi_Sadere,
            tbl_Kala.Name_Kala, tbl_FBB.N_FBB AS N_F, 0 AS N_AM FROM tbl_F_Aglm
            INNER JOIN tbl_FBB ON tbl_FBB.ID_tbl_FBB = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F IN (N''tbl_FBB'')
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            WHERE tbl_F_Aglm.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @W2
            + N' UNION ALL SELECT tbl_F_Aglm.Type_tbl_F, tbl_F_Aglm.ID_tbl_F, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_BB.Dte_BB, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Ba_Haz,
            ISNULL(tbl_F_Aglm.Tedad, 0) * ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0), tbl_F_Aglm.Mnd_Megdar, tbl_F_Aglm.Mnd_Fi, tbl_F_Aglm.Mnd_Mablagh, tbl_F_Aglm.Tedad_Sadere, tbl_F_Aglm.Fi_Sadere,
            tbl_Kala.Name_Kala, tbl_BB.N_BB AS N_F, 0 AS N_AM FROM tbl_F_Aglm
            INNER JOIN tbl_BB ON tbl_BB.ID_tbl_BB = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F IN (N''tbl_BB'')
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            WHERE tbl_F_Aglm.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @W3
            + N' UNION ALL SELECT tbl_F_Aglm.Type_tbl_F, tbl_F_Aglm.ID_tbl_F, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_FF.Dt_F, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Ba_Haz,
            ISNULL(tbl_F_Aglm.Tedad, 0) * ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0), tbl_F_Aglm.Mnd_Megdar, tbl_F_Aglm.Mnd_Fi, tbl_F_Aglm.Mnd_Mablagh, tbl_F_Aglm.Tedad_Sadere, tbl_F_Aglm.Fi_Sadere,
            tbl_Kala.Name_Kala, tbl_FF.N_F AS N_F, 0 AS N_AM FROM tbl_F_Aglm
            INNER JOIN tbl_FF ON tbl_FF.ID_tbl_FF = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F IN (N''tbl_FF'')
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            WHERE tbl_F_Aglm.ID_tbl_SalMaly = @ID_tbl_SalMaly AND tbl_F_Aglm.Spnd_tbl_F = 0 ' + @W4
            + N' UNION ALL SELECT tbl_F_Aglm.Type_tbl_F, tbl_F_Aglm.ID_tbl_F, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_Z.Dt_Z, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Ba_Haz,
            ISNULL(tbl_F_Aglm.Tedad, 0) * ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0), tbl_F_Aglm.Mnd_Megdar, tbl_F_Aglm.Mnd_Fi, tbl_F_Aglm.Mnd_Mablagh, tbl_F_Aglm.Tedad_Sadere, tbl_F_Aglm.Fi_Sadere,
            tbl_Kala.Name_Kala, tbl_Z.N_Z AS N_F, 0 AS N_AM FROM tbl_F_Aglm
            INNER JOIN tbl_Z ON tbl_Z.ID_tbl_Z = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F IN (N''tbl_Z'')
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            WHERE tbl_F_Aglm.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @W5
            + N' UNION ALL SELECT tbl_F_Aglm.Type_tbl_F, tbl_F_Aglm.ID_tbl_F, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_Am_D_Nz_Ma.Dt_AM, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Ba_Haz,
            ISNULL(tbl_F_Aglm.Tedad, 0) * ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0), tbl_F_Aglm.Mnd_Megdar, tbl_F_Aglm.Mnd_Fi, tbl_F_Aglm.Mnd_Mablagh, tbl_F_Aglm.Tedad_Sadere, tbl_F_Aglm.Fi_Sadere,
            tbl_Kala.Name_Kala, tbl_Am_D_Nz_Ma.N_AM AS N_F, tbl_Am_D_Nz_Ma.N_AM AS N_AM FROM tbl_F_Aglm
            INNER JOIN tbl_Am_D_Nz_Ma ON tbl_Am_D_Nz_Ma.ID_tbl_Am_D_Nz_Ma = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F IN (N''tbl_Am_D_Nz_Ma'')
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            WHERE tbl_F_Aglm.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @W6
            + N' UNION ALL SELECT tbl_F_Aglm.Type_tbl_F, tbl_F_Aglm.ID_tbl_F, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_BAm_D_Nz_Ma.Dt_AM, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Ba_Haz,
            ISNULL(tbl_F_Aglm.Tedad, 0) * ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0), tbl_F_Aglm.Mnd_Megdar, tbl_F_Aglm.Mnd_Fi, tbl_F_Aglm.Mnd_Mablagh, tbl_F_Aglm.Tedad_Sadere, tbl_F_Aglm.Fi_Sadere,
            tbl_Kala.Name_Kala, tbl_BAm_D_Nz_Ma.N_AM AS N_F, tbl_BAm_D_Nz_Ma.N_AM AS N_AM FROM tbl_F_Aglm
            INNER JOIN tbl_BAm_D_Nz_Ma ON tbl_BAm_D_Nz_Ma.ID_tbl_BAm_D_Nz_Ma = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F IN (N''tbl_BAm_D_Nz_Ma'')
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            WHERE tbl_F_Aglm.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @W7
            + N' UNION ALL SELECT tbl_F_Aglm.Type_tbl_F, tbl_F_Aglm.ID_tbl_F, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_Anb_G.Dt, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Ba_Haz,
            ISNULL(tbl_F_Aglm.Tedad, 0) * ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0), tbl_F_Aglm.Mnd_Megdar, tbl_F_Aglm.Mnd_Fi, tbl_F_Aglm.Mnd_Mablagh, tbl_F_Aglm.Tedad_Sadere, tbl_F_Aglm.Fi_Sadere,
            tbl_Kala.Name_Kala, tbl_Anb_G.ID_tbl_Anb_G AS N_F, 0 AS N_AM FROM tbl_F_Aglm
            INNER JOIN tbl_Anb_G ON tbl_Anb_G.ID_tbl_Anb_G = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F IN (N''Kasr_Anbar'', N''Ezafi_Anbar'')
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            WHERE tbl_F_Aglm.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @W8
            + N' UNION ALL SELECT tbl_F_Aglm.Type_tbl_F, tbl_F_Aglm.ID_tbl_F, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_Daryaft_Tld.Dt_Daryaft_Tld, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Ba_Haz,
            ISNULL(tbl_F_Aglm.Tedad, 0) * ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0), tbl_F_Aglm.Mnd_Megdar, tbl_F_Aglm.Mnd_Fi, tbl_F_Aglm.Mnd_Mablagh, tbl_F_Aglm.Tedad_Sadere, tbl_F_Aglm.Fi_Sadere,
            tbl_Kala.Name_Kala, tbl_Daryaft_Tld.Number_Daryaft_Tld AS N_F, 0 AS N_AM FROM tbl_F_Aglm
            INNER JOIN tbl_Daryaft_Tld ON tbl_Daryaft_Tld.ID_tbl_Daryaft_Tld = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F IN (N''tbl_Daryaft_Tld'')
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            WHERE tbl_F_Aglm.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @W9
            + N' UNION ALL SELECT tbl_F_Aglm.Type_tbl_F, tbl_F_Aglm.ID_tbl_F, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_Send_Tld.Dt_Send_Tld, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Ba_Haz,
            ISNULL(tbl_F_Aglm.Tedad, 0) * ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0), tbl_F_Aglm.Mnd_Megdar, tbl_F_Aglm.Mnd_Fi, tbl_F_Aglm.Mnd_Mablagh, tbl_F_Aglm.Tedad_Sadere, tbl_F_Aglm.Fi_Sadere,
            tbl_Kala.Name_Kala, tbl_Send_Tld.Number_Send_Tld AS N_F, 0 AS N_AM FROM tbl_F_Aglm
            INNER JOIN tbl_Send_Tld ON tbl_Send_Tld.ID_tbl_Send_Tld = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F IN (N''tbl_Send_Tld'')
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            WHERE tbl_F_Aglm.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @W10
            + N' UNION ALL SELECT tbl_F_Aglm.Type_tbl_F, tbl_F_Aglm.ID_tbl_F, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_Daryaft_Tld_Sofaresh.Dt_Daryaft_Tld_Sofaresh, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Ba_Haz,
            ISNULL(tbl_F_Aglm.Tedad, 0) * ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0), tbl_F_Aglm.Mnd_Megdar, tbl_F_Aglm.Mnd_Fi, tbl_F_Aglm.Mnd_Mablagh, tbl_F_Aglm.Tedad_Sadere, tbl_F_Aglm.Fi_Sadere,
            tbl_Kala.Name_Kala, tbl_Daryaft_Tld_Sofaresh.Number_Daryaft_Tld_Sofaresh AS N_F, 0 AS N_AM FROM tbl_F_Aglm
            INNER JOIN tbl_Daryaft_Tld_Sofaresh ON tbl_Daryaft_Tld_Sofaresh.ID_tbl_Daryaft_Tld_Sofaresh = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F IN (N''tbl_Daryaft_Tld_Sofaresh'')
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            WHERE tbl_F_Aglm.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @W11
            + N' UNION ALL SELECT tbl_F_Aglm.Type_tbl_F, tbl_F_Aglm.ID_tbl_F, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_Send_Tld_Sofaresh.Dt_Begin, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Ba_Haz,
            ISNULL(tbl_F_Aglm.Tedad, 0) * ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0), tbl_F_Aglm.Mnd_Megdar, tbl_F_Aglm.Mnd_Fi, tbl_F_Aglm.Mnd_Mablagh, tbl_F_Aglm.Tedad_Sadere, tbl_F_Aglm.Fi_Sadere,
            tbl_Kala.Name_Kala, tbl_Send_Tld_Sofaresh.Number_Send_Tld_Sofaresh AS N_F, 0 AS N_AM FROM tbl_F_Aglm
            INNER JOIN tbl_Send_Tld_Sofaresh ON tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F IN (N''tbl_Send_Tld_Sofaresh'')
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            WHERE tbl_F_Aglm.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @W12
            + N' UNION ALL SELECT tbl_F_Aglm.Type_tbl_F, tbl_F_Aglm.ID_tbl_F, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_TK_Tld.Dt_TK_Tld, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Ba_Haz,
            ISNULL(tbl_F_Aglm.Tedad, 0) * ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0), tbl_F_Aglm.Mnd_Megdar, tbl_F_Aglm.Mnd_Fi, tbl_F_Aglm.Mnd_Mablagh, tbl_F_Aglm.Tedad_Sadere, tbl_F_Aglm.Fi_Sadere,
            tbl_Kala.Name_Kala, tbl_TK_Tld.Number_TK_Tld AS N_F, 0 AS N_AM FROM tbl_F_Aglm
            INNER JOIN tbl_TK_Tld ON tbl_TK_Tld.ID_tbl_TK_Tld = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F IN (N''tbl_TK_Tld_snd'', N''tbl_TK_Tld_Dr'')
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            WHERE tbl_F_Aglm.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + REPLACE(@W10, N'Dt_Send_Tld', N'Dt_TK_Tld')
            + N') t ' + @Rest
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Goods turnover (fmKala, frmTaminKonandegan_Anbar). R_V_S: the item rows (tbl_F_Aglm) of the year
-- with their goods, group, warehouse and unit names, the date (Datee) and number (N_Sanad) of the
-- document each belongs to (by Type_tbl_F). @Where_Query is '<conditions>@<conditions>@<order by>':
-- the first part filters the rows (on tbl_Kala and Type_tbl_F), the second the result t, the third
-- orders it ('order by t.ID_tbl_F_Aglm').
CREATE PROCEDURE [Proc_R_V_S_Kala]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Cond2 nvarchar(max)
    DECLARE @Order nvarchar(max)
    -- The movements.
    IF @Type_Call_Proc = N'R_V_S'
    BEGIN
        SET @Cond = ISNULL(@Where_Query, N'')
        SET @Cond2 = N''
        SET @Order = N''
        IF CHARINDEX(N'@', @Cond) > 0
        BEGIN
            SET @Cond2 = SUBSTRING(@Cond, CHARINDEX(N'@', @Cond) + 1, LEN(@Cond))
            SET @Cond = LEFT(@Cond, CHARINDEX(N'@', @Cond) - 1)
        END
        IF CHARINDEX(N'@', @Cond2) > 0
        BEGIN
            SET @Order = SUBSTRING(@Cond2, CHARINDEX(N'@', @Cond2) + 1, LEN(@Cond2))
            SET @Cond2 = LEFT(@Cond2, CHARINDEX(N'@', @Cond2) - 1)
        END
        SET @Sql = N'SELECT * FROM (SELECT tbl_F_Aglm.*,
            CASE
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_F_Kh'' THEN (SELECT h.Date_F_Kh FROM tbl_F_Kh h WHERE h.ID_tbl_F_Kh = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_FF'' THEN (SELECT h.Dt_F FROM tbl_FF h WHERE h.ID_tbl_FF = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_FBB'' THEN (SELECT h.Dt_FBB FROM tbl_FBB h WHERE h.ID_tbl_FBB = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_BB'' THEN (SELECT h.Dte_BB FROM tbl_BB h WHERE h.ID_tbl_BB = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_Z'' THEN (SELECT h.Dt_Z FROM tbl_Z h WHERE h.ID_tbl_Z = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_Am_D_Nz_Ma'' THEN (SELECT h.Dt_AM FROM tbl_Am_D_Nz_Ma h WHERE h.ID_tbl_Am_D_Nz_Ma = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_BAm_D_Nz_Ma'' THEN (SELECT h.Dt_AM FROM tbl_BAm_D_Nz_Ma h WHERE h.ID_tbl_BAm_D_Nz_Ma = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_Masraf'' THEN (SELECT h.Dt_Masraf FROM tbl_Masraf h WHERE h.ID_tbl_Masraf = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_Daryaft_Tld'' THEN (SELECT h.Dt_Daryaft_Tld FROM tbl_Daryaft_Tld h WHERE h.ID_tbl_Daryaft_Tld = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_Send_Tld'' THEN (SELECT h.Dt_Send_Tld FROM tbl_Send_Tld h WHERE h.ID_tbl_Send_Tld = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_Daryaft_Tld_Sofaresh'' THEN (SELECT h.Dt_Daryaft_Tld_Sofaresh FROM tbl_Daryaft_Tld_Sofaresh h WHERE h.ID_tbl_Daryaft_Tld_Sofaresh = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_Send_Tld_Sofaresh'' THEN (SELECT h.Dt_Begin FROM tbl_Send_Tld_Sofaresh h WHERE h.ID_tbl_Send_Tld_Sofaresh = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F IN (N''Kasr_Anbar'', N''Ezafi_Anbar'') THEN (SELECT h.Dt FROM tbl_Anb_G h WHERE h.ID_tbl_Anb_G = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F IN (N''tbl_TK_Tld_snd'', N''tbl_TK_Tld_Dr'') THEN (SELECT h.Dt_TK_Tld FROM tbl_TK_Tld h WHERE h.ID_tbl_TK_Tld = tbl_F_Aglm.ID_tbl_F)
                END AS Datee,
            CASE
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_F_Kh'' THEN (SELECT h.N_F_Kh FROM tbl_F_Kh h WHERE h.ID_tbl_F_Kh = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_FF'' THEN (SELECT h.N_F FROM tbl_FF h WHERE h.ID_tbl_FF = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_FBB'' THEN (SELECT h.N_FBB FROM tbl_FBB h WHERE h.ID_tbl_FBB = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_BB'' THEN (SELECT h.N_BB FROM tbl_BB h WHERE h.ID_tbl_BB = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_Z'' THEN (SELECT h.N_Z FROM tbl_Z h WHERE h.ID_tbl_Z = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_Am_D_Nz_Ma'' THEN (SELECT h.N_AM FROM tbl_Am_D_Nz_Ma h WHERE h.ID_tbl_Am_D_Nz_Ma = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_BAm_D_Nz_Ma'' THEN (SELECT h.N_AM FROM tbl_BAm_D_Nz_Ma h WHERE h.ID_tbl_BAm_D_Nz_Ma = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_Masraf'' THEN (SELECT h.N_Masraf FROM tbl_Masraf h WHERE h.ID_tbl_Masraf = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_Daryaft_Tld'' THEN (SELECT h.Number_Daryaft_Tld FROM tbl_Daryaft_Tld h WHERE h.ID_tbl_Daryaft_Tld = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_Send_Tld'' THEN (SELECT h.Number_Send_Tld FROM tbl_Send_Tld h WHERE h.ID_tbl_Send_Tld = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_Daryaft_Tld_Sofaresh'' THEN (SELECT h.Number_Daryaft_Tld_Sofaresh FROM tbl_Daryaft_Tld_Sofaresh h WHERE h.ID_tbl_Daryaft_Tld_Sofaresh = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_Send_Tld_Sofaresh'' THEN (SELECT h.Number_Send_Tld_Sofaresh FROM tbl_Send_Tld_Sofaresh h WHERE h.ID_tbl_Send_Tld_Sofaresh = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F IN (N''Kasr_Anbar'', N''Ezafi_Anbar'') THEN (SELECT h.ID_tbl_Anb_G FROM tbl_Anb_G h WHERE h.ID_tbl_Anb_G = tbl_F_Aglm.ID_tbl_F)
                WHEN tbl_F_Aglm.Type_tbl_F IN (N''tbl_TK_Tld_snd'', N''tbl_TK_Tld_Dr'') THEN (SELECT h.Number_TK_Tld FROM tbl_TK_Tld h WHERE h.ID_tbl_TK_Tld = tbl_F_Aglm.ID_tbl_F)
                END AS N_Sanad,
            tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tbl_G_Tee.G_Nam AS Name_Group, tbl_Anbar.Name_Anbar, tblVahede_Kala.Vahede_Name
            FROM tbl_F_Aglm
            INNER JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Kala.ID_tbl_G_Tee
            LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
            WHERE tbl_F_Aglm.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N') t WHERE 1 = 1 ' + @Cond2 + N' ' + @Order
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO
