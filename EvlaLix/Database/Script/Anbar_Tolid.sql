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
               tbl_F_Aglm_Rsd_HV.ID_tbl_F_Aglm_Rsd_HV, tbl_F_Aglm_Rsd_HV.ID_tbl_Kala, tbl_F_Aglm_Rsd_HV.ID_tblVahede_Kala, tbl_HV.ID_tbl_Anbar,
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
-- tbl_TK_Tld_Dr; the cost lines are tbl_Aglm_Haz_TK_Tld.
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
                   INNER JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_TK_Tld.ID_tbl_TK_Tld AND tbl_F_Aglm.Type_tbl_F IN (N''tbl_TK_Tld_snd'', N''tbl_TK_Tld_Dr'')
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
-- It also reads the sends to production (tbl_Send_Tld, material rows in tbl_F_Aglm of type
-- tbl_Send_Tld) for frmSend_Tld, frmDaryaft_Tld and the send print.
CREATE PROCEDURE [Proc_tbl_Formol_Tld]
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

    -- frmFormol_Tolid's list: one row per formula with its product's name.
    IF @Type_Call_Proc = N'Select'
    BEGIN
        SELECT tbl_Formol_Tld.ID_tbl_Formol_Tld, Number_Formol_Tld, Name_Formol_Tld, tbl_Kala.Name_Kala AS Name_Kala_dg, Tedad_Formol_Tld, St_Formol_Tld
        FROM tbl_Formol_Tld
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_Formol_Tld.ID_tbl_Kala_Product
        ORDER BY Number_Formol_Tld
        RETURN
    END
    IF @Type_Call_Proc = N'Last_Num_Send'
    BEGIN
        SELECT MAX(Number_Send_Tld) AS Last_Num FROM tbl_Send_Tld WHERE ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Load_Files_Send_Tld'
    BEGIN
        SELECT * FROM tbl_Files_F WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_Send_Tld'
        RETURN
    END
    -- One send (the caller's "@and tbl_Send_Tld.ID_tbl_Send_Tld=n") with its creator and its
    -- unit cost Fi: (materials + (overhead + wage) x quantity) / quantity, as frmSend_Tld saves it.
    IF @Type_Call_Proc = N'Load_Send_Tld'
    BEGIN
        SET @Sql = N'SELECT tbl_Send_Tld.*, Username,
                   ROUND((ROUND((SELECT ISNULL(SUM(Mablagh_Sadere), 0) FROM tbl_F_Aglm WHERE tbl_F_Aglm.ID_tbl_F = tbl_Send_Tld.ID_tbl_Send_Tld AND tbl_F_Aglm.Type_tbl_F = N''tbl_Send_Tld''), 0)
                          + (ISNULL(Mablag_Sarbar, 0) + ISNULL(tbl_Sarbar_Tld.Mblg_Dastmozd_Tld, 0)) * Tedad_Send_Tld) / Tedad_Send_Tld, 0) AS Fi
                   FROM tbl_Send_Tld
                   LEFT JOIN tbl_Sarbar_Tld ON tbl_Sarbar_Tld.ID_tbl_Sarbar_Tld = tbl_Send_Tld.ID_tbl_Sarbar_Tld
                   LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Send_Tld.ID_tbl_Users
                   WHERE tbl_Send_Tld.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Where
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- frmDaryaft_Tld: send @ID_tbl, one row per material row it issued (in the order they were
    -- saved), each with the send's header, formula, line, wage, product and product warehouse.
    IF @Type_Call_Proc = N'Send_Tld_In_frmDaryaft'
    BEGIN
        SELECT tbl_Send_Tld.ID_tbl_Send_Tld, Number_Send_Tld, Dt_Send_Tld, Tedad_Send_Tld, ISNULL(Mablag_Sarbar, 0) AS Mablag_Sarbar, tbl_Send_Tld.Trns_F_Old, tbl_Send_Tld.Mbg_Old_Bah,
               Name_Khat_Tld, tbl_Formol_Tld.ID_tbl_Formol_Tld, Name_Formol_Tld, Number_Formol_Tld, Tedad_Formol_Tld,
               ISNULL(tbl_Sarbar_Tld.Mblg_Dastmozd_Tld, 0) AS Mblg_Dastmozd_Tld,
               Product.ID_tbl_Kala, Product.Name_Kala, Product.Code_Kala, tbl_Formol_Tld.ID_tbl_Anbar, AnbarProduct.Name_Anbar,
               tbl_F_Aglm.ID_tbl_F_Aglm, tbl_F_Aglm.ID_tbl_Kala AS ID_tbl_Kala_Mavad, tbl_F_Aglm.ID_tbl_Kala AS ID_tbl_Kala_Replace,
               tbl_F_Aglm.ID_tbl_Anbar AS ID_tbl_Anbar_Mavad, tbl_F_Aglm.ID_tblVahede_Kala, tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare, tbl_F_Aglm.Tedad,
               tbl_F_Aglm.Mnd_Fi AS Fi, tbl_F_Aglm.Mablagh_Sadere AS Mablagh_Koll, 0.0 AS Mnd_Kala, 0.0 AS Mnd_Kala1,
               Mavad.Name_Kala AS Name_Kala_Mavad, Mavad.Code_Kala AS Code_Kala_Mavad, Mavad.Name_Kala AS Name_Kala_Replace,
               AnbarMavad.Name_Anbar AS Name_Anbar_Mavad, Vahede_Name
        FROM tbl_Send_Tld
        LEFT JOIN tbl_Khat_Tld ON tbl_Khat_Tld.ID_tbl_Khat_Tld = tbl_Send_Tld.ID_tbl_Khat_Tld
        LEFT JOIN tbl_Formol_Tld ON tbl_Formol_Tld.ID_tbl_Formol_Tld = tbl_Send_Tld.ID_tbl_Formol_Tld
        LEFT JOIN tbl_Sarbar_Tld ON tbl_Sarbar_Tld.ID_tbl_Sarbar_Tld = tbl_Send_Tld.ID_tbl_Sarbar_Tld
        LEFT JOIN tbl_Kala Product ON Product.ID_tbl_Kala = tbl_Formol_Tld.ID_tbl_Kala_Product
        LEFT JOIN tbl_Anbar AnbarProduct ON AnbarProduct.ID_tbl_Anbar = tbl_Formol_Tld.ID_tbl_Anbar
        INNER JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_Send_Tld.ID_tbl_Send_Tld AND tbl_F_Aglm.Type_tbl_F = N'tbl_Send_Tld'
        LEFT JOIN tbl_Kala Mavad ON Mavad.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
        LEFT JOIN tbl_Anbar AnbarMavad ON AnbarMavad.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
        LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
        WHERE tbl_Send_Tld.ID_tbl_Send_Tld = @ID_tbl
        ORDER BY tbl_F_Aglm.ID_tbl_F_Aglm
        RETURN
    END
    -- The send print (frm_Tolid): one row per send of the year, filtered by the caller's AND
    -- conditions before the "@" and by its status clause ("Where(Tedad_Daryaft_Tld>0)": the
    -- quantity received so far) after it.
    IF @Type_Call_Proc = N'Send_Tld_Print'
    BEGIN
        SET @Sql = N'SELECT * FROM (SELECT tbl_Send_Tld.ID_tbl_Send_Tld, Number_Send_Tld, Dt_Send_Tld, Dc_Send_Tld, Tedad_Send_Tld, ISNULL(Mablag_Sarbar, 0) AS Mablag_Sarbar,
                   tbl_Send_Tld.ID_tbl_S1, Dt_C_Send_Tld, Tm_C_Send_Tld, tbl_Send_Tld.ID_tbl_Users, Username, Name_Khat_Tld, Name_Formol_Tld, Number_Formol_Tld,
                   tbl_Kala.Name_Kala, tbl_Kala.Code_Kala,
                   (SELECT ISNULL(SUM(Tedad_Daryaft_Tld), 0) FROM tbl_Daryaft_Tld WHERE tbl_Daryaft_Tld.ID_tbl_Send_Tld = tbl_Send_Tld.ID_tbl_Send_Tld) AS Tedad_Daryaft_Tld
                   FROM tbl_Send_Tld
                   LEFT JOIN tbl_Khat_Tld ON tbl_Khat_Tld.ID_tbl_Khat_Tld = tbl_Send_Tld.ID_tbl_Khat_Tld
                   LEFT JOIN tbl_Formol_Tld ON tbl_Formol_Tld.ID_tbl_Formol_Tld = tbl_Send_Tld.ID_tbl_Formol_Tld
                   LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_Formol_Tld.ID_tbl_Kala_Product
                   LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Send_Tld.ID_tbl_Users
                   WHERE tbl_Send_Tld.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + @Top + N') t ' + @Where + N' ORDER BY Number_Send_Tld'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'SelectList1'
    BEGIN
        SET @Sql = N'SELECT tbl_Formol_Tld.*, UseReplace_Alarm_Prevent_IS_Less_Mavad AS UseReplace_Alarm_Prevent_IS_Less_Mavad1,
                   Product.Name_Kala, Product.Code_Kala,
                   tbl_F_Aglm_Formol_Tld.ID_tbl_F_Aglm_Formol_Tld, tbl_F_Aglm_Formol_Tld.ID_tbl_Kala_Mavad, tbl_F_Aglm_Formol_Tld.ID_tblVahede_Kala,
                   ISNULL(tbl_F_Aglm_Formol_Tld.ID_tbl_Kala_Replace, 0) AS ID_tbl_Kala_Replace, tbl_F_Aglm_Formol_Tld.ID_tbl_Anbar_Mavad,
                   tbl_F_Aglm_Formol_Tld.V_Asl, tbl_F_Aglm_Formol_Tld.V_Fare, tbl_F_Aglm_Formol_Tld.Tedad, Drsd_Afzayesh, Drsd_Kahesh,
                   Mavad.Name_Kala AS Name_Kala_Mavad, Mavad.Code_Kala AS Code_Kala_Mavad, KalaReplace.Name_Kala AS Name_Kala_Replace,
                   tbl_Anbar.Name_Anbar AS Name_Anbar_Mavad, Vahede_Name,
                   0.0 AS Mnd_Kala_Ta_Tarikh_Jary, 0.0 AS Mnd_Kala_Ta_Tarikh_Jary1, 0.0 AS Fi, 0.0 AS Mablagh_Koll, 0 AS ID_tbl_F_Aglm, N''False'' AS Mogayese_Shode_Ast,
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

-- Receipts from production (tbl_Daryaft_Tld): the product row is a tbl_F_Aglm row of type
-- tbl_Daryaft_Tld. List_Daryaft_Tld and Daryaft_Tld_Print take the caller's AND conditions.
CREATE PROCEDURE [Proc_tbl_Daryaft_Tld]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Last_Num_Daryaft'
    BEGIN
        SELECT MAX(Number_Daryaft_Tld) AS Last_Num FROM tbl_Daryaft_Tld WHERE ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Load_Files_Daryaft_Tld'
    BEGIN
        SELECT * FROM tbl_Files_F WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_Daryaft_Tld'
        RETURN
    END
    -- Receipts of the year with their creator (frmDaryaft_Tld reloads one by its id).
    IF @Type_Call_Proc = N'List_Daryaft_Tld'
    BEGIN
        SET @Sql = N'SELECT tbl_Daryaft_Tld.*, Username, Name_Anbar
                   FROM tbl_Daryaft_Tld
                   LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_Daryaft_Tld.ID_tbl_Anbar
                   LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Daryaft_Tld.ID_tbl_Users
                   WHERE tbl_Daryaft_Tld.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY Number_Daryaft_Tld'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The receipt print (frmTolid): one row per receipt with its send, line, product and the
    -- receiving warehouse (tbl_Anbar_IN_Daryaft).
    IF @Type_Call_Proc = N'Daryaft_Tld_Print'
    BEGIN
        SET @Sql = N'SELECT tbl_Daryaft_Tld.ID_tbl_Daryaft_Tld, Number_Daryaft_Tld, Dt_Daryaft_Tld, Dc_Daryaft_Tld, Tedad_Daryaft_Tld, tbl_Daryaft_Tld.ID_tbl_S1,
                   Dt_C_Daryaft_Tld, Tm_C_Daryaft_Tld, tbl_Daryaft_Tld.ID_tbl_Users, Username, Number_Send_Tld, Dt_Send_Tld, Tedad_Send_Tld,
                   Name_Khat_Tld, Name_Formol_Tld, Number_Formol_Tld, tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tbl_Anbar_IN_Daryaft.Name_Anbar
                   FROM tbl_Daryaft_Tld
                   INNER JOIN tbl_Send_Tld ON tbl_Send_Tld.ID_tbl_Send_Tld = tbl_Daryaft_Tld.ID_tbl_Send_Tld
                   LEFT JOIN tbl_Khat_Tld ON tbl_Khat_Tld.ID_tbl_Khat_Tld = tbl_Send_Tld.ID_tbl_Khat_Tld
                   LEFT JOIN tbl_Formol_Tld ON tbl_Formol_Tld.ID_tbl_Formol_Tld = tbl_Send_Tld.ID_tbl_Formol_Tld
                   LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_Formol_Tld.ID_tbl_Kala_Product
                   LEFT JOIN tbl_Anbar tbl_Anbar_IN_Daryaft ON tbl_Anbar_IN_Daryaft.ID_tbl_Anbar = tbl_Daryaft_Tld.ID_tbl_Anbar
                   LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Daryaft_Tld.ID_tbl_Users
                   WHERE tbl_Daryaft_Tld.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY Number_Daryaft_Tld'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    SELECT 0 AS Result
END
GO

-- Overhead and wage settings of the formulas (tbl_Sarbar_Tld) and the production lines
-- (tbl_Khat_Tld). Select takes the caller's "where tbl_Sarbar_Tld.ID_tbl_Sarbar_Tld=n" or nothing.
CREATE PROCEDURE [Proc_tbl_Sarbar_Tld]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    -- Each setting with its formula, the formula's product and warehouse and the overhead account's names.
    IF @Type_Call_Proc = N'Select'
    BEGIN
        SET @Sql = N'SELECT tbl_Sarbar_Tld.*, Number_Formol_Tld, Name_Formol_Tld, Dt_Formol_Tld, Tedad_Formol_Tld, tbl_Formol_Tld.ID_tbl_Kala_Product,
                   Name_Kala, Code_Kala, Name_Anbar, Moein.Name_Hesab_Sarfasl AS Nam_Moen_Sarbar,
                   dbo.Func_Nam_Tafsl(tbl_Sarbar_Tld.Name_tbl_Hesab_Sarbar, tbl_Sarbar_Tld.ID_tbl_Hesab_Sarbar, tbl_Sarbar_Tld.Cd_Tafsl_Sarbar) AS Nam_Tafsl_Sarbar
                   FROM tbl_Sarbar_Tld
                   LEFT JOIN tbl_Formol_Tld ON tbl_Formol_Tld.ID_tbl_Formol_Tld = tbl_Sarbar_Tld.ID_tbl_Formol_Tld
                   LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_Formol_Tld.ID_tbl_Kala_Product
                   LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_Formol_Tld.ID_tbl_Anbar
                   LEFT JOIN tbl_Sarfasl Moein ON Moein.Code_Hesab_Sarfasl = tbl_Sarbar_Tld.Cd_Moen_Sarbar '
                   + ISNULL(@Where_Query, N'') + N' ORDER BY tbl_Sarbar_Tld.ID_tbl_Sarbar_Tld'
        EXEC sp_executesql @Sql
        RETURN
    END
    IF @Type_Call_Proc = N'Load_Files_Sarbar_Tld'
    BEGIN
        SELECT * FROM tbl_Files_F WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_Sarbar_Tld'
        RETURN
    END
    -- frmKhat_Tld's list of production lines.
    IF @Type_Call_Proc = N'Select_Khat_Tld'
    BEGIN
        SELECT ID_tbl_Khat_Tld, Name_Khat_Tld, Maseol_Khat_Tld, Dt_Khat_Tld, State FROM tbl_Khat_Tld ORDER BY ID_tbl_Khat_Tld
        RETURN
    END
    SELECT 0 AS Result
END
GO

-- Projects of custom production (tbl_Tld_Prj): each with its balance as a detail account
-- (voucher rows of tbl_Tld_Prj in the year): the opening voucher's (Aval_Mnd) and the whole
-- (Mnd), each as an amount and its side. Select1 takes the caller's "where ID_tbl_Tld_Prj=n".
CREATE PROCEDURE [Proc_tbl_Tld_Prj]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Select1'
    BEGIN
        SET @Sql = N'SELECT ID_tbl_Tld_Prj, Code_Moein_Tld_Prj, Name_Tld_Prj, Code_Tld_Prj, State, ABS(Aval) AS Aval_Mnd,
                   CASE WHEN Aval > 0 THEN N''بدهکار'' WHEN Aval < 0 THEN N''بستانکار'' ELSE N''بی حساب'' END AS Aval_Type_Mnd,
                   ABS(Koll) AS Mnd, CASE WHEN Koll > 0 THEN N''بدهکار'' WHEN Koll < 0 THEN N''بستانکار'' ELSE N''بی حساب'' END AS Type_Mnd
                   FROM (SELECT tbl_Tld_Prj.*,
                   (SELECT ISNULL(SUM(ISNULL(Bedehkar_S2, 0) - ISNULL(Bestankar_S2, 0)), 0) FROM tbl_S2 INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
                    WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly AND Type_ES1 = N''Eftetahye'' AND Name_tbl_Self_Hesab_S2 = N''tbl_Tld_Prj'' AND ID_tbl_Self_Hesab_S2 = tbl_Tld_Prj.ID_tbl_Tld_Prj) AS Aval,
                   (SELECT ISNULL(SUM(ISNULL(Bedehkar_S2, 0) - ISNULL(Bestankar_S2, 0)), 0) FROM tbl_S2 INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
                    WHERE tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly AND Name_tbl_Self_Hesab_S2 = N''tbl_Tld_Prj'' AND ID_tbl_Self_Hesab_S2 = tbl_Tld_Prj.ID_tbl_Tld_Prj) AS Koll
                   FROM tbl_Tld_Prj ' + ISNULL(@Where_Query, N'') + N') t ORDER BY ID_tbl_Tld_Prj'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    SELECT 0 AS Result
END
GO

-- Sends to outsourced production (tbl_BS_Tld, to a contractor tbl_TarafHesab): the material
-- rows are tbl_F_Aglm rows of type tbl_BS_Tld.
CREATE PROCEDURE [Proc_tbl_BS_Tld]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Last_N'
    BEGIN
        SELECT MAX(Number_BS_Tld) AS LastNumber_BS_Tld FROM tbl_BS_Tld WHERE ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Last_ID_tbl_F_Aglm'
    BEGIN
        SELECT MAX(ID_tbl_F_Aglm) AS ID_tbl_F_Aglm FROM tbl_F_Aglm WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_BS_Tld'
        RETURN
    END
    -- The material rows of send @ID_tbl in the order they were saved.
    IF @Type_Call_Proc = N'Load_Aglam'
    BEGIN
        SELECT tbl_F_Aglm.*, Name_Kala, Code_Kala, Alw_To_Mnus, Name_Anbar, Vahede_Name
        FROM tbl_F_Aglm
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
        LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
        LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
        WHERE tbl_F_Aglm.ID_tbl_F = @ID_tbl AND tbl_F_Aglm.Type_tbl_F = N'tbl_BS_Tld'
        ORDER BY tbl_F_Aglm.ID_tbl_F_Aglm
        RETURN
    END
    -- Sends of the year, one row per material row, with the contractor: send @ID_tbl when it is
    -- given, and the caller's AND conditions (frmDaryaft_BronSepari, the report of frmTolid).
    IF @Type_Call_Proc = N'Load_Dt'
    BEGIN
        SET @Sql = N'SELECT tbl_BS_Tld.*, Username, Name_TarafHesab, Code_TarafHesab,
                   tbl_F_Aglm.ID_tbl_F_Aglm, tbl_F_Aglm.ID_tbl_Kala, tbl_F_Aglm.ID_tbl_Anbar, tbl_F_Aglm.ID_tblVahede_Kala, tbl_F_Aglm.Tedad, tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare,
                   tbl_F_Aglm.Fi_Ba_Haz, tbl_F_Aglm.M_KHLS, tbl_F_Aglm.Fi_Sadere, tbl_F_Aglm.Mablagh_Sadere,
                   tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tbl_Kala.Alw_To_Mnus, Name_Anbar, Vahede_Name
                   FROM tbl_BS_Tld
                   LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_BS_Tld.ID_tbl_TarafHesab
                   LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_BS_Tld.ID_tbl_Users
                   LEFT JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_BS_Tld.ID_tbl_BS_Tld AND tbl_F_Aglm.Type_tbl_F = N''tbl_BS_Tld''
                   LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
                   LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
                   LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
                   WHERE tbl_BS_Tld.ID_tbl_SalMaly = @ID_tbl_SalMaly AND (@ID_tbl = 0 OR tbl_BS_Tld.ID_tbl_BS_Tld = @ID_tbl) '
                   + ISNULL(@Where_Query, N'') + N' ORDER BY Number_BS_Tld, tbl_F_Aglm.ID_tbl_F_Aglm'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int, @ID_tbl bigint', @ID_tbl_SalMaly = @ID_tbl_SalMaly, @ID_tbl = @ID_tbl
        RETURN
    END
    SELECT 0 AS Result
END
GO

-- Receipts from outsourced production (tbl_DS_Tld) against a send tbl_BS_Tld: rdo1 receives the
-- product (ID_tbl_Kala_Product), rdo2 takes materials back; the rows received are tbl_F_Aglm
-- rows of type tbl_DS_Tld. The contractor's wage goes to the accounts *_Haz_Dstm.
CREATE PROCEDURE [Proc_tbl_DS_Tld]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Last_N'
    BEGIN
        SELECT MAX(Number_DS_Tld) AS LastNumber_DS_Tld FROM tbl_DS_Tld WHERE ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Last_ID_tbl_F_Aglm'
    BEGIN
        SELECT MAX(ID_tbl_F_Aglm) AS ID_tbl_F_Aglm FROM tbl_F_Aglm WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_DS_Tld'
        RETURN
    END
    IF @Type_Call_Proc = N'Load_Files'
    BEGIN
        SELECT * FROM tbl_Files_F WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_DS_Tld'
        RETURN
    END
    -- Receipts of the year filtered by the caller's AND conditions (" and tbl_DS_Tld.ID_tbl_DS_Tld=n"
    -- or the report's), one row per row received, with the send, contractor, product, its
    -- warehouse (tbl_Anbar_Product) and the wage accounts' names.
    IF @Type_Call_Proc IN (N'Load_Dt_rdo1', N'Load_Dt_rdo2', N'Load_Dt')
    BEGIN
        SET @Sql = N'SELECT tbl_DS_Tld.*, Number_BS_Tld, Dt_BS_Tld, Dc_BS_Tld, Username, Name_TarafHesab, Code_TarafHesab,
                   tbl_Kala_Product.Name_Kala AS Name_Kala_Product, tbl_Kala_Product.Code_Kala AS Code_Kala_Product, tbl_Anbar_Product.Name_Anbar AS Name_Anbar_Product,
                   tbl_F_Aglm.ID_tbl_F_Aglm, tbl_F_Aglm.ID_tbl_Kala, tbl_F_Aglm.ID_tbl_Anbar, tbl_F_Aglm.ID_tblVahede_Kala, tbl_F_Aglm.Tedad, tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare,
                   tbl_F_Aglm.Fi_Ba_Haz, tbl_F_Aglm.M_KHLS, tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tbl_Anbar.Name_Anbar, Vahede_Name,
                   MoeinBed.Name_Hesab_Sarfasl AS Nam_Moen_Bed_Haz_Dstm,
                   dbo.Func_Nam_Tafsl(tbl_DS_Tld.Name_tbl_Hesab_Bed_Haz_Dstm, tbl_DS_Tld.ID_tbl_Hesab_Bed_Haz_Dstm, tbl_DS_Tld.Cd_Tafsl_Bed_Haz_Dstm) AS Nam_Tafsl_Bed_Haz_Dstm,
                   MoeinBes.Name_Hesab_Sarfasl AS Nam_Moen_Bes_Haz_Dstm,
                   dbo.Func_Nam_Tafsl(tbl_DS_Tld.Name_tbl_Hesab_Bes_Haz_Dstm, tbl_DS_Tld.ID_tbl_Hesab_Bes_Haz_Dstm, tbl_DS_Tld.Cd_Tafsl_Bes_Haz_Dstm) AS Nam_Tafsl_Bes_Haz_Dstm
                   FROM tbl_DS_Tld
                   LEFT JOIN tbl_BS_Tld ON tbl_BS_Tld.ID_tbl_BS_Tld = tbl_DS_Tld.ID_tbl_BS_Tld
                   LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_DS_Tld.ID_tbl_TarafHesab
                   LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_DS_Tld.ID_tbl_Users
                   LEFT JOIN tbl_Kala tbl_Kala_Product ON tbl_Kala_Product.ID_tbl_Kala = tbl_DS_Tld.ID_tbl_Kala_Product
                   LEFT JOIN tbl_Anbar tbl_Anbar_Product ON tbl_Anbar_Product.ID_tbl_Anbar = tbl_DS_Tld.ID_tbl_Anbar_Product
                   LEFT JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_DS_Tld.ID_tbl_DS_Tld AND tbl_F_Aglm.Type_tbl_F = N''tbl_DS_Tld''
                   LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
                   LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
                   LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
                   LEFT JOIN tbl_Sarfasl MoeinBed ON MoeinBed.Code_Hesab_Sarfasl = tbl_DS_Tld.Cd_Moen_Bed_Haz_Dstm
                   LEFT JOIN tbl_Sarfasl MoeinBes ON MoeinBes.Code_Hesab_Sarfasl = tbl_DS_Tld.Cd_Moen_Bes_Haz_Dstm
                   WHERE tbl_DS_Tld.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY Number_DS_Tld, tbl_F_Aglm.ID_tbl_F_Aglm'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    SELECT 0 AS Result
END
GO

-- Sends to custom (order) production (tbl_Send_Tld_Sofaresh, for a project tbl_Tld_Prj): the
-- material rows are tbl_F_Aglm rows of type tbl_Send_Tld_Sofaresh.
CREATE PROCEDURE [Proc_tbl_Send_Tld_Sofaresh]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Last_ID_tbl_F_Aglm'
    BEGIN
        SELECT MAX(ID_tbl_F_Aglm) AS ID_tbl_F_Aglm FROM tbl_F_Aglm WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_Send_Tld_Sofaresh'
        RETURN
    END
    IF @Type_Call_Proc = N'Load_Files_Send_Tld'
    BEGIN
        SELECT * FROM tbl_Files_F WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_Send_Tld_Sofaresh'
        RETURN
    END
    -- Sends of the year filtered by the caller's AND conditions (frmSend_Tld_Sofaresh: one send;
    -- the print), one row per material row, with the project, product, line and creator.
    IF @Type_Call_Proc = N'Load_Dt_Sofaresh' OR @Type_Call_Proc = N'Print_Send_Tld'
    BEGIN
        SET @Sql = N'SELECT tbl_Send_Tld_Sofaresh.*, Username, Name_Tld_Prj, Code_Tld_Prj, Name_Khat_Tld,
                   tbl_Kala_Product.Name_Kala AS Name_Kala_Product, tbl_Kala_Product.Code_Kala AS Code_Kala_Product,
                   tbl_F_Aglm.ID_tbl_F_Aglm, tbl_F_Aglm.ID_tbl_Kala, tbl_F_Aglm.ID_tbl_Anbar, tbl_F_Aglm.ID_tblVahede_Kala, tbl_F_Aglm.Tedad, tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare,
                   tbl_F_Aglm.Fi_Sadere, tbl_F_Aglm.Mablagh_Sadere, tbl_F_Aglm.MA_Radf_K, tbl_F_Aglm.AV_Radf_K, tbl_F_Aglm.Spnd_tbl_F, tbl_F_Aglm.ID_tbl_F_Aglm_Ref_Sofa_Tld,
                   tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tbl_Anbar.Name_Anbar, Vahede_Name
                   FROM tbl_Send_Tld_Sofaresh
                   LEFT JOIN tbl_Tld_Prj ON tbl_Tld_Prj.ID_tbl_Tld_Prj = tbl_Send_Tld_Sofaresh.ID_tbl_Tld_Prj
                   LEFT JOIN tbl_Khat_Tld ON tbl_Khat_Tld.ID_tbl_Khat_Tld = tbl_Send_Tld_Sofaresh.ID_tbl_Khat_Tld
                   LEFT JOIN tbl_Kala tbl_Kala_Product ON tbl_Kala_Product.ID_tbl_Kala = tbl_Send_Tld_Sofaresh.ID_tbl_Kala_Product
                   LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Send_Tld_Sofaresh.ID_tbl_Users
                   LEFT JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh AND tbl_F_Aglm.Type_tbl_F = N''tbl_Send_Tld_Sofaresh''
                   LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
                   LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
                   LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
                   WHERE tbl_Send_Tld_Sofaresh.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N'
                   ORDER BY Number_Send_Tld_Sofaresh, tbl_F_Aglm.ID_tbl_F_Aglm'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    SELECT 0 AS Result
END
GO

-- Receipts from custom production (tbl_Daryaft_Tld_Sofaresh) against a send tbl_Send_Tld_Sofaresh.
CREATE PROCEDURE [Proc_tbl_Daryaft_Tld_Sofaresh]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    IF @Type_Call_Proc = N'Last_Num_Daryaft'
    BEGIN
        SELECT MAX(Number_Daryaft_Tld_Sofaresh) AS Last_Num FROM tbl_Daryaft_Tld_Sofaresh WHERE ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    IF @Type_Call_Proc = N'Load_Files'
    BEGIN
        SELECT * FROM tbl_Files_F WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_Daryaft_Tld_Sofaresh'
        RETURN
    END
    -- Send @ID_tbl as frmDaryaft_Tld_Sofaresh shows it: one row per material row, with the
    -- project, product, line and the materials' warehouse.
    IF @Type_Call_Proc = N'Call_Send_IN_FrmDaryaft_Sofaresh'
    BEGIN
        SELECT tbl_Send_Tld_Sofaresh.*, Name_Tld_Prj, Code_Tld_Prj, Name_Khat_Tld,
               tbl_Kala_Product.Name_Kala AS Name_Kala_Product, tbl_Kala_Product.Code_Kala AS Code_Kala_Product,
               tbl_F_Aglm.ID_tbl_F_Aglm, tbl_F_Aglm.ID_tbl_Kala, tbl_F_Aglm.ID_tbl_Anbar, tbl_F_Aglm.Tedad, tbl_F_Aglm.Mablagh_Sadere,
               tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tbl_Anbar.Name_Anbar AS Name_Anbar_Mavad, tbl_Anbar.Code_Anbar AS Code_Anbar_Mavad
        FROM tbl_Send_Tld_Sofaresh
        LEFT JOIN tbl_Tld_Prj ON tbl_Tld_Prj.ID_tbl_Tld_Prj = tbl_Send_Tld_Sofaresh.ID_tbl_Tld_Prj
        LEFT JOIN tbl_Khat_Tld ON tbl_Khat_Tld.ID_tbl_Khat_Tld = tbl_Send_Tld_Sofaresh.ID_tbl_Khat_Tld
        LEFT JOIN tbl_Kala tbl_Kala_Product ON tbl_Kala_Product.ID_tbl_Kala = tbl_Send_Tld_Sofaresh.ID_tbl_Kala_Product
        LEFT JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh AND tbl_F_Aglm.Type_tbl_F = N'tbl_Send_Tld_Sofaresh'
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
        LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
        WHERE tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh = @ID_tbl
        ORDER BY tbl_F_Aglm.ID_tbl_F_Aglm
        RETURN
    END
    -- Receipts of the year with their creator, filtered by the caller's AND conditions; the print
    -- adds the send, project, product (tbl_Kala), line and receiving warehouse.
    IF @Type_Call_Proc = N'List_Daryaft_Tld' OR @Type_Call_Proc = N'Print_Daryaft_Tld'
    BEGIN
        SET @Sql = N'SELECT tbl_Daryaft_Tld_Sofaresh.*, Username, Number_Send_Tld_Sofaresh, Tedad_Send_Tld_Sofaresh, Name_Tld_Prj, Code_Tld_Prj, Name_Khat_Tld,
                   tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tbl_Anbar.Name_Anbar
                   FROM tbl_Daryaft_Tld_Sofaresh
                   LEFT JOIN tbl_Send_Tld_Sofaresh ON tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh = tbl_Daryaft_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh
                   LEFT JOIN tbl_Tld_Prj ON tbl_Tld_Prj.ID_tbl_Tld_Prj = tbl_Send_Tld_Sofaresh.ID_tbl_Tld_Prj
                   LEFT JOIN tbl_Khat_Tld ON tbl_Khat_Tld.ID_tbl_Khat_Tld = tbl_Send_Tld_Sofaresh.ID_tbl_Khat_Tld
                   LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_Send_Tld_Sofaresh.ID_tbl_Kala_Product
                   LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_Daryaft_Tld_Sofaresh.ID_tbl_Anbar
                   LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Daryaft_Tld_Sofaresh.ID_tbl_Users
                   WHERE tbl_Daryaft_Tld_Sofaresh.ID_tbl_SalMaly = @ID_tbl_SalMaly ' + ISNULL(@Where_Query, N'') + N' ORDER BY Number_Daryaft_Tld_Sofaresh'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    SELECT 0 AS Result
END
GO

-- Cost entries of custom production sends (tbl_Haz_STld_Sofaresh with its lines tbl_Aglm_Haz_STld:
-- debit and credit accounts and amounts). Load_Aglam_Haz: the entries of send @ID_tbl;
-- Load_Dt: entry @ID_tbl. Each line comes with the accounts' names.
CREATE PROCEDURE [Proc_tbl_Haz_STld_Sofaresh]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    IF @Type_Call_Proc = N'Load_Files'
    BEGIN
        SELECT * FROM tbl_Files_F WHERE ID_tbl_F = @ID_tbl AND Type_tbl_F = N'tbl_Haz_STld_Sofaresh'
        RETURN
    END
    IF @Type_Call_Proc = N'Load_Aglam_Haz' OR @Type_Call_Proc = N'Load_Dt'
    BEGIN
        SELECT tbl_Haz_STld_Sofaresh.ID_tbl_Haz_STld_Sofaresh, tbl_Haz_STld_Sofaresh.Dc, tbl_Haz_STld_Sofaresh.Dt, tbl_Haz_STld_Sofaresh.ID_tbl_S1,
               tbl_Haz_STld_Sofaresh.ID_tbl_Send_Tld_Sofaresh, tbl_Haz_STld_Sofaresh.chkMA, tbl_Haz_STld_Sofaresh.Mblg_MA, tbl_Haz_STld_Sofaresh.ID_tbl_Sarfasl_MA,
               tbl_Haz_STld_Sofaresh.Trns_F_Old, MA.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_MA, MA.Code_Hesab_Sarfasl AS Code_Hesab_Sarfasl_MA,
               Number_Send_Tld_Sofaresh, tbl_Kala.Name_Kala,
               tbl_Aglm_Haz_STld.ID_tbl_Aglm_Haz_STld, Code_Hst_S2_Bed, Code_HsMt_S2_Bed, Name_tbl_Self_Hesab_S2_Bed, ID_tbl_Self_Hesab_S2_Bed, Dc_S2_Bed, Mblg_Bed,
               Code_Hst_S2_Bes, Code_HsMt_S2_Bes, Name_tbl_Self_Hesab_S2_Bes, ID_tbl_Self_Hesab_S2_Bes, Mblg_Bes,
               MoeinBed.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_Moein,
               dbo.Func_Nam_Tafsl(Name_tbl_Self_Hesab_S2_Bed, ID_tbl_Self_Hesab_S2_Bed, Code_Hst_S2_Bed) AS Name_Hesab_Sarfasl,
               MoeinBes.Name_Hesab_Sarfasl AS Name_Moein_Bes,
               dbo.Func_Nam_Tafsl(Name_tbl_Self_Hesab_S2_Bes, ID_tbl_Self_Hesab_S2_Bes, Code_Hst_S2_Bes) AS Name_Tafsil_Bes
        FROM tbl_Haz_STld_Sofaresh
        LEFT JOIN tbl_Aglm_Haz_STld ON tbl_Aglm_Haz_STld.ID_tbl_Haz_STld_Sofaresh = tbl_Haz_STld_Sofaresh.ID_tbl_Haz_STld_Sofaresh
        LEFT JOIN tbl_Send_Tld_Sofaresh ON tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh = tbl_Haz_STld_Sofaresh.ID_tbl_Send_Tld_Sofaresh
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_Send_Tld_Sofaresh.ID_tbl_Kala_Product
        LEFT JOIN tbl_Sarfasl MA ON MA.ID_tbl_Sarfasl = tbl_Haz_STld_Sofaresh.ID_tbl_Sarfasl_MA
        LEFT JOIN tbl_Sarfasl MoeinBed ON MoeinBed.Code_Hesab_Sarfasl = tbl_Aglm_Haz_STld.Code_HsMt_S2_Bed
        LEFT JOIN tbl_Sarfasl MoeinBes ON MoeinBes.Code_Hesab_Sarfasl = tbl_Aglm_Haz_STld.Code_HsMt_S2_Bes
        WHERE (@Type_Call_Proc = N'Load_Aglam_Haz' AND tbl_Haz_STld_Sofaresh.ID_tbl_Send_Tld_Sofaresh = @ID_tbl)
           OR (@Type_Call_Proc = N'Load_Dt' AND tbl_Haz_STld_Sofaresh.ID_tbl_Haz_STld_Sofaresh = @ID_tbl)
        ORDER BY tbl_Haz_STld_Sofaresh.ID_tbl_Haz_STld_Sofaresh, tbl_Aglm_Haz_STld.ID_tbl_Aglm_Haz_STld
        RETURN
    END
    SELECT 0 AS Result
END
GO
