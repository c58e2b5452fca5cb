-- Stored procedures of the sales and purchase reports (src/Reports: frmMoshtary_Forosh,
-- frmTaminKonandegan_Anbar, frmTransaction_Maly_Bzy, frmReport_TarafHesab) that the schema lacks.
-- Run after CyvivanT_Database.sql, batch by batch (split on GO).
-- Factors sends @Type_Call_Proc, @ID_tbl_SalMaly, @ID_tbl and @Where_Query (Proc_Khedmat and
-- Proc_Detail_Bzy say what their callers send).
-- The report forms build @Where_Query from 'AND(...)' conditions on the columns of the invoice, its
-- party, goods and rows; where a form sends several parts they are separated by '@'.

-- Sales volume (frmMoshtary_Forosh, frmReport_TarafHesab, frmTransaction_Maly_Bzy): the item rows
-- (tbl_F_Aglm, Type_tbl_F = 'tbl_FF') of the year's sales invoices (tbl_FF) with their party
-- (tbl_TarafHesab, its group, province and town), goods (tbl_Kala, its group tbl_G_Tee),
-- warehouse, unit and marketer (Name_Bzy: tbl_FF.ID_tbl_Bzy holds the marketer's party, as
-- frmFactor_Forosh stores it).
-- Riz_Forosh_Ba_Kal / Riz_Forosh_Ba_Msh / Forosh_Riz_Be_Tartib: one row per item row; the
-- conditions of all the '@' parts hold together; an 'order by' at the end of the conditions
-- orders the rows (else by goods, by party, by date).
-- Riz_Forosh_Ba_Anbar: the same rows by warehouse; Tajm_Forosh_Ba_Anbar: the sums by warehouse and
-- goods (frmMoshtary_Forosh's Create_Hajm_Forosh_Ba_Anbar_Query sends the page key as the branch).
-- Riz_Forosh_Ba_Bzy: the same rows; @Where_Query is '<sales conditions>@<returns>@<waste>@<order by>'
-- (the returns and waste parts are not read here).
-- Tajm_Forosh_Ba_Kal: one row per goods, Tajm_Forosh_Ba_Msh: one row per party, with the summed
-- quantities and amounts and the number of invoices (Tedad_Factor).
-- Hajm_Forosh_Ba_Factor: one row per invoice; @Where_Query is '<invoice conditions>@<where on the
-- result, e.g. where(Name_Bzy LIKE ...)>'.
-- Hajm_Forosh_Kala_Ba_Mah: one row per goods and month (Mah, 1-12) of the year; @Where_Query is
-- '<the year's first four characters>@<invoice conditions>@<goods conditions, where(...)>'.
-- Hajm_Forosh_Ba_Fasl: one row per goods and season (Fasl: 1 spring .. 4 winter, Name_Fasl);
-- @Where_Query is '<invoice conditions>@<returns>@<goods conditions>'.
CREATE PROCEDURE [Proc_Hajm_Forosh]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @From nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Part2 nvarchar(max)
    DECLARE @Order nvarchar(max)
    SET @From = N' FROM tbl_F_Aglm
        INNER JOIN tbl_FF ON tbl_FF.ID_tbl_FF = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F = N''tbl_FF''
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF.ID_tbl_TarafHesab
        LEFT JOIN tbl_Group_TF ON tbl_Group_TF.ID_tbl_Group_TF = tbl_TarafHesab.ID_tbl_Group_TF
        LEFT JOIN tbl_Ostan ON tbl_Ostan.ID_tbl_Ostan = tbl_TarafHesab.ID_tbl_Ostan
        LEFT JOIN tbl_SharOstan ON tbl_SharOstan.ID_tbl_SharOstan = tbl_TarafHesab.ID_tbl_SharOstan
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
        LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Kala.ID_tbl_G_Tee
        LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
        LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
        WHERE tbl_FF.ID_tbl_SalMaly = @ID_tbl_SalMaly '
    SET @Cond = ISNULL(@Where_Query, N'')
    SET @Part2 = N''
    SET @Order = N''
    -- Riz_Forosh_Ba_Bzy: the sales conditions and the order by (first and last part).
    IF @Type_Call_Proc = N'Riz_Forosh_Ba_Bzy'
    BEGIN
        IF CHARINDEX(N'@', @Cond) > 0
        BEGIN
            SET @Order = SUBSTRING(@Cond, CHARINDEX(N'@', @Cond) + 1, LEN(@Cond))
            SET @Cond = LEFT(@Cond, CHARINDEX(N'@', @Cond) - 1)
            IF CHARINDEX(N'@', @Order) > 0
                SET @Order = SUBSTRING(@Order, CHARINDEX(N'@', @Order) + 1, LEN(@Order))
            IF CHARINDEX(N'@', @Order) > 0
                SET @Order = SUBSTRING(@Order, CHARINDEX(N'@', @Order) + 1, LEN(@Order))
        END
        IF LTRIM(@Order) = N''
            SET @Order = N' ORDER BY tbl_F_Aglm.ID_tbl_F_Aglm'
    END
    -- Hajm_Forosh_Ba_Factor: the second part is a where on the result.
    IF @Type_Call_Proc = N'Hajm_Forosh_Ba_Factor' AND CHARINDEX(N'@', @Cond) > 0
    BEGIN
        SET @Part2 = SUBSTRING(@Cond, CHARINDEX(N'@', @Cond) + 1, LEN(@Cond))
        SET @Cond = LEFT(@Cond, CHARINDEX(N'@', @Cond) - 1)
        SET @Part2 = REPLACE(@Part2, N'where(', N'AND(')
    END
    -- Hajm_Forosh_Ba_Fasl: the invoice and goods parts (the middle one is on the returns).
    IF @Type_Call_Proc = N'Hajm_Forosh_Ba_Fasl' AND CHARINDEX(N'@', @Cond) > 0
    BEGIN
        SET @Part2 = SUBSTRING(@Cond, CHARINDEX(N'@', @Cond) + 1, LEN(@Cond))
        SET @Cond = LEFT(@Cond, CHARINDEX(N'@', @Cond) - 1)
        IF CHARINDEX(N'@', @Part2) > 0
            SET @Part2 = SUBSTRING(@Part2, CHARINDEX(N'@', @Part2) + 1, LEN(@Part2))
        SET @Cond = @Cond + N' ' + REPLACE(@Part2, N'where(', N'AND(')
        SET @Part2 = N''
    END
    -- Hajm_Forosh_Kala_Ba_Mah: the year (first part) and the conditions.
    IF @Type_Call_Proc = N'Hajm_Forosh_Kala_Ba_Mah'
    BEGIN
        SET @Part2 = LEFT(@Cond, CHARINDEX(N'@', @Cond + N'@') - 1)
        SET @Cond = REPLACE(SUBSTRING(@Cond, LEN(@Part2) + 2, LEN(@Cond)), N'where(', N'AND(')
    END
    -- The other branches: all parts hold together; a trailing order by orders the rows.
    SET @Cond = REPLACE(@Cond, N'@', N' ')
    IF CHARINDEX(N'order by', @Cond) > 0
    BEGIN
        SET @Order = SUBSTRING(@Cond, CHARINDEX(N'order by', @Cond), LEN(@Cond))
        SET @Cond = LEFT(@Cond, CHARINDEX(N'order by', @Cond) - 1)
    END
    -- The item rows.
    IF @Type_Call_Proc = N'Riz_Forosh_Ba_Kal' OR @Type_Call_Proc = N'Riz_Forosh_Ba_Msh' OR @Type_Call_Proc = N'Forosh_Riz_Be_Tartib' OR @Type_Call_Proc = N'Riz_Forosh_Ba_Bzy' OR @Type_Call_Proc = N'Riz_Forosh_Ba_Anbar'
    BEGIN
        IF LTRIM(@Order) = N'' AND @Type_Call_Proc = N'Riz_Forosh_Ba_Anbar'
            SET @Order = N' ORDER BY tbl_Anbar.Name_Anbar, tbl_FF.N_F, tbl_F_Aglm.ID_tbl_F_Aglm'
        IF LTRIM(@Order) = N'' AND @Type_Call_Proc = N'Riz_Forosh_Ba_Kal'
            SET @Order = N' ORDER BY tbl_Kala.Code_Kala, tbl_FF.N_F, tbl_F_Aglm.ID_tbl_F_Aglm'
        IF LTRIM(@Order) = N'' AND @Type_Call_Proc = N'Riz_Forosh_Ba_Msh'
            SET @Order = N' ORDER BY tbl_TarafHesab.Code_TarafHesab, tbl_FF.N_F, tbl_F_Aglm.ID_tbl_F_Aglm'
        IF LTRIM(@Order) = N''
            SET @Order = N' ORDER BY tbl_FF.Dt_F, tbl_FF.N_F, tbl_F_Aglm.ID_tbl_F_Aglm'
        SET @Sql = N'SELECT tbl_FF.ID_tbl_FF, tbl_FF.N_F, tbl_FF.Dt_F, tbl_FF.Type_Forosh, tbl_FF.Dc_F, tbl_FF.ID_tbl_TarafHesab,
            tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_Group_TF.Name_Group, (SELECT b.Name_TarafHesab FROM tbl_TarafHesab b WHERE b.ID_tbl_TarafHesab = tbl_FF.ID_tbl_Bzy) AS Name_Bzy,
            tbl_F_Aglm.ID_tbl_F_Aglm, tbl_F_Aglm.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, tbl_G_Tee.Ful_Bach_Nam, tbl_Anbar.Name_Anbar, tblVahede_Kala.Vahede_Name,
            tbl_F_Aglm.Tedad, tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare, tbl_F_Aglm.Fi_Bed_Haz, tbl_F_Aglm.Fi_Ba_Takh, tbl_F_Aglm.M_T_Radf_K,
            tbl_F_Aglm.MA_Radf_K, tbl_F_Aglm.AV_Radf_K, tbl_F_Aglm.M_AV_Radf_K, tbl_F_Aglm.M_KHLS' + @From + @Cond + N' ' + @Order
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The sums by goods.
    IF @Type_Call_Proc = N'Tajm_Forosh_Ba_Kal'
    BEGIN
        SET @Sql = N'SELECT tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, tbl_G_Tee.Ful_Bach_Nam,
            SUM(ISNULL(tbl_F_Aglm.Tedad, 0)) AS Tedad, SUM(ISNULL(tbl_F_Aglm.V_Asl, 0)) AS V_Asl, SUM(ISNULL(tbl_F_Aglm.V_Fare, 0)) AS V_Fare,
            SUM(ISNULL(tbl_F_Aglm.M_T_Radf_K, 0)) AS M_T_Radf_K, SUM(ISNULL(tbl_F_Aglm.MA_Radf_K, 0)) AS MA_Radf_K, SUM(ISNULL(tbl_F_Aglm.AV_Radf_K, 0)) AS AV_Radf_K,
            SUM(ISNULL(tbl_F_Aglm.M_AV_Radf_K, 0)) AS M_AV_Radf_K, SUM(ISNULL(tbl_F_Aglm.M_KHLS, 0)) AS M_KHLS, COUNT(DISTINCT tbl_FF.ID_tbl_FF) AS Tedad_Factor' + @From + @Cond + N'
            GROUP BY tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, tbl_G_Tee.Ful_Bach_Nam ORDER BY tbl_Kala.Code_Kala'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The sums by warehouse and goods.
    IF @Type_Call_Proc = N'Tajm_Forosh_Ba_Anbar'
    BEGIN
        SET @Sql = N'SELECT tbl_Anbar.ID_tbl_Anbar, tbl_Anbar.Name_Anbar, tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala,
            SUM(ISNULL(tbl_F_Aglm.Tedad, 0)) AS Tedad, SUM(ISNULL(tbl_F_Aglm.V_Asl, 0)) AS V_Asl, SUM(ISNULL(tbl_F_Aglm.V_Fare, 0)) AS V_Fare,
            SUM(ISNULL(tbl_F_Aglm.M_T_Radf_K, 0)) AS M_T_Radf_K, SUM(ISNULL(tbl_F_Aglm.MA_Radf_K, 0)) AS MA_Radf_K, SUM(ISNULL(tbl_F_Aglm.AV_Radf_K, 0)) AS AV_Radf_K,
            SUM(ISNULL(tbl_F_Aglm.M_AV_Radf_K, 0)) AS M_AV_Radf_K, SUM(ISNULL(tbl_F_Aglm.M_KHLS, 0)) AS M_KHLS, COUNT(DISTINCT tbl_FF.ID_tbl_FF) AS Tedad_Factor' + @From + @Cond + N'
            GROUP BY tbl_Anbar.ID_tbl_Anbar, tbl_Anbar.Name_Anbar, tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala ORDER BY tbl_Anbar.Name_Anbar, tbl_Kala.Code_Kala'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The sums by party.
    IF @Type_Call_Proc = N'Tajm_Forosh_Ba_Msh'
    BEGIN
        SET @Sql = N'SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_Group_TF.Name_Group,
            SUM(ISNULL(tbl_F_Aglm.Tedad, 0)) AS Tedad, SUM(ISNULL(tbl_F_Aglm.M_T_Radf_K, 0)) AS M_T_Radf_K, SUM(ISNULL(tbl_F_Aglm.MA_Radf_K, 0)) AS MA_Radf_K,
            SUM(ISNULL(tbl_F_Aglm.AV_Radf_K, 0)) AS AV_Radf_K, SUM(ISNULL(tbl_F_Aglm.M_AV_Radf_K, 0)) AS M_AV_Radf_K, SUM(ISNULL(tbl_F_Aglm.M_KHLS, 0)) AS M_KHLS,
            COUNT(DISTINCT tbl_FF.ID_tbl_FF) AS Tedad_Factor' + @From + @Cond + N'
            GROUP BY tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_Group_TF.Name_Group ORDER BY tbl_TarafHesab.Code_TarafHesab'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- One row per invoice; the second part filters the result.
    IF @Type_Call_Proc = N'Hajm_Forosh_Ba_Factor'
    BEGIN
        SET @Sql = N'SELECT * FROM (SELECT tbl_FF.ID_tbl_FF, tbl_FF.N_F, tbl_FF.Dt_F, tbl_FF.Type_Forosh, tbl_FF.Dc_F, tbl_FF.Tkh_N_F, tbl_FF.Tkh_K_F, tbl_FF.Tkh_A_F,
            tbl_FF.JM_F, tbl_FF.JAv_F, tbl_FF.J_Hz_F, tbl_FF.J_F, tbl_FF.BG_F, tbl_FF.J_Tedad_Asl_F, tbl_FF.J_Tedad_Fare_F, tbl_FF.Prsnt_Bzy, tbl_FF.Pdsh_Bzy, tbl_FF.ID_tbl_S1,
            tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_Group_TF.Name_Group, (SELECT b.Name_TarafHesab FROM tbl_TarafHesab b WHERE b.ID_tbl_TarafHesab = tbl_FF.ID_tbl_Bzy) AS Name_Bzy
            FROM tbl_FF
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF.ID_tbl_TarafHesab
            LEFT JOIN tbl_Group_TF ON tbl_Group_TF.ID_tbl_Group_TF = tbl_TarafHesab.ID_tbl_Group_TF
            LEFT JOIN tbl_Ostan ON tbl_Ostan.ID_tbl_Ostan = tbl_TarafHesab.ID_tbl_Ostan
            LEFT JOIN tbl_SharOstan ON tbl_SharOstan.ID_tbl_SharOstan = tbl_TarafHesab.ID_tbl_SharOstan
            WHERE tbl_FF.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N') AS Factors WHERE 1 = 1 ' + @Part2 + N' ORDER BY N_F'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The sums by goods and month.
    IF @Type_Call_Proc = N'Hajm_Forosh_Kala_Ba_Mah'
    BEGIN
        SET @Sql = N'SELECT tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, CAST(SUBSTRING(tbl_FF.Dt_F, 6, 2) AS int) AS Mah,
            SUM(ISNULL(tbl_F_Aglm.Tedad, 0)) AS Tedad, SUM(ISNULL(tbl_F_Aglm.M_KHLS, 0)) AS M_KHLS' + @From + @Cond + N' AND(LEFT(tbl_FF.Dt_F, 4) = @Year)
            GROUP BY tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, CAST(SUBSTRING(tbl_FF.Dt_F, 6, 2) AS int)
            ORDER BY tbl_Kala.Code_Kala, Mah'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int, @Year nvarchar(10)', @ID_tbl_SalMaly = @ID_tbl_SalMaly, @Year = @Part2
        RETURN
    END
    -- The sums by goods and season.
    IF @Type_Call_Proc = N'Hajm_Forosh_Ba_Fasl'
    BEGIN
        SET @Sql = N'SELECT ID_tbl_Kala, Code_Kala, Name_Kala, Fasl,
            CASE Fasl WHEN 1 THEN N''بهار'' WHEN 2 THEN N''تابستان'' WHEN 3 THEN N''پاییز'' ELSE N''زمستان'' END AS Name_Fasl,
            SUM(Tedad) AS Tedad, SUM(M_KHLS) AS M_KHLS
            FROM (SELECT tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, (CAST(SUBSTRING(tbl_FF.Dt_F, 6, 2) AS int) + 2) / 3 AS Fasl,
                ISNULL(tbl_F_Aglm.Tedad, 0) AS Tedad, ISNULL(tbl_F_Aglm.M_KHLS, 0) AS M_KHLS' + @From + @Cond + N') AS Rows_Fasl
            GROUP BY ID_tbl_Kala, Code_Kala, Name_Kala, Fasl ORDER BY Code_Kala, Fasl'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Sales volume by party and goods (frmMoshtary_Forosh, frmReport_TarafHesab):
-- Tajm_Forosh_Ba_Msh_Tafkik_Kala: one row per party and goods of the year's sales invoices, with
-- the summed quantities and amounts; @Where_Query holds the caller's conditions.
CREATE PROCEDURE [Proc_Hajm_Forosh1]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Tajm_Forosh_Ba_Msh_Tafkik_Kala'
    BEGIN
        SET @Sql = N'SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_Group_TF.Name_Group,
            tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala,
            SUM(ISNULL(tbl_F_Aglm.Tedad, 0)) AS Tedad, SUM(ISNULL(tbl_F_Aglm.M_T_Radf_K, 0)) AS M_T_Radf_K, SUM(ISNULL(tbl_F_Aglm.MA_Radf_K, 0)) AS MA_Radf_K,
            SUM(ISNULL(tbl_F_Aglm.AV_Radf_K, 0)) AS AV_Radf_K, SUM(ISNULL(tbl_F_Aglm.M_AV_Radf_K, 0)) AS M_AV_Radf_K, SUM(ISNULL(tbl_F_Aglm.M_KHLS, 0)) AS M_KHLS
            FROM tbl_F_Aglm
            INNER JOIN tbl_FF ON tbl_FF.ID_tbl_FF = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F = N''tbl_FF''
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF.ID_tbl_TarafHesab
            LEFT JOIN tbl_Group_TF ON tbl_Group_TF.ID_tbl_Group_TF = tbl_TarafHesab.ID_tbl_Group_TF
            LEFT JOIN tbl_Ostan ON tbl_Ostan.ID_tbl_Ostan = tbl_TarafHesab.ID_tbl_Ostan
            LEFT JOIN tbl_SharOstan ON tbl_SharOstan.ID_tbl_SharOstan = tbl_TarafHesab.ID_tbl_SharOstan
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Kala.ID_tbl_G_Tee
            LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
            WHERE tbl_FF.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + REPLACE(ISNULL(@Where_Query, N''), N'@', N' ') + N'
            GROUP BY tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_Group_TF.Name_Group,
                tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala
            ORDER BY tbl_TarafHesab.Code_TarafHesab, tbl_Kala.Code_Kala'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Purchase volume (frmTaminKonandegan_Anbar, frmReport_TarafHesab): the item rows (tbl_F_Aglm,
-- Type_tbl_F = 'tbl_F_Kh') of the year's purchase invoices (tbl_F_Kh) with their supplier
-- (tbl_TarafHesab, its group, province and town), goods (tbl_Kala, tbl_G_Tee), warehouse and unit.
-- The conditions of all the '@' parts hold together; an 'order by' at the end orders the rows.
-- Riz_Kharid_Ba_Kal / Riz_Kharid_Ba_Tamin / Riz_Kharid_Ba_Anbar / Kharid_Riz_Be_Tartib: one row
-- per item row (by goods, by supplier, by warehouse, by date).
-- Tajm_Kharid_Ba_Kal: one row per goods, Tajm_Kharid_Ba_Tamin: one row per supplier,
-- Tajm_Kharid_Ba_Anbar: one row per warehouse and goods, with the summed quantities and amounts and
-- the number of invoices (Tedad_Factor).
-- Hajm_Kharid_Ba_Factor: one row per invoice.
-- Hajm_Kharid_Kala_Ba_Mah: one row per goods and month (Mah) of the year; @Where_Query is
-- '<the year's first four characters>@<invoice conditions>@<goods conditions>'.
CREATE PROCEDURE [Proc_Hajm_Kharid]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @From nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Order nvarchar(max)
    DECLARE @Sums nvarchar(max)
    DECLARE @Year nvarchar(10)
    SET @From = N' FROM tbl_F_Aglm
        INNER JOIN tbl_F_Kh ON tbl_F_Kh.ID_tbl_F_Kh = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F = N''tbl_F_Kh''
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_F_Kh.ID_tbl_TarafHesab
        LEFT JOIN tbl_Group_TF ON tbl_Group_TF.ID_tbl_Group_TF = tbl_TarafHesab.ID_tbl_Group_TF
        LEFT JOIN tbl_Ostan ON tbl_Ostan.ID_tbl_Ostan = tbl_TarafHesab.ID_tbl_Ostan
        LEFT JOIN tbl_SharOstan ON tbl_SharOstan.ID_tbl_SharOstan = tbl_TarafHesab.ID_tbl_SharOstan
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
        LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Kala.ID_tbl_G_Tee
        LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
        LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
        WHERE tbl_F_Kh.ID_tbl_SalMaly = @ID_tbl_SalMaly '
    SET @Sums = N' SUM(ISNULL(tbl_F_Aglm.Tedad, 0)) AS Tedad, SUM(ISNULL(tbl_F_Aglm.V_Asl, 0)) AS V_Asl, SUM(ISNULL(tbl_F_Aglm.V_Fare, 0)) AS V_Fare,
        SUM(ISNULL(tbl_F_Aglm.M_T_Radf_K, 0)) AS M_T_Radf_K, SUM(ISNULL(tbl_F_Aglm.MA_Radf_K, 0)) AS MA_Radf_K, SUM(ISNULL(tbl_F_Aglm.AV_Radf_K, 0)) AS AV_Radf_K,
        SUM(ISNULL(tbl_F_Aglm.M_AV_Radf_K, 0)) AS M_AV_Radf_K, SUM(ISNULL(tbl_F_Aglm.M_KHLS, 0)) AS M_KHLS, COUNT(DISTINCT tbl_F_Kh.ID_tbl_F_Kh) AS Tedad_Factor'
    SET @Cond = REPLACE(REPLACE(ISNULL(@Where_Query, N''), N'@', N' '), N' where(', N' AND(')
    SET @Order = N''
    -- Hajm_Kharid_Kala_Ba_Mah: the year (first part) and the conditions.
    IF @Type_Call_Proc = N'Hajm_Kharid_Kala_Ba_Mah'
    BEGIN
        SET @Year = LEFT(@Where_Query, CHARINDEX(N'@', @Where_Query + N'@') - 1)
        SET @Cond = SUBSTRING(@Cond, LEN(@Year) + 2, LEN(@Cond))
    END
    IF CHARINDEX(N'order by', @Cond) > 0
    BEGIN
        SET @Order = SUBSTRING(@Cond, CHARINDEX(N'order by', @Cond), LEN(@Cond))
        SET @Cond = LEFT(@Cond, CHARINDEX(N'order by', @Cond) - 1)
    END
    -- The item rows.
    IF @Type_Call_Proc = N'Riz_Kharid_Ba_Kal' OR @Type_Call_Proc = N'Riz_Kharid_Ba_Tamin' OR @Type_Call_Proc = N'Riz_Kharid_Ba_Anbar' OR @Type_Call_Proc = N'Kharid_Riz_Be_Tartib'
    BEGIN
        IF LTRIM(@Order) = N'' AND @Type_Call_Proc = N'Riz_Kharid_Ba_Kal'
            SET @Order = N' ORDER BY tbl_Kala.Code_Kala, tbl_F_Kh.N_F_Kh, tbl_F_Aglm.ID_tbl_F_Aglm'
        IF LTRIM(@Order) = N'' AND @Type_Call_Proc = N'Riz_Kharid_Ba_Tamin'
            SET @Order = N' ORDER BY tbl_TarafHesab.Code_TarafHesab, tbl_F_Kh.N_F_Kh, tbl_F_Aglm.ID_tbl_F_Aglm'
        IF LTRIM(@Order) = N'' AND @Type_Call_Proc = N'Riz_Kharid_Ba_Anbar'
            SET @Order = N' ORDER BY tbl_Anbar.Name_Anbar, tbl_F_Kh.N_F_Kh, tbl_F_Aglm.ID_tbl_F_Aglm'
        IF LTRIM(@Order) = N''
            SET @Order = N' ORDER BY tbl_F_Kh.Date_F_Kh, tbl_F_Kh.N_F_Kh, tbl_F_Aglm.ID_tbl_F_Aglm'
        SET @Sql = N'SELECT tbl_F_Kh.ID_tbl_F_Kh, tbl_F_Kh.N_F_Kh, tbl_F_Kh.Date_F_Kh, tbl_F_Kh.Type_Kharid, tbl_F_Kh.Desc_F_Kh, tbl_F_Kh.ID_tbl_TarafHesab,
            tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_Group_TF.Name_Group,
            tbl_F_Aglm.ID_tbl_F_Aglm, tbl_F_Aglm.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, tbl_G_Tee.Ful_Bach_Nam, tbl_F_Aglm.ID_tbl_Anbar, tbl_Anbar.Name_Anbar, tblVahede_Kala.Vahede_Name,
            tbl_F_Aglm.Tedad, tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare, tbl_F_Aglm.Fi_Bed_Haz, tbl_F_Aglm.Fi_Ba_Takh, tbl_F_Aglm.M_T_Radf_K,
            tbl_F_Aglm.MA_Radf_K, tbl_F_Aglm.AV_Radf_K, tbl_F_Aglm.M_AV_Radf_K, tbl_F_Aglm.M_KHLS' + @From + @Cond + N' ' + @Order
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The sums by goods.
    IF @Type_Call_Proc = N'Tajm_Kharid_Ba_Kal'
    BEGIN
        SET @Sql = N'SELECT tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, tbl_G_Tee.Ful_Bach_Nam,' + @Sums + @From + @Cond + N'
            GROUP BY tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, tbl_G_Tee.Ful_Bach_Nam ORDER BY tbl_Kala.Code_Kala'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The sums by supplier.
    IF @Type_Call_Proc = N'Tajm_Kharid_Ba_Tamin'
    BEGIN
        SET @Sql = N'SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_Group_TF.Name_Group,' + @Sums + @From + @Cond + N'
            GROUP BY tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_Group_TF.Name_Group ORDER BY tbl_TarafHesab.Code_TarafHesab'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The sums by warehouse and goods.
    IF @Type_Call_Proc = N'Tajm_Kharid_Ba_Anbar'
    BEGIN
        SET @Sql = N'SELECT tbl_Anbar.ID_tbl_Anbar, tbl_Anbar.Name_Anbar, tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala,' + @Sums + @From + @Cond + N'
            GROUP BY tbl_Anbar.ID_tbl_Anbar, tbl_Anbar.Name_Anbar, tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala ORDER BY tbl_Anbar.Name_Anbar, tbl_Kala.Code_Kala'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- One row per invoice.
    IF @Type_Call_Proc = N'Hajm_Kharid_Ba_Factor'
    BEGIN
        SET @Sql = N'SELECT tbl_F_Kh.ID_tbl_F_Kh, tbl_F_Kh.N_F_Kh, tbl_F_Kh.Date_F_Kh, tbl_F_Kh.Type_Kharid, tbl_F_Kh.Desc_F_Kh, tbl_F_Kh.Tkh_N_F_Kh, tbl_F_Kh.Tkh_K_F_Kh,
            tbl_F_Kh.Tkh_A_F_Kh, tbl_F_Kh.JM_F_Kh, tbl_F_Kh.JAv_F_Kh, tbl_F_Kh.J_Hz_F_Kh, tbl_F_Kh.J_F_Kh, tbl_F_Kh.BAG_F_Kh, tbl_F_Kh.J_Tedad_Asl_F_Kh,
            tbl_F_Kh.J_Tedad_Fare_F_Kh, tbl_F_Kh.ID_tbl_S1, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_Group_TF.Name_Group
            FROM tbl_F_Kh
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_F_Kh.ID_tbl_TarafHesab
            LEFT JOIN tbl_Group_TF ON tbl_Group_TF.ID_tbl_Group_TF = tbl_TarafHesab.ID_tbl_Group_TF
            LEFT JOIN tbl_Ostan ON tbl_Ostan.ID_tbl_Ostan = tbl_TarafHesab.ID_tbl_Ostan
            LEFT JOIN tbl_SharOstan ON tbl_SharOstan.ID_tbl_SharOstan = tbl_TarafHesab.ID_tbl_SharOstan
            WHERE tbl_F_Kh.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N' ORDER BY tbl_F_Kh.N_F_Kh'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The sums by goods and month.
    IF @Type_Call_Proc = N'Hajm_Kharid_Kala_Ba_Mah'
    BEGIN
        SET @Sql = N'SELECT tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, CAST(SUBSTRING(tbl_F_Kh.Date_F_Kh, 6, 2) AS int) AS Mah,
            SUM(ISNULL(tbl_F_Aglm.Tedad, 0)) AS Tedad, SUM(ISNULL(tbl_F_Aglm.M_KHLS, 0)) AS M_KHLS' + @From + @Cond + N' AND(LEFT(tbl_F_Kh.Date_F_Kh, 4) = @Year)
            GROUP BY tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, CAST(SUBSTRING(tbl_F_Kh.Date_F_Kh, 6, 2) AS int)
            ORDER BY tbl_Kala.Code_Kala, Mah'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int, @Year nvarchar(10)', @ID_tbl_SalMaly = @ID_tbl_SalMaly, @Year = @Year
        RETURN
    END
END
GO

-- Sales profit (frmMoshtary_Forosh, frmReport_TarafHesab): each item row of the year's sales
-- invoices (tbl_FF, rows Type_tbl_F = 'tbl_FF') priced at its sale (Mbg_Forosh = Tedad x
-- Fi_Ba_Takh) and at its cost (Mbg_Kharid = Tedad x Fi_Kharid, the goods' average purchase price
-- on the year's purchase invoices, else its purchase price in tbl_Kala); Sod = Mbg_Forosh -
-- Mbg_Kharid. The rows carry the party, its group, province and town, the marketer
-- (tbl_TarafHesab1, the party in tbl_FF.ID_tbl_Bzy), the goods, warehouse and voucher (tbl_S1)
-- for the caller's conditions.
-- Sod_Ba_Kala: summed by goods; Sod_Ba_Msh: by party; Sod_Ba_Bzy: by marketer (Name_Bzy);
-- Sod_Ba_Factors: by invoice.
CREATE PROCEDURE [Proc_Sod]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Rows nvarchar(max)
    DECLARE @Sums nvarchar(max)
    SET @Rows = N'(SELECT tbl_FF.ID_tbl_FF, tbl_FF.N_F, tbl_FF.Dt_F, tbl_FF.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
            tbl_FF.ID_tbl_Bzy, tbl_TarafHesab1.Name_TarafHesab AS Name_Bzy, tbl_F_Aglm.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, tbl_G_Tee.Ful_Bach_Nam,
            ISNULL(tbl_F_Aglm.Tedad, 0) AS Tedad, ISNULL(tbl_F_Aglm.Tedad, 0) * ISNULL(tbl_F_Aglm.Fi_Ba_Takh, 0) AS Mbg_Forosh,
            ISNULL(tbl_F_Aglm.Tedad, 0) * ISNULL((SELECT SUM(a.Tedad * a.Fi_Ba_Takh) * 1.0 / SUM(a.Tedad) FROM tbl_F_Aglm a
                INNER JOIN tbl_F_Kh k ON k.ID_tbl_F_Kh = a.ID_tbl_F AND a.Type_tbl_F = N''tbl_F_Kh''
                WHERE a.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala AND k.ID_tbl_SalMaly = @ID_tbl_SalMaly AND a.Tedad > 0), ISNULL(tbl_Kala.Price_Kharid_Kala, 0)) AS Mbg_Kharid
        FROM tbl_F_Aglm
        INNER JOIN tbl_FF ON tbl_FF.ID_tbl_FF = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F = N''tbl_FF''
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF.ID_tbl_TarafHesab
        LEFT JOIN tbl_Group_TF ON tbl_Group_TF.ID_tbl_Group_TF = tbl_TarafHesab.ID_tbl_Group_TF
        LEFT JOIN tbl_Ostan ON tbl_Ostan.ID_tbl_Ostan = tbl_TarafHesab.ID_tbl_Ostan
        LEFT JOIN tbl_SharOstan ON tbl_SharOstan.ID_tbl_SharOstan = tbl_TarafHesab.ID_tbl_SharOstan
        LEFT JOIN tbl_TarafHesab tbl_TarafHesab1 ON tbl_TarafHesab1.ID_tbl_TarafHesab = tbl_FF.ID_tbl_Bzy
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
        LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Kala.ID_tbl_G_Tee
        LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
        LEFT JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_FF.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_FF.ID_tbl_SalMaly
        WHERE tbl_FF.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + REPLACE(ISNULL(@Where_Query, N''), N'@', N' ') + N') AS Rows_Sod '
    SET @Sums = N' SUM(Tedad) AS Tedad, SUM(Mbg_Forosh) AS Mbg_Forosh, SUM(Mbg_Kharid) AS Mbg_Kharid, SUM(Mbg_Forosh) - SUM(Mbg_Kharid) AS Sod '
    -- By goods.
    IF @Type_Call_Proc = N'Sod_Ba_Kala'
    BEGIN
        SET @Sql = N'SELECT ID_tbl_Kala, Code_Kala, Name_Kala, Ful_Bach_Nam,' + @Sums + N'FROM ' + @Rows + N'GROUP BY ID_tbl_Kala, Code_Kala, Name_Kala, Ful_Bach_Nam ORDER BY Code_Kala'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- By party.
    IF @Type_Call_Proc = N'Sod_Ba_Msh'
    BEGIN
        SET @Sql = N'SELECT ID_tbl_TarafHesab, Code_TarafHesab, Name_TarafHesab,' + @Sums + N'FROM ' + @Rows + N'GROUP BY ID_tbl_TarafHesab, Code_TarafHesab, Name_TarafHesab ORDER BY Code_TarafHesab'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- By marketer.
    IF @Type_Call_Proc = N'Sod_Ba_Bzy'
    BEGIN
        SET @Sql = N'SELECT ID_tbl_Bzy, Name_Bzy,' + @Sums + N'FROM ' + @Rows + N'GROUP BY ID_tbl_Bzy, Name_Bzy ORDER BY Name_Bzy'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- By invoice.
    IF @Type_Call_Proc = N'Sod_Ba_Factors'
    BEGIN
        SET @Sql = N'SELECT ID_tbl_FF, N_F, Dt_F, Code_TarafHesab, Name_TarafHesab, Name_Bzy,' + @Sums + N'FROM ' + @Rows + N'GROUP BY ID_tbl_FF, N_F, Dt_F, Code_TarafHesab, Name_TarafHesab, Name_Bzy ORDER BY N_F'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Sales comparisons (frmMoshtary_Forosh). @Where_Query is '<conditions>@<goods conditions>@<asc|desc>'
-- (Top_Low_Msh: '<conditions>@<asc|desc>'); the last part orders by the sold amount.
-- Top_Low_Forosh: one row per party of the year's sales rows (tbl_FF, tbl_F_Aglm), with the summed
-- quantity, amount (M_KHLS) and number of invoices.
-- Top_Low_Msh: one row per goods and party, the parties of each goods ordered by their amount.
-- Haz_Factors: the charges (tbl_Haz_F) of the year's sales invoices (Typee 'فاکتور فروش') and sales
-- returns (Typee 'فاکتور برگشت از فروش'), each with its invoice's number (Number), date (Datee) and
-- party; @Where_Query is '<conditions on the charge>@<where on the result (Typee, Datee)>'.
CREATE PROCEDURE [Proc_Mogayesei_Forosh]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @From nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Rest nvarchar(max)
    DECLARE @Dir nvarchar(max)
    SET @Cond = ISNULL(@Where_Query, N'')
    SET @Dir = N''
    -- Charges of the sales invoices and returns; the second part filters the result.
    IF @Type_Call_Proc = N'Haz_Factors'
    BEGIN
        SET @Rest = N''
        IF CHARINDEX(N'@', @Cond) > 0
        BEGIN
            SET @Rest = REPLACE(SUBSTRING(@Cond, CHARINDEX(N'@', @Cond) + 1, LEN(@Cond)), N'where(', N'AND(')
            SET @Cond = LEFT(@Cond, CHARINDEX(N'@', @Cond) - 1)
        END
        SET @Sql = N'SELECT * FROM (
            SELECT N''فاکتور فروش'' AS Typee, tbl_FF.N_F AS Number, tbl_FF.Dt_F AS Datee, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab,
                tbl_Haz_F.N_Hst_Haz_F, tbl_Haz_F.C_Hst_Haz_F, tbl_Haz_F.Dsc_Haz_F, tbl_Haz_F.M_Haz_F, tbl_Haz_F.J_Haz_F
            FROM tbl_Haz_F
            INNER JOIN tbl_FF ON tbl_FF.ID_tbl_FF = tbl_Haz_F.ID_tbl_F AND tbl_Haz_F.Type_tbl_F = N''tbl_FF''
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF.ID_tbl_TarafHesab
            WHERE tbl_FF.ID_tbl_SalMaly = @ID_tbl_SalMaly AND tbl_FF.Spnd_F = 0 ' + @Cond + N'
            UNION ALL
            SELECT N''فاکتور برگشت از فروش'' AS Typee, tbl_FBB.N_FBB AS Number, tbl_FBB.Dt_FBB AS Datee, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab,
                tbl_Haz_F.N_Hst_Haz_F, tbl_Haz_F.C_Hst_Haz_F, tbl_Haz_F.Dsc_Haz_F, tbl_Haz_F.M_Haz_F, tbl_Haz_F.J_Haz_F
            FROM tbl_Haz_F
            INNER JOIN tbl_FBB ON tbl_FBB.ID_tbl_FBB = tbl_Haz_F.ID_tbl_F AND tbl_Haz_F.Type_tbl_F = N''tbl_FBB''
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FBB.ID_tbl_TarafHesab
            WHERE tbl_FBB.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N'
            ) AS Haz WHERE 1 = 1 ' + @Rest + N' ORDER BY Datee, Number'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF CHARINDEX(N'@', @Cond) > 0
    BEGIN
        SET @Rest = SUBSTRING(@Cond, CHARINDEX(N'@', @Cond) + 1, LEN(@Cond))
        SET @Cond = LEFT(@Cond, CHARINDEX(N'@', @Cond) - 1)
        IF CHARINDEX(N'@', @Rest) > 0
        BEGIN
            SET @Cond = @Cond + N' ' + LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
            SET @Dir = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
        END
        ELSE
            SET @Dir = @Rest
    END
    SET @Cond = REPLACE(@Cond, N' where(', N' AND(')
    IF LTRIM(RTRIM(@Dir)) = N'asc'
        SET @Dir = N' ASC'
    ELSE
        SET @Dir = N' DESC'
    SET @From = N' FROM tbl_F_Aglm
        INNER JOIN tbl_FF ON tbl_FF.ID_tbl_FF = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F = N''tbl_FF''
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF.ID_tbl_TarafHesab
        LEFT JOIN tbl_Group_TF ON tbl_Group_TF.ID_tbl_Group_TF = tbl_TarafHesab.ID_tbl_Group_TF
        LEFT JOIN tbl_Ostan ON tbl_Ostan.ID_tbl_Ostan = tbl_TarafHesab.ID_tbl_Ostan
        LEFT JOIN tbl_SharOstan ON tbl_SharOstan.ID_tbl_SharOstan = tbl_TarafHesab.ID_tbl_SharOstan
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
        LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Kala.ID_tbl_G_Tee
        LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
        WHERE tbl_FF.ID_tbl_SalMaly = @ID_tbl_SalMaly '
    -- The parties ranked by their sold amount.
    IF @Type_Call_Proc = N'Top_Low_Forosh'
    BEGIN
        SET @Sql = N'SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_Group_TF.Name_Group,
            SUM(ISNULL(tbl_F_Aglm.Tedad, 0)) AS Tedad, SUM(ISNULL(tbl_F_Aglm.M_KHLS, 0)) AS M_KHLS, COUNT(DISTINCT tbl_FF.ID_tbl_FF) AS Tedad_Factor' + @From + @Cond + N'
            GROUP BY tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_Group_TF.Name_Group
            ORDER BY SUM(ISNULL(tbl_F_Aglm.M_KHLS, 0))' + @Dir
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The parties of each goods ranked by their bought amount.
    IF @Type_Call_Proc = N'Top_Low_Msh'
    BEGIN
        SET @Sql = N'SELECT tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
            SUM(ISNULL(tbl_F_Aglm.Tedad, 0)) AS Tedad, SUM(ISNULL(tbl_F_Aglm.M_KHLS, 0)) AS M_KHLS' + @From + @Cond + N'
            GROUP BY tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab
            ORDER BY tbl_Kala.Code_Kala, SUM(ISNULL(tbl_F_Aglm.M_KHLS, 0))' + @Dir
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Purchase comparison (frmTaminKonandegan_Anbar). Top_Low_Kharid: one row per supplier of the
-- year's purchase rows (tbl_F_Kh, tbl_F_Aglm), with the summed quantity, amount (M_KHLS) and number
-- of invoices, ordered by the amount; @Where_Query is '<conditions>@<goods conditions>@<asc|desc>'.
-- Top_Low_Tamin: the suppliers of each goods ranked by their amount; @Where_Query is
-- '<conditions>@<asc|desc>'.
CREATE PROCEDURE [Proc_Mogayesei_Kharid]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Rest nvarchar(max)
    DECLARE @Dir nvarchar(max)
    IF @Type_Call_Proc = N'Top_Low_Kharid' OR @Type_Call_Proc = N'Top_Low_Tamin'
    BEGIN
        SET @Cond = ISNULL(@Where_Query, N'')
        SET @Dir = N''
        IF CHARINDEX(N'@', @Cond) > 0
        BEGIN
            SET @Rest = SUBSTRING(@Cond, CHARINDEX(N'@', @Cond) + 1, LEN(@Cond))
            SET @Cond = LEFT(@Cond, CHARINDEX(N'@', @Cond) - 1)
            IF CHARINDEX(N'@', @Rest) > 0
            BEGIN
                SET @Cond = @Cond + N' ' + LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
                SET @Dir = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
            END
            ELSE
                SET @Dir = @Rest
        END
        SET @Cond = REPLACE(@Cond, N' where(', N' AND(')
        IF LTRIM(RTRIM(@Dir)) = N'asc'
            SET @Dir = N' ASC'
        ELSE
            SET @Dir = N' DESC'
        SET @Sql = N'SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_Group_TF.Name_Group,
            SUM(ISNULL(tbl_F_Aglm.Tedad, 0)) AS Tedad, SUM(ISNULL(tbl_F_Aglm.M_KHLS, 0)) AS M_KHLS, COUNT(DISTINCT tbl_F_Kh.ID_tbl_F_Kh) AS Tedad_Factor
            FROM tbl_F_Aglm
            INNER JOIN tbl_F_Kh ON tbl_F_Kh.ID_tbl_F_Kh = tbl_F_Aglm.ID_tbl_F AND tbl_F_Aglm.Type_tbl_F = N''tbl_F_Kh''
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_F_Kh.ID_tbl_TarafHesab
            LEFT JOIN tbl_Group_TF ON tbl_Group_TF.ID_tbl_Group_TF = tbl_TarafHesab.ID_tbl_Group_TF
            LEFT JOIN tbl_Ostan ON tbl_Ostan.ID_tbl_Ostan = tbl_TarafHesab.ID_tbl_Ostan
            LEFT JOIN tbl_SharOstan ON tbl_SharOstan.ID_tbl_SharOstan = tbl_TarafHesab.ID_tbl_SharOstan
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Kala.ID_tbl_G_Tee
            LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
            WHERE tbl_F_Kh.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N'
            GROUP BY tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_Group_TF.Name_Group
            ORDER BY SUM(ISNULL(tbl_F_Aglm.M_KHLS, 0))' + @Dir
        IF @Type_Call_Proc = N'Top_Low_Tamin'
            SET @Sql = REPLACE(REPLACE(REPLACE(@Sql, N'SELECT tbl_TarafHesab.ID_tbl_TarafHesab,', N'SELECT tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, tbl_TarafHesab.ID_tbl_TarafHesab,'),
                N'GROUP BY tbl_TarafHesab.ID_tbl_TarafHesab,', N'GROUP BY tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, tbl_TarafHesab.ID_tbl_TarafHesab,'),
                N'ORDER BY SUM(', N'ORDER BY tbl_Kala.Code_Kala, SUM(')
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Services (frmKardeks_Khedmat, frmMoshtary_Forosh). Kala sends @Type_Call_Proc, @ID_tbl_SalMaly,
-- @ID_tbl_Users, @ID_tbl_Khedmat and @Where_Query. The rows are tbl_F_Aglm_Khed of the year's
-- service sales invoices (tbl_FF_KHed, Type_tbl_F = 'tbl_FF_KHed') and returns (tbl_FFB_KHed).
-- Kardeks: the service @ID_tbl_Khedmat (typee 'Khedmat': Name_Khedmat, Cde_Khedmat) and its sold and
-- returned quantity (Tedad) and amount (Mablagh) (typee 'tbl_FF_KHed', 'tbl_FFB_KHed'), with the
-- last sale price (Last_Fi_Forosh).
-- Kardeks_Khedmat: the service's sale and return rows for the grid; @Where_Query is
-- '<sales conditions>@<returns conditions>@<order by t.ID_tbl_F_Aglm_Khed | t.Datee>'.
-- The report branches (their '@' parts all hold together) read the sales rows with the party (its
-- group, province and town), the service, its unit, the executor of the invoice
-- (Name_TarafHesab_Moj) and of the row (Name_TarafHesab_Moj_Rdf):
-- Riz_Forosh_Ba_Khed / Riz_Forosh_Khed_Ba_Msh / Riz_Forosh_Khed_Ba_Moj: one row per item row (by
-- service, by party, by executor); Tajm_Forosh_Ba_Khed / Tajm_Forosh_Khed_Ba_Msh /
-- Tajm_Forosh_Khed_Ba_Moj: the sums by service, by party, by executor.
CREATE PROCEDURE [Proc_Khedmat]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl_Users bigint = 0,
    @ID_tbl_Khedmat bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @From nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @CondB nvarchar(max)
    DECLARE @Order nvarchar(max)
    DECLARE @Sums nvarchar(max)
    -- The service's totals.
    IF @Type_Call_Proc = N'Kardeks'
    BEGIN
        SELECT N'Khedmat' AS typee, Name_Khedmat, Cde_Khedmat, NULL AS Tedad, NULL AS Mablagh, NULL AS Last_Fi_Forosh
        FROM tbl_Khedmat WHERE ID_tbl_Khedmat = @ID_tbl_Khedmat
        UNION ALL
        SELECT N'tbl_FF_KHed', NULL, NULL, ISNULL(SUM(r.Tedad), 0), ISNULL(SUM(r.M_KHLS), 0),
            (SELECT l.Fi_Ba_Takh FROM tbl_F_Aglm_Khed l INNER JOIN tbl_FF_KHed lh ON lh.ID_tbl_FF_KHed = l.ID_tbl_F AND l.Type_tbl_F = N'tbl_FF_KHed'
             WHERE l.ID_tbl_Khedmat = @ID_tbl_Khedmat AND lh.ID_tbl_SalMaly = @ID_tbl_SalMaly
             AND l.ID_tbl_F_Aglm_Khed = (SELECT MAX(m.ID_tbl_F_Aglm_Khed) FROM tbl_F_Aglm_Khed m INNER JOIN tbl_FF_KHed mh ON mh.ID_tbl_FF_KHed = m.ID_tbl_F AND m.Type_tbl_F = N'tbl_FF_KHed'
                 WHERE m.ID_tbl_Khedmat = @ID_tbl_Khedmat AND mh.ID_tbl_SalMaly = @ID_tbl_SalMaly))
        FROM tbl_F_Aglm_Khed r INNER JOIN tbl_FF_KHed h ON h.ID_tbl_FF_KHed = r.ID_tbl_F AND r.Type_tbl_F = N'tbl_FF_KHed'
        WHERE r.ID_tbl_Khedmat = @ID_tbl_Khedmat AND h.ID_tbl_SalMaly = @ID_tbl_SalMaly
        UNION ALL
        SELECT N'tbl_FFB_KHed', NULL, NULL, ISNULL(SUM(r.Tedad), 0), ISNULL(SUM(r.M_KHLS), 0), NULL
        FROM tbl_F_Aglm_Khed r INNER JOIN tbl_FFB_KHed h ON h.ID_tbl_FFB_KHed = r.ID_tbl_F AND r.Type_tbl_F = N'tbl_FFB_KHed'
        WHERE r.ID_tbl_Khedmat = @ID_tbl_Khedmat AND h.ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The service's sale and return rows (grid of frmKardeks_Khedmat).
    IF @Type_Call_Proc = N'Kardeks_Khedmat'
    BEGIN
        SET @Cond = ISNULL(@Where_Query, N'')
        SET @CondB = N''
        SET @Order = N''
        IF CHARINDEX(N'@', @Cond) > 0
        BEGIN
            SET @CondB = SUBSTRING(@Cond, CHARINDEX(N'@', @Cond) + 1, LEN(@Cond))
            SET @Cond = LEFT(@Cond, CHARINDEX(N'@', @Cond) - 1)
        END
        IF CHARINDEX(N'@', @CondB) > 0
        BEGIN
            SET @Order = SUBSTRING(@CondB, CHARINDEX(N'@', @CondB) + 1, LEN(@CondB))
            SET @CondB = LEFT(@CondB, CHARINDEX(N'@', @CondB) - 1)
        END
        SET @Sql = N'SELECT * FROM (
            SELECT tbl_F_Aglm_Khed.ID_tbl_F_Aglm_Khed, tbl_TarafHesab.Name_TarafHesab, N''فاکتور فروش خدمات'' AS Type_P, tbl_FF_KHed.Dt_FF_KHed AS Datee,
                tbl_FF_KHed.N_FF_KHed AS N_F, tblVahede_Kala.Vahede_Name, tbl_F_Aglm_Khed.V_Asl, tbl_F_Aglm_Khed.Tedad, tbl_F_Aglm_Khed.Fi_Ba_Takh AS Fi,
                tbl_F_Aglm_Khed.M_KHLS AS M_Kol, tbl_S1.Number_S1, Moj_Rdf.Name_TarafHesab AS Name_TarafHesab_Moj_Rdf, tbl_F_Aglm_Khed.Pors_Mbg_Rdf,
                tbl_F_Aglm_Khed.Pors_Dr_Rdf, tbl_FF_KHed.ID_tbl_S1, tbl_FF_KHed.ID_tbl_FF_KHed AS ID_tbl, N''tbl_FF_KHed'' AS Type_tbl_F, tbl_Users.Username
            FROM tbl_F_Aglm_Khed
            INNER JOIN tbl_FF_KHed ON tbl_FF_KHed.ID_tbl_FF_KHed = tbl_F_Aglm_Khed.ID_tbl_F AND tbl_F_Aglm_Khed.Type_tbl_F = N''tbl_FF_KHed''
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF_KHed.ID_tbl_TarafHesab
            LEFT JOIN tbl_TarafHesab Moj_Rdf ON Moj_Rdf.ID_tbl_TarafHesab = tbl_F_Aglm_Khed.ID_tbl_TarafHesab_Moj_Rdf
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm_Khed.ID_tblVahede_Kala
            LEFT JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_FF_KHed.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_FF_KHed.ID_tbl_SalMaly
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_FF_KHed.ID_tbl_Users
            WHERE tbl_FF_KHed.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N'
            UNION ALL
            SELECT tbl_F_Aglm_Khed.ID_tbl_F_Aglm_Khed, tbl_TarafHesab.Name_TarafHesab, N''فاکتور برگشت از فروش خدمات'', tbl_FFB_KHed.Dt_FFB_KHed,
                tbl_FFB_KHed.N_FFB_KHed, tblVahede_Kala.Vahede_Name, tbl_F_Aglm_Khed.V_Asl, tbl_F_Aglm_Khed.Tedad, tbl_F_Aglm_Khed.Fi_Ba_Takh,
                tbl_F_Aglm_Khed.M_KHLS, tbl_S1.Number_S1, Moj_Rdf.Name_TarafHesab, tbl_F_Aglm_Khed.Pors_Mbg_Rdf,
                tbl_F_Aglm_Khed.Pors_Dr_Rdf, tbl_FFB_KHed.ID_tbl_S1, tbl_FFB_KHed.ID_tbl_FFB_KHed, N''tbl_FFB_KHed'', tbl_Users.Username
            FROM tbl_F_Aglm_Khed
            INNER JOIN tbl_FFB_KHed ON tbl_FFB_KHed.ID_tbl_FFB_KHed = tbl_F_Aglm_Khed.ID_tbl_F AND tbl_F_Aglm_Khed.Type_tbl_F = N''tbl_FFB_KHed''
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FFB_KHed.ID_tbl_TarafHesab
            LEFT JOIN tbl_TarafHesab Moj_Rdf ON Moj_Rdf.ID_tbl_TarafHesab = tbl_F_Aglm_Khed.ID_tbl_TarafHesab_Moj_Rdf
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm_Khed.ID_tblVahede_Kala
            LEFT JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_FFB_KHed.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_FFB_KHed.ID_tbl_SalMaly
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_FFB_KHed.ID_tbl_Users
            WHERE tbl_FFB_KHed.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @CondB + N'
            ) AS t ' + @Order
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    SET @Cond = REPLACE(REPLACE(ISNULL(@Where_Query, N''), N'@', N' '), N' where(', N' AND(')
    IF CHARINDEX(N'order by', @Cond) > 0
        SET @Cond = LEFT(@Cond, CHARINDEX(N'order by', @Cond) - 1)
    SET @From = N' FROM tbl_F_Aglm_Khed
        INNER JOIN tbl_FF_KHed ON tbl_FF_KHed.ID_tbl_FF_KHed = tbl_F_Aglm_Khed.ID_tbl_F AND tbl_F_Aglm_Khed.Type_tbl_F = N''tbl_FF_KHed''
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF_KHed.ID_tbl_TarafHesab
        LEFT JOIN tbl_Group_TF ON tbl_Group_TF.ID_tbl_Group_TF = tbl_TarafHesab.ID_tbl_Group_TF
        LEFT JOIN tbl_Ostan ON tbl_Ostan.ID_tbl_Ostan = tbl_TarafHesab.ID_tbl_Ostan
        LEFT JOIN tbl_SharOstan ON tbl_SharOstan.ID_tbl_SharOstan = tbl_TarafHesab.ID_tbl_SharOstan
        LEFT JOIN (SELECT ID_tbl_TarafHesab AS ID_tbl_TarafHesab_Moj, Name_TarafHesab AS Name_TarafHesab_Moj, Code_TarafHesab AS Code_TarafHesab_Moj FROM tbl_TarafHesab) AS tbl_TarafHesab_Moj
            ON tbl_TarafHesab_Moj.ID_tbl_TarafHesab_Moj = tbl_FF_KHed.ID_tbl_TarafHesab_Moj
        LEFT JOIN (SELECT ID_tbl_TarafHesab AS ID_tbl_TarafHesab_Moj_Rdf, Name_TarafHesab AS Name_TarafHesab_Moj_Rdf FROM tbl_TarafHesab) AS tbl_TarafHesab_Moj_Rdf
            ON tbl_TarafHesab_Moj_Rdf.ID_tbl_TarafHesab_Moj_Rdf = tbl_F_Aglm_Khed.ID_tbl_TarafHesab_Moj_Rdf
        LEFT JOIN tbl_Khedmat ON tbl_Khedmat.ID_tbl_Khedmat = tbl_F_Aglm_Khed.ID_tbl_Khedmat
        LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm_Khed.ID_tblVahede_Kala
        WHERE tbl_FF_KHed.ID_tbl_SalMaly = @ID_tbl_SalMaly '
    SET @Sums = N' SUM(ISNULL(tbl_F_Aglm_Khed.Tedad, 0)) AS Tedad, SUM(ISNULL(tbl_F_Aglm_Khed.M_T_Radf_K, 0)) AS M_T_Radf_K,
        SUM(ISNULL(tbl_F_Aglm_Khed.Mbg_MA_Radf_K, 0)) AS Mbg_MA_Radf_K, SUM(ISNULL(tbl_F_Aglm_Khed.Mbg_AV_Radf_K, 0)) AS Mbg_AV_Radf_K,
        SUM(ISNULL(tbl_F_Aglm_Khed.M_KHLS, 0)) AS M_KHLS, SUM(ISNULL(tbl_F_Aglm_Khed.Pors_Mbg_Rdf, 0)) AS Pors_Mbg_Rdf, COUNT(DISTINCT tbl_FF_KHed.ID_tbl_FF_KHed) AS Tedad_Factor'
    -- The item rows.
    IF @Type_Call_Proc = N'Riz_Forosh_Ba_Khed' OR @Type_Call_Proc = N'Riz_Forosh_Khed_Ba_Msh' OR @Type_Call_Proc = N'Riz_Forosh_Khed_Ba_Moj'
    BEGIN
        SET @Order = N' ORDER BY tbl_Khedmat.Cde_Khedmat, tbl_FF_KHed.N_FF_KHed, tbl_F_Aglm_Khed.ID_tbl_F_Aglm_Khed'
        IF @Type_Call_Proc = N'Riz_Forosh_Khed_Ba_Msh'
            SET @Order = N' ORDER BY tbl_TarafHesab.Code_TarafHesab, tbl_FF_KHed.N_FF_KHed, tbl_F_Aglm_Khed.ID_tbl_F_Aglm_Khed'
        IF @Type_Call_Proc = N'Riz_Forosh_Khed_Ba_Moj'
            SET @Order = N' ORDER BY tbl_TarafHesab_Moj.Code_TarafHesab_Moj, tbl_FF_KHed.N_FF_KHed, tbl_F_Aglm_Khed.ID_tbl_F_Aglm_Khed'
        SET @Sql = N'SELECT tbl_FF_KHed.ID_tbl_FF_KHed, tbl_FF_KHed.N_FF_KHed, tbl_FF_KHed.Dt_FF_KHed, tbl_FF_KHed.Dc_FF_KHed, tbl_FF_KHed.ID_tbl_TarafHesab,
            tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_Group_TF.Name_Group, tbl_TarafHesab_Moj.Name_TarafHesab_Moj, tbl_TarafHesab_Moj.Code_TarafHesab_Moj,
            tbl_TarafHesab_Moj_Rdf.Name_TarafHesab_Moj_Rdf, tbl_F_Aglm_Khed.ID_tbl_F_Aglm_Khed, tbl_F_Aglm_Khed.ID_tbl_Khedmat, tbl_Khedmat.Cde_Khedmat, tbl_Khedmat.Name_Khedmat,
            tblVahede_Kala.Vahede_Name, tbl_F_Aglm_Khed.Tedad, tbl_F_Aglm_Khed.Fi_Bed_Haz, tbl_F_Aglm_Khed.Fi_Ba_Takh, tbl_F_Aglm_Khed.M_T_Radf_K,
            tbl_F_Aglm_Khed.Mbg_MA_Radf_K, tbl_F_Aglm_Khed.Mbg_AV_Radf_K, tbl_F_Aglm_Khed.M_KHLS, tbl_F_Aglm_Khed.Pors_Dr_Rdf, tbl_F_Aglm_Khed.Pors_Mbg_Rdf' + @From + @Cond + @Order
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The sums by service.
    IF @Type_Call_Proc = N'Tajm_Forosh_Ba_Khed'
    BEGIN
        SET @Sql = N'SELECT tbl_Khedmat.ID_tbl_Khedmat, tbl_Khedmat.Cde_Khedmat, tbl_Khedmat.Name_Khedmat,' + @Sums + @From + @Cond + N'
            GROUP BY tbl_Khedmat.ID_tbl_Khedmat, tbl_Khedmat.Cde_Khedmat, tbl_Khedmat.Name_Khedmat ORDER BY tbl_Khedmat.Cde_Khedmat'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The sums by party.
    IF @Type_Call_Proc = N'Tajm_Forosh_Khed_Ba_Msh'
    BEGIN
        SET @Sql = N'SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_Group_TF.Name_Group,' + @Sums + @From + @Cond + N'
            GROUP BY tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_Group_TF.Name_Group ORDER BY tbl_TarafHesab.Code_TarafHesab'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The sums by executor.
    IF @Type_Call_Proc = N'Tajm_Forosh_Khed_Ba_Moj'
    BEGIN
        SET @Sql = N'SELECT tbl_TarafHesab_Moj.ID_tbl_TarafHesab_Moj, tbl_TarafHesab_Moj.Code_TarafHesab_Moj, tbl_TarafHesab_Moj.Name_TarafHesab_Moj,' + @Sums + @From + @Cond + N'
            GROUP BY tbl_TarafHesab_Moj.ID_tbl_TarafHesab_Moj, tbl_TarafHesab_Moj.Code_TarafHesab_Moj, tbl_TarafHesab_Moj.Name_TarafHesab_Moj ORDER BY tbl_TarafHesab_Moj.Code_TarafHesab_Moj'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Waste invoices (tbl_Z, rows in tbl_F_Aglm with Type_tbl_F = 'tbl_Z'), frmMoshtary_Forosh.
-- Report_Print_Z: the year's waste invoices that @Where_Query picks (AND(...) on the invoice, its
-- party, group, province, town and voucher tbl_S1), one row per item row with the names of the
-- party, goods, warehouse, unit, marketer (the party in tbl_Z.ID_tbl_Bzy) and user.
CREATE PROCEDURE [Proc_tbl_Z]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Report_Print_Z'
    BEGIN
        SET @Sql = N'SELECT tbl_Z.*, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_F_Aglm.ID_tbl_Kala, tbl_F_Aglm.ID_tbl_Anbar, tbl_F_Aglm.ID_tblVahede_Kala, tbl_F_Aglm.Tedad,
            tbl_F_Aglm.Fi_Bed_Haz, tbl_F_Aglm.Fi_Ba_Takh, tbl_F_Aglm.Fi_Ba_Haz, tbl_F_Aglm.M_T_Radf_K, tbl_F_Aglm.D_T_Radf_K, tbl_F_Aglm.MA_Radf_K, tbl_F_Aglm.AV_Radf_K,
            tbl_F_Aglm.M_AV_Radf_K, tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare, tbl_F_Aglm.M_KHLS, tbl_F_Aglm.jj,
            tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tbl_Anbar.Name_Anbar,
            tblVahede_Kala.Vahede_Name, tbl_TarafHesab1.Name_TarafHesab AS Name_Bzy, tbl_Users.Username, tbl_S1.Number_S1
            FROM tbl_Z
            LEFT JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_Z.ID_tbl_Z AND tbl_F_Aglm.Type_tbl_F = N''tbl_Z''
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Z.ID_tbl_TarafHesab
            LEFT JOIN tbl_Group_TF ON tbl_Group_TF.ID_tbl_Group_TF = tbl_TarafHesab.ID_tbl_Group_TF
            LEFT JOIN tbl_Ostan ON tbl_Ostan.ID_tbl_Ostan = tbl_TarafHesab.ID_tbl_Ostan
            LEFT JOIN tbl_SharOstan ON tbl_SharOstan.ID_tbl_SharOstan = tbl_TarafHesab.ID_tbl_SharOstan
            LEFT JOIN tbl_TarafHesab tbl_TarafHesab1 ON tbl_TarafHesab1.ID_tbl_TarafHesab = tbl_Z.ID_tbl_Bzy
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Z.ID_tbl_Users
            LEFT JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_Z.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_Z.ID_tbl_SalMaly
            WHERE tbl_Z.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Z.N_Z, tbl_F_Aglm.ID_tbl_F_Aglm'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- A marketer's business (frmTransaction_Maly_Bzy). Detail_Bzy sends @Type_Call_Proc, @Date1, @Date2,
-- @ID_tbl_SalMaly, @ID_tbl_Bzy (the marketer's party, as the invoices store it in ID_tbl_Bzy) and
-- @Where_Query.
-- 1: the marketer's name and address (Name_Ostan, Name_SharOstan; tbl_TarafHesab holds no region
-- or route, so Name_Mant and Nam_MSR are empty).
-- 2: the totals of the year's pro-formas (Type_Factor 'PF'), sales (F) and sales returns (BF) of the
-- marketer from @Date1 to @Date2 (an empty date is no bound): amount, commission (Prsnt_Bzy) and
-- bonus (Pdsh_Bzy).
-- All_Ch_D_P / All_Ch_D_P_N / All_Ch_D_B: the received cheques (tbl_Daryaft_Chek) of the receipts
-- (tbl_DA) of the marketer's sales invoices that are passed / not passed / returned
-- (L_rdoPersian_V_Ch); All_Ch_D_P1 / All_Ch_D_P_N1 / All_Ch_D_B1: the same, @Where_Query ('where ...'
-- on the result t).
-- All_Ch_P: the cheques paid (tbl_P_Ch) on the payments (tbl_PA) of the marketer's sales returns;
-- All_Ch_P1: the same, @Where_Query adding ' AND(...)' conditions.
CREATE PROCEDURE [Proc_Detail_Bzy]
    @Type_Call_Proc nvarchar(100),
    @Date1 nvarchar(20) = N'',
    @Date2 nvarchar(20) = N'',
    @ID_tbl_SalMaly int = 0,
    @ID_tbl_Bzy bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Where nvarchar(max)
    -- The marketer's address.
    IF @Type_Call_Proc = N'1'
    BEGIN
        SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_Ostan.Name_Ostan, tbl_SharOstan.Name_SharOstan,
               NULL AS Name_Mant, NULL AS Nam_MSR
        FROM tbl_TarafHesab
        LEFT JOIN tbl_Ostan ON tbl_Ostan.ID_tbl_Ostan = tbl_TarafHesab.ID_tbl_Ostan
        LEFT JOIN tbl_SharOstan ON tbl_SharOstan.ID_tbl_SharOstan = tbl_TarafHesab.ID_tbl_SharOstan
        WHERE tbl_TarafHesab.ID_tbl_TarafHesab = @ID_tbl_Bzy
        RETURN
    END
    IF LTRIM(RTRIM(ISNULL(@Date1, N''))) = N'/  /'
        SET @Date1 = N''
    IF LTRIM(RTRIM(ISNULL(@Date2, N''))) = N'/  /'
        SET @Date2 = N''
    SET @Date1 = LTRIM(RTRIM(ISNULL(@Date1, N'')))
    SET @Date2 = LTRIM(RTRIM(ISNULL(@Date2, N'')))
    -- The marketer's totals by invoice kind.
    IF @Type_Call_Proc = N'2'
    BEGIN
        SELECT N'PF' AS Type_Factor, ISNULL(SUM(J_PF), 0) AS Jam_Mablagh_PForosh, ISNULL(SUM(Prsnt_Bzy), 0) AS Porsant_PForosh, ISNULL(SUM(Pdsh_Bzy), 0) AS Padash_PForosh,
               0 AS Jam_Mablagh_Forosh, 0 AS Porsant_Forosh, 0 AS Padash_Forosh, 0 AS Jam_Mablagh_BForosh, 0 AS Porsant_BForosh
        FROM tbl_PF
        WHERE ID_tbl_SalMaly = @ID_tbl_SalMaly AND ID_tbl_Bzy = @ID_tbl_Bzy AND (@Date1 = N'' OR Dt_PF >= @Date1) AND (@Date2 = N'' OR Dt_PF <= @Date2)
        UNION ALL
        SELECT N'F', 0, 0, 0, ISNULL(SUM(J_F), 0), ISNULL(SUM(Prsnt_Bzy), 0), ISNULL(SUM(Pdsh_Bzy), 0), 0, 0
        FROM tbl_FF
        WHERE ID_tbl_SalMaly = @ID_tbl_SalMaly AND ID_tbl_Bzy = @ID_tbl_Bzy AND Spnd_F = 0 AND (@Date1 = N'' OR Dt_F >= @Date1) AND (@Date2 = N'' OR Dt_F <= @Date2)
        UNION ALL
        SELECT N'BF', 0, 0, 0, 0, 0, 0, ISNULL(SUM(J_F_FBB), 0), ISNULL(SUM(Prsnt_Bzy), 0)
        FROM tbl_FBB
        WHERE ID_tbl_SalMaly = @ID_tbl_SalMaly AND ID_tbl_Bzy = @ID_tbl_Bzy AND (@Date1 = N'' OR Dt_FBB >= @Date1) AND (@Date2 = N'' OR Dt_FBB <= @Date2)
        RETURN
    END
    -- The received cheques of the marketer's sales invoices, by state.
    IF @Type_Call_Proc = N'All_Ch_D_P' OR @Type_Call_Proc = N'All_Ch_D_P_N' OR @Type_Call_Proc = N'All_Ch_D_B' OR @Type_Call_Proc = N'All_Ch_D_P1'
        OR @Type_Call_Proc = N'All_Ch_D_P_N1' OR @Type_Call_Proc = N'All_Ch_D_B1'
    BEGIN
        SET @Where = N''
        IF @Type_Call_Proc = N'All_Ch_D_P' OR @Type_Call_Proc = N'All_Ch_D_P1'
            SET @Where = N' AND tbl_Daryaft_Chek.L_rdoPersian_V_Ch = N''پاس شده'''
        IF @Type_Call_Proc = N'All_Ch_D_P_N' OR @Type_Call_Proc = N'All_Ch_D_P_N1'
            SET @Where = N' AND tbl_Daryaft_Chek.L_rdoPersian_V_Ch = N''پاس نشده'''
        IF @Type_Call_Proc = N'All_Ch_D_B' OR @Type_Call_Proc = N'All_Ch_D_B1'
            SET @Where = N' AND tbl_Daryaft_Chek.L_rdoPersian_V_Ch = N''برگشتی'''
        SET @Sql = N'SELECT * FROM (
            SELECT tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek, tbl_TarafHesab.Name_TarafHesab, tbl_Daryaft_Chek.PN, tbl_Daryaft_Chek.Shomare_Chek, tbl_Daryaft_Chek.Mablagh_Chek,
                tbl_Daryaft_Chek.Dt_D_Chek, tbl_Daryaft_Chek.Dt_S_Chek, tbl_FF.N_F, tbl_Daryaft_Chek.ID_tbl_DA, tbl_BanchBank.Name_BanchBank AS Name_BankBanch,
                tbl_Daryaft_Chek.L_rdoPersian_V_Ch, tbl_Daryaft_Chek.ID_tbl_Users
            FROM tbl_Daryaft_Chek
            INNER JOIN tbl_FF ON tbl_FF.ID_tbl_DA = tbl_Daryaft_Chek.ID_tbl_DA AND tbl_FF.ID_tbl_SalMaly = tbl_Daryaft_Chek.ID_tbl_SalMaly
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Daryaft_Chek.ID_tbl_TarafHesab
            LEFT JOIN tbl_BanchBank ON tbl_BanchBank.ID_tbl_BanchBank = tbl_Daryaft_Chek.ID_tbl_BanchBank
            WHERE tbl_FF.ID_tbl_SalMaly = @ID_tbl_SalMaly AND tbl_FF.ID_tbl_Bzy = @ID_tbl_Bzy AND tbl_FF.Spnd_F = 0 ' + @Where + N'
            ) AS t '
        IF @Type_Call_Proc = N'All_Ch_D_P1' OR @Type_Call_Proc = N'All_Ch_D_P_N1' OR @Type_Call_Proc = N'All_Ch_D_B1'
            SET @Sql = @Sql + ISNULL(@Where_Query, N'')
        SET @Sql = @Sql + N' ORDER BY t.Dt_S_Chek, t.ID_tbl_Daryaft_Chek'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int, @ID_tbl_Bzy bigint', @ID_tbl_SalMaly = @ID_tbl_SalMaly, @ID_tbl_Bzy = @ID_tbl_Bzy
        RETURN
    END
    -- The cheques paid back on the marketer's sales returns.
    IF @Type_Call_Proc = N'All_Ch_P' OR @Type_Call_Proc = N'All_Ch_P1'
    BEGIN
        SET @Sql = N'SELECT * FROM (
            SELECT tbl_P_Ch.ID_tbl_P_Ch, tbl_TarafHesab.Name_TarafHesab, tbl_Hesab.Number_Hesab, tbl_D_Ch.N_Ch, tbl_P_Ch.M_P_Ch, tbl_P_Ch.Dt_P_P_Ch,
                tbl_P_Ch.Dt_S_P_Ch, tbl_P_Ch.L_rdoPersian_V_P_Ch, tbl_FBB.N_FBB, tbl_P_Ch.ID_tbl_PA, tbl_FBB.ID_tbl_Users
            FROM tbl_P_Ch
            INNER JOIN tbl_FBB ON tbl_FBB.ID_tbl_PA = tbl_P_Ch.ID_tbl_PA AND tbl_FBB.ID_tbl_SalMaly = tbl_P_Ch.ID_tbl_SalMaly
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_P_Ch.ID_tbl_TarafHesab
            LEFT JOIN tbl_D_Ch ON tbl_D_Ch.ID_tbl_D_Ch = tbl_P_Ch.ID_tbl_D_Ch
            LEFT JOIN tbl_Hesab ON tbl_Hesab.ID_tbl_Hesab = tbl_D_Ch.ID_tbl_Hesab
            WHERE tbl_FBB.ID_tbl_SalMaly = @ID_tbl_SalMaly AND tbl_FBB.ID_tbl_Bzy = @ID_tbl_Bzy
            ) AS tbl_FBB WHERE 1 = 1 '
        IF @Type_Call_Proc = N'All_Ch_P1'
            SET @Sql = @Sql + ISNULL(@Where_Query, N'')
        SET @Sql = @Sql + N' ORDER BY tbl_FBB.Dt_S_P_Ch, tbl_FBB.ID_tbl_P_Ch'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int, @ID_tbl_Bzy bigint', @ID_tbl_SalMaly = @ID_tbl_SalMaly, @ID_tbl_Bzy = @ID_tbl_Bzy
        RETURN
    END
END
GO

-- Accounting books (frmHesabdary): the voucher lines (tbl_S2) of the year with their voucher
-- (Number_S1, Date_S1, Desc_S1), the koll account's name (Name_HsKt_S2), the moein and tafsil
-- codes and names, Bedehkar_S2 and Bestankar_S2; @Where_Query is 'AND(...)' conditions on these
-- columns. Daftar_Rozname / Daftar_Rozname1: the journal, one row per line. Daftar_Rozname_Koll:
-- the journal summed per voucher and koll account (Code_Hesab_Sarfasl, Name_Hesab_Sarfasl).
-- Daftar_Koll: per voucher and koll account (Code_HsKt_S2; the callers match the account's name on
-- Name_HsMt_S2); Daftar_Moein: per voucher and moein account; Daftar_Moein_Tafsil: per line by moein
-- and tafsil account; Daftar_Tafsil: per line by tafsil and moein account. The ledgers carry the
-- running balance of the account (Mande) and its side (Type_Mande).
CREATE PROCEDURE [Dafater_Hesabdary]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @OldID_tbl_SalMaly int = 0,
    @OlderID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Rows nvarchar(max)
    DECLARE @Part nvarchar(max)
    SET @Rows = N'SELECT tbl_S1.ID_tbl_S1, tbl_S1.Number_S1, tbl_S1.Date_S1, tbl_S1.Desc_S1, tbl_S2.ID_tbl_S2, tbl_S2.Desc_S2,
        tbl_S2.Code_HsKt_S2, k.Name_Hesab_Sarfasl AS Name_HsKt_S2, tbl_S2.Code_HsMt_S2, tbl_S2.Name_HsMt_S2, tbl_S2.Code_Hst_S2, tbl_S2.Name_Hst_S2,
        ISNULL(tbl_S2.Bedehkar_S2, 0) AS Bedehkar_S2, ISNULL(tbl_S2.Bestankar_S2, 0) AS Bestankar_S2
        FROM tbl_S2
        INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
        LEFT JOIN tbl_Sarfasl k ON k.Code_Hesab_Sarfasl = tbl_S2.Code_HsKt_S2 AND k.Code_Level_Sarfasl = 2
        WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly'
    IF @Type_Call_Proc = N'Daftar_Rozname' OR @Type_Call_Proc = N'Daftar_Rozname1'
        SET @Sql = N'SELECT * FROM (' + @Rows + N') AS t WHERE 1=1 ' + ISNULL(@Where_Query, N'') + N'
            ORDER BY t.Date_S1, t.Number_S1, CASE WHEN t.Bedehkar_S2 > 0 THEN 0 ELSE 1 END, t.ID_tbl_S2'
    ELSE IF @Type_Call_Proc = N'Daftar_Rozname_Koll'
        SET @Sql = N'SELECT * FROM (SELECT r.ID_tbl_S1, r.Number_S1, r.Date_S1, r.Desc_S1, r.Code_HsKt_S2 AS Code_Hesab_Sarfasl, MAX(r.Name_HsKt_S2) AS Name_Hesab_Sarfasl,
            SUM(r.Bedehkar_S2) AS Bedehkar_S2, SUM(r.Bestankar_S2) AS Bestankar_S2
            FROM (' + @Rows + N') AS r GROUP BY r.ID_tbl_S1, r.Number_S1, r.Date_S1, r.Desc_S1, r.Code_HsKt_S2) AS t WHERE 1=1 ' + ISNULL(@Where_Query, N'') + N'
            ORDER BY t.Date_S1, t.Number_S1, CASE WHEN t.Bedehkar_S2 > 0 THEN 0 ELSE 1 END, t.Code_Hesab_Sarfasl'
    ELSE
    BEGIN
        IF @Type_Call_Proc = N'Daftar_Koll'
        BEGIN
            SET @Rows = N'SELECT r.ID_tbl_S1, r.Number_S1, r.Date_S1, r.Desc_S1, r.ID_tbl_S1 AS ID_tbl_S2, r.Code_HsKt_S2, MAX(r.Name_HsKt_S2) AS Name_HsMt_S2,
                SUM(r.Bedehkar_S2) AS Bedehkar_S2, SUM(r.Bestankar_S2) AS Bestankar_S2
                FROM (' + @Rows + N') AS r GROUP BY r.ID_tbl_S1, r.Number_S1, r.Date_S1, r.Desc_S1, r.Code_HsKt_S2'
            SET @Part = N'r.Code_HsKt_S2'
        END
        ELSE IF @Type_Call_Proc = N'Daftar_Moein'
        BEGIN
            SET @Rows = N'SELECT r.ID_tbl_S1, r.Number_S1, r.Date_S1, r.Desc_S1, r.ID_tbl_S1 AS ID_tbl_S2, r.Code_HsKt_S2, r.Code_HsMt_S2, MAX(r.Name_HsMt_S2) AS Name_HsMt_S2,
                SUM(r.Bedehkar_S2) AS Bedehkar_S2, SUM(r.Bestankar_S2) AS Bestankar_S2
                FROM (' + @Rows + N') AS r GROUP BY r.ID_tbl_S1, r.Number_S1, r.Date_S1, r.Desc_S1, r.Code_HsKt_S2, r.Code_HsMt_S2'
            SET @Part = N'r.Code_HsMt_S2'
        END
        ELSE IF @Type_Call_Proc = N'Daftar_Moein_Tafsil'
            SET @Part = N'r.Code_HsMt_S2, r.Code_Hst_S2'
        ELSE IF @Type_Call_Proc = N'Daftar_Tafsil'
            SET @Part = N'r.Code_Hst_S2, r.Code_HsMt_S2'
        ELSE
            RETURN
        SET @Sql = N'SELECT * FROM (SELECT r.*,
            ABS(SUM(r.Bedehkar_S2 - r.Bestankar_S2) OVER (PARTITION BY ' + @Part + N' ORDER BY r.Date_S1, r.Number_S1, r.ID_tbl_S2 ROWS UNBOUNDED PRECEDING)) AS Mande,
            CASE WHEN SUM(r.Bedehkar_S2 - r.Bestankar_S2) OVER (PARTITION BY ' + @Part + N' ORDER BY r.Date_S1, r.Number_S1, r.ID_tbl_S2 ROWS UNBOUNDED PRECEDING) > 0 THEN N''بدهکار''
                 WHEN SUM(r.Bedehkar_S2 - r.Bestankar_S2) OVER (PARTITION BY ' + @Part + N' ORDER BY r.Date_S1, r.Number_S1, r.ID_tbl_S2 ROWS UNBOUNDED PRECEDING) < 0 THEN N''بستانکار'' ELSE N'''' END AS Type_Mande
            FROM (' + @Rows + N') AS r) AS t WHERE 1=1 ' + ISNULL(@Where_Query, N'') + N'
            ORDER BY ' + REPLACE(@Part, N'r.', N't.') + N', t.Date_S1, t.Number_S1, t.ID_tbl_S2'
    END
    EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
END
GO

-- Party statement (frmReport_TarafHesab, Sorathesab_TarafHesab): the voucher lines of the parties
-- (tbl_S2 rows whose Name_tbl_Self_Hesab_S2 is 'tbl_TarafHesab'), which every invoice, return,
-- receipt and payment of a party posts, with the party (its group, province and town), the
-- voucher and the running balance of each party (Mande, Type_Mande). @Where_Query holds the
-- callers' fifteen '@' parts; the fourteenth (conditions on the vouchers and their party) and the
-- fifteenth (order by Number_S1 / Date_S1) are read here.
CREATE PROCEDURE [Proc_Sorathesab_TarafHesab]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Rest nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Order nvarchar(max)
    DECLARE @i int
    IF @Type_Call_Proc <> N'Sorathesab_TarafHesab'
        RETURN
    SET @Rest = ISNULL(@Where_Query, N'')
    SET @i = 0
    WHILE @i < 13 AND CHARINDEX(N'@', @Rest) > 0
    BEGIN
        SET @Rest = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
        SET @i = @i + 1
    END
    SET @Cond = @Rest
    SET @Order = N''
    IF CHARINDEX(N'@', @Rest) > 0
    BEGIN
        SET @Cond = LEFT(@Rest, CHARINDEX(N'@', @Rest) - 1)
        SET @Order = SUBSTRING(@Rest, CHARINDEX(N'@', @Rest) + 1, LEN(@Rest))
    END
    IF LTRIM(RTRIM(@Order)) = N''
        SET @Order = N'order by Date_S1, Number_S1'
    SET @Sql = N'SELECT * FROM (SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_Group_TF.Name_Group,
        tbl_S1.ID_tbl_S1, tbl_S1.Number_S1, tbl_S1.Date_S1, tbl_S1.Desc_S1, tbl_S2.ID_tbl_S2, tbl_S2.Desc_S2,
        ISNULL(tbl_S2.Bedehkar_S2, 0) AS Bedehkar_S2, ISNULL(tbl_S2.Bestankar_S2, 0) AS Bestankar_S2,
        ABS(SUM(ISNULL(tbl_S2.Bedehkar_S2, 0) - ISNULL(tbl_S2.Bestankar_S2, 0)) OVER (PARTITION BY tbl_TarafHesab.ID_tbl_TarafHesab ORDER BY tbl_S1.Date_S1, tbl_S1.Number_S1, tbl_S2.ID_tbl_S2 ROWS UNBOUNDED PRECEDING)) AS Mande,
        CASE WHEN SUM(ISNULL(tbl_S2.Bedehkar_S2, 0) - ISNULL(tbl_S2.Bestankar_S2, 0)) OVER (PARTITION BY tbl_TarafHesab.ID_tbl_TarafHesab ORDER BY tbl_S1.Date_S1, tbl_S1.Number_S1, tbl_S2.ID_tbl_S2 ROWS UNBOUNDED PRECEDING) > 0 THEN N''بدهکار''
             WHEN SUM(ISNULL(tbl_S2.Bedehkar_S2, 0) - ISNULL(tbl_S2.Bestankar_S2, 0)) OVER (PARTITION BY tbl_TarafHesab.ID_tbl_TarafHesab ORDER BY tbl_S1.Date_S1, tbl_S1.Number_S1, tbl_S2.ID_tbl_S2 ROWS UNBOUNDED PRECEDING) < 0 THEN N''بستانکار'' ELSE N'''' END AS Type_Mande
        FROM tbl_S2
        INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
        INNER JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_S2.ID_tbl_Self_Hesab_S2
        LEFT JOIN tbl_Group_TF ON tbl_Group_TF.ID_tbl_Group_TF = tbl_TarafHesab.ID_tbl_Group_TF
        LEFT JOIN tbl_Ostan ON tbl_Ostan.ID_tbl_Ostan = tbl_TarafHesab.ID_tbl_Ostan
        LEFT JOIN tbl_SharOstan ON tbl_SharOstan.ID_tbl_SharOstan = tbl_TarafHesab.ID_tbl_SharOstan
        WHERE tbl_S2.Name_tbl_Self_Hesab_S2 = N''tbl_TarafHesab'' AND tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N') AS t ' + @Order
    EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
END
GO
