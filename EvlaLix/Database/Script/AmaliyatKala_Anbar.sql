-- Stored procedures of the invoice screens (src/AmaliyatKala_Anbar, src/Search_Select) that the
-- schema lacks. Run after CyvivanT_Database.sql, batch by batch (split on GO).
-- Factors sends @Type_Call_Proc, @ID_tbl_SalMaly, @ID_tbl and @Where_Query; Mnd_Kala sends
-- @ID_tbl_Kala, @ID_tbl_Anbar, @ID_tbl_SalMaly, @Type_Call_Proc and @where.

-- Sales invoices (frmFactor_Forosh, frmFactor_Forosh_Pro, Factor_Forosh_List: tbl_FF with its
-- rows in tbl_F_Aglm, Type_tbl_F = 'tbl_FF').
-- N_F: the last invoice number of the year (Last_N_F; empty when the year has none).
-- Select_ID_F: the invoice whose number is @ID_tbl in the year.
-- Select_ID_tbl_F_Aglm: the rows of invoice @ID_tbl, newest first.
-- Spnd_F: the suspended flag of invoice @ID_tbl.
-- Prof_F (frmReCreate_Bah_Kala): the profit of invoice @ID_tbl: its rows' amounts (Tedad x Fi_Ba_Haz)
-- less their cost (Mablagh_Sadere).
-- Files_F: the files attached to invoice @ID_tbl.
-- Haz_F: the charges (tbl_Haz_Forosh) that @Where_Query picks ('and Type_tbl_F=N''tbl_FF'' and
-- ID_tbl_F=<id>'), each with the totals of its invoice's charges (Jam_...), the names of its
-- accounts (Nam_*, from the chart by code) and of its party.
-- Load_F: invoice @ID_tbl with its rows and the names of its party, goods, warehouses, currency,
-- marketer, unit and user, and the totals of its receipt (J_DA) and instalment plan (J_G1).
-- List_F: the invoice list. @Where_Query is '<top clause>@<conditions>@<order by>'.
-- Report_Print_F: the printed invoice; @Where_Query picks it ('and tbl_FF.ID_tbl_FF=<id>').
-- List_TF: the same list (called with the suspended filter).
-- Pro-formas (tbl_PF, rows Type_tbl_F = 'tbl_PF'): List_PF (the list, as List_F), Load_PF
-- (pro-forma @ID_tbl with its rows), Report_Print_PF (the one @Where_Query picks), Files_PF.
CREATE PROCEDURE [Proc_tbl_FF]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Alias nvarchar(max)
    DECLARE @Sql nvarchar(max)
    DECLARE @Top nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Order nvarchar(max)
    DECLARE @Select nvarchar(max)
    SET @Select = N'SELECT tbl_FF.*, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_F_Aglm.ID_tbl_Kala, tbl_F_Aglm.ID_tbl_Anbar, tbl_F_Aglm.ID_tblVahede_Kala, tbl_F_Aglm.Tedad,
        tbl_F_Aglm.Fi_Bed_Haz, tbl_F_Aglm.Fi_Bed_Haz_Az, tbl_F_Aglm.Fi_Ba_Takh, tbl_F_Aglm.Fi_Ba_Takh_Az, tbl_F_Aglm.Fi_Ba_Haz, tbl_F_Aglm.Fi_Ba_Haz_Az,
        tbl_F_Aglm.M_T_Radf_K, tbl_F_Aglm.M_T_Radf_K_Az, tbl_F_Aglm.D_T_Radf_K, tbl_F_Aglm.MA_Radf_K, tbl_F_Aglm.MA_Radf_K_Az, tbl_F_Aglm.AV_Radf_K, tbl_F_Aglm.AV_Radf_K_Az,
        tbl_F_Aglm.M_AV_Radf_K, tbl_F_Aglm.M_AV_Radf_K_Az, tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare, tbl_F_Aglm.M_KHLS, tbl_F_Aglm.M_KHLS_Az, tbl_F_Aglm.jj,
        tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tbl_Kala.MO_Az_FO_Kala, tbl_G_Tee.G_Nam AS Name_Group,
        tbl_Anbar.Name_Anbar, tbl_Arz.Name_Arz, tbl_Arz.Code_Arz, tbl_TarafHesab1.Name_TarafHesab AS Name_Bzy, tblVahede_Kala.Vahede_Name, tbl_Users.Username,
        ISNULL(tbl_DA.J_DA, 0) AS J_DA, tbl_DA.C_B_frm, ISNULL(tbl_G1.J_G1, 0) AS J_G1
        FROM tbl_FF
        LEFT JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_FF.ID_tbl_FF AND tbl_F_Aglm.Type_tbl_F = N''tbl_FF''
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF.ID_tbl_TarafHesab
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
        LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Kala.ID_tbl_G_Tee
        LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
        LEFT JOIN tbl_Arz ON tbl_Arz.ID_tbl_Arz = tbl_FF.ID_tbl_Arz
        LEFT JOIN tbl_Bzy ON tbl_Bzy.ID_tbl_Bzy = tbl_FF.ID_tbl_Bzy
        LEFT JOIN tbl_TarafHesab tbl_TarafHesab1 ON tbl_TarafHesab1.ID_tbl_TarafHesab = tbl_Bzy.ID_tbl_TarafHesab
        LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
        LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_FF.ID_tbl_Users
        LEFT JOIN tbl_DA ON tbl_DA.ID_tbl_DA = tbl_FF.ID_tbl_DA AND tbl_DA.ID_tbl_SalMaly = tbl_FF.ID_tbl_SalMaly
        LEFT JOIN tbl_G1 ON tbl_G1.ID_tbl_G1 = tbl_FF.ID_tbl_G1 '
    IF @Type_Call_Proc = N'N_F'
    BEGIN
        SELECT MAX(N_F) AS Last_N_F FROM tbl_FF WHERE ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Select_ID_F'
    BEGIN
        SELECT ID_tbl_FF, N_F FROM tbl_FF WHERE N_F = @ID_tbl AND ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Select_ID_tbl_F_Aglm'
    BEGIN
        SELECT ID_tbl_F_Aglm FROM tbl_F_Aglm WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_FF' ORDER BY ID_tbl_F_Aglm DESC
        RETURN
    END
    IF @Type_Call_Proc = N'Prof_F'
    BEGIN
        SELECT ISNULL(SUM(ISNULL(Tedad, 0) * ISNULL(Fi_Ba_Haz, 0) - ISNULL(Mablagh_Sadere, 0)), 0) AS Profit
        FROM tbl_F_Aglm WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_FF'
        RETURN
    END
    IF @Type_Call_Proc = N'Spnd_F'
    BEGIN
        SELECT ID_tbl_FF, Spnd_F FROM tbl_FF WHERE ID_tbl_FF = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'Files_F'
    BEGIN
        SELECT ID_tbl_Files_F, Desc_Files_F, Extention_Files_F, Byte_Files_F, ID_tbl_F, Type_tbl_F
        FROM tbl_Files_F WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_FF' ORDER BY ID_tbl_Files_F
        RETURN
    END
    IF @Type_Call_Proc = N'Haz_F'
    BEGIN
        SET @Sql = N'SELECT tbl_Haz_Forosh.*,
            (SELECT ISNULL(SUM(h.Mbg_DarAmad), 0) FROM tbl_Haz_Forosh h WHERE h.ID_tbl_F = tbl_Haz_Forosh.ID_tbl_F AND h.Type_tbl_F = tbl_Haz_Forosh.Type_tbl_F) AS Jam_Mbg_DarAmad,
            (SELECT ISNULL(SUM(h.Mbg_DarAmad_Az), 0) FROM tbl_Haz_Forosh h WHERE h.ID_tbl_F = tbl_Haz_Forosh.ID_tbl_F AND h.Type_tbl_F = tbl_Haz_Forosh.Type_tbl_F) AS Jam_Mbg_DarAmad_Az,
            (SELECT ISNULL(SUM(h.Mbg_Bahaye_DarAmad), 0) FROM tbl_Haz_Forosh h WHERE h.ID_tbl_F = tbl_Haz_Forosh.ID_tbl_F AND h.Type_tbl_F = tbl_Haz_Forosh.Type_tbl_F) AS Jam_Mbg_Bahaye_DarAmad,
            (SELECT ISNULL(SUM(h.Mbg_Bahaye_DarAmad_Az), 0) FROM tbl_Haz_Forosh h WHERE h.ID_tbl_F = tbl_Haz_Forosh.ID_tbl_F AND h.Type_tbl_F = tbl_Haz_Forosh.Type_tbl_F) AS Jam_Mbg_Bahaye_DarAmad_Az,
            (SELECT ISNULL(SUM(h.Mbg_Maliyat_DarAmad), 0) FROM tbl_Haz_Forosh h WHERE h.ID_tbl_F = tbl_Haz_Forosh.ID_tbl_F AND h.Type_tbl_F = tbl_Haz_Forosh.Type_tbl_F) AS Jam_Mbg_Maliyat_DarAmad,
            (SELECT ISNULL(SUM(h.Mbg_Maliyat_Bahaye_DarAmad), 0) FROM tbl_Haz_Forosh h WHERE h.ID_tbl_F = tbl_Haz_Forosh.ID_tbl_F AND h.Type_tbl_F = tbl_Haz_Forosh.Type_tbl_F) AS Jam_Mbg_Maliyat_Bahaye_DarAmad,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Haz_Forosh.Cd_Moen_DarAmad) AS Nam_Moen_DarAmad,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Haz_Forosh.Cd_Tafsl_DarAmad) AS Nam_Tafsl_DarAmad,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Haz_Forosh.Cd_Moen_Bahaye_DarAmad) AS Nam_Moen_Bahaye_DarAmad,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Haz_Forosh.Cd_Tafsl_Bahaye_DarAmad) AS Nam_Tafsl_Bahaye_DarAmad,
            (SELECT t.Name_TarafHesab FROM tbl_TarafHesab t WHERE t.ID_tbl_TarafHesab = tbl_Haz_Forosh.ID_tbl_TarafHesab) AS Name_TarafHesab,
            (SELECT t.Code_TarafHesab FROM tbl_TarafHesab t WHERE t.ID_tbl_TarafHesab = tbl_Haz_Forosh.ID_tbl_TarafHesab) AS Code_TarafHesab
            FROM tbl_Haz_Forosh WHERE 1 = 1 ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Haz_Forosh.ID_tbl_Haz_Forosh'
        EXEC sp_executesql @Sql
        RETURN
    END
    IF @Type_Call_Proc = N'Load_F'
    BEGIN
        SET @Sql = @Select + N' WHERE tbl_FF.ID_tbl_FF = @ID_tbl ORDER BY tbl_F_Aglm.ID_tbl_F_Aglm'
        EXEC sp_executesql @Sql, N'@ID_tbl bigint', @ID_tbl = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'Report_Print_F'
    BEGIN
        SET @Sql = @Select + N' WHERE tbl_FF.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_F_Aglm.ID_tbl_F_Aglm'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Files_PF'
    BEGIN
        SELECT ID_tbl_Files_F, Desc_Files_F, Extention_Files_F, Byte_Files_F, ID_tbl_F, Type_tbl_F
        FROM tbl_Files_F WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_PF' ORDER BY ID_tbl_Files_F
        RETURN
    END
    IF @Type_Call_Proc = N'Load_PF' OR @Type_Call_Proc = N'Report_Print_PF'
    BEGIN
        SET @Sql = REPLACE(REPLACE(REPLACE(REPLACE(@Select, N'ISNULL(tbl_DA.J_DA, 0) AS J_DA, tbl_DA.C_B_frm, ISNULL(tbl_G1.J_G1, 0) AS J_G1', N'NULL AS J_DA, NULL AS J_G1, tbl_FF.Dt_PF AS Dt_F'), N'tbl_FF', N'tbl_PF'), N'LEFT JOIN tbl_DA ON tbl_DA.ID_tbl_DA = tbl_PF.ID_tbl_DA AND tbl_DA.ID_tbl_SalMaly = tbl_PF.ID_tbl_SalMaly', N''), N'LEFT JOIN tbl_G1 ON tbl_G1.ID_tbl_G1 = tbl_PF.ID_tbl_G1', N'')
        IF @Type_Call_Proc = N'Load_PF'
            SET @Sql = @Sql + N' WHERE tbl_PF.ID_tbl_PF = @ID_tbl'
        ELSE
            SET @Sql = @Sql + N' WHERE tbl_PF.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'')
        SET @Sql = @Sql + N' ORDER BY tbl_F_Aglm.ID_tbl_F_Aglm'
        EXEC sp_executesql @Sql, N'@ID_tbl bigint, @ID_tbl_SalMaly int', @ID_tbl = @ID_tbl, @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'List_F' OR @Type_Call_Proc = N'List_TF' OR @Type_Call_Proc = N'List_PF'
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
        IF @Order = N''
            SET @Order = N'ORDER BY tbl_FF.N_F DESC'
        IF @Type_Call_Proc = N'List_PF' AND @Order = N'ORDER BY tbl_FF.N_F DESC'
            SET @Order = N'ORDER BY tbl_FF.N_PF DESC'
        SET @Alias = N', tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_dgForosh, tbl_FF.ID_tbl_S1 AS ID_tbl_S1_dgForosh, tbl_FF.ID_tbl_DA AS ID_tbl_DA_dgForosh, tbl_FF.ID_tbl_G1 AS ID_tbl_G1_dgForosh, tbl_Arz.Name_Arz AS Name_Arz_dgForosh, tbl_FF.Mbg_Arz AS Mbg_Arz_dgForosh, tbl_Users.Username AS Username_dgForosh, tbl_FF.IS_PR AS IS_PR_dgForosh, N''False'' AS Selectt_dgForosh'
        IF @Type_Call_Proc = N'List_TF'
            SET @Alias = N', tbl_FF.N_F AS N_F_dgTForosh, tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_dgTForosh, tbl_FF.Dt_F AS Dt_F_dgTForosh, tbl_FF.Tkh_A_F AS Tkh_A_F_dgTForosh, tbl_FF.J_F AS J_F_dgTForosh, tbl_FF.BG_F AS BG_F_dgTForosh, tbl_FF.Dc_F AS Dc_F_dgTForosh, tbl_Users.Username AS Username_dgTForosh, tbl_FF.IS_PR AS IS_PR_dgTForosh, tbl_FF.ID_tbl_FF AS ID_tbl_FF_dgTForosh'
        IF @Type_Call_Proc = N'List_PF'
            SET @Alias = N', tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_dgPForosh, tbl_FF.N_F AS N_F_dgPForosh, tbl_Arz.Name_Arz AS Name_Arz_dgPForosh, tbl_FF.Mbg_Arz AS Mbg_Arz_dgPForosh, tbl_Users.Username AS Username_dgPForosh, tbl_FF.IS_PR AS IS_PR_dgPForosh, tbl_FF.ID_tbl_TarafHesab AS ID_tbl_TarafHesab_dgPForosh, N''False'' AS Selectt'
        SET @Sql = N'SELECT ' + @Top + N' tbl_FF.*, tbl_FF.ID_tbl_TarafHesab AS ID_tbl_TarafHesab_dgForosh, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab,
            tbl_Arz.Name_Arz, tbl_Arz.Code_Arz, tbl_TarafHesab1.Name_TarafHesab AS Name_Bzy, tbl_Users.Username, SUM(tbl_FF.J_F) OVER () AS Total_Mablagh_Search_Forosh' + @Alias + N'
            FROM tbl_FF
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FF.ID_tbl_TarafHesab
            LEFT JOIN tbl_Arz ON tbl_Arz.ID_tbl_Arz = tbl_FF.ID_tbl_Arz
            LEFT JOIN tbl_Bzy ON tbl_Bzy.ID_tbl_Bzy = tbl_FF.ID_tbl_Bzy
            LEFT JOIN tbl_TarafHesab tbl_TarafHesab1 ON tbl_TarafHesab1.ID_tbl_TarafHesab = tbl_Bzy.ID_tbl_TarafHesab
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_FF.ID_tbl_Users
            WHERE tbl_FF.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N' ' + @Order
        IF @Type_Call_Proc = N'List_PF'
            SET @Sql = REPLACE(REPLACE(@Sql, N'J_F) OVER () AS Total_Mablagh_Search_Forosh', N'J_PF) OVER () AS Total_Mablagh_Search_PForosh'), N'tbl_FF', N'tbl_PF')
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Each item row (tbl_F_Aglm) with the date of its document (Dt): the header of its sale, purchase, return, waste,
-- consignment, transfer, stocktaking, production, outsourcing or consumption; an undated row has no such header.
CREATE VIEW [vw_F_Aglm_Dt] AS
SELECT a.*, COALESCE(f.Dt_F, k.Date_F_Kh, r.Dt_FBB, b.Dte_BB, z.Dt_Z, am.Dt_AM, bam.Dt_AM, e.Dt_EAnb, s.Dt_Send_Tld, ss.Dt_Begin, d.Dt_Daryaft_Tld, ds.Dt_Daryaft_Tld_Sofaresh, bs.Dt_BS_Tld, dt.Dt_DS_Tld, m.Dt_Masraf, g.Dt, tk.Dt_TK_Tld) AS Dt
FROM tbl_F_Aglm a
    LEFT JOIN tbl_FF f ON a.Type_tbl_F = N'tbl_FF' AND f.ID_tbl_FF = a.ID_tbl_F
    LEFT JOIN tbl_F_Kh k ON a.Type_tbl_F = N'tbl_F_Kh' AND k.ID_tbl_F_Kh = a.ID_tbl_F
    LEFT JOIN tbl_FBB r ON a.Type_tbl_F = N'tbl_FBB' AND r.ID_tbl_FBB = a.ID_tbl_F
    LEFT JOIN tbl_BB b ON a.Type_tbl_F = N'tbl_BB' AND b.ID_tbl_BB = a.ID_tbl_F
    LEFT JOIN tbl_Z z ON a.Type_tbl_F = N'tbl_Z' AND z.ID_tbl_Z = a.ID_tbl_F
    LEFT JOIN tbl_Am_D_Nz_Ma am ON a.Type_tbl_F = N'tbl_Am_D_Nz_Ma' AND am.ID_tbl_Am_D_Nz_Ma = a.ID_tbl_F
    LEFT JOIN tbl_BAm_D_Nz_Ma bam ON a.Type_tbl_F = N'tbl_BAm_D_Nz_Ma' AND bam.ID_tbl_BAm_D_Nz_Ma = a.ID_tbl_F
    LEFT JOIN tbl_EAnb e ON a.Type_tbl_F IN (N'tbl_EAnb_Up', N'tbl_EAnb_Down') AND e.ID_tbl_EAnb = a.ID_tbl_F
    LEFT JOIN tbl_Send_Tld s ON a.Type_tbl_F = N'tbl_Send_Tld' AND s.ID_tbl_Send_Tld = a.ID_tbl_F
    LEFT JOIN tbl_Send_Tld_Sofaresh ss ON a.Type_tbl_F = N'tbl_Send_Tld_Sofaresh' AND ss.ID_tbl_Send_Tld_Sofaresh = a.ID_tbl_F
    LEFT JOIN tbl_Daryaft_Tld d ON a.Type_tbl_F = N'tbl_Daryaft_Tld' AND d.ID_tbl_Daryaft_Tld = a.ID_tbl_F
    LEFT JOIN tbl_Daryaft_Tld_Sofaresh ds ON a.Type_tbl_F = N'tbl_Daryaft_Tld_Sofaresh' AND ds.ID_tbl_Daryaft_Tld_Sofaresh = a.ID_tbl_F
    LEFT JOIN tbl_BS_Tld bs ON a.Type_tbl_F = N'tbl_BS_Tld' AND bs.ID_tbl_BS_Tld = a.ID_tbl_F
    LEFT JOIN tbl_DS_Tld dt ON a.Type_tbl_F = N'tbl_DS_Tld' AND dt.ID_tbl_DS_Tld = a.ID_tbl_F
    LEFT JOIN tbl_Masraf m ON a.Type_tbl_F = N'tbl_Masraf' AND m.ID_tbl_Masraf = a.ID_tbl_F
    LEFT JOIN tbl_Anb_G g ON a.Type_tbl_F IN (N'Kasr_Anbar', N'Ezafi_Anbar') AND g.ID_tbl_Anb_G = a.ID_tbl_F
    LEFT JOIN tbl_TK_Tld tk ON a.Type_tbl_F IN (N'tbl_TK_Tld_snd', N'tbl_TK_Tld_Dr') AND tk.ID_tbl_TK_Tld = a.ID_tbl_F
GO

-- Stock on hand of goods @ID_tbl_Kala in warehouse @ID_tbl_Anbar (frmFactor_Forosh, frmFactor_Kharid,
-- the lists and the waste and consignment forms): Mnd_Kala = the year's opening stock (tbl_TF_Kala,
-- undated) and the quantities (Tedad) that came in minus those that went out on the item rows
-- (tbl_F_Aglm) of the year, each row dated by its header. @where is the date range
-- ('''<from>'' AND ''<to>'''); the undated opening stock always counts.
-- In: purchases (tbl_F_Kh), sales returns (tbl_FBB), consignments received (tbl_Am_D_Nz_Ma),
-- warehouse receipts (tbl_EAnb_Up, Ezafi_Anbar) and production and outsourcing receipts (tbl_Daryaft_Tld, tbl_Daryaft_Tld_Sofaresh, tbl_DS_Tld,
-- a single-stage production's product tbl_TK_Tld_Dr). Out:
-- sales (tbl_FF), purchase returns (tbl_BB), waste (tbl_Z), consignments returned (tbl_BAm_D_Nz_Ma),
-- warehouse issues (tbl_EAnb_Down, Kasr_Anbar), sends to production and outsourcing (tbl_Send_Tld,
-- tbl_Send_Tld_Sofaresh, tbl_BS_Tld, a single-stage production's materials tbl_TK_Tld_snd) and consumption (tbl_Masraf). Pro-forma rows (tbl_PF, tbl_P_Kh) and the rows of a suspended invoice
-- (Spnd_tbl_F) do not move stock. Alw_To_Mnus is
-- the goods' own setting (tbl_Kala) whether its stock may go below zero.
-- Proc_Mnd_Kala1 (called when chkMnd_Kala_From_Rasid_Havale takes stock from the warehouse documents)
-- gives the balance of the receipt (tbl_Rsd, in) and issue (tbl_HV, out) rows in tbl_F_Aglm_Rsd_HV,
-- each dated by its header, with the same columns; Proc_Mnd_Kala_WhenEdit1 leaves out the rows of the
-- invoice being edited (@ID_tbl: its row IDs, comma separated, or its ID; @What_Factor_editing:
-- its table).
CREATE PROCEDURE [Proc_Mnd_Kala]
    @ID_tbl_Kala bigint = 0,
    @ID_tbl_Anbar int = NULL,
    @ID_tbl_SalMaly int = 0,
    @Type_Call_Proc nvarchar(100) = N'One_To_Date',
    @where nvarchar(max) = N'',
    @ID_tbl nvarchar(max) = N'',
    @What_Factor_editing nvarchar(100) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Date nvarchar(max)
    DECLARE @Edit nvarchar(max)
    -- All_1 (frmTaminKonandegan_Anbar, MKala): every good's stock by warehouse, with its value at the
    -- goods' last remaining unit price (Mnd_Fi); @where is '<goods conditions>@'.
    IF @Type_Call_Proc = N'All_1'
    BEGIN
        SET @Sql = N'SELECT t.*, t.Mnd_Kala * t.Mnd_Fi AS Mnd_Mablagh FROM (SELECT tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, tbl_Anbar.ID_tbl_Anbar, tbl_Anbar.Name_Anbar,
            SUM(CASE WHEN a.Type_tbl_F IN (N''tbl_F_Kh'', N''tbl_FBB'', N''tbl_Am_D_Nz_Ma'', N''tbl_EAnb_Up'', N''Ezafi_Anbar'', N''tbl_Daryaft_Tld'', N''tbl_Daryaft_Tld_Sofaresh'', N''tbl_DS_Tld'', N''tbl_TK_Tld_Dr'') THEN ISNULL(a.Tedad, 0) ELSE 0 END) AS Vorod_Kala,
            SUM(CASE WHEN a.Type_tbl_F IN (N''tbl_FF'', N''tbl_BB'', N''tbl_Z'', N''tbl_BAm_D_Nz_Ma'', N''tbl_EAnb_Down'', N''Kasr_Anbar'', N''tbl_Send_Tld'', N''tbl_Send_Tld_Sofaresh'', N''tbl_Masraf'', N''tbl_BS_Tld'', N''tbl_TK_Tld_snd'') THEN ISNULL(a.Tedad, 0) ELSE 0 END) AS Khoroj_Kala,
            SUM(CASE WHEN a.Type_tbl_F IN (N''tbl_F_Kh'', N''tbl_FBB'', N''tbl_Am_D_Nz_Ma'', N''tbl_EAnb_Up'', N''Ezafi_Anbar'', N''tbl_Daryaft_Tld'', N''tbl_Daryaft_Tld_Sofaresh'', N''tbl_DS_Tld'', N''tbl_TK_Tld_Dr'') THEN ISNULL(a.Tedad, 0)
                     WHEN a.Type_tbl_F IN (N''tbl_FF'', N''tbl_BB'', N''tbl_Z'', N''tbl_BAm_D_Nz_Ma'', N''tbl_EAnb_Down'', N''Kasr_Anbar'', N''tbl_Send_Tld'', N''tbl_Send_Tld_Sofaresh'', N''tbl_Masraf'', N''tbl_BS_Tld'', N''tbl_TK_Tld_snd'') THEN -ISNULL(a.Tedad, 0) ELSE 0 END) AS Mnd_Kala,
            ISNULL((SELECT TOP 1 l.Mnd_Fi FROM tbl_F_Aglm l WHERE l.ID_tbl_Kala = tbl_Kala.ID_tbl_Kala AND l.ID_tbl_SalMaly = @ID_tbl_SalMaly AND l.Mnd_Fi IS NOT NULL ORDER BY l.ID_tbl_F_Aglm DESC), 0) AS Mnd_Fi
            FROM tbl_F_Aglm a
            INNER JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = a.ID_tbl_Kala
            INNER JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = a.ID_tbl_Anbar
            WHERE a.ID_tbl_SalMaly = @ID_tbl_SalMaly AND a.Spnd_tbl_F = 0 ' + REPLACE(ISNULL(@where, N''), N'@', N'') + N'
            GROUP BY tbl_Kala.ID_tbl_Kala, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, tbl_Anbar.ID_tbl_Anbar, tbl_Anbar.Name_Anbar) AS t
            ORDER BY t.Code_Kala, t.Name_Anbar'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    SET @Date = N''
    IF ISNULL(@where, N'') <> N''
        SET @Date = N' AND (Dt IS NULL OR Dt BETWEEN ' + @where + N')'
    SET @Edit = N''
    IF ISNULL(@ID_tbl, N'') <> N'' AND ISNULL(@What_Factor_editing, N'') <> N''
        SET @Edit = N' AND NOT (a.Type_tbl_F = N''' + REPLACE(@What_Factor_editing, N'''', N'''''') + N''' AND (a.ID_tbl_F_Aglm IN (' + @ID_tbl + N') OR a.ID_tbl_F IN (' + @ID_tbl + N')))'
    SET @Sql = N'SELECT s.*, tbl_Kala.Alw_To_Mnus FROM (SELECT @ID_tbl_Kala AS ID_tbl_Kala, @ID_tbl_Anbar AS ID_tbl_Anbar, ISNULL(SUM(Vorod), 0) - ISNULL(SUM(Khoroj), 0) AS Mnd_Kala,
        ISNULL(SUM(Vorod), 0) AS Vorod_Kala, ISNULL(SUM(Khoroj), 0) AS Khoroj_Kala
        FROM (SELECT
            CASE WHEN a.Type_tbl_F IN (N''tbl_F_Kh'', N''tbl_FBB'', N''tbl_Am_D_Nz_Ma'', N''tbl_EAnb_Up'', N''Ezafi_Anbar'', N''tbl_Daryaft_Tld'', N''tbl_Daryaft_Tld_Sofaresh'', N''tbl_DS_Tld'', N''tbl_TK_Tld_Dr'') THEN ISNULL(a.Tedad, 0) ELSE 0 END AS Vorod,
            CASE WHEN a.Type_tbl_F IN (N''tbl_FF'', N''tbl_BB'', N''tbl_Z'', N''tbl_BAm_D_Nz_Ma'', N''tbl_EAnb_Down'', N''Kasr_Anbar'', N''tbl_Send_Tld'', N''tbl_Send_Tld_Sofaresh'', N''tbl_Masraf'', N''tbl_BS_Tld'', N''tbl_TK_Tld_snd'') THEN ISNULL(a.Tedad, 0) ELSE 0 END AS Khoroj,
            a.Dt
            FROM vw_F_Aglm_Dt a
            WHERE a.ID_tbl_Kala = @ID_tbl_Kala AND (@ID_tbl_Anbar IS NULL OR a.ID_tbl_Anbar = @ID_tbl_Anbar)
            AND a.ID_tbl_SalMaly = @ID_tbl_SalMaly AND a.Spnd_tbl_F = 0' + @Edit + N'
            UNION ALL SELECT ISNULL(t.Avl_Td_Kala, 0), 0, NULL FROM tbl_TF_Kala t
            WHERE t.ID_tbl_Kala = @ID_tbl_Kala AND (@ID_tbl_Anbar IS NULL OR t.ID_tbl_Anbar = @ID_tbl_Anbar) AND t.ID_tbl_SalMaly = @ID_tbl_SalMaly) m WHERE 1 = 1' + @Date + N') s
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = @ID_tbl_Kala'
    EXEC sp_executesql @Sql, N'@ID_tbl_Kala bigint, @ID_tbl_Anbar int, @ID_tbl_SalMaly int', @ID_tbl_Kala = @ID_tbl_Kala, @ID_tbl_Anbar = @ID_tbl_Anbar, @ID_tbl_SalMaly = @ID_tbl_SalMaly
END
GO

CREATE PROCEDURE [Proc_Mnd_Kala1]
    @ID_tbl_Kala bigint = 0,
    @ID_tbl_Anbar int = NULL,
    @ID_tbl_SalMaly int = 0,
    @Type_Call_Proc nvarchar(100) = N'One_To_Date',
    @where nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Date nvarchar(max)
    SET @Date = N''
    IF ISNULL(@where, N'') <> N''
        SET @Date = N' AND (Dt IS NULL OR Dt BETWEEN ' + @where + N')'
    SET @Sql = N'SELECT s.*, tbl_Kala.Alw_To_Mnus FROM (SELECT @ID_tbl_Kala AS ID_tbl_Kala, @ID_tbl_Anbar AS ID_tbl_Anbar, ISNULL(SUM(Vorod), 0) - ISNULL(SUM(Khoroj), 0) AS Mnd_Kala,
        ISNULL(SUM(Vorod), 0) AS Vorod_Kala, ISNULL(SUM(Khoroj), 0) AS Khoroj_Kala
        FROM (SELECT
            CASE WHEN a.Type_tbl_F = N''tbl_Rsd'' THEN ISNULL(a.Tedad, 0) ELSE 0 END AS Vorod,
            CASE WHEN a.Type_tbl_F = N''tbl_HV'' THEN ISNULL(a.Tedad, 0) ELSE 0 END AS Khoroj,
            COALESCE(r.Dt_Rsd, h.Dt_HV) AS Dt
            FROM tbl_F_Aglm_Rsd_HV a
            LEFT JOIN tbl_Rsd r ON a.Type_tbl_F = N''tbl_Rsd'' AND r.ID_tbl_Rsd = a.ID_tbl_F
            LEFT JOIN tbl_HV h ON a.Type_tbl_F = N''tbl_HV'' AND h.ID_tbl_HV = a.ID_tbl_F
            WHERE a.ID_tbl_Kala = @ID_tbl_Kala AND (@ID_tbl_Anbar IS NULL OR a.ID_tbl_Anbar = @ID_tbl_Anbar)
            AND a.ID_tbl_SalMaly = @ID_tbl_SalMaly) m WHERE 1 = 1' + @Date + N') s
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = @ID_tbl_Kala'
    EXEC sp_executesql @Sql, N'@ID_tbl_Kala bigint, @ID_tbl_Anbar int, @ID_tbl_SalMaly int', @ID_tbl_Kala = @ID_tbl_Kala, @ID_tbl_Anbar = @ID_tbl_Anbar, @ID_tbl_SalMaly = @ID_tbl_SalMaly
END
GO

CREATE PROCEDURE [Proc_Mnd_Kala_WhenEdit1]
    @ID_tbl nvarchar(max) = N'',
    @What_Factor_editing nvarchar(100) = N'',
    @ID_tbl_Kala bigint = 0,
    @ID_tbl_Anbar int = NULL,
    @ID_tbl_SalMaly int = 0,
    @Type_Call_Proc nvarchar(100) = N'One_To_Date',
    @where nvarchar(max) = N''
AS
BEGIN
    EXEC Proc_Mnd_Kala @ID_tbl_Kala = @ID_tbl_Kala, @ID_tbl_Anbar = @ID_tbl_Anbar, @ID_tbl_SalMaly = @ID_tbl_SalMaly, @Type_Call_Proc = @Type_Call_Proc, @where = @where, @ID_tbl = @ID_tbl, @What_Factor_editing = @What_Factor_editing
END
GO

-- Party balances from the voucher lines (tbl_S2 rows whose Name_tbl_Self_Hesab_S2 is
-- 'tbl_TarafHesab'): Mnd = |debit - credit|, Type_Mnd = بدهکار (debit), بستانکار (credit) or
-- بی حساب (zero).
-- ALL_Mnd1: party @ID_tbl's row (credit limits) with its balance in the year.
-- ALL_Mnd (frmDetail_TarafHesab): one row per role of party @ID_tbl (Typee_TarafHesab
-- tbl_TarafHesab_Moshtary, _TaminKonande, _Karmand: its opening balance Aval_Mnd, Aval_Type_Mnd
-- and the balance of its lines in the role's account 110301, 210101, 210209), and
-- tbl_TarafHesab_Kolly: the balance of all its lines.
-- ALL_Traction: the party's totals in the year (Typee, Mablagh): receipts (Daryaft), payments
-- (Pardakht), purchases (Kharid) and sales (Forosh) not suspended, their returns (BKharid,
-- BForosh), service sales (Khedmat) and their returns (BKhedmat).
-- Befor_Mnd: @Where_Query is '<conditions>@<conditions>': the balance of the lines matching the
-- first half minus that of the lines matching the second half (the invoice's own lines).
CREATE PROCEDURE [Proc_Mnd_TarafHesab]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Cond1 nvarchar(max)
    DECLARE @Cond2 nvarchar(max)
    DECLARE @Mnd decimal(18, 4)
    DECLARE @Mnd2 decimal(18, 4)
    IF @Type_Call_Proc = N'ALL_Mnd'
    BEGIN
        SELECT R.Typee_TarafHesab, ISNULL(R.Aval_Mnd, 0) AS Aval_Mnd, ISNULL(R.Aval_Type_Mnd, N'بی حساب') AS Aval_Type_Mnd, ABS(R.M) AS Mnd,
            CASE WHEN R.M > 0 THEN N'بدهکار' WHEN R.M < 0 THEN N'بستانکار' ELSE N'بی حساب' END AS Type_Mnd
        FROM (SELECT T.Typee_TarafHesab, T.Aval_Mnd, T.Aval_Type_Mnd,
                (SELECT ISNULL(SUM(tbl_S2.Bedehkar_S2), 0) - ISNULL(SUM(tbl_S2.Bestankar_S2), 0)
                 FROM tbl_S2 INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
                 WHERE tbl_S2.Name_tbl_Self_Hesab_S2 = N'tbl_TarafHesab' AND tbl_S2.ID_tbl_Self_Hesab_S2 = @ID_tbl AND tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly
                   AND (T.Code_HsMt = N'' OR tbl_S2.Code_HsMt_S2 = T.Code_HsMt)) AS M
            FROM (SELECT N'tbl_TarafHesab_Moshtary' AS Typee_TarafHesab, N'110301' AS Code_HsMt, Aval_Mnd_Kharidar AS Aval_Mnd, Aval_Type_Kharidar AS Aval_Type_Mnd
                    FROM tbl_TarafHesab WHERE ID_tbl_TarafHesab = @ID_tbl AND Kharidar_TarafHesab = 1
                UNION ALL SELECT N'tbl_TarafHesab_TaminKonande', N'210101', Aval_Mnd_TaminKonande, Aval_Type_TaminKonande
                    FROM tbl_TarafHesab WHERE ID_tbl_TarafHesab = @ID_tbl AND Tamin_Konande_TarafHesab = 1
                UNION ALL SELECT N'tbl_TarafHesab_Karmand', N'210209', Aval_Mnd_Karmand, Aval_Type_Karmand
                    FROM tbl_TarafHesab WHERE ID_tbl_TarafHesab = @ID_tbl AND Karmand_TarafHesab = 1
                UNION ALL SELECT N'tbl_TarafHesab_Kolly', N'', NULL, NULL) AS T) AS R
        RETURN
    END
    IF @Type_Call_Proc = N'ALL_Mnd1'
    BEGIN
        SELECT @Mnd = ISNULL(SUM(tbl_S2.Bedehkar_S2), 0) - ISNULL(SUM(tbl_S2.Bestankar_S2), 0)
        FROM tbl_S2 INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
        WHERE tbl_S2.Name_tbl_Self_Hesab_S2 = N'tbl_TarafHesab' AND tbl_S2.ID_tbl_Self_Hesab_S2 = @ID_tbl AND tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly
        SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab,
            ISNULL(tbl_TarafHesab.Sagf_Eteb_Ngd_TarafHesab, 0) AS Sagf_Eteb_Ngd_TarafHesab, ISNULL(tbl_TarafHesab.Sagf_Eteb_Snd_TarafHesab, 0) AS Sagf_Eteb_Snd_TarafHesab,
            tbl_TarafHesab.Jelogiri_Had_Etebar_TarafHesab,
            ABS(@Mnd) AS Mnd,
            CASE WHEN @Mnd > 0 THEN N'بدهکار' WHEN @Mnd < 0 THEN N'بستانکار' ELSE N'بی حساب' END AS Type_Mnd
        FROM tbl_TarafHesab WHERE tbl_TarafHesab.ID_tbl_TarafHesab = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'ALL_Traction'
    BEGIN
        SELECT N'Daryaft' AS Typee, SUM(J_DA) AS Mablagh FROM tbl_DA WHERE ID_tbl_TarafHesab = @ID_tbl AND ID_tbl_SalMaly = @ID_tbl_SalMaly
        UNION ALL SELECT N'Pardakht', SUM(J_PA) FROM tbl_PA WHERE ID_tbl_TarafHesab = @ID_tbl AND ID_tbl_SalMaly = @ID_tbl_SalMaly
        UNION ALL SELECT N'Kharid', SUM(J_F_Kh) FROM tbl_F_Kh WHERE ID_tbl_TarafHesab = @ID_tbl AND ID_tbl_SalMaly = @ID_tbl_SalMaly AND Is_Suspend_F_Kh = 0
        UNION ALL SELECT N'Forosh', SUM(J_F) FROM tbl_FF WHERE ID_tbl_TarafHesab = @ID_tbl AND ID_tbl_SalMaly = @ID_tbl_SalMaly AND Spnd_F = 0
        UNION ALL SELECT N'BKharid', SUM(J_F_BB) FROM tbl_BB WHERE ID_tbl_TarafHesab = @ID_tbl AND ID_tbl_SalMaly = @ID_tbl_SalMaly
        UNION ALL SELECT N'BForosh', SUM(J_F_FBB) FROM tbl_FBB WHERE ID_tbl_TarafHesab = @ID_tbl AND ID_tbl_SalMaly = @ID_tbl_SalMaly
        UNION ALL SELECT N'Khedmat', SUM(J_FF_KHed) FROM tbl_FF_KHed WHERE ID_tbl_TarafHesab = @ID_tbl AND ID_tbl_SalMaly = @ID_tbl_SalMaly
        UNION ALL SELECT N'BKhedmat', SUM(J_FFB_KHed) FROM tbl_FFB_KHed WHERE ID_tbl_TarafHesab = @ID_tbl AND ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Befor_Mnd'
    BEGIN
        SET @Cond1 = ISNULL(@Where_Query, N'')
        SET @Cond2 = NULL
        IF CHARINDEX(N'@', @Cond1) > 0
        BEGIN
            SET @Cond2 = SUBSTRING(@Cond1, CHARINDEX(N'@', @Cond1) + 1, LEN(@Cond1))
            SET @Cond1 = LEFT(@Cond1, CHARINDEX(N'@', @Cond1) - 1)
        END
        SET @Sql = N'SELECT @Mnd = ISNULL(SUM(tbl_S2.Bedehkar_S2), 0) - ISNULL(SUM(tbl_S2.Bestankar_S2), 0)
            FROM tbl_S2 INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
            WHERE tbl_S2.Name_tbl_Self_Hesab_S2 = N''tbl_TarafHesab'' AND tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond1
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int, @Mnd decimal(18, 4) OUTPUT', @ID_tbl_SalMaly = @ID_tbl_SalMaly, @Mnd = @Mnd OUTPUT
        SET @Mnd2 = 0
        IF @Cond2 IS NOT NULL
        BEGIN
            SET @Sql = N'SELECT @Mnd = ISNULL(SUM(tbl_S2.Bedehkar_S2), 0) - ISNULL(SUM(tbl_S2.Bestankar_S2), 0)
                FROM tbl_S2 INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
                WHERE tbl_S2.Name_tbl_Self_Hesab_S2 = N''tbl_TarafHesab'' AND tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond2
            EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int, @Mnd decimal(18, 4) OUTPUT', @ID_tbl_SalMaly = @ID_tbl_SalMaly, @Mnd = @Mnd2 OUTPUT
        END
        SET @Mnd = ISNULL(@Mnd, 0) - ISNULL(@Mnd2, 0)
        SELECT ABS(@Mnd) AS Mnd, CASE WHEN @Mnd > 0 THEN N'بدهکار' WHEN @Mnd < 0 THEN N'بستانکار' ELSE N'بی حساب' END AS Type_Mnd
        RETURN
    END
END
GO

-- Purchase invoices (frmFactor_Kharid, frmFactor_List: tbl_F_Kh with its rows in tbl_F_Aglm,
-- Type_tbl_F = 'tbl_F_Kh') and purchase pro-formas (tbl_P_Kh, rows Type_tbl_F = 'tbl_P_Kh').
-- Last_ID_tbl_F_Kh: the invoice whose number is @ID_tbl in the year.
-- Last_ID_tbl_F_Aglm: the rows of invoice @ID_tbl, newest first.
-- Print_F: invoice @ID_tbl with its rows and names; Report_Print_F: the same for the invoice that
-- @Where_Query picks ('and tbl_F_Kh.ID_tbl_F_Kh=<id>').
-- List_F / List_TF: the invoice list (List_TF is called with the suspended filter);
-- @Where_Query is '<top clause>@<conditions>@<order by>'.
-- Haz_F: the charges (tbl_Haz_Forosh) that @Where_Query picks, as in Proc_tbl_FF.
-- List_PF: the pro-forma list; Load_PF / Print_PF: pro-forma @ID_tbl with its rows;
-- Files_PF: the files attached to pro-forma @ID_tbl.
-- Report_Print_PF (frmTaminKonandegan_Anbar): the pro-formas of the year that @Where_Query picks
-- ('AND(...)' on the pro-forma, its party, the party's group (tbl_Group_TF), province and town
-- (tbl_Ostan1, tbl_SharOstan1) and the voucher (tbl_S1) of the purchase invoice it became), with their rows.
CREATE PROCEDURE [Proc_tbl_F_Kh]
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
    DECLARE @Rows nvarchar(max)
    SET @Rows = N' tbl_F_Aglm.ID_tbl_F_Aglm, tbl_F_Aglm.ID_tbl_Kala, tbl_F_Aglm.ID_tbl_Anbar, tbl_F_Aglm.ID_tblVahede_Kala, tbl_F_Aglm.Tedad,
        tbl_F_Aglm.Fi_Bed_Haz, tbl_F_Aglm.Fi_Bed_Haz_Az, tbl_F_Aglm.Fi_Ba_Takh, tbl_F_Aglm.Fi_Ba_Takh_Az, tbl_F_Aglm.Fi_Ba_Haz, tbl_F_Aglm.Fi_Ba_Haz_Az,
        tbl_F_Aglm.M_T_Radf_K, tbl_F_Aglm.M_T_Radf_K_Az, tbl_F_Aglm.D_T_Radf_K, tbl_F_Aglm.MA_Radf_K, tbl_F_Aglm.MA_Radf_K_Az, tbl_F_Aglm.AV_Radf_K, tbl_F_Aglm.AV_Radf_K_Az,
        tbl_F_Aglm.M_AV_Radf_K, tbl_F_Aglm.M_AV_Radf_K_Az, tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare, tbl_F_Aglm.M_KHLS, tbl_F_Aglm.M_KHLS_Az, tbl_F_Aglm.jj,
        tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tbl_Kala.MO_Az_KH_Kala, tbl_G_Tee.G_Nam AS Name_Group,
        tbl_Anbar.Name_Anbar, tbl_Arz.Name_Arz, tbl_Arz.Code_Arz, tblVahede_Kala.Vahede_Name, tbl_Users.Username '
    IF @Type_Call_Proc = N'Last_ID_tbl_F_Kh'
    BEGIN
        SELECT ID_tbl_F_Kh, N_F_Kh FROM tbl_F_Kh WHERE N_F_Kh = @ID_tbl AND ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Last_ID_tbl_F_Aglm'
    BEGIN
        SELECT ID_tbl_F_Aglm FROM tbl_F_Aglm WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_F_Kh' ORDER BY ID_tbl_F_Aglm DESC
        RETURN
    END
    IF @Type_Call_Proc = N'Haz_F'
    BEGIN
        EXEC Proc_tbl_FF @Type_Call_Proc = N'Haz_F', @ID_tbl_SalMaly = @ID_tbl_SalMaly, @ID_tbl = @ID_tbl, @Where_Query = @Where_Query
        RETURN
    END
    IF @Type_Call_Proc = N'Print_F' OR @Type_Call_Proc = N'Report_Print_F'
    BEGIN
        SET @Sql = N'SELECT tbl_F_Kh.*,' + @Rows + N', tbl_PA.J_PA, tbl_G1.J_G1
            FROM tbl_F_Kh
            LEFT JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_F_Kh.ID_tbl_F_Kh AND tbl_F_Aglm.Type_tbl_F = N''tbl_F_Kh''
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_F_Kh.ID_tbl_TarafHesab
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Kala.ID_tbl_G_Tee
            LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
            LEFT JOIN tbl_Arz ON tbl_Arz.ID_tbl_Arz = tbl_F_Kh.ID_tbl_Arz
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_F_Kh.ID_tbl_Users
            LEFT JOIN tbl_PA ON tbl_PA.ID_tbl_PA = tbl_F_Kh.ID_tbl_PA AND tbl_PA.ID_tbl_SalMaly = tbl_F_Kh.ID_tbl_SalMaly
            LEFT JOIN tbl_G1 ON tbl_G1.ID_tbl_G1 = tbl_F_Kh.ID_tbl_G1 '
        IF @Type_Call_Proc = N'Print_F'
            SET @Sql = @Sql + N' WHERE tbl_F_Kh.ID_tbl_F_Kh = @ID_tbl'
        ELSE
            SET @Sql = @Sql + N' WHERE tbl_F_Kh.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'')
        SET @Sql = @Sql + N' ORDER BY tbl_F_Aglm.ID_tbl_F_Aglm'
        EXEC sp_executesql @Sql, N'@ID_tbl bigint, @ID_tbl_SalMaly int', @ID_tbl = @ID_tbl, @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Load_PF' OR @Type_Call_Proc = N'Print_PF'
    BEGIN
        SET @Sql = N'SELECT tbl_P_Kh.*,' + @Rows + N'
            FROM tbl_P_Kh
            LEFT JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_P_Kh.ID_tbl_P_Kh AND tbl_F_Aglm.Type_tbl_F = N''tbl_P_Kh''
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_P_Kh.ID_tbl_TarafHesab
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Kala.ID_tbl_G_Tee
            LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
            LEFT JOIN tbl_Arz ON tbl_Arz.ID_tbl_Arz = tbl_P_Kh.ID_tbl_Arz
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_P_Kh.ID_tbl_Users
            WHERE tbl_P_Kh.ID_tbl_P_Kh = @ID_tbl ORDER BY tbl_F_Aglm.ID_tbl_F_Aglm'
        EXEC sp_executesql @Sql, N'@ID_tbl bigint', @ID_tbl = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'Files_PF'
    BEGIN
        SELECT ID_tbl_Files_F, Desc_Files_F, Extention_Files_F, Byte_Files_F, ID_tbl_F, Type_tbl_F
        FROM tbl_Files_F WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_P_Kh' ORDER BY ID_tbl_Files_F
        RETURN
    END
    IF @Type_Call_Proc = N'Report_Print_PF'
    BEGIN
        SET @Sql = N'SELECT tbl_P_Kh.*,' + @Rows + N', tbl_Group_TF.Name_Group AS Name_Group_TF, tbl_Ostan1.Name_Ostan, tbl_SharOstan1.Name_SharOstan, tbl_S1.Number_S1
            FROM tbl_P_Kh
            LEFT JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_P_Kh.ID_tbl_P_Kh AND tbl_F_Aglm.Type_tbl_F = N''tbl_P_Kh''
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_P_Kh.ID_tbl_TarafHesab
            LEFT JOIN tbl_Group_TF ON tbl_Group_TF.ID_tbl_Group_TF = tbl_TarafHesab.ID_tbl_Group_TF
            LEFT JOIN tbl_Ostan tbl_Ostan1 ON tbl_Ostan1.ID_tbl_Ostan = tbl_TarafHesab.ID_tbl_Ostan1
            LEFT JOIN tbl_SharOstan tbl_SharOstan1 ON tbl_SharOstan1.ID_tbl_SharOstan = tbl_TarafHesab.ID_tbl_SharOstan1
            LEFT JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = (SELECT k.ID_tbl_S1 FROM tbl_F_Kh k WHERE k.ID_tbl_F_Kh = tbl_P_Kh.ID_tbl_F_Kh) AND tbl_S1.ID_tbl_SalMaly = (SELECT k.ID_tbl_SalMaly FROM tbl_F_Kh k WHERE k.ID_tbl_F_Kh = tbl_P_Kh.ID_tbl_F_Kh)
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Kala.ID_tbl_G_Tee
            LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
            LEFT JOIN tbl_Arz ON tbl_Arz.ID_tbl_Arz = tbl_P_Kh.ID_tbl_Arz
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_P_Kh.ID_tbl_Users
            WHERE tbl_P_Kh.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_P_Kh.N_P_Kh, tbl_F_Aglm.ID_tbl_F_Aglm'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'List_F' OR @Type_Call_Proc = N'List_TF' OR @Type_Call_Proc = N'List_PF'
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
        IF @Type_Call_Proc = N'List_PF'
        BEGIN
            IF @Order = N''
                SET @Order = N'ORDER BY tbl_P_Kh.N_P_Kh DESC'
            SET @Sql = N'SELECT ' + @Top + N' tbl_P_Kh.*, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_Arz.Name_Arz, tbl_Arz.Code_Arz, tbl_Users.Username, N''False'' AS Selectt, tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_dgPKharid, tbl_P_Kh.N_F_Kh AS N_F_Kh_dgPKharid, tbl_Arz.Name_Arz AS Name_Arz_dgPKharid, tbl_P_Kh.Mbg_Arz AS Mbg_Arz_dgPKharid, tbl_Users.Username AS Username_dgPKharid, tbl_P_Kh.IS_PR AS IS_PR_dgPKharid, tbl_P_Kh.ID_tbl_TarafHesab AS ID_tbl_TarafHesab_dgPKharid, SUM(tbl_P_Kh.J_P_Kh) OVER () AS Total_Mablagh_Search_PKharid
                FROM tbl_P_Kh
                LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_P_Kh.ID_tbl_TarafHesab
                LEFT JOIN tbl_Arz ON tbl_Arz.ID_tbl_Arz = tbl_P_Kh.ID_tbl_Arz
                LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_P_Kh.ID_tbl_Users
                WHERE tbl_P_Kh.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N' ' + @Order
        END
        ELSE
        BEGIN
            IF @Order = N''
                SET @Order = N'ORDER BY tbl_F_Kh.N_F_Kh DESC'
            SET @Sql = N'SELECT ' + @Top + N' tbl_F_Kh.*, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_Arz.Name_Arz, tbl_Arz.Code_Arz, tbl_Users.Username, tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_dgKharid, tbl_F_Kh.ID_tbl_S1 AS ID_tbl_S1_dgKharid, tbl_F_Kh.ID_tbl_PA AS ID_tbl_PA_dgKharid, tbl_F_Kh.ID_tbl_G1 AS ID_tbl_G1_dgKharid, tbl_Arz.Name_Arz AS Name_Arz_dgKharid, tbl_F_Kh.Mbg_Arz AS Mbg_Arz_dgKharid, tbl_Users.Username AS Username_dgKharid, tbl_F_Kh.IS_PR AS IS_PR_dgKharid, tbl_F_Kh.ID_tbl_TarafHesab AS ID_tbl_TarafHesab_dgKharid, tbl_F_Kh.N_F_Kh AS N_F_Kh_dgTKharid, tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_dgTKharid, tbl_F_Kh.Date_F_Kh AS Date_F_Kh_dgTKharid, tbl_F_Kh.Tkh_A_F_Kh AS Tkh_A_F_Kh_dgTKharid, tbl_F_Kh.J_F_Kh AS J_F_Kh_dgTKharid, tbl_F_Kh.BAG_F_Kh AS BAG_F_Kh_dgTKharid, tbl_F_Kh.Desc_F_Kh AS Desc_F_Kh_dgTKharid, tbl_Users.Username AS Username_dgTKharid, tbl_F_Kh.IS_PR AS IS_PR_dgTKharid, tbl_F_Kh.ID_tbl_F_Kh AS ID_tbl_F_Kh_dgTKharid, SUM(tbl_F_Kh.J_F_Kh) OVER () AS Total_Mablagh_Search_Kharid
                FROM tbl_F_Kh
                LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_F_Kh.ID_tbl_TarafHesab
                LEFT JOIN tbl_Arz ON tbl_Arz.ID_tbl_Arz = tbl_F_Kh.ID_tbl_Arz
                LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_F_Kh.ID_tbl_Users
                WHERE tbl_F_Kh.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N' ' + @Order
        END
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Sales returns (frmBargasht_AZ_Forosh, Factor_Forosh_List: tbl_FBB with its rows in tbl_F_Aglm,
-- Type_tbl_F = 'tbl_FBB'). tbl_TarafHesab1 is the marketer's party.
-- Select_ID_FBB: the return whose number is @ID_tbl in the year.
-- Last_ID_tbl_F_Aglm: the rows of return @ID_tbl, newest first.
-- Call_FBB: the return that @Where_Query picks ('AND(tbl_FBB.ID_tbl_FBB=<id>)') with its rows and
-- names, for loading and printing.
-- List_FBB: the list; @Where_Query is '<top clause>@<conditions>@<order by>'.
CREATE PROCEDURE [Proc_tbl_FBB]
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
    IF @Type_Call_Proc = N'Select_ID_FBB'
    BEGIN
        SELECT ID_tbl_FBB, N_FBB FROM tbl_FBB WHERE N_FBB = @ID_tbl AND ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Last_ID_tbl_F_Aglm'
    BEGIN
        SELECT ID_tbl_F_Aglm FROM tbl_F_Aglm WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_FBB' ORDER BY ID_tbl_F_Aglm DESC
        RETURN
    END
    IF @Type_Call_Proc = N'Call_FBB'
    BEGIN
        SET @Sql = N'SELECT tbl_FBB.*, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_F_Aglm.ID_tbl_Kala, tbl_F_Aglm.ID_tbl_Anbar, tbl_F_Aglm.ID_tblVahede_Kala, tbl_F_Aglm.Tedad,
            tbl_F_Aglm.Fi_Bed_Haz, tbl_F_Aglm.Fi_Ba_Takh, tbl_F_Aglm.Fi_Ba_Haz, tbl_F_Aglm.M_T_Radf_K, tbl_F_Aglm.D_T_Radf_K, tbl_F_Aglm.MA_Radf_K, tbl_F_Aglm.AV_Radf_K,
            tbl_F_Aglm.M_AV_Radf_K, tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare, tbl_F_Aglm.M_KHLS, tbl_F_Aglm.jj,
            tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab1.Name_TarafHesab AS Name_Bzy, tbl_FF.N_F, tbl_FF.Dt_F,
            tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tbl_G_Tee.G_Nam AS Name_Group, tbl_Anbar.Name_Anbar, tblVahede_Kala.Vahede_Name, tbl_Users.Username
            FROM tbl_FBB
            LEFT JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_FBB.ID_tbl_FBB AND tbl_F_Aglm.Type_tbl_F = N''tbl_FBB''
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FBB.ID_tbl_TarafHesab
            LEFT JOIN tbl_Bzy ON tbl_Bzy.ID_tbl_Bzy = tbl_FBB.ID_tbl_Bzy
            LEFT JOIN tbl_TarafHesab tbl_TarafHesab1 ON tbl_TarafHesab1.ID_tbl_TarafHesab = tbl_Bzy.ID_tbl_TarafHesab
            LEFT JOIN tbl_FF ON tbl_FF.ID_tbl_FF = tbl_FBB.ID_tbl_FF
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Kala.ID_tbl_G_Tee
            LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_FBB.ID_tbl_Users
            WHERE tbl_FBB.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_F_Aglm.ID_tbl_F_Aglm'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'List_FBB'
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
        IF @Order = N''
            SET @Order = N'ORDER BY tbl_FBB.N_FBB DESC'
        SET @Sql = N'SELECT ' + @Top + N' tbl_FBB.*, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab1.Name_TarafHesab AS Name_Bzy, tbl_FF.N_F, tbl_Users.Username, tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_dgBForosh, tbl_FBB.ID_tbl_S1 AS ID_tbl_S1_dgBForosh, tbl_FBB.ID_tbl_PA AS ID_tbl_PA_dgBForosh, tbl_FBB.ID_tbl_G1 AS ID_tbl_G1_dgBForosh, tbl_Users.Username AS Username_dgBForosh, tbl_FBB.IS_PR AS IS_PR_dgBForosh, tbl_FBB.ID_tbl_TarafHesab AS ID_tbl_TarafHesab_dgBForosh, SUM(tbl_FBB.J_F_FBB) OVER () AS Total_Mablagh_Search_BForosh
            FROM tbl_FBB
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_FBB.ID_tbl_TarafHesab
            LEFT JOIN tbl_Bzy ON tbl_Bzy.ID_tbl_Bzy = tbl_FBB.ID_tbl_Bzy
            LEFT JOIN tbl_TarafHesab tbl_TarafHesab1 ON tbl_TarafHesab1.ID_tbl_TarafHesab = tbl_Bzy.ID_tbl_TarafHesab
            LEFT JOIN tbl_FF ON tbl_FF.ID_tbl_FF = tbl_FBB.ID_tbl_FF
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_FBB.ID_tbl_Users
            WHERE tbl_FBB.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N' ' + @Order
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Purchase returns (frmBargasht_AZ_Kharid, frmFactor_List: tbl_BB with its rows in tbl_F_Aglm,
-- Type_tbl_F = 'tbl_BB').
-- Call_BB: the return that @Where_Query picks ('AND(tbl_BB.ID_tbl_BB=<id>)') with its rows and names.
-- List_BB: the list; @Where_Query is '<top clause>@<conditions>@<order by>'.
CREATE PROCEDURE [Proc_tbl_BB]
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
    IF @Type_Call_Proc = N'Call_BB'
    BEGIN
        SET @Sql = N'SELECT tbl_BB.*, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_F_Aglm.ID_tbl_Kala, tbl_F_Aglm.ID_tbl_Anbar, tbl_F_Aglm.ID_tblVahede_Kala, tbl_F_Aglm.Tedad,
            tbl_F_Aglm.Fi_Bed_Haz, tbl_F_Aglm.Fi_Ba_Takh, tbl_F_Aglm.Fi_Ba_Haz, tbl_F_Aglm.M_T_Radf_K, tbl_F_Aglm.D_T_Radf_K, tbl_F_Aglm.MA_Radf_K, tbl_F_Aglm.AV_Radf_K,
            tbl_F_Aglm.M_AV_Radf_K, tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare, tbl_F_Aglm.M_KHLS, tbl_F_Aglm.jj,
            tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_F_Kh.N_F_Kh,
            tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tbl_G_Tee.G_Nam AS Name_Group, tbl_Anbar.Name_Anbar, tblVahede_Kala.Vahede_Name, tbl_Users.Username
            FROM tbl_BB
            LEFT JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_BB.ID_tbl_BB AND tbl_F_Aglm.Type_tbl_F = N''tbl_BB''
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_BB.ID_tbl_TarafHesab
            LEFT JOIN tbl_F_Kh ON tbl_F_Kh.ID_tbl_F_Kh = tbl_BB.ID_tbl_F_Kh
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Kala.ID_tbl_G_Tee
            LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_BB.ID_tbl_Users
            WHERE tbl_BB.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_F_Aglm.ID_tbl_F_Aglm'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'List_BB'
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
        IF @Order = N''
            SET @Order = N'ORDER BY tbl_BB.N_BB DESC'
        SET @Sql = N'SELECT ' + @Top + N' tbl_BB.*, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_F_Kh.N_F_Kh, tbl_Users.Username, tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_dgBKharid, tbl_BB.ID_tbl_S1 AS ID_tbl_S1_dgBKharid, tbl_BB.ID_tbl_DA AS ID_tbl_DA_dgBKharid, tbl_BB.ID_tbl_G1 AS ID_tbl_G1_dgBKharid, tbl_Users.Username AS Username_dgBKharid, tbl_BB.IS_PR AS IS_PR_dgBKharid, tbl_BB.ID_tbl_TarafHesab AS ID_tbl_TarafHesab_dgBKharid, SUM(tbl_BB.J_F_BB) OVER () AS Total_Mablagh_Search_BKharid
            FROM tbl_BB
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_BB.ID_tbl_TarafHesab
            LEFT JOIN tbl_F_Kh ON tbl_F_Kh.ID_tbl_F_Kh = tbl_BB.ID_tbl_F_Kh
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_BB.ID_tbl_Users
            WHERE tbl_BB.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N' ' + @Order
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Instalment plans (frmGest, frmGest_List: tbl_G1 with its instalments in tbl_G2). A plan made
-- from an invoice names it in Created_By_Tb_N_G1 / Created_By_Tb_I_G1.
-- Last_ID_tbl_G1: the last plan that user @ID_tbl saved.
-- Load_G_FF / Load_G_F_KH / Load_G_BB / Load_G_FBB / Load_G_Karmand / Load_G_Vam_TarafHesab:
-- plan @ID_tbl with its instalments, the names of its party and guarantor, the names of its
-- accounts (Nam_Moen_* / Nam_Tafsl_* from the chart by code) and the number, date and totals of
-- the invoice it came from.
-- Tagsit_Factors_DA / Tagsit_Factors_PA: instalment @ID_tbl's receipt / payment (ID_tbl_D_P_A,
-- 0 when none) with its date.
-- List: the plans; @Where_Query is '<conditions>@<order by>'.
CREATE PROCEDURE [Proc_tbl_G1]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Order nvarchar(max)
    DECLARE @Factor nvarchar(max)
    IF @Type_Call_Proc = N'Last_ID_tbl_G1'
    BEGIN
        SELECT MAX(ID_tbl_G1) AS ID_tbl_G1 FROM tbl_G1 WHERE ID_tbl_Users = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'Tagsit_Factors_DA'
    BEGIN
        SELECT ISNULL(tbl_G2.ID_tbl_D_P_A, 0) AS ID_tbl_D_P_A, tbl_DA.Dt_DA
        FROM tbl_G2 LEFT JOIN tbl_DA ON tbl_DA.ID_tbl_DA = tbl_G2.ID_tbl_D_P_A AND tbl_DA.ID_tbl_SalMaly = @ID_tbl_SalMaly
        WHERE tbl_G2.ID_tbl_G2 = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'Tagsit_Factors_PA'
    BEGIN
        SELECT ISNULL(tbl_G2.ID_tbl_D_P_A, 0) AS ID_tbl_D_P_A, tbl_PA.Date_PA
        FROM tbl_G2 LEFT JOIN tbl_PA ON tbl_PA.ID_tbl_PA = tbl_G2.ID_tbl_D_P_A AND tbl_PA.ID_tbl_SalMaly = @ID_tbl_SalMaly
        WHERE tbl_G2.ID_tbl_G2 = @ID_tbl
        RETURN
    END
    IF LEFT(@Type_Call_Proc, 7) = N'Load_G_'
    BEGIN
        SET @Factor = N''
        IF @Type_Call_Proc = N'Load_G_FF'
            SET @Factor = N', tbl_FF.N_F, tbl_FF.Dt_F, tbl_FF.J_F, tbl_FF.BG_F FROM tbl_G1 LEFT JOIN tbl_FF ON tbl_FF.ID_tbl_FF = tbl_G1.Created_By_Tb_I_G1 '
        IF @Type_Call_Proc = N'Load_G_F_KH'
            SET @Factor = N', tbl_F_Kh.N_F_Kh, tbl_F_Kh.Date_F_Kh, tbl_F_Kh.J_F_Kh, tbl_F_Kh.BAG_F_Kh FROM tbl_G1 LEFT JOIN tbl_F_Kh ON tbl_F_Kh.ID_tbl_F_Kh = tbl_G1.Created_By_Tb_I_G1 '
        IF @Type_Call_Proc = N'Load_G_BB'
            SET @Factor = N', tbl_BB.N_BB, tbl_BB.Dte_BB, tbl_BB.J_F_BB, tbl_BB.BAG_BB FROM tbl_G1 LEFT JOIN tbl_BB ON tbl_BB.ID_tbl_BB = tbl_G1.Created_By_Tb_I_G1 '
        IF @Type_Call_Proc = N'Load_G_FBB'
            SET @Factor = N', tbl_FBB.N_FBB, tbl_FBB.Dt_FBB, tbl_FBB.J_F_FBB, tbl_FBB.BG_FBB FROM tbl_G1 LEFT JOIN tbl_FBB ON tbl_FBB.ID_tbl_FBB = tbl_G1.Created_By_Tb_I_G1 '
        IF @Factor = N''
            SET @Factor = N' FROM tbl_G1 '
        SET @Sql = N'SELECT tbl_G1.*, tbl_G2.ID_tbl_G2, tbl_G2.Date_S_G2, tbl_G2.M_GT_G2, tbl_G2.M_G2, tbl_G2.M_B_G2, tbl_G2.M_J_G2, tbl_G2.Dirkard_G2, tbl_G2.Desc_G2,
            tbl_G2.Date_T_G2, tbl_G2.State_Farsi_T_G2, tbl_G2.State_T_G2, tbl_G2.ID_tbl_D_P_A,
            tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, Zamen.Name_TarafHesab AS Name_TarafHesab_Zamen, Zamen.Code_TarafHesab AS Code_TarafHesab_Zamen,
            MoenDirKard.Name_Hesab_Sarfasl AS Nam_Moen_DirKard, TafslDirKard.Name_Hesab_Sarfasl AS Nam_Tafsl_DirKard,
            MoenBahre.Name_Hesab_Sarfasl AS Nam_Moen_Bahre, TafslBahre.Name_Hesab_Sarfasl AS Nam_Tafsl_Bahre' + @Factor + N'
            LEFT JOIN tbl_G2 ON tbl_G2.ID_tbl_G1 = tbl_G1.ID_tbl_G1
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_G1.ID_tbl_TarafHesab
            LEFT JOIN tbl_TarafHesab Zamen ON Zamen.ID_tbl_TarafHesab = tbl_G1.ID_tbl_TarafHesab_Zamen
            LEFT JOIN tbl_Sarfasl MoenDirKard ON MoenDirKard.Code_Hesab_Sarfasl = tbl_G1.Cd_Moen_DirKard
            LEFT JOIN tbl_Sarfasl TafslDirKard ON TafslDirKard.Code_Hesab_Sarfasl = tbl_G1.Cd_Tafsl_DirKard
            LEFT JOIN tbl_Sarfasl MoenBahre ON MoenBahre.Code_Hesab_Sarfasl = tbl_G1.Cd_Moen_Bahre
            LEFT JOIN tbl_Sarfasl TafslBahre ON TafslBahre.Code_Hesab_Sarfasl = tbl_G1.Cd_Tafsl_Bahre
            WHERE tbl_G1.ID_tbl_G1 = @ID_tbl ORDER BY tbl_G2.Date_S_G2, tbl_G2.ID_tbl_G2'
        EXEC sp_executesql @Sql, N'@ID_tbl bigint', @ID_tbl = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'List'
    BEGIN
        SET @Cond = ISNULL(@Where_Query, N'')
        SET @Order = N'ORDER BY tbl_G1.ID_tbl_G1 DESC'
        IF CHARINDEX(N'@', @Cond) > 0
        BEGIN
            SET @Order = SUBSTRING(@Cond, CHARINDEX(N'@', @Cond) + 1, LEN(@Cond))
            SET @Cond = LEFT(@Cond, CHARINDEX(N'@', @Cond) - 1)
        END
        SET @Sql = N'SELECT tbl_G1.*, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_Users.Username, tbl_SalMaly.Title_SalMaly
            FROM tbl_G1
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_G1.ID_tbl_TarafHesab
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_G1.ID_tbl_Users
            LEFT JOIN tbl_SalMaly ON tbl_SalMaly.ID_tbl_SalMaly = tbl_G1.ID_tbl_SalMaly
            WHERE 1 = 1 ' + @Cond + N' ' + @Order
        EXEC sp_executesql @Sql
        RETURN
    END
END
GO

-- Instalments list (frmGest_List1: tbl_G2 rows with their plan).
-- ListDetails: @Where_Query is '<top clause>@<conditions>@<order by>'.
-- Sum_SalMali_Jari / Sum_SalMali_All: count and amount (M_GT_G2) of the paid (State_T_G2) and
-- unpaid instalments, of the plans of year @ID_tbl_SalMaly / of every year, one row per Typee.
CREATE PROCEDURE [Proc_tbl_G11]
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
    IF @Type_Call_Proc = N'ListDetails'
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
        IF @Order = N''
            SET @Order = N'ORDER BY tbl_G2.Date_S_G2, tbl_G2.ID_tbl_G2'
        SET @Sql = N'SELECT ' + @Top + N' tbl_G2.*, tbl_G1.N_G, tbl_G1.Type_G1, tbl_G1.Dsc_G1, tbl_G1.J_G1, tbl_G1.Date_S_G1, tbl_G1.Created_By_Tb_N_G1, tbl_G1.Created_By_Tb_I_G1,
            tbl_G1.Number_Fact, tbl_G1.ID_tbl_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_Users.Username, tbl_SalMaly.Title_SalMaly
            FROM tbl_G2
            INNER JOIN tbl_G1 ON tbl_G1.ID_tbl_G1 = tbl_G2.ID_tbl_G1
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_G1.ID_tbl_TarafHesab
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_G1.ID_tbl_Users
            LEFT JOIN tbl_SalMaly ON tbl_SalMaly.ID_tbl_SalMaly = tbl_G1.ID_tbl_SalMaly
            WHERE 1 = 1 ' + @Cond + N' ' + @Order
        EXEC sp_executesql @Sql
        RETURN
    END
    IF @Type_Call_Proc = N'Sum_SalMali_Jari'
    BEGIN
        SELECT N'Pardakht_Jari' AS Typee, COUNT(tbl_G2.ID_tbl_G2) AS Tedad_Pardakht_Jari, ISNULL(SUM(tbl_G2.M_GT_G2), 0) AS Mablagh_Pardakht_Jari,
            0 AS Tedad_NotPardakht_Jari, 0 AS Mablagh_NotPardakht_Jari
        FROM tbl_G2 INNER JOIN tbl_G1 ON tbl_G1.ID_tbl_G1 = tbl_G2.ID_tbl_G1
        WHERE tbl_G1.ID_tbl_SalMaly = @ID_tbl_SalMaly AND tbl_G2.State_T_G2 = 1
        UNION ALL
        SELECT N'NotPardakht_Jari', 0, 0, COUNT(tbl_G2.ID_tbl_G2), ISNULL(SUM(tbl_G2.M_GT_G2), 0)
        FROM tbl_G2 INNER JOIN tbl_G1 ON tbl_G1.ID_tbl_G1 = tbl_G2.ID_tbl_G1
        WHERE tbl_G1.ID_tbl_SalMaly = @ID_tbl_SalMaly AND ISNULL(tbl_G2.State_T_G2, 0) = 0
        RETURN
    END
    IF @Type_Call_Proc = N'Sum_SalMali_All'
    BEGIN
        SELECT N'Pardakht_All' AS Typee, COUNT(tbl_G2.ID_tbl_G2) AS Tedad_Pardakht_All, ISNULL(SUM(tbl_G2.M_GT_G2), 0) AS Mablagh_Pardakht_All,
            0 AS Tedad_NotPardakht_All, 0 AS Mablagh_NotPardakht_All
        FROM tbl_G2 WHERE tbl_G2.State_T_G2 = 1
        UNION ALL
        SELECT N'NotPardakht_All', 0, 0, COUNT(tbl_G2.ID_tbl_G2), ISNULL(SUM(tbl_G2.M_GT_G2), 0)
        FROM tbl_G2 WHERE ISNULL(tbl_G2.State_T_G2, 0) = 0
        RETURN
    END
END
GO

-- Bills of lading of the invoices (tbl_Barname, one per invoice: ID_tbl_F / Type_tbl_F).
-- Last_ID_tbl_Barname: the last bill that @Where_Query picks ('and ID_tbl_Users=<id> and
-- N_Barname=<n>').
-- Load_Barname: the bills that @Where_Query picks ('and Type_tbl_F=N''tbl_FF'' and ID_tbl_F=<id>', or =@ID_tbl with the id passed),
-- with the totals of their four incomes (freight, insurance, weighbridge, other: Mbg_DarAmad_Barname,
-- Mbg_Maliyat_DarAmad_Barname) and of their four costs (Mbg_Bah_Barname,
-- Mbg_Maliyat_Bahaye_DarAmad_Barname).
-- Nam_Moen_* / Nam_Tafsl_* are the names of its accounts in the chart (by code).
-- Print_Barname / Print_Barname1: the same with the names of the carrier and the vehicle.
CREATE PROCEDURE [Proc_tbl_Barname]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Last_ID_tbl_Barname'
    BEGIN
        SET @Sql = N'SELECT MAX(ID_tbl_Barname) AS ID_tbl_Barname FROM tbl_Barname WHERE 1 = 1 ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql
        RETURN
    END
    IF @Type_Call_Proc = N'Load_Barname' OR @Type_Call_Proc = N'Print_Barname' OR @Type_Call_Proc = N'Print_Barname1'
    BEGIN
        SET @Sql = N'SELECT tbl_Barname.*,
            ISNULL(tbl_Barname.Mbg_DarAmadKeraye, 0) + ISNULL(tbl_Barname.Mbg_DarAmadBim, 0) + ISNULL(tbl_Barname.Mbg_DarAmadBascol, 0) + ISNULL(tbl_Barname.Mbg_DarAmadSayer, 0) AS Mbg_DarAmad_Barname,
            ISNULL(tbl_Barname.Mbg_DarAmadKeraye_Az, 0) + ISNULL(tbl_Barname.Mbg_DarAmadBim_Az, 0) + ISNULL(tbl_Barname.Mbg_DarAmadBascol_Az, 0) + ISNULL(tbl_Barname.Mbg_DarAmadSayer_Az, 0) AS Mbg_DarAmad_Barname_Az,
            ISNULL(tbl_Barname.Mbg_Maliyat_DarAmadKeraye, 0) + ISNULL(tbl_Barname.Mbg_Maliyat_DarAmadBim, 0) + ISNULL(tbl_Barname.Mbg_Maliyat_DarAmadBascol, 0) + ISNULL(tbl_Barname.Mbg_Maliyat_DarAmadSayer, 0) AS Mbg_Maliyat_DarAmad_Barname,
            ISNULL(tbl_Barname.Mbg_BahKeraye, 0) + ISNULL(tbl_Barname.Mbg_BahBim, 0) + ISNULL(tbl_Barname.Mbg_BahBascol, 0) + ISNULL(tbl_Barname.Mbg_BahSayer, 0) AS Mbg_Bah_Barname,
            ISNULL(tbl_Barname.Mbg_BahKeraye_Az, 0) + ISNULL(tbl_Barname.Mbg_BahBim_Az, 0) + ISNULL(tbl_Barname.Mbg_BahBascol_Az, 0) + ISNULL(tbl_Barname.Mbg_BahSayer_Az, 0) AS Mbg_Bah_Barname_Az,
            ISNULL(tbl_Barname.Mbg_Maliyat_BahKeraye, 0) + ISNULL(tbl_Barname.Mbg_Maliyat_BahBim, 0) + ISNULL(tbl_Barname.Mbg_Maliyat_BahBascol, 0) + ISNULL(tbl_Barname.Mbg_Maliyat_BahSayer, 0) AS Mbg_Maliyat_Bahaye_DarAmad_Barname,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Barname.Cd_Moen_DarAmadKeraye) AS Nam_Moen_DarAmadKeraye,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Barname.Cd_Tafsl_DarAmadKeraye) AS Nam_Tafsl_DarAmadKeraye,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Barname.Cd_Moen_DarAmadBim) AS Nam_Moen_DarAmadBim,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Barname.Cd_Tafsl_DarAmadBim) AS Nam_Tafsl_DarAmadBim,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Barname.Cd_Moen_DarAmadBascol) AS Nam_Moen_DarAmadBascol,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Barname.Cd_Tafsl_DarAmadBascol) AS Nam_Tafsl_DarAmadBascol,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Barname.Cd_Moen_DarAmadSayer) AS Nam_Moen_DarAmadSayer,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Barname.Cd_Tafsl_DarAmadSayer) AS Nam_Tafsl_DarAmadSayer,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Barname.Cd_Moen_BahKeraye) AS Nam_Moen_BahKeraye,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Barname.Cd_Tafsl_BahKeraye) AS Nam_Tafsl_BahKeraye,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Barname.Cd_Moen_BahBim) AS Nam_Moen_BahBim,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Barname.Cd_Tafsl_BahBim) AS Nam_Tafsl_BahBim,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Barname.Cd_Moen_BahBascol) AS Nam_Moen_BahBascol,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Barname.Cd_Tafsl_BahBascol) AS Nam_Tafsl_BahBascol,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Barname.Cd_Moen_BahSayer) AS Nam_Moen_BahSayer,
            (SELECT c.Name_Hesab_Sarfasl FROM tbl_Sarfasl c WHERE c.Code_Hesab_Sarfasl = tbl_Barname.Cd_Tafsl_BahSayer) AS Nam_Tafsl_BahSayer,
            tbl_Comp_Barbari.Nam_Comp_Barbari, tbl_Comp_Barbari.Tell1_Comp_Barbari, tbl_Comp_Barbari.Address1_Comp_Barbari,
            tbl_Khod.Cod_Khod, tbl_Khod.Nm_Khod, tbl_Khod.SH_P_Khod, tbl_Khod.Name_Ranande, tbl_Khod.Nationalid_Ranande, tbl_Khod.Tell_Ranande
            FROM tbl_Barname
            LEFT JOIN tbl_Comp_Barbari ON tbl_Comp_Barbari.ID_tbl_Comp_Barbari = tbl_Barname.ID_tbl_Comp_Barbari
            LEFT JOIN tbl_Khod ON tbl_Khod.ID_tbl_Khod = tbl_Barname.ID_tbl_Khod
            WHERE 1 = 1 ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Barname.ID_tbl_Barname'
        EXEC sp_executesql @Sql, N'@ID_tbl bigint', @ID_tbl = @ID_tbl
        RETURN
    END
END
GO

-- Other incomes of an invoice (tbl_DarAmad_Factor: ID_tbl_F / Type_tbl_F).
-- LastId: the last row that user @ID_tbl saved among those that @Where_Query picks.
-- LoadDarAmad_Factor: the rows of invoice @ID_tbl that @Where_Query picks ('and Type_tbl_F=N''tbl_FF'''),
-- with the names of their ledger and detail accounts.
CREATE PROCEDURE [Proc_tbl_DarAmad_Factor]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'LastId'
    BEGIN
        SET @Sql = N'SELECT MAX(ID_tbl_DarAmad_Factor) AS ID_tbl_DarAmad_Factor FROM tbl_DarAmad_Factor WHERE ID_tbl_Users = @ID_tbl ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl bigint', @ID_tbl = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'LoadDarAmad_Factor'
    BEGIN
        SET @Sql = N'SELECT *, (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE Code_Hesab_Sarfasl = Cd_Moen_DarAmad_Bed) AS Nam_Moen_DarAmad_Bed,
            dbo.Func_Nam_Tafsl(Name_tbl_Hesab_DarAmad_Bed, ID_tbl_Hesab_DarAmad_Bed, Cd_Tafsl_DarAmad_Bed) AS Nam_Tafsl_DarAmad_Bed,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE Code_Hesab_Sarfasl = Cd_Moen_DarAmad_Bes) AS Nam_Moen_DarAmad_Bes,
            dbo.Func_Nam_Tafsl(Name_tbl_Hesab_DarAmad_Bes, ID_tbl_Hesab_DarAmad_Bes, Cd_Tafsl_DarAmad_Bes) AS Nam_Tafsl_DarAmad_Bes
            FROM tbl_DarAmad_Factor WHERE ID_tbl_F = @ID_tbl ' + ISNULL(@Where_Query, N'') + N' ORDER BY ID_tbl_DarAmad_Factor'
        EXEC sp_executesql @Sql, N'@ID_tbl bigint', @ID_tbl = @ID_tbl
        RETURN
    END
END
GO

-- Consignments held for others (frmFactor_Amani, frmFactor_Amani_List: tbl_Am_D_Nz_Ma received,
-- tbl_BAm_D_Nz_Ma given back, their rows in tbl_F_Aglm under the same Type_tbl_F).
-- List_Am_D_Nz_Ma / List_BAm_D_Nz_Ma: the lists; @Where_Query is '<top clause>@<conditions>@<order by>'.
-- Report_Am_D_Nz_Ma / Report_BAm_D_Nz_Ma: the document that @Where_Query picks
-- ('and tbl_Am_D_Nz_Ma.ID_tbl_Am_D_Nz_Ma=<id>') with its rows and names.
CREATE PROCEDURE [Proc_tbl_AM]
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
    DECLARE @Tbl nvarchar(100)
    SET @Tbl = N'tbl_Am_D_Nz_Ma'
    IF @Type_Call_Proc = N'List_BAm_D_Nz_Ma' OR @Type_Call_Proc = N'Report_BAm_D_Nz_Ma'
        SET @Tbl = N'tbl_BAm_D_Nz_Ma'
    IF @Type_Call_Proc = N'List_Am_D_Nz_Ma' OR @Type_Call_Proc = N'List_BAm_D_Nz_Ma'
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
        IF @Order = N''
            SET @Order = N'ORDER BY ' + @Tbl + N'.N_AM DESC'
        IF @Tbl = N'tbl_Am_D_Nz_Ma'
            SET @Sql = N'SELECT ' + @Top + N' tbl_Am_D_Nz_Ma.*, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_F_Kh.N_F_Kh, tbl_Users.Username, tbl_Am_D_Nz_Ma.N_AM AS N_AM_dg1, tbl_Am_D_Nz_Ma.ID_tbl_S1 AS ID_tbl_S1_dg1, tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_dg1, tbl_Am_D_Nz_Ma.Dt_AM AS Dt_AM_dg1, tbl_Am_D_Nz_Ma.J_AM AS J_AM_dg1, tbl_Am_D_Nz_Ma.Dc_AM AS Dc_AM_dg1, tbl_Users.Username AS Username_dg1, tbl_Am_D_Nz_Ma.IS_PR AS IS_PR_dg1, tbl_Am_D_Nz_Ma.ID_tbl_TarafHesab AS ID_tbl_TarafHesab_dg1, SUM(tbl_Am_D_Nz_Ma.J_AM) OVER () AS Total_Mablagh_Search
                FROM tbl_Am_D_Nz_Ma
                LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Am_D_Nz_Ma.ID_tbl_TarafHesab
                LEFT JOIN tbl_F_Kh ON tbl_F_Kh.ID_tbl_F_Kh = tbl_Am_D_Nz_Ma.ID_tbl_F_Kh
                LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Am_D_Nz_Ma.ID_tbl_Users
                WHERE tbl_Am_D_Nz_Ma.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N' ' + @Order
        ELSE
            SET @Sql = N'SELECT ' + @Top + N' tbl_BAm_D_Nz_Ma.*, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_Am_D_Nz_Ma.N_AM AS N_AM1, tbl_Users.Username, tbl_BAm_D_Nz_Ma.N_AM AS N_AM_dg2, tbl_BAm_D_Nz_Ma.ID_tbl_S1 AS ID_tbl_S1_dg2, tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_dg2, tbl_BAm_D_Nz_Ma.Dt_AM AS Dt_AM_dg2, tbl_BAm_D_Nz_Ma.J_AM AS J_AM_dg2, tbl_BAm_D_Nz_Ma.Dc_AM AS Dc_AM_dg2, tbl_Users.Username AS Username_dg2, tbl_BAm_D_Nz_Ma.IS_PR AS IS_PR_dg2, tbl_BAm_D_Nz_Ma.ID_tbl_TarafHesab AS ID_tbl_TarafHesab_dg2, SUM(tbl_BAm_D_Nz_Ma.J_AM) OVER () AS Total_Mablagh_Search
                FROM tbl_BAm_D_Nz_Ma
                LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_BAm_D_Nz_Ma.ID_tbl_TarafHesab
                LEFT JOIN tbl_Am_D_Nz_Ma ON tbl_Am_D_Nz_Ma.ID_tbl_Am_D_Nz_Ma = tbl_BAm_D_Nz_Ma.ID_tbl_Am_D_Nz_Ma
                LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_BAm_D_Nz_Ma.ID_tbl_Users
                WHERE tbl_BAm_D_Nz_Ma.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N' ' + @Order
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Report_Am_D_Nz_Ma' OR @Type_Call_Proc = N'Report_BAm_D_Nz_Ma'
    BEGIN
        SET @Sql = N'SELECT ' + @Tbl + N'.*, tbl_F_Aglm.ID_tbl_F_Aglm, tbl_F_Aglm.ID_tbl_Kala, tbl_F_Aglm.ID_tbl_Anbar, tbl_F_Aglm.ID_tblVahede_Kala, tbl_F_Aglm.Tedad,
            tbl_F_Aglm.Fi_Bed_Haz, tbl_F_Aglm.M_T_Radf_K, tbl_F_Aglm.M_KHLS, tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare,
            tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tbl_Anbar.Name_Anbar, tblVahede_Kala.Vahede_Name, tbl_Users.Username
            FROM ' + @Tbl + N'
            LEFT JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = ' + @Tbl + N'.ID_' + @Tbl + N' AND tbl_F_Aglm.Type_tbl_F = N''' + @Tbl + N'''
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = ' + @Tbl + N'.ID_tbl_TarafHesab
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = ' + @Tbl + N'.ID_tbl_Users
            WHERE ' + @Tbl + N'.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_F_Aglm.ID_tbl_F_Aglm'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

-- Service invoices (frmForosh_Khedmat, frmPish_Forosh_Khedmat, frmList_Forosh_Khedmat): headers in
-- tbl_FF_KHed (sales), tbl_PFF_KHed (pro-formas) and tbl_FFB_KHed (returns), rows in
-- tbl_F_Aglm_Khed under the same Type_tbl_F. The _Moj party is the referrer (header) and the
-- _Moj_Rdf party the row's commission earner.
-- Load_f / Print_f (sales), Load_Pf (pro-formas): the invoice @ID_tbl (or, with @ID_tbl 0, the one
-- @Where_Query picks: 'AND tbl_F_Aglm_Khed.ID_tbl_F=<id>') with its rows and names.
-- List_F / List_PF: the lists; @Where_Query is '<top clause>@<conditions>@<order by>'.
-- Print_Pf1: pro-forma @ID_tbl (or the one @Where_Query picks) for printing; its total is also
-- given as J_FF_KHed, the name the print reads.
-- sum / sum1 (pro-formas): the count of the year's invoices, their total (J_...) and the total
-- commission of their rows.
-- Proc_tbl_FFB_KHed_To_Print runs the same branches on the returns (@Tbl_Name).
CREATE PROCEDURE [Proc_tbl_FF_KHed_To_Print]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N'',
    @Tbl_Name nvarchar(100) = N''
AS
BEGIN
    DECLARE @Alias nvarchar(max)
    DECLARE @Sql nvarchar(max)
    DECLARE @Top nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Order nvarchar(max)
    DECLARE @Tbl nvarchar(100)
    DECLARE @Base nvarchar(100)
    SET @Tbl = ISNULL(@Tbl_Name, N'')
    IF @Tbl = N''
        SET @Tbl = N'tbl_FF_KHed'
    IF @Type_Call_Proc = N'Load_Pf' OR @Type_Call_Proc = N'Load_PF' OR @Type_Call_Proc = N'Print_Pf1' OR @Type_Call_Proc = N'List_PF' OR @Type_Call_Proc = N'sum1'
        SET @Tbl = N'tbl_PFF_KHed'
    SET @Base = SUBSTRING(@Tbl, 5, LEN(@Tbl))
    IF @Type_Call_Proc = N'Load_f' OR @Type_Call_Proc = N'Load_F' OR @Type_Call_Proc = N'Print_f' OR @Type_Call_Proc = N'Print_F' OR @Type_Call_Proc = N'Load_Pf' OR @Type_Call_Proc = N'Load_PF' OR @Type_Call_Proc = N'Print_Pf1'
    BEGIN
        SET @Sql = N''
        IF @Tbl = N'tbl_PFF_KHed'
            SET @Sql = N'tbl_PFF_KHed.J_PFF_KHed AS J_FF_KHed, '
        SET @Sql = N'SELECT ' + @Tbl + N'.*, ' + @Sql + N'tbl_F_Aglm_Khed.ID_tbl_F_Aglm_Khed, tbl_F_Aglm_Khed.ID_tbl_F, tbl_F_Aglm_Khed.ID_tbl_Khedmat, tbl_F_Aglm_Khed.ID_tblVahede_Kala,
            tbl_F_Aglm_Khed.Tedad, tbl_F_Aglm_Khed.Fi_Bed_Haz, tbl_F_Aglm_Khed.Fi_Ba_Takh, tbl_F_Aglm_Khed.Fi_Ba_Haz, tbl_F_Aglm_Khed.M_T_Radf_K, tbl_F_Aglm_Khed.D_T_Radf_K,
            tbl_F_Aglm_Khed.MA_Radf_K, tbl_F_Aglm_Khed.Mbg_MA_Radf_K, tbl_F_Aglm_Khed.AV_Radf_K, tbl_F_Aglm_Khed.Mbg_AV_Radf_K, tbl_F_Aglm_Khed.V_Asl, tbl_F_Aglm_Khed.V_Fare,
            tbl_F_Aglm_Khed.M_KHLS, tbl_F_Aglm_Khed.ID_tbl_TarafHesab_Moj_Rdf, tbl_F_Aglm_Khed.Pors_Dr_Rdf, tbl_F_Aglm_Khed.Pors_Mbg_Rdf,
            tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, Moj.Name_TarafHesab AS Name_TarafHesab_Moj,
            Moj_Rdf.Name_TarafHesab AS Name_TarafHesab_Moj_Rdf, Moj_Rdf.Code_TarafHesab AS Code_TarafHesab_Moj_Rdf, tbl_TarafHesab1.Name_TarafHesab AS Name_Bzy,
            tbl_Khedmat.Name_Khedmat, tbl_Khedmat.Cde_Khedmat, tbl_Khedmat.IS_A_M_Khedmat, NULL AS Name_Group, tblVahede_Kala.Vahede_Name, tbl_Users.Username
            FROM ' + @Tbl + N'
            LEFT JOIN tbl_F_Aglm_Khed ON tbl_F_Aglm_Khed.ID_tbl_F = ' + @Tbl + N'.ID_' + @Tbl + N' AND tbl_F_Aglm_Khed.Type_tbl_F = N''' + @Tbl + N'''
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = ' + @Tbl + N'.ID_tbl_TarafHesab
            LEFT JOIN tbl_TarafHesab Moj ON Moj.ID_tbl_TarafHesab = ' + @Tbl + N'.ID_tbl_TarafHesab_Moj
            LEFT JOIN tbl_TarafHesab Moj_Rdf ON Moj_Rdf.ID_tbl_TarafHesab = tbl_F_Aglm_Khed.ID_tbl_TarafHesab_Moj_Rdf
            LEFT JOIN tbl_Bzy ON tbl_Bzy.ID_tbl_Bzy = ' + @Tbl + N'.ID_tbl_Bzy
            LEFT JOIN tbl_TarafHesab tbl_TarafHesab1 ON tbl_TarafHesab1.ID_tbl_TarafHesab = tbl_Bzy.ID_tbl_TarafHesab
            LEFT JOIN tbl_Khedmat ON tbl_Khedmat.ID_tbl_Khedmat = tbl_F_Aglm_Khed.ID_tbl_Khedmat
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm_Khed.ID_tblVahede_Kala
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = ' + @Tbl + N'.ID_tbl_Users
            WHERE (@ID_tbl = 0 OR ' + @Tbl + N'.ID_' + @Tbl + N' = @ID_tbl) ' + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_F_Aglm_Khed.ID_tbl_F_Aglm_Khed'
        EXEC sp_executesql @Sql, N'@ID_tbl bigint', @ID_tbl = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'sum' OR @Type_Call_Proc = N'sum1'
    BEGIN
        SET @Sql = N'SELECT COUNT(*) AS Count_' + @Base + N', ISNULL(SUM(J_' + @Base + N'), 0) AS J_' + @Base + N',
            (SELECT ISNULL(SUM(r.Pors_Mbg_Rdf), 0) FROM tbl_F_Aglm_Khed r INNER JOIN ' + @Tbl + N' h ON h.ID_' + @Tbl + N' = r.ID_tbl_F AND r.Type_tbl_F = N''' + @Tbl + N''' WHERE h.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS Pors_Mbg_Rdf
            FROM ' + @Tbl + N' WHERE ID_tbl_SalMaly = @ID_tbl_SalMaly'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'List_F' OR @Type_Call_Proc = N'List_PF'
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
        IF @Order = N''
            SET @Order = N'ORDER BY ' + @Tbl + N'.N_' + @Base + N' DESC'
        SET @Alias = N''
        IF @Tbl = N'tbl_PFF_KHed'
            SET @Alias = N', tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_dgPForosh, Moj.Name_TarafHesab AS Name_TarafHesab_Moj_dgPForosh, tbl_Users.Username AS Username_dgPForosh,
                tbl_PFF_KHed.IS_PR AS IS_PR_dgPForosh, tbl_PFF_KHed.ID_tbl_TarafHesab AS ID_tbl_TarafHesab_dgPForosh, N''False'' AS Selectt,
                (SELECT f.N_FF_KHed FROM tbl_FF_KHed f WHERE f.ID_tbl_FF_KHed = tbl_PFF_KHed.ID_tbl_FF_KHed) AS N_FF_KHed_dgPForosh,
                CASE WHEN ISNULL(tbl_PFF_KHed.ID_tbl_FF_KHed, 0) <> 0 THEN N''True'' ELSE N''False'' END AS Converted_To_F,
                (SELECT ISNULL(SUM(r.Pors_Mbg_Rdf), 0) FROM tbl_F_Aglm_Khed r WHERE r.ID_tbl_F = tbl_PFF_KHed.ID_tbl_PFF_KHed AND r.Type_tbl_F = N''tbl_PFF_KHed'') AS Pors_Mbg_P'
        IF @Tbl = N'tbl_FFB_KHed'
            SET @Alias = N', tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_dgBForosh, Moj.Name_TarafHesab AS Name_TarafHesab_Moj_dgBForosh, tbl_FFB_KHed.ID_tbl_S1 AS ID_tbl_S1_dgBForosh,
                tbl_Users.Username AS Username_dgBForosh, tbl_FFB_KHed.IS_PR AS IS_PR_dgBForosh, tbl_FFB_KHed.ID_tbl_TarafHesab AS ID_tbl_TarafHesab_dgBForosh,
                (SELECT ISNULL(SUM(r.Pors_Mbg_Rdf), 0) FROM tbl_F_Aglm_Khed r WHERE r.ID_tbl_F = tbl_FFB_KHed.ID_tbl_FFB_KHed AND r.Type_tbl_F = N''tbl_FFB_KHed'') AS Pors_Mbg_B'
        SET @Sql = N'SELECT ' + @Top + N' ' + @Tbl + N'.*, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.Code_TarafHesab, Moj.Name_TarafHesab AS Name_TarafHesab_Moj,
            tbl_TarafHesab1.Name_TarafHesab AS Name_Bzy, tbl_Users.Username, SUM(' + @Tbl + N'.J_' + @Base + N') OVER () AS Total_Mablagh_Search, SUM(' + @Tbl + N'.Pors_Mbg) OVER () AS Total_Mablagh_Porsant' + @Alias + N'
            FROM ' + @Tbl + N'
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = ' + @Tbl + N'.ID_tbl_TarafHesab
            LEFT JOIN tbl_TarafHesab Moj ON Moj.ID_tbl_TarafHesab = ' + @Tbl + N'.ID_tbl_TarafHesab_Moj
            LEFT JOIN tbl_Bzy ON tbl_Bzy.ID_tbl_Bzy = ' + @Tbl + N'.ID_tbl_Bzy
            LEFT JOIN tbl_TarafHesab tbl_TarafHesab1 ON tbl_TarafHesab1.ID_tbl_TarafHesab = tbl_Bzy.ID_tbl_TarafHesab
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = ' + @Tbl + N'.ID_tbl_Users
            WHERE ' + @Tbl + N'.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Cond + N' ' + @Order
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
END
GO

CREATE PROCEDURE [Proc_tbl_FFB_KHed_To_Print]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    EXEC Proc_tbl_FF_KHed_To_Print @Type_Call_Proc = @Type_Call_Proc, @ID_tbl_SalMaly = @ID_tbl_SalMaly, @ID_tbl = @ID_tbl, @Where_Query = @Where_Query, @Tbl_Name = N'tbl_FFB_KHed'
END
GO

-- Price lists (tbl_Pricing with its item rows in tbl_Aglm_Pricing, per party group) for the sales
-- invoice. frmFactor_Forosh sends the party's ID as @ID_tbl_Pricing and the invoice date as @Datee.
-- Select_Price_IN_FF: the goods row (Type_tbl tbl_Kala) for @ID_tbl_Kala of the year's latest price
-- list dated on or before @Datee for the party's group (Type_Price, Price), with the goods' sale
-- price that the percentage types 1 and 3 build on (Fi_Bed_Haz, Fi_Ba_Haz: 'قیمت کالا فروش').
-- Select_Last_Bah_Kala_to_next_year: the goods' latest cost snapshot of the year (the Mnd_* columns
-- of its newest item row that has them), leaving out suspended and pro-forma lines as Select_Last_Bah_Kala does.
CREATE PROCEDURE [Proc_tbl_Pricing]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_Pricing bigint = 0,
    @ID_tbl_Kala bigint = 0,
    @Datee nvarchar(100) = N'',
    @ID_tbl_SalMaly int = 0
AS
BEGIN
    IF @Type_Call_Proc = N'Select_Price_IN_FF'
    BEGIN
        SELECT TOP 1 tbl_Aglm_Pricing.ID_tbl_Aglm_Pricing, tbl_Aglm_Pricing.ID_tbl_Pricing, tbl_Aglm_Pricing.Type_Price, tbl_Aglm_Pricing.Price,
            tbl_Kala.Price_Forosh_Kala AS Fi_Bed_Haz, tbl_Kala.Price_Forosh_Kala AS Fi_Ba_Haz, tbl_Pricing.Date_Pricing
        FROM tbl_Aglm_Pricing
        INNER JOIN tbl_Pricing ON tbl_Pricing.ID_tbl_Pricing = tbl_Aglm_Pricing.ID_tbl_Pricing
        INNER JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_Group_TF = tbl_Aglm_Pricing.ID_tbl_Group_TF
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_Aglm_Pricing.ID_tbl_F
        WHERE tbl_TarafHesab.ID_tbl_TarafHesab = @ID_tbl_Pricing AND tbl_Aglm_Pricing.ID_tbl_F = @ID_tbl_Kala AND tbl_Aglm_Pricing.Type_tbl = N'tbl_Kala'
        AND tbl_Pricing.Date_Pricing <= @Datee AND tbl_Pricing.ID_tbl_SalMaly = @ID_tbl_SalMaly
        ORDER BY tbl_Pricing.Date_Pricing DESC, tbl_Pricing.ID_tbl_Pricing DESC
        RETURN
    END
    IF @Type_Call_Proc = N'Select_Last_Bah_Kala_to_next_year'
    BEGIN
        SELECT TOP 1 ID_tbl_F_Aglm, ID_tbl_Kala, Mnd_Megdar, Mnd_Fi, Mnd_Mablagh
        FROM tbl_F_Aglm
        WHERE ID_tbl_Kala = @ID_tbl_Kala AND ID_tbl_SalMaly = @ID_tbl_SalMaly AND Mnd_Fi IS NOT NULL AND Spnd_tbl_F = 0 AND Type_tbl_F NOT IN (N'tbl_P_Kh', N'tbl_PF')
        ORDER BY ID_tbl_F_Aglm DESC
        RETURN
    END
END
GO

-- Cost of goods for the invoices (Kala / BahKala callers). Each item row (tbl_F_Aglm) keeps the
-- goods' running stock snapshot after it (Mnd_Megdar quantity, Mnd_Fi unit cost, Mnd_Mablagh amount).
-- Select_Last_Bah_Kala / Select_Last_Bah_Kala1: the newest snapshot of goods @ID_tbl_Kala in the year, leaving out lines of suspended invoices (Spnd_tbl_F) and of pro-formas (tbl_P_Kh, tbl_PF)
-- (in warehouse @ID_tbl_Anbar when one is given), Last_Bah_Tam_Kala and Price being its unit cost.
-- Select_Last_Bah_Kala11: the same, older than row @ID_tbl_Users (the row being saved again).
-- Select_Last_Bah_Kala_From_Eftetahye: the goods' opening balance of the year in warehouse @ID_tbl_Anbar
-- (its tbl_TF_Kala row: Avl_Td_Kala at Avl_Fi_Kala), when it has one, in the same columns and as Avl_Td_Kala;
-- with no warehouse given, one row of its whole opening: the quantities and values summed over its
-- warehouses, at the value over the quantity (the highest unit cost when the quantities sum to 0).
-- Select_Last_Bah_Kala_In_ReCreate_Bah (frmReCreate_Bah_Kala): the snapshot of item row @ID_tbl_Users
-- (the movement before the one being recalculated).
-- Select_Last_Bah_Kala_to_next_year (year closing, warehouse transfers): the newest snapshot of the
-- year's item rows that @where picks, leaving out suspended and pro-forma lines; @where is '<conditions on tbl_F_Aglm>@<where on the
-- snapshot>' (e.g. 'AND ID_tbl_Kala = 5 AND ID_tbl_Anbar = 1@' or 'AND ID_tbl_Kala = 5@where
-- Datee<=N''1405/02/10'''), Datee being the date of the row's document.
-- Select_Kala_Aval_Mnd_Not_Zeroo (frmAmaliyat_AvalDore): the opening stock typed on the goods
-- screen (tbl_Kala.Avl_*) with a quantity, with item and warehouse codes and names, its amount (Bed)
-- and the total of all (J_Bedehkar); the opening voucher copies it into tbl_TF_Kala. Select_Kala_To_Del_S1_Eftetahye (deleting the opening voucher) and
-- Select_Kala_Snd_T_Nxt_Yr (undoing the carry into this year): every opening-stock row of the year,
-- the quantity also as Avl_Tedad_Kala.
CREATE PROCEDURE [Proc_Kala]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl_Users bigint = 0,
    @ID_tbl_Kala bigint = 0,
    @ID_tbl_Anbar int = NULL,
    @where nvarchar(max) = N'',
    @ID_tbl_Khedmat bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    IF @Type_Call_Proc = N'Select_Last_Bah_Kala' OR @Type_Call_Proc = N'Select_Last_Bah_Kala1' OR @Type_Call_Proc = N'Select_Last_Bah_Kala11'
    BEGIN
        SELECT TOP 1 ID_tbl_F_Aglm, ID_tbl_Kala, ID_tbl_Anbar, Type_tbl_F, ID_tbl_F, Fi_Ba_Haz, Mnd_Megdar, Mnd_Fi, Mnd_Mablagh,
            Mnd_Fi AS Last_Bah_Tam_Kala, Mnd_Fi AS Price
        FROM tbl_F_Aglm
        WHERE ID_tbl_Kala = @ID_tbl_Kala AND ID_tbl_SalMaly = @ID_tbl_SalMaly AND Mnd_Fi IS NOT NULL AND Spnd_tbl_F = 0 AND Type_tbl_F NOT IN (N'tbl_P_Kh', N'tbl_PF')
        AND (ISNULL(@ID_tbl_Anbar, 0) = 0 OR ID_tbl_Anbar = @ID_tbl_Anbar)
        AND (@Type_Call_Proc <> N'Select_Last_Bah_Kala11' OR ID_tbl_F_Aglm < @ID_tbl_Users)
        ORDER BY ID_tbl_F_Aglm DESC
        RETURN
    END
    DECLARE @Sql nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Outer nvarchar(max)
    IF @Type_Call_Proc = N'Select_Last_Bah_Kala_to_next_year'
    BEGIN
        SET @Cond = ISNULL(@where, N'')
        SET @Outer = N''
        IF CHARINDEX(N'@', @Cond) > 0
        BEGIN
            SET @Outer = SUBSTRING(@Cond, CHARINDEX(N'@', @Cond) + 1, LEN(@Cond))
            SET @Cond = LEFT(@Cond, CHARINDEX(N'@', @Cond) - 1)
        END
        SET @Sql = N'SELECT TOP 1 * FROM (SELECT a.ID_tbl_F_Aglm, a.ID_tbl_Kala, a.ID_tbl_Anbar, a.Type_tbl_F, a.ID_tbl_F, a.Mnd_Megdar, a.Mnd_Fi, a.Mnd_Mablagh,
                a.Dt AS Datee
            FROM vw_F_Aglm_Dt a
            WHERE a.ID_tbl_SalMaly = @ID_tbl_SalMaly AND a.Mnd_Fi IS NOT NULL AND a.Spnd_tbl_F = 0 AND a.Type_tbl_F NOT IN (N''tbl_P_Kh'', N''tbl_PF'') ' + REPLACE(REPLACE(@Cond, N'ID_tbl_Kala', N'a.ID_tbl_Kala'), N'ID_tbl_Anbar', N'a.ID_tbl_Anbar') + N') AS T '
            + @Outer + N' ORDER BY T.ID_tbl_F_Aglm DESC'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Select_Kala_Aval_Mnd_Not_Zeroo'
    BEGIN
        SELECT tbl_Kala.ID_tbl_Kala, tbl_Kala.Avl_ID_tbl_Anbar, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, tbl_Kala.ID_tbl_A_P, tbl_Anbar.Code_Anbar, tbl_Anbar.Name_Anbar,
            tbl_Kala.Avl_Tedad_Kala, tbl_Kala.Avl_Fii_Kala, tbl_Kala.Avl_Tedad_Kala * ISNULL(tbl_Kala.Avl_Fii_Kala, 0) AS Bed,
            (SELECT ISNULL(SUM(k.Avl_Tedad_Kala * ISNULL(k.Avl_Fii_Kala, 0)), 0) FROM tbl_Kala k WHERE ISNULL(k.Avl_Tedad_Kala, 0) <> 0) AS J_Bedehkar,
            N'False' AS Mogayese_Shode_Ast
        FROM tbl_Kala
        LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_Kala.Avl_ID_tbl_Anbar
        WHERE ISNULL(tbl_Kala.Avl_Tedad_Kala, 0) <> 0
        ORDER BY tbl_Kala.ID_tbl_Kala
        RETURN
    END
    IF @Type_Call_Proc = N'Select_Kala_To_Del_S1_Eftetahye' OR @Type_Call_Proc = N'Select_Kala_Snd_T_Nxt_Yr'
    BEGIN
        SELECT tbl_TF_Kala.ID_tbl_Kala, tbl_TF_Kala.ID_tbl_Anbar, tbl_Kala.Code_Kala, tbl_Kala.Name_Kala, tbl_Kala.ID_tbl_A_P, tbl_Anbar.Code_Anbar, tbl_Anbar.Name_Anbar,
            tbl_TF_Kala.Avl_Td_Kala, tbl_TF_Kala.Avl_Td_Kala AS Avl_Tedad_Kala, tbl_TF_Kala.Avl_Fi_Kala, tbl_TF_Kala.Last_Bah_Tam_Kala,
            ISNULL(tbl_TF_Kala.Avl_Td_Kala, 0) * ISNULL(tbl_TF_Kala.Avl_Fi_Kala, 0) AS Bed,
            (SELECT ISNULL(SUM(ISNULL(t.Avl_Td_Kala, 0) * ISNULL(t.Avl_Fi_Kala, 0)), 0) FROM tbl_TF_Kala t WHERE t.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS J_Bedehkar,
            N'False' AS Mogayese_Shode_Ast
        FROM tbl_TF_Kala
        INNER JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_TF_Kala.ID_tbl_Kala
        LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_TF_Kala.ID_tbl_Anbar
        WHERE tbl_TF_Kala.ID_tbl_SalMaly = @ID_tbl_SalMaly
        ORDER BY tbl_TF_Kala.ID_tbl_Kala, tbl_TF_Kala.ID_tbl_Anbar
        RETURN
    END
    -- Select_Last_Bah_Kala_KHarid_Tolid (frmDaryaft_BronSepari, editing a receipt of
    -- by-products): the newest snapshot of the goods older than its own row @ID_tbl_Users.
    IF @Type_Call_Proc = N'Select_Last_Bah_Kala_KHarid_Tolid'
    BEGIN
        SELECT TOP 1 ID_tbl_F_Aglm, ID_tbl_Kala, ID_tbl_Anbar, Type_tbl_F, ID_tbl_F, Fi_Ba_Haz, Mnd_Megdar, Mnd_Fi, Mnd_Mablagh,
            Mnd_Fi AS Last_Bah_Tam_Kala, Mnd_Fi AS Price
        FROM tbl_F_Aglm
        WHERE ID_tbl_Kala = @ID_tbl_Kala AND ID_tbl_SalMaly = @ID_tbl_SalMaly AND Mnd_Fi IS NOT NULL AND ID_tbl_F_Aglm < @ID_tbl_Users
        ORDER BY ID_tbl_F_Aglm DESC
        RETURN
    END
    IF @Type_Call_Proc = N'Select_Last_Bah_Kala_From_Eftetahye' AND ISNULL(@ID_tbl_Anbar, 0) = 0
    BEGIN
        SELECT ID_tbl_Kala, 0 AS ID_tbl_Anbar, Avl_Td_Kala, Avl_Td_Kala AS Mnd_Megdar, Fi AS Mnd_Fi, Mnd_Mablagh, Fi AS Last_Bah_Tam_Kala, Fi AS Price
        FROM (SELECT ID_tbl_Kala, SUM(ISNULL(Avl_Td_Kala, 0)) AS Avl_Td_Kala, SUM(ISNULL(Avl_Td_Kala, 0) * ISNULL(Avl_Fi_Kala, 0)) AS Mnd_Mablagh,
            CASE WHEN SUM(ISNULL(Avl_Td_Kala, 0)) = 0 THEN MAX(Avl_Fi_Kala)
            ELSE SUM(ISNULL(Avl_Td_Kala, 0) * ISNULL(Avl_Fi_Kala, 0)) / SUM(ISNULL(Avl_Td_Kala, 0)) END AS Fi
            FROM tbl_TF_Kala
            WHERE ID_tbl_Kala = @ID_tbl_Kala AND ID_tbl_SalMaly = @ID_tbl_SalMaly AND (ISNULL(Avl_Td_Kala, 0) <> 0 OR ISNULL(Avl_Fi_Kala, 0) <> 0)
            GROUP BY ID_tbl_Kala) a
        RETURN
    END
    IF @Type_Call_Proc = N'Select_Last_Bah_Kala_From_Eftetahye'
    BEGIN
        SELECT ID_tbl_Kala, ID_tbl_Anbar, Avl_Td_Kala, Avl_Td_Kala AS Mnd_Megdar, Avl_Fi_Kala AS Mnd_Fi,
            ISNULL(Avl_Td_Kala, 0) * ISNULL(Avl_Fi_Kala, 0) AS Mnd_Mablagh, Last_Bah_Tam_Kala, Avl_Fi_Kala AS Price
        FROM tbl_TF_Kala
        WHERE ID_tbl_Kala = @ID_tbl_Kala AND ID_tbl_SalMaly = @ID_tbl_SalMaly AND (ISNULL(Avl_Td_Kala, 0) <> 0 OR ISNULL(Avl_Fi_Kala, 0) <> 0)
        AND (ISNULL(@ID_tbl_Anbar, 0) = 0 OR ID_tbl_Anbar = @ID_tbl_Anbar)
        RETURN
    END
    IF @Type_Call_Proc = N'Select_Last_Bah_Kala_In_ReCreate_Bah'
    BEGIN
        SELECT ID_tbl_F_Aglm, ID_tbl_Kala, ID_tbl_Anbar, Type_tbl_F, ID_tbl_F, Mnd_Megdar, Mnd_Fi, Mnd_Mablagh
        FROM tbl_F_Aglm WHERE ID_tbl_F_Aglm = @ID_tbl_Users
        RETURN
    END
END
GO
