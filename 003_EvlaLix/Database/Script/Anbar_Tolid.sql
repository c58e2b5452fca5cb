-- Stored procedures of the warehouse receipt/issue forms (Anbar_Gardany) and of the single-stage
-- production form (Tolid). Run after CyvivanT_Database.sql, batch by batch (split on GO).
-- Factors sends @Type_Call_Proc, @ID_tbl_SalMaly, @ID_tbl and @Where_Query; the list branches get
-- "<top part>@<AND conditions on the list's columns>", the print branches "AND(ID_...=n)".

-- Receipts (tbl_Rsd) and issues (tbl_HV) with their item rows (tbl_F_Aglm_Rsd_HV).
CREATE PROCEDURE [Proc_Rsd_HV_Anb]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Top nvarchar(100)
    DECLARE @Where nvarchar(max)
    SET @Top = N''
    SET @Where = ISNULL(@Where_Query, N'')
    IF CHARINDEX(N'@', @Where) > 0
    BEGIN
        SET @Top = LEFT(@Where, CHARINDEX(N'@', @Where) - 1)
        SET @Where = SUBSTRING(@Where, CHARINDEX(N'@', @Where) + 1, LEN(@Where))
    END

    IF @Type_Call_Proc = N'Last_N_Rsd'
    BEGIN
        SELECT MAX(N_Rsd) AS LastNumber_Rsd FROM tbl_Rsd WHERE ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Last_N_HV'
    BEGIN
        SELECT MAX(N_HV) AS LastNumber_HV FROM tbl_HV WHERE ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Last_ID_tbl_F_Aglm_Rsd_HV' OR @Type_Call_Proc = N'Last_ID_tbl_F_Aglm_Rsd_HV1'
    BEGIN
        SELECT MAX(ID_tbl_F_Aglm_Rsd_HV) AS ID_tbl_F_Aglm_Rsd_HV FROM tbl_F_Aglm_Rsd_HV
        WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = CASE WHEN @Type_Call_Proc = N'Last_ID_tbl_F_Aglm_Rsd_HV' THEN N'tbl_Rsd' ELSE N'tbl_HV' END
        RETURN
    END

    -- One receipt: its header, the deliverer and carrier, and one row per item.
    IF @Type_Call_Proc = N'Load_Dt_Rsd'
    BEGIN
        SELECT tbl_Rsd.ID_tbl_Rsd, N_Rsd, Typ_Rsd, ID_Typ_Rsd, tbl_Rsd.ID_tbl_Anbar, ID_tbl_Taraf_T_Dahande, ID_tbl_Khod_Hml_Konande,
               Dc_Rsd, Dt_Rsd, J_Td_Rsd, tbl_Rsd.ID_tbl_Users, Name_TarafHesab, Code_TarafHesab, Nm_Khod,
               tbl_F_Aglm_Rsd_HV.ID_tbl_F_Aglm_Rsd_HV, tbl_F_Aglm_Rsd_HV.ID_tbl_Kala, tbl_F_Aglm_Rsd_HV.ID_tblVahede_Kala, tbl_F_Aglm_Rsd_HV.ID_tbl_Anbar AS ID_tbl_Anbar_Aglm,
               V_Asl, V_Fare, Tedad, ID_tbl_F, Name_Kala, Code_Kala
        FROM tbl_Rsd
        INNER JOIN tbl_F_Aglm_Rsd_HV ON tbl_F_Aglm_Rsd_HV.ID_tbl_F = tbl_Rsd.ID_tbl_Rsd AND tbl_F_Aglm_Rsd_HV.Type_tbl_F = N'tbl_Rsd'
        INNER JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm_Rsd_HV.ID_tbl_Kala
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_Rsd.ID_tbl_Taraf_T_Dahande
        LEFT JOIN tbl_Khod ON tbl_Khod.ID_tbl_Khod = tbl_Rsd.ID_tbl_Khod_Hml_Konande
        WHERE tbl_Rsd.ID_tbl_Rsd = @ID_tbl
        ORDER BY tbl_F_Aglm_Rsd_HV.ID_tbl_F_Aglm_Rsd_HV
        RETURN
    END
    IF @Type_Call_Proc = N'Load_Dt_HV'
    BEGIN
        SELECT tbl_HV.ID_tbl_HV, N_HV, Typ_HV, ID_Typ_HV, ID_tbl_Taraf_T_Girande, Dc_HV, Dt_HV, J_Td_HV, tbl_HV.ID_tbl_Users, Name_TarafHesab, Code_TarafHesab,
               tbl_F_Aglm_Rsd_HV.ID_tbl_F_Aglm_Rsd_HV, tbl_F_Aglm_Rsd_HV.ID_tbl_Kala, tbl_F_Aglm_Rsd_HV.ID_tblVahede_Kala, tbl_F_Aglm_Rsd_HV.ID_tbl_Anbar,
               V_Asl, V_Fare, Tedad, ID_tbl_F, Name_Kala, Code_Kala
        FROM tbl_HV
        INNER JOIN tbl_F_Aglm_Rsd_HV ON tbl_F_Aglm_Rsd_HV.ID_tbl_F = tbl_HV.ID_tbl_HV AND tbl_F_Aglm_Rsd_HV.Type_tbl_F = N'tbl_HV'
        INNER JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm_Rsd_HV.ID_tbl_Kala
        LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_HV.ID_tbl_Taraf_T_Girande
        WHERE tbl_HV.ID_tbl_HV = @ID_tbl
        ORDER BY tbl_F_Aglm_Rsd_HV.ID_tbl_F_Aglm_Rsd_HV
        RETURN
    END

    -- Lists: one row per document of the year; Prints: one row per item of the chosen document.
    IF @Type_Call_Proc = N'List_Rsd' OR @Type_Call_Proc = N'Print_Rsd'
    BEGIN
        SET @Sql = N'SELECT ' + @Top + N' * FROM (SELECT tbl_Rsd.ID_tbl_Rsd, N_Rsd, Dt_Rsd, Dc_Rsd, Typ_Rsd, ID_Typ_Rsd, J_Td_Rsd, tbl_Rsd.ID_tbl_Users, Username,
                   CASE Typ_Rsd WHEN N''Kharid_Dakheli'' THEN N''فاکتور خرید داخلی'' WHEN N''Kharid_Varedaty'' THEN N''فاکتور خرید وارداتی''
                                WHEN N''tbl_Daryaft_Tld'' THEN N''دریافت از تولید مرحله ای'' WHEN N''tbl_Daryaft_Tld_Sofaresh'' THEN N''دریافت از تولید سقارشی''
                                ELSE N''دریافت از انتقال بین انبار'' END AS Typee,
                   CASE WHEN Typ_Rsd IN (N''Kharid_Dakheli'', N''Kharid_Varedaty'') THEN (SELECT N_F_Kh FROM tbl_F_Kh WHERE tbl_F_Kh.ID_tbl_F_Kh = tbl_Rsd.ID_Typ_Rsd) ELSE ID_Typ_Rsd END AS N_Factor,
                   tbl_Anbar.Name_Anbar, Keeper.Name_TarafHesab AS Name_TarafHesab_AnabarDar, Taraf.Name_TarafHesab, Taraf.Code_TarafHesab, Nm_Khod'
                   + CASE WHEN @Type_Call_Proc = N'Print_Rsd' THEN N', Name_Kala, Code_Kala, Vahede_Name, V_Asl, V_Fare, Tedad' ELSE N'' END + N'
                   FROM tbl_Rsd
                   LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_Rsd.ID_tbl_Anbar
                   LEFT JOIN tbl_TarafHesab Keeper ON Keeper.ID_tbl_TarafHesab = tbl_Anbar.ID_tbl_TarafHesab
                   LEFT JOIN tbl_TarafHesab Taraf ON Taraf.ID_tbl_TarafHesab = tbl_Rsd.ID_tbl_Taraf_T_Dahande
                   LEFT JOIN tbl_Khod ON tbl_Khod.ID_tbl_Khod = tbl_Rsd.ID_tbl_Khod_Hml_Konande
                   LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Rsd.ID_tbl_Users'
                   + CASE WHEN @Type_Call_Proc = N'Print_Rsd' THEN N'
                   INNER JOIN tbl_F_Aglm_Rsd_HV ON tbl_F_Aglm_Rsd_HV.ID_tbl_F = tbl_Rsd.ID_tbl_Rsd AND tbl_F_Aglm_Rsd_HV.Type_tbl_F = N''tbl_Rsd''
                   INNER JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm_Rsd_HV.ID_tbl_Kala
                   LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm_Rsd_HV.ID_tblVahede_Kala' ELSE N'' END + N'
                   WHERE tbl_Rsd.ID_tbl_SalMaly = @ID_tbl_SalMaly) t WHERE 1 = 1 ' + @Where + N' ORDER BY N_Rsd DESC'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'List_HV' OR @Type_Call_Proc = N'Print_HV'
    BEGIN
        SET @Sql = N'SELECT ' + @Top + N' * FROM (SELECT tbl_HV.ID_tbl_HV, N_HV, Dt_HV, Dc_HV, Typ_HV, ID_Typ_HV, J_Td_HV, tbl_HV.ID_tbl_Users, Username,
                   CASE Typ_HV WHEN N''Forosh_Dakheli'' THEN N''فروش داخلی'' WHEN N''Forosh_Khareji'' THEN N''فروش خارجی''
                               WHEN N''tbl_Send_Tld'' THEN N''ارسال به تولید'' WHEN N''tbl_Send_Tld_Sofaresh'' THEN N''ارسال به تولید سفارشی''
                               ELSE N''انتقال بین انبار'' END AS Typee,
                   CASE WHEN Typ_HV IN (N''Forosh_Dakheli'', N''Forosh_Khareji'') THEN (SELECT N_F FROM tbl_FF WHERE tbl_FF.ID_tbl_FF = tbl_HV.ID_Typ_HV) ELSE ID_Typ_HV END AS N_Factor,
                   tbl_Anbar.Name_Anbar, Keeper.Name_TarafHesab AS Name_TarafHesab_AnabarDar, Taraf.Name_TarafHesab, Taraf.Code_TarafHesab'
                   + CASE WHEN @Type_Call_Proc = N'Print_HV' THEN N', Name_Kala, Code_Kala, Vahede_Name, V_Asl, V_Fare, Tedad' ELSE N'' END + N'
                   FROM tbl_HV
                   LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_HV.ID_tbl_Anbar
                   LEFT JOIN tbl_TarafHesab Keeper ON Keeper.ID_tbl_TarafHesab = tbl_Anbar.ID_tbl_TarafHesab
                   LEFT JOIN tbl_TarafHesab Taraf ON Taraf.ID_tbl_TarafHesab = tbl_HV.ID_tbl_Taraf_T_Girande
                   LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_HV.ID_tbl_Users'
                   + CASE WHEN @Type_Call_Proc = N'Print_HV' THEN N'
                   INNER JOIN tbl_F_Aglm_Rsd_HV ON tbl_F_Aglm_Rsd_HV.ID_tbl_F = tbl_HV.ID_tbl_HV AND tbl_F_Aglm_Rsd_HV.Type_tbl_F = N''tbl_HV''
                   INNER JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm_Rsd_HV.ID_tbl_Kala
                   LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm_Rsd_HV.ID_tblVahede_Kala' ELSE N'' END + N'
                   WHERE tbl_HV.ID_tbl_SalMaly = @ID_tbl_SalMaly) t WHERE 1 = 1 ' + @Where + N' ORDER BY N_HV DESC'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    SELECT 0 AS Result
END
GO

-- Single-stage production (tbl_TK_Tld): material rows are tbl_F_Aglm rows of type
-- tbl_TK_Tld_snd (with their waste/extra in tbl_Aglm_TK_Tld), the product row is of type
-- tbl_TK_Tld; the cost lines are tbl_Aglm_Haz_TK_Tld.
CREATE PROCEDURE [Proc_tbl_TK_Tld]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Last_Num'
    BEGIN
        SELECT MAX(Number_TK_Tld) AS Last_Num FROM tbl_TK_Tld WHERE ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Last_Up'
    BEGIN
        SELECT Dt_Up, Tm_Up, ID_tbl_Users_Up FROM tbl_TK_Tld WHERE ID_tbl_TK_Tld = @ID_tbl
        RETURN
    END
    IF @Type_Call_Proc = N'Load_Haz'
    BEGIN
        SELECT tbl_Aglm_Haz_TK_Tld.*,
               MoeinBed.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_Moein_Bed, TafsilBed.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_Bed,
               MoeinBes.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_Moein_Bes, TafsilBes.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_Bes
        FROM tbl_Aglm_Haz_TK_Tld
        LEFT JOIN tbl_Sarfasl MoeinBed ON MoeinBed.Code_Hesab_Sarfasl = tbl_Aglm_Haz_TK_Tld.Code_HsMt_S2_Bed
        LEFT JOIN tbl_Sarfasl TafsilBed ON TafsilBed.Code_Hesab_Sarfasl = tbl_Aglm_Haz_TK_Tld.Code_Hst_S2_Bed
        LEFT JOIN tbl_Sarfasl MoeinBes ON MoeinBes.Code_Hesab_Sarfasl = tbl_Aglm_Haz_TK_Tld.Code_HsMt_S2_Bes
        LEFT JOIN tbl_Sarfasl TafsilBes ON TafsilBes.Code_Hesab_Sarfasl = tbl_Aglm_Haz_TK_Tld.Code_Hst_S2_Bes
        WHERE tbl_Aglm_Haz_TK_Tld.ID_tbl_TK_Tld = @ID_tbl
        ORDER BY tbl_Aglm_Haz_TK_Tld.ID_tbl_Aglm_Haz_TK_Tld
        RETURN
    END
    IF @Type_Call_Proc = N'Load_Files'
    BEGIN
        SELECT * FROM tbl_Files_F WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_TK_Tld'
        RETURN
    END
    -- The production's header with one row per item row (materials first, then the product),
    -- filtered by the caller's conditions on tbl_TK_Tld.
    IF @Type_Call_Proc = N'Load' OR @Type_Call_Proc = N'Print_Tld'
    BEGIN
        SET @Sql = N'SELECT tbl_TK_Tld.*, Name_Formol_Tld, Number_Formol_Tld, Tedad_Formol_Tld, Name_Khat_Tld,
                   Product.Name_Kala AS Name_Kala_Product, Product.Code_Kala AS Code_Kala_Product, AnbarProduct.Name_Anbar AS Name_Anbar_Product,
                   tbl_F_Aglm.ID_tbl_F_Aglm, tbl_F_Aglm.Type_tbl_F, tbl_F_Aglm.ID_tbl_Kala AS ID_tbl_Kala_Mavad, tbl_F_Aglm.ID_tbl_Anbar AS ID_tbl_Anbar_Mavad,
                   tbl_F_Aglm.ID_tblVahede_Kala, tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Sadere, tbl_F_Aglm.Mablagh_Sadere AS Mablagh_Koll,
                   Mavad.Name_Kala AS Name_Kala_Mavad, Mavad.Code_Kala AS Code_Kala_Mavad, AnbarMavad.Name_Anbar AS Name_Anbar_Mavad, Vahede_Name,
                   ISNULL(tbl_Aglm_TK_Tld.Tedad_Gabl_Afzayesh_Kahesh, tbl_F_Aglm.Tedad) AS Tedad_Gabl_Afzayesh_Kahesh,
                   ISNULL(tbl_Aglm_TK_Tld.TD_K_M, 0) AS TD_K_M, ISNULL(tbl_Aglm_TK_Tld.D_K_M, 0) AS D_K_M,
                   ISNULL(tbl_Aglm_TK_Tld.TD_A_M, 0) AS TD_A_M, ISNULL(tbl_Aglm_TK_Tld.D_A_M, 0) AS D_A_M
                   FROM tbl_TK_Tld
                   LEFT JOIN tbl_Formol_Tld ON tbl_Formol_Tld.ID_tbl_Formol_Tld = tbl_TK_Tld.ID_tbl_Formol_Tld
                   LEFT JOIN tbl_Khat_Tld ON tbl_Khat_Tld.ID_tbl_Khat_Tld = tbl_TK_Tld.ID_tbl_Khat_Tld
                   LEFT JOIN tbl_Kala Product ON Product.ID_tbl_Kala = tbl_TK_Tld.ID_tbl_Kala_Product
                   LEFT JOIN tbl_Anbar AnbarProduct ON AnbarProduct.ID_tbl_Anbar = tbl_TK_Tld.ID_tbl_Anbar_Product
                   INNER JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_TK_Tld.ID_tbl_TK_Tld AND tbl_F_Aglm.Type_tbl_F IN (N''tbl_TK_Tld_snd'', N''tbl_TK_Tld'')
                   LEFT JOIN tbl_Aglm_TK_Tld ON tbl_Aglm_TK_Tld.ID_tbl_F_Aglm = tbl_F_Aglm.ID_tbl_F_Aglm
                   LEFT JOIN tbl_Kala Mavad ON Mavad.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
                   LEFT JOIN tbl_Anbar AnbarMavad ON AnbarMavad.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
                   LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
                   WHERE tbl_TK_Tld.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N'
                   ORDER BY CASE WHEN tbl_F_Aglm.Type_tbl_F = N''tbl_TK_Tld_snd'' THEN 0 ELSE 1 END, tbl_F_Aglm.ID_tbl_F_Aglm'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    SELECT 0 AS Result
END
GO

-- Production formulas (tbl_Formol_Tld) with their material rows (tbl_F_Aglm_Formol_Tld) and the
-- formula's latest overhead setting (tbl_Sarbar_Tld: wage, rates and overhead account).
-- SelectList1: @Where_Query is the caller's "where tbl_Formol_Tld.ID_tbl_Formol_Tld=n".
CREATE PROCEDURE [Proc_tbl_Formol_Tld]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'SelectList1'
    BEGIN
        SET @Sql = N'SELECT tbl_Formol_Tld.*, UseReplace_Alarm_Prevent_IS_Less_Mavad AS UseReplace_Alarm_Prevent_IS_Less_Mavad1,
                   Product.Name_Kala, Product.Code_Kala,
                   tbl_F_Aglm_Formol_Tld.ID_tbl_F_Aglm_Formol_Tld, tbl_F_Aglm_Formol_Tld.ID_tbl_Kala_Mavad, tbl_F_Aglm_Formol_Tld.ID_tblVahede_Kala,
                   ISNULL(tbl_F_Aglm_Formol_Tld.ID_tbl_Kala_Replace, 0) AS ID_tbl_Kala_Replace, tbl_F_Aglm_Formol_Tld.ID_tbl_Anbar_Mavad,
                   tbl_F_Aglm_Formol_Tld.V_Asl, tbl_F_Aglm_Formol_Tld.V_Fare, tbl_F_Aglm_Formol_Tld.Tedad, Drsd_Afzayesh, Drsd_Kahesh,
                   Mavad.Name_Kala AS Name_Kala_Mavad, Mavad.Code_Kala AS Code_Kala_Mavad, KalaReplace.Name_Kala AS Name_Kala_Replace,
                   tbl_Anbar.Name_Anbar AS Name_Anbar_Mavad, Vahede_Name,
                   0 AS Mnd_Kala_Ta_Tarikh_Jary, 0 AS Mnd_Kala_Ta_Tarikh_Jary1, 0 AS Fi, 0 AS Mablagh_Koll, 0 AS ID_tbl_F_Aglm, N''False'' AS Mogayese_Shode_Ast,
                   ISNULL(Sarbar.ID_tbl_Sarbar_Tld, 0) AS ID_tbl_Sarbar_Tld, ISNULL(Sarbar.Mblg_Dastmozd_Tld, 0) AS Mblg_Dastmozd_Tld,
                   Sarbar.Rate1, Sarbar.Rate2, Sarbar.Rate3, Sarbar.Rate4,
                   Sarbar.Cd_Moen_Sarbar, Moein.Name_Hesab_Sarfasl AS Nam_Moen_Sarbar, Sarbar.Cd_Tafsl_Sarbar, Tafsil.Name_Hesab_Sarfasl AS Nam_Tafsl_Sarbar,
                   Sarbar.Name_tbl_Hesab_Sarbar, ISNULL(Sarbar.ID_tbl_Hesab_Sarbar, 0) AS ID_tbl_Hesab_Sarbar
                   FROM tbl_Formol_Tld
                   LEFT JOIN tbl_Kala Product ON Product.ID_tbl_Kala = tbl_Formol_Tld.ID_tbl_Kala_Product
                   INNER JOIN tbl_F_Aglm_Formol_Tld ON tbl_F_Aglm_Formol_Tld.ID_tbl_Formol_Tld = tbl_Formol_Tld.ID_tbl_Formol_Tld
                   LEFT JOIN tbl_Kala Mavad ON Mavad.ID_tbl_Kala = tbl_F_Aglm_Formol_Tld.ID_tbl_Kala_Mavad
                   LEFT JOIN tbl_Kala KalaReplace ON KalaReplace.ID_tbl_Kala = tbl_F_Aglm_Formol_Tld.ID_tbl_Kala_Replace
                   LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm_Formol_Tld.ID_tbl_Anbar_Mavad
                   LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm_Formol_Tld.ID_tblVahede_Kala
                   LEFT JOIN tbl_Sarbar_Tld Sarbar ON Sarbar.ID_tbl_Sarbar_Tld = (SELECT MAX(S.ID_tbl_Sarbar_Tld) FROM tbl_Sarbar_Tld S WHERE S.ID_tbl_Formol_Tld = tbl_Formol_Tld.ID_tbl_Formol_Tld)
                   LEFT JOIN tbl_Sarfasl Moein ON Moein.Code_Hesab_Sarfasl = Sarbar.Cd_Moen_Sarbar
                   LEFT JOIN tbl_Sarfasl Tafsil ON Tafsil.Code_Hesab_Sarfasl = Sarbar.Cd_Tafsl_Sarbar '
                   + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_F_Aglm_Formol_Tld.ID_tbl_F_Aglm_Formol_Tld'
        EXEC sp_executesql @Sql
        RETURN
    END
    SELECT 0 AS Result
END
GO
