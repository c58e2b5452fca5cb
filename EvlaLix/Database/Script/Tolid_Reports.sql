-- Stored procedures of the production reports (src/Reports/frmTolid) and of the production cost
-- export (src/Tolid/frmBaha_Kala_In_Tolid). Run after CyvivanT_Database.sql, batch by batch (split
-- on GO). Factors sends @Type_Call_Proc, @ID_tbl_SalMaly, @ID_tbl and @Where_Query; @Where_Query
-- holds the caller's AND(...) conditions, in "@"-separated parts where a report reads two tables.
-- The screens keep a send's material rows in tbl_F_Aglm (Type_tbl_F tbl_Send_Tld, issued at
-- Fi_Sadere / Mablagh_Sadere), a receipt's product row there too (tbl_Daryaft_Tld, at unit cost
-- Fi_Ba_Haz) and a single-stage production's material rows as Type_tbl_F tbl_TK_Tld_snd.

-- Bulk production (tbl_Send_Tld with its receipts tbl_Daryaft_Tld) and order production
-- (tbl_Send_Tld_Sofaresh with tbl_Daryaft_Tld_Sofaresh). The conditions name the product as
-- tbl_Kala (or tbl_Kala_Product), the material as tbl_Kala_Mavad with its group tbl_G_Tee, and
-- the user as tbl_Users.
CREATE PROCEDURE [Proc_tbl_Send_Tld]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Where nvarchar(max)
    DECLARE @Status nvarchar(max)
    DECLARE @Where_TK nvarchar(max)
    DECLARE @From_Send nvarchar(max)
    DECLARE @From_TK nvarchar(max)
    DECLARE @From_Daryaft nvarchar(max)
    SET @Where = ISNULL(@Where_Query, N'')
    SET @Status = N''
    SET @Where_TK = N''
    IF CHARINDEX(N'@', @Where) > 0
    BEGIN
        SET @Where_TK = SUBSTRING(@Where, CHARINDEX(N'@', @Where) + 1, LEN(@Where))
        SET @Where = LEFT(@Where, CHARINDEX(N'@', @Where) - 1)
    END
    IF CHARINDEX(N'@', @Where_TK) > 0
    BEGIN
        SET @Status = LEFT(@Where_TK, CHARINDEX(N'@', @Where_TK) - 1)
        SET @Where_TK = SUBSTRING(@Where_TK, CHARINDEX(N'@', @Where_TK) + 1, LEN(@Where_TK))
    END

    -- The material rows of the year's sends, with their product, formula, line, warehouse and user.
    SET @From_Send = N' FROM tbl_Send_Tld
        INNER JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_Send_Tld.ID_tbl_Send_Tld AND tbl_F_Aglm.Type_tbl_F = N''tbl_Send_Tld''
        LEFT JOIN tbl_Formol_Tld ON tbl_Formol_Tld.ID_tbl_Formol_Tld = tbl_Send_Tld.ID_tbl_Formol_Tld
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_Formol_Tld.ID_tbl_Kala_Product
        LEFT JOIN tbl_Kala tbl_Kala_Product ON tbl_Kala_Product.ID_tbl_Kala = tbl_Formol_Tld.ID_tbl_Kala_Product
        LEFT JOIN tbl_Kala tbl_Kala_Mavad ON tbl_Kala_Mavad.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
        LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Kala_Mavad.ID_tbl_G_Tee
        LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
        LEFT JOIN tbl_Khat_Tld ON tbl_Khat_Tld.ID_tbl_Khat_Tld = tbl_Send_Tld.ID_tbl_Khat_Tld
        LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
        LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Send_Tld.ID_tbl_Users
        WHERE tbl_Send_Tld.ID_tbl_SalMaly = @ID_tbl_SalMaly '
    -- The material rows of the year's single-stage productions (received at once).
    SET @From_TK = N' FROM tbl_TK_Tld
        INNER JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_TK_Tld.ID_tbl_TK_Tld AND tbl_F_Aglm.Type_tbl_F = N''tbl_TK_Tld_snd''
        LEFT JOIN tbl_Formol_Tld ON tbl_Formol_Tld.ID_tbl_Formol_Tld = tbl_TK_Tld.ID_tbl_Formol_Tld
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_TK_Tld.ID_tbl_Kala_Product
        LEFT JOIN tbl_Kala tbl_Kala_Product ON tbl_Kala_Product.ID_tbl_Kala = tbl_TK_Tld.ID_tbl_Kala_Product
        LEFT JOIN tbl_Kala tbl_Kala_Mavad ON tbl_Kala_Mavad.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
        LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Kala_Mavad.ID_tbl_G_Tee
        LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
        LEFT JOIN tbl_Khat_Tld ON tbl_Khat_Tld.ID_tbl_Khat_Tld = tbl_TK_Tld.ID_tbl_Khat_Tld
        LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
        LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_TK_Tld.ID_tbl_Users
        WHERE tbl_TK_Tld.ID_tbl_SalMaly = @ID_tbl_SalMaly '
    -- The year's receipts from bulk production, each with its product row's unit cost.
    SET @From_Daryaft = N' FROM tbl_Daryaft_Tld
        INNER JOIN tbl_Send_Tld ON tbl_Send_Tld.ID_tbl_Send_Tld = tbl_Daryaft_Tld.ID_tbl_Send_Tld
        LEFT JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_Daryaft_Tld.ID_tbl_Daryaft_Tld AND tbl_F_Aglm.Type_tbl_F = N''tbl_Daryaft_Tld''
        LEFT JOIN tbl_Formol_Tld ON tbl_Formol_Tld.ID_tbl_Formol_Tld = tbl_Send_Tld.ID_tbl_Formol_Tld
        LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_Formol_Tld.ID_tbl_Kala_Product
        LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_Daryaft_Tld.ID_tbl_Anbar
        LEFT JOIN tbl_Khat_Tld ON tbl_Khat_Tld.ID_tbl_Khat_Tld = tbl_Send_Tld.ID_tbl_Khat_Tld
        LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Daryaft_Tld.ID_tbl_Users
        WHERE tbl_Daryaft_Tld.ID_tbl_SalMaly = @ID_tbl_SalMaly '

    -- Detail of the materials sent (frmTolid: by material, by line and by warehouse):
    -- "<send conditions>@<status>@<single-stage conditions>"; one row per material row of a send
    -- or of a single-stage production, with the quantity of product received so far
    -- (Tedad_Daryaft_Tld, which the status part "Where(Tedad_Daryaft_Tld>0)" tests).
    -- Masraf_Mavad_In_Tolid_Kala: the same rows for "<send conditions>@<single-stage conditions>"
    -- (the materials used for a product).
    IF @Type_Call_Proc = N'Riz_Send_Tld_Anboh_Ba_Kal' OR @Type_Call_Proc = N'Masraf_Mavad_In_Tolid_Kala'
    BEGIN
        SET @Sql = N'SELECT * FROM (SELECT N''ارسال به تولید'' AS Typee, tbl_Send_Tld.ID_tbl_Send_Tld, Number_Send_Tld, Dt_Send_Tld, Dc_Send_Tld, Tedad_Send_Tld,
                (SELECT ISNULL(SUM(d.Tedad_Daryaft_Tld), 0) FROM tbl_Daryaft_Tld d WHERE d.ID_tbl_Send_Tld = tbl_Send_Tld.ID_tbl_Send_Tld) AS Tedad_Daryaft_Tld,
                Name_Formol_Tld, Number_Formol_Tld, Name_Khat_Tld, tbl_Kala.Name_Kala, tbl_Kala.Code_Kala,
                tbl_F_Aglm.ID_tbl_Kala AS ID_tbl_Kala_Mavad, tbl_Kala_Mavad.Name_Kala AS Name_Kala_Mavad, tbl_Kala_Mavad.Code_Kala AS Code_Kala_Mavad, G_Nam,
                Name_Anbar, Vahede_Name, tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Sadere, tbl_F_Aglm.Mablagh_Sadere, Username'
            + @From_Send + @Where + N'
            UNION ALL
            SELECT N''تولید تک مرحله ای'', tbl_TK_Tld.ID_tbl_TK_Tld, Number_TK_Tld, Dt_TK_Tld, Dc_TK_Tld, Tedad_TK_Tld, Tedad_TK_Tld,
                Name_Formol_Tld, Number_Formol_Tld, Name_Khat_Tld, tbl_Kala.Name_Kala, tbl_Kala.Code_Kala,
                tbl_F_Aglm.ID_tbl_Kala, tbl_Kala_Mavad.Name_Kala, tbl_Kala_Mavad.Code_Kala, G_Nam,
                Name_Anbar, Vahede_Name, tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Sadere, tbl_F_Aglm.Mablagh_Sadere, Username'
            + @From_TK + @Where_TK + N') t ' + @Status + N' ORDER BY Name_Kala_Mavad, Dt_Send_Tld, Number_Send_Tld'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- Totals of the materials sent, per material (Ba_Kal), per line and material (Ba_Khat_Tld)
    -- or per material warehouse and material (Ba_An).
    IF @Type_Call_Proc = N'Tajmi_Send_Tld_Anboh_Ba_Kal' OR @Type_Call_Proc = N'Tajmi_Send_Tld_Anboh_Ba_Khat_Tld' OR @Type_Call_Proc = N'Tajmi_Send_Tld_Anboh_Ba_An'
    BEGIN
        SET @Sql = N'SELECT ' + CASE @Type_Call_Proc WHEN N'Tajmi_Send_Tld_Anboh_Ba_Khat_Tld' THEN N'MAX(Name_Khat_Tld) AS Name_Khat_Tld, '
                                                    WHEN N'Tajmi_Send_Tld_Anboh_Ba_An' THEN N'MAX(Name_Anbar) AS Name_Anbar, ' ELSE N'' END + N'
                tbl_F_Aglm.ID_tbl_Kala AS ID_tbl_Kala_Mavad, MAX(tbl_Kala_Mavad.Name_Kala) AS Name_Kala_Mavad, MAX(tbl_Kala_Mavad.Code_Kala) AS Code_Kala_Mavad,
                MAX(G_Nam) AS G_Nam, SUM(ISNULL(tbl_F_Aglm.Tedad, 0)) AS Tedad, SUM(ISNULL(tbl_F_Aglm.Mablagh_Sadere, 0)) AS Mablagh_Sadere'
            + @From_Send + @Where + N' GROUP BY '
            + CASE @Type_Call_Proc WHEN N'Tajmi_Send_Tld_Anboh_Ba_Khat_Tld' THEN N'tbl_Send_Tld.ID_tbl_Khat_Tld, '
                                   WHEN N'Tajmi_Send_Tld_Anboh_Ba_An' THEN N'tbl_F_Aglm.ID_tbl_Anbar, ' ELSE N'' END
            + N'tbl_F_Aglm.ID_tbl_Kala ORDER BY '
            + CASE @Type_Call_Proc WHEN N'Tajmi_Send_Tld_Anboh_Ba_Khat_Tld' THEN N'1, '
                                   WHEN N'Tajmi_Send_Tld_Anboh_Ba_An' THEN N'1, ' ELSE N'' END + N'Name_Kala_Mavad'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- Detail of the products received from bulk production (by product, by line and by
    -- warehouse): one row per receipt, its amount being quantity times unit cost.
    IF @Type_Call_Proc = N'Riz_Daryaft_Tld_Anboh_Ba_Kal'
    BEGIN
        SET @Sql = N'SELECT tbl_Daryaft_Tld.ID_tbl_Daryaft_Tld, Number_Daryaft_Tld, Dt_Daryaft_Tld, Dc_Daryaft_Tld, Tedad_Daryaft_Tld,
                Number_Send_Tld, Dt_Send_Tld, Name_Formol_Tld, Number_Formol_Tld, Name_Khat_Tld, tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, Name_Anbar,
                ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0) AS Fi, ISNULL(tbl_Daryaft_Tld.Tedad_Daryaft_Tld, 0) * ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0) AS Mablagh, Username'
            + @From_Daryaft + @Where + N' ORDER BY tbl_Kala.Name_Kala, Dt_Daryaft_Tld, Number_Daryaft_Tld'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- Totals of the products received, per product (Ba_Kal), per line and product (Ba_Khat_Tld)
    -- or per receiving warehouse and product (Ba_An).
    IF @Type_Call_Proc = N'Tajmi_Daryaft_Tld_Anboh_Ba_Kal' OR @Type_Call_Proc = N'Tajmi_Daryaft_Tld_Anboh_Ba_Khat_Tld' OR @Type_Call_Proc = N'Tajmi_Daryaft_Tld_Anboh_Ba_An'
    BEGIN
        SET @Sql = N'SELECT ' + CASE @Type_Call_Proc WHEN N'Tajmi_Daryaft_Tld_Anboh_Ba_Khat_Tld' THEN N'MAX(Name_Khat_Tld) AS Name_Khat_Tld, '
                                                    WHEN N'Tajmi_Daryaft_Tld_Anboh_Ba_An' THEN N'MAX(Name_Anbar) AS Name_Anbar, ' ELSE N'' END + N'
                tbl_Formol_Tld.ID_tbl_Kala_Product AS ID_tbl_Kala, MAX(tbl_Kala.Name_Kala) AS Name_Kala, MAX(tbl_Kala.Code_Kala) AS Code_Kala,
                SUM(ISNULL(tbl_Daryaft_Tld.Tedad_Daryaft_Tld, 0)) AS Tedad_Daryaft_Tld,
                SUM(ISNULL(tbl_Daryaft_Tld.Tedad_Daryaft_Tld, 0) * ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0)) AS Mablagh'
            + @From_Daryaft + @Where + N' GROUP BY '
            + CASE @Type_Call_Proc WHEN N'Tajmi_Daryaft_Tld_Anboh_Ba_Khat_Tld' THEN N'tbl_Send_Tld.ID_tbl_Khat_Tld, '
                                   WHEN N'Tajmi_Daryaft_Tld_Anboh_Ba_An' THEN N'tbl_Daryaft_Tld.ID_tbl_Anbar, ' ELSE N'' END
            + N'tbl_Formol_Tld.ID_tbl_Kala_Product ORDER BY '
            + CASE @Type_Call_Proc WHEN N'Tajmi_Daryaft_Tld_Anboh_Ba_Kal' THEN N'' ELSE N'1, ' END + N'Name_Kala'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- Order production sends (quantities and amounts of the materials): Kla_Riz_Snd1 one row per
    -- material row, Kla_Tajm_Snd1 the totals per material.
    IF @Type_Call_Proc = N'Kla_Riz_Snd1' OR @Type_Call_Proc = N'Kla_Tajm_Snd1'
    BEGIN
        SET @From_Send = N' FROM tbl_Send_Tld_Sofaresh
            INNER JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh AND tbl_F_Aglm.Type_tbl_F = N''tbl_Send_Tld_Sofaresh''
            LEFT JOIN tbl_Kala tbl_Kala_Product ON tbl_Kala_Product.ID_tbl_Kala = tbl_Send_Tld_Sofaresh.ID_tbl_Kala_Product
            LEFT JOIN tbl_Kala tbl_Kala_Mavad ON tbl_Kala_Mavad.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Kala_Mavad.ID_tbl_G_Tee
            LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
            LEFT JOIN tbl_Khat_Tld ON tbl_Khat_Tld.ID_tbl_Khat_Tld = tbl_Send_Tld_Sofaresh.ID_tbl_Khat_Tld
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Send_Tld_Sofaresh.ID_tbl_Users
            WHERE tbl_Send_Tld_Sofaresh.ID_tbl_SalMaly = @ID_tbl_SalMaly '
        IF @Type_Call_Proc = N'Kla_Riz_Snd1'
            SET @Sql = N'SELECT tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh, Number_Send_Tld_Sofaresh, Dt_Begin, Dt_End, Dc_Send_Tld_Sofaresh, Tedad_Send_Tld_Sofaresh,
                    Name_Khat_Tld, tbl_Kala_Product.Name_Kala, tbl_Kala_Product.Code_Kala,
                    tbl_F_Aglm.ID_tbl_Kala AS ID_tbl_Kala_Mavad, tbl_Kala_Mavad.Name_Kala AS Name_Kala_Mavad, tbl_Kala_Mavad.Code_Kala AS Code_Kala_Mavad, G_Nam,
                    Name_Anbar, Vahede_Name, tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Sadere, tbl_F_Aglm.Mablagh_Sadere, Username'
                + @From_Send + @Where + N' ORDER BY Name_Kala_Mavad, Dt_Begin, Number_Send_Tld_Sofaresh'
        ELSE
            SET @Sql = N'SELECT tbl_F_Aglm.ID_tbl_Kala AS ID_tbl_Kala_Mavad, MAX(tbl_Kala_Mavad.Name_Kala) AS Name_Kala_Mavad, MAX(tbl_Kala_Mavad.Code_Kala) AS Code_Kala_Mavad,
                    MAX(G_Nam) AS G_Nam, SUM(ISNULL(tbl_F_Aglm.Tedad, 0)) AS Tedad, SUM(ISNULL(tbl_F_Aglm.Mablagh_Sadere, 0)) AS Mablagh_Sadere'
                + @From_Send + @Where + N' GROUP BY tbl_F_Aglm.ID_tbl_Kala ORDER BY Name_Kala_Mavad'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- Order production receipts (quantities and amounts of the products): Kla_Riz_Dr1 one row per
    -- product row (amount = quantity times its unit cost Fi_Ba_Haz), Kla_Tajm_Dr1 the totals per product.
    IF @Type_Call_Proc = N'Kla_Riz_Dr1' OR @Type_Call_Proc = N'Kla_Tajm_Dr1'
    BEGIN
        SET @From_Daryaft = N' FROM tbl_Daryaft_Tld_Sofaresh
            INNER JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_Daryaft_Tld_Sofaresh.ID_tbl_Daryaft_Tld_Sofaresh AND tbl_F_Aglm.Type_tbl_F = N''tbl_Daryaft_Tld_Sofaresh''
            LEFT JOIN tbl_Send_Tld_Sofaresh ON tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh = tbl_Daryaft_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_Daryaft_Tld_Sofaresh.ID_tbl_Anbar
            LEFT JOIN tbl_Khat_Tld ON tbl_Khat_Tld.ID_tbl_Khat_Tld = tbl_Send_Tld_Sofaresh.ID_tbl_Khat_Tld
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_Daryaft_Tld_Sofaresh.ID_tbl_Users
            WHERE tbl_Daryaft_Tld_Sofaresh.ID_tbl_SalMaly = @ID_tbl_SalMaly '
        IF @Type_Call_Proc = N'Kla_Riz_Dr1'
            SET @Sql = N'SELECT tbl_Daryaft_Tld_Sofaresh.ID_tbl_Daryaft_Tld_Sofaresh, Number_Daryaft_Tld_Sofaresh, Dt_Daryaft_Tld_Sofaresh, Dc_Daryaft_Tld_Sofaresh,
                    Number_Send_Tld_Sofaresh, Name_Khat_Tld, tbl_F_Aglm.ID_tbl_Kala, tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, Name_Anbar, tbl_F_Aglm.Tedad,
                    ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0) AS Fi, ISNULL(tbl_F_Aglm.Tedad, 0) * ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0) AS Mablagh, Username'
                + @From_Daryaft + @Where + N' ORDER BY tbl_Kala.Name_Kala, Dt_Daryaft_Tld_Sofaresh, Number_Daryaft_Tld_Sofaresh'
        ELSE
            SET @Sql = N'SELECT tbl_F_Aglm.ID_tbl_Kala, MAX(tbl_Kala.Name_Kala) AS Name_Kala, MAX(tbl_Kala.Code_Kala) AS Code_Kala,
                    SUM(ISNULL(tbl_F_Aglm.Tedad, 0)) AS Tedad, SUM(ISNULL(tbl_F_Aglm.Tedad, 0) * ISNULL(tbl_F_Aglm.Fi_Ba_Haz, 0)) AS Mablagh'
                + @From_Daryaft + @Where + N' GROUP BY tbl_F_Aglm.ID_tbl_Kala ORDER BY Name_Kala'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    SELECT 0 AS Result
END
GO

-- Materials used above or below the formula in single-stage production (tbl_TK_Tld, whose
-- material rows keep in tbl_Aglm_TK_Tld the quantity before the change, the quantity and the
-- percent of the increase TD_A_M / D_A_M and of the decrease TD_K_M / D_K_M).
-- @Where_Query is "<conditions on tbl_Send_Tld>@<conditions on tbl_TK_Tld>"; a send to bulk
-- production takes its materials as the formula gives them and has no such rows, so only the
-- second part applies.
CREATE PROCEDURE [Proc_tbl_Send_Tld1]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Where_TK nvarchar(max)
    SET @Where_TK = N''
    IF CHARINDEX(N'@', ISNULL(@Where_Query, N'')) > 0
        SET @Where_TK = SUBSTRING(@Where_Query, CHARINDEX(N'@', @Where_Query) + 1, LEN(@Where_Query))
    -- One row per material row that was increased (Afzayesh) or decreased (Kahesh).
    IF @Type_Call_Proc = N'Riz_Send_Tld_Afzayesh_Ba_Kal' OR @Type_Call_Proc = N'Riz_Send_Tld_Kahesh_Ba_Kal'
    BEGIN
        SET @Sql = N'SELECT tbl_TK_Tld.ID_tbl_TK_Tld, Number_TK_Tld, Dt_TK_Tld, Dc_TK_Tld, Tedad_TK_Tld, Name_Formol_Tld, Number_Formol_Tld, Name_Khat_Tld,
                tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, tbl_F_Aglm.ID_tbl_Kala AS ID_tbl_Kala_Mavad, tbl_Kala_Mavad.Name_Kala AS Name_Kala_Mavad,
                tbl_Kala_Mavad.Code_Kala AS Code_Kala_Mavad, G_Nam, Name_Anbar, Vahede_Name, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Sadere, tbl_F_Aglm.Mablagh_Sadere,
                tbl_Aglm_TK_Tld.Tedad_Gabl_Afzayesh_Kahesh, tbl_Aglm_TK_Tld.TD_A_M, tbl_Aglm_TK_Tld.D_A_M, tbl_Aglm_TK_Tld.TD_K_M, tbl_Aglm_TK_Tld.D_K_M, Username
            FROM tbl_TK_Tld
            INNER JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_TK_Tld.ID_tbl_TK_Tld AND tbl_F_Aglm.Type_tbl_F = N''tbl_TK_Tld_snd''
            INNER JOIN tbl_Aglm_TK_Tld ON tbl_Aglm_TK_Tld.ID_tbl_F_Aglm = tbl_F_Aglm.ID_tbl_F_Aglm
            LEFT JOIN tbl_Formol_Tld ON tbl_Formol_Tld.ID_tbl_Formol_Tld = tbl_TK_Tld.ID_tbl_Formol_Tld
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_TK_Tld.ID_tbl_Kala_Product
            LEFT JOIN tbl_Kala tbl_Kala_Mavad ON tbl_Kala_Mavad.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Kala_Mavad.ID_tbl_G_Tee
            LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
            LEFT JOIN tbl_Khat_Tld ON tbl_Khat_Tld.ID_tbl_Khat_Tld = tbl_TK_Tld.ID_tbl_Khat_Tld
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_TK_Tld.ID_tbl_Users
            WHERE tbl_TK_Tld.ID_tbl_SalMaly = @ID_tbl_SalMaly AND '
            + CASE WHEN @Type_Call_Proc = N'Riz_Send_Tld_Afzayesh_Ba_Kal' THEN N'ISNULL(tbl_Aglm_TK_Tld.TD_A_M, 0) > 0 ' ELSE N'ISNULL(tbl_Aglm_TK_Tld.TD_K_M, 0) > 0 ' END
            + @Where_TK + N' ORDER BY Name_Kala_Mavad, Dt_TK_Tld, Number_TK_Tld'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    SELECT 0 AS Result
END
GO

-- Outsourcing (frmTolid): the materials sent to a contractor (tbl_BS_Tld, rows Type_tbl_F
-- tbl_BS_Tld) and the products received back (tbl_DS_Tld, with the contractor's wage Mbg_Dstm).
-- The conditions name the material as tbl_Kala or tbl_Kala_Mavad (the receipts: the product),
-- the contractor's Name_TarafHesab / Code_TarafHesab and the documents' own columns.
CREATE PROCEDURE [Proc_Report_BS_DS_Tld]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @From nvarchar(max)
    DECLARE @Where nvarchar(max)
    SET @Where = ISNULL(@Where_Query, N'')
    IF CHARINDEX(N'_BS_', @Type_Call_Proc) > 0
        SET @From = N' FROM tbl_BS_Tld
            INNER JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_BS_Tld.ID_tbl_BS_Tld AND tbl_F_Aglm.Type_tbl_F = N''tbl_BS_Tld''
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            LEFT JOIN tbl_Kala tbl_Kala_Mavad ON tbl_Kala_Mavad.ID_tbl_Kala = tbl_F_Aglm.ID_tbl_Kala
            LEFT JOIN tbl_G_Tee ON tbl_G_Tee.ID_tbl_G_Tee = tbl_Kala.ID_tbl_G_Tee
            LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_F_Aglm.ID_tbl_Anbar
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm.ID_tblVahede_Kala
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_BS_Tld.ID_tbl_TarafHesab
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_BS_Tld.ID_tbl_Users
            WHERE tbl_BS_Tld.ID_tbl_SalMaly = @ID_tbl_SalMaly '
    ELSE
        SET @From = N' FROM tbl_DS_Tld
            LEFT JOIN tbl_BS_Tld ON tbl_BS_Tld.ID_tbl_BS_Tld = tbl_DS_Tld.ID_tbl_BS_Tld
            LEFT JOIN tbl_Kala ON tbl_Kala.ID_tbl_Kala = tbl_DS_Tld.ID_tbl_Kala_Product
            LEFT JOIN tbl_Kala tbl_Kala_Mavad ON tbl_Kala_Mavad.ID_tbl_Kala = tbl_DS_Tld.ID_tbl_Kala_Product
            LEFT JOIN tbl_Anbar ON tbl_Anbar.ID_tbl_Anbar = tbl_DS_Tld.ID_tbl_Anbar_Product
            LEFT JOIN tbl_TarafHesab ON tbl_TarafHesab.ID_tbl_TarafHesab = tbl_DS_Tld.ID_tbl_TarafHesab
            LEFT JOIN tbl_Users ON tbl_Users.ID_tbl_Users = tbl_DS_Tld.ID_tbl_Users
            WHERE tbl_DS_Tld.ID_tbl_SalMaly = @ID_tbl_SalMaly '

    -- One row per material row sent, ordered by material (Ba_Kala) or by contractor (Ba_Taraf).
    IF @Type_Call_Proc = N'Riz_BS_Ba_Kala' OR @Type_Call_Proc = N'Riz_BS_Ba_Taraf'
    BEGIN
        SET @Sql = N'SELECT tbl_BS_Tld.ID_tbl_BS_Tld, Number_BS_Tld, Dt_BS_Tld, Dc_BS_Tld, Name_TarafHesab, Code_TarafHesab,
                tbl_F_Aglm.ID_tbl_Kala, tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, G_Nam, Name_Anbar, Vahede_Name,
                tbl_F_Aglm.V_Asl, tbl_F_Aglm.V_Fare, tbl_F_Aglm.Tedad, tbl_F_Aglm.Fi_Sadere, tbl_F_Aglm.Mablagh_Sadere, Username'
            + @From + @Where + N' ORDER BY '
            + CASE WHEN @Type_Call_Proc = N'Riz_BS_Ba_Taraf' THEN N'Name_TarafHesab, ' ELSE N'' END + N'tbl_Kala.Name_Kala, Dt_BS_Tld, Number_BS_Tld'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- Totals of the materials sent, per material (Ba_Kala) or per contractor and material (Ba_Taraf).
    IF @Type_Call_Proc = N'Tajmi_BS_Ba_Kala' OR @Type_Call_Proc = N'Tajmi_BS_Ba_Taraf'
    BEGIN
        SET @Sql = N'SELECT ' + CASE WHEN @Type_Call_Proc = N'Tajmi_BS_Ba_Taraf' THEN N'MAX(Name_TarafHesab) AS Name_TarafHesab, MAX(Code_TarafHesab) AS Code_TarafHesab, ' ELSE N'' END + N'
                tbl_F_Aglm.ID_tbl_Kala, MAX(tbl_Kala.Name_Kala) AS Name_Kala, MAX(tbl_Kala.Code_Kala) AS Code_Kala, MAX(G_Nam) AS G_Nam,
                SUM(ISNULL(tbl_F_Aglm.Tedad, 0)) AS Tedad, SUM(ISNULL(tbl_F_Aglm.Mablagh_Sadere, 0)) AS Mablagh_Sadere'
            + @From + @Where + N' GROUP BY '
            + CASE WHEN @Type_Call_Proc = N'Tajmi_BS_Ba_Taraf' THEN N'tbl_BS_Tld.ID_tbl_TarafHesab, ' ELSE N'' END + N'tbl_F_Aglm.ID_tbl_Kala ORDER BY '
            + CASE WHEN @Type_Call_Proc = N'Tajmi_BS_Ba_Taraf' THEN N'1, ' ELSE N'' END + N'Name_Kala'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- One row per product receipt, ordered by product (Ba_Kala) or by contractor (Ba_Taraf).
    IF @Type_Call_Proc = N'Riz_DS_Ba_Kala' OR @Type_Call_Proc = N'Riz_DS_Ba_Taraf'
    BEGIN
        SET @Sql = N'SELECT tbl_DS_Tld.ID_tbl_DS_Tld, Number_DS_Tld, Dt_DS_Tld, Dc_DS_Tld, Number_BS_Tld, Name_TarafHesab, Code_TarafHesab,
                tbl_DS_Tld.ID_tbl_Kala_Product AS ID_tbl_Kala, tbl_Kala.Name_Kala, tbl_Kala.Code_Kala, Name_Anbar, Tedad_DS_Tld, Mbg_Dstm, Username'
            + @From + @Where + N' ORDER BY '
            + CASE WHEN @Type_Call_Proc = N'Riz_DS_Ba_Taraf' THEN N'Name_TarafHesab, ' ELSE N'' END + N'tbl_Kala.Name_Kala, Dt_DS_Tld, Number_DS_Tld'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- Totals of the products received and the wages, per product (Ba_Kala) or per contractor and
    -- product (Ba_Taraf).
    IF @Type_Call_Proc = N'Tajmi_DS_Ba_Kala' OR @Type_Call_Proc = N'Tajmi_DS_Ba_Taraf'
    BEGIN
        SET @Sql = N'SELECT ' + CASE WHEN @Type_Call_Proc = N'Tajmi_DS_Ba_Taraf' THEN N'MAX(Name_TarafHesab) AS Name_TarafHesab, MAX(Code_TarafHesab) AS Code_TarafHesab, ' ELSE N'' END + N'
                tbl_DS_Tld.ID_tbl_Kala_Product AS ID_tbl_Kala, MAX(tbl_Kala.Name_Kala) AS Name_Kala, MAX(tbl_Kala.Code_Kala) AS Code_Kala,
                SUM(ISNULL(Tedad_DS_Tld, 0)) AS Tedad_DS_Tld, SUM(ISNULL(Mbg_Dstm, 0)) AS Mbg_Dstm'
            + @From + @Where + N' GROUP BY '
            + CASE WHEN @Type_Call_Proc = N'Tajmi_DS_Ba_Taraf' THEN N'tbl_DS_Tld.ID_tbl_TarafHesab, ' ELSE N'' END + N'tbl_DS_Tld.ID_tbl_Kala_Product ORDER BY '
            + CASE WHEN @Type_Call_Proc = N'Tajmi_DS_Ba_Taraf' THEN N'1, ' ELSE N'' END + N'Name_Kala'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    SELECT 0 AS Result
END
GO

-- The production cost export (frmBaha_Kala_In_Tolid): the materials of the formulas and what
-- the year's sends to bulk production used of them. The send branches total the material rows
-- of the sends (Tedad_Sadere, Mablagh_Sadere); their @Where_Query is the caller's
-- "where ID_tbl_Formol_Tld=n and ID_tbl_Kala=m" (the two "Emsal" branches and Kala_Amade_Baraye_Forosh:
-- "AND ...") with an optional "AND(Dt_Send_Tld BETWEEN ...)", on the send's formula, material and date; they give one
-- row, 0 when no send matches.
CREATE PROCEDURE [Proc_Bah_Mavad_In_Tolid]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int = 0,
    @ID_tbl bigint = 0,
    @Where_Query nvarchar(max) = N''
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    DECLARE @Rows nvarchar(max)
    DECLARE @Top nvarchar(max)
    DECLARE @Cond nvarchar(max)
    DECLARE @Order nvarchar(max)
    SET @Rows = N'(SELECT tbl_Send_Tld.ID_tbl_Send_Tld, tbl_Send_Tld.ID_tbl_Formol_Tld, tbl_F_Aglm.ID_tbl_Kala, tbl_Send_Tld.Dt_Send_Tld,
            tbl_Send_Tld.Trns_F_Old, ISNULL(tbl_F_Aglm.Tedad_Sadere, 0) AS Tedad_Sadere, ISNULL(tbl_F_Aglm.Mablagh_Sadere, 0) AS Mablagh_Sadere,
            ISNULL(tbl_Send_Tld.Tedad_Send_Tld, 0) * ISNULL(tbl_Send_Tld.Mablag_Sarbar, 0) AS Mablagh_Sarbar, ISNULL(tbl_Send_Tld.Tedad_Send_Tld, 0) * ISNULL(tbl_Sarbar_Tld.Mblg_Dastmozd_Tld, 0) AS Mablagh_Dastmozd,
            (SELECT COUNT(*) FROM tbl_Daryaft_Tld WHERE tbl_Daryaft_Tld.ID_tbl_Send_Tld = tbl_Send_Tld.ID_tbl_Send_Tld) AS Count_Daryaft
        FROM tbl_Send_Tld
        INNER JOIN tbl_F_Aglm ON tbl_F_Aglm.ID_tbl_F = tbl_Send_Tld.ID_tbl_Send_Tld AND tbl_F_Aglm.Type_tbl_F = N''tbl_Send_Tld''
        LEFT JOIN tbl_Sarbar_Tld ON tbl_Sarbar_Tld.ID_tbl_Sarbar_Tld = tbl_Send_Tld.ID_tbl_Sarbar_Tld
        WHERE tbl_Send_Tld.ID_tbl_SalMaly = @ID_tbl_SalMaly) t '

    -- The goods used as material in a formula, "<top>@<conditions>@<order by>": the year's opening
    -- balance (its tbl_TF_Kala rows, Avl_Td_Kala at Avl_Fi_Kala), the year's purchases (rows of
    -- tbl_F_Kh, amount M_KHLS), their sum (ready for use) and the latest moving-average cost Mnd_Fi
    -- of the year (the opening unit cost when no row of the year has one).
    IF @Type_Call_Proc = N'List_Mavad'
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
        SET @Sql = N'SELECT ' + @Top + N' *, Tedad_AvalDore + Tedad_TeyDore AS Tedad_Amade_Baraye_Masraf, Mablagh_AvalDore + Mablagh_TeyDore AS Mablagh_Amade_Baraye_Masraf
            FROM (SELECT tbl_Kala.ID_tbl_Kala, tbl_Kala.Name_Kala, tbl_Kala.Code_Kala,
                (SELECT ISNULL(SUM(o.Avl_Td_Kala), 0) FROM tbl_TF_Kala o WHERE o.ID_tbl_Kala = tbl_Kala.ID_tbl_Kala AND o.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS Tedad_AvalDore,
                (SELECT ISNULL(SUM(ISNULL(o.Avl_Td_Kala, 0) * ISNULL(o.Avl_Fi_Kala, 0)), 0) FROM tbl_TF_Kala o WHERE o.ID_tbl_Kala = tbl_Kala.ID_tbl_Kala AND o.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS Mablagh_AvalDore,
                (SELECT ISNULL(SUM(a.Tedad), 0) FROM tbl_F_Aglm a WHERE a.ID_tbl_Kala = tbl_Kala.ID_tbl_Kala AND a.Type_tbl_F = N''tbl_F_Kh'' AND a.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS Tedad_TeyDore,
                (SELECT ISNULL(SUM(a.M_KHLS), 0) FROM tbl_F_Aglm a WHERE a.ID_tbl_Kala = tbl_Kala.ID_tbl_Kala AND a.Type_tbl_F = N''tbl_F_Kh'' AND a.ID_tbl_SalMaly = @ID_tbl_SalMaly) AS Mablagh_TeyDore,
                ISNULL((SELECT TOP 1 m.Mnd_Fi FROM tbl_F_Aglm m WHERE m.ID_tbl_Kala = tbl_Kala.ID_tbl_Kala AND m.ID_tbl_SalMaly = @ID_tbl_SalMaly AND m.Mnd_Fi IS NOT NULL ORDER BY m.ID_tbl_F_Aglm DESC),
                    ISNULL((SELECT TOP 1 o.Avl_Fi_Kala FROM tbl_TF_Kala o WHERE o.ID_tbl_Kala = tbl_Kala.ID_tbl_Kala AND o.ID_tbl_SalMaly = @ID_tbl_SalMaly), 0)) AS Mnd_Fi
                FROM tbl_Kala
                WHERE tbl_Kala.ID_tbl_Kala IN (SELECT ID_tbl_Kala_Mavad FROM tbl_F_Aglm_Formol_Tld) ' + @Cond + N') t ' + @Order
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The material's unit and quantity in a formula ("where tbl_F_Aglm_Formol_Tld.ID_tbl_Formol_Tld=n
    -- and ID_tbl_Kala_Mavad=m"); one row always, quantity 0 when the formula has no such material.
    IF @Type_Call_Proc = N'Mavad_In_FormolTolid'
    BEGIN
        SET @Sql = N'SELECT ISNULL(MAX(Vahede_Name), N'''') AS Vahede_Name, ISNULL(SUM(tbl_F_Aglm_Formol_Tld.Tedad), 0) AS Tedad
            FROM tbl_F_Aglm_Formol_Tld
            LEFT JOIN tblVahede_Kala ON tblVahede_Kala.ID_tblVahede_Kala = tbl_F_Aglm_Formol_Tld.ID_tblVahede_Kala ' + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql
        RETURN
    END
    -- Sends carried over from the previous year (Trns_F_Old): the work in process at the start.
    IF @Type_Call_Proc = N'Mavad_In_SendTolid_AvalDore'
    BEGIN
        SET @Sql = N'SELECT ISNULL(SUM(Tedad_Sadere), 0) AS Tedad_Sadere, ISNULL(SUM(Mablagh_Sadere), 0) AS Mablagh_Sadere FROM ' + @Rows + ISNULL(@Where_Query, N'') + N' AND Trns_F_Old = 1'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The year's own sends, with their overhead and wage (the send's quantity at its overhead rate
    -- and at the wage of its overhead setting).
    IF @Type_Call_Proc = N'Mavad_In_SendTolid_TeyDore'
    BEGIN
        SET @Sql = N'SELECT ISNULL(SUM(Tedad_Sadere), 0) AS Tedad_Sadere, ISNULL(SUM(Mablagh_Sadere), 0) AS Mablagh_Sadere, ISNULL(SUM(Mablagh_Sarbar), 0) AS Mablagh_Sarbar, ISNULL(SUM(Mablagh_Dastmozd), 0) AS Mablagh_Dastmozd
            FROM ' + @Rows + ISNULL(@Where_Query, N'') + N' AND Trns_F_Old = 0'
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- All the sends of the year: the work in process used so far.
    IF @Type_Call_Proc = N'Mavad_In_SendTolid_TaKonon'
    BEGIN
        SET @Sql = N'SELECT ISNULL(SUM(Tedad_Sadere), 0) AS Tedad_Sadere, ISNULL(SUM(Mablagh_Sadere), 0) AS Mablagh_Sadere FROM ' + @Rows + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- The year's sends not yet received (work in process at the end) and those received.
    IF @Type_Call_Proc = N'SendTolid_Ke_Emsal_Daryaft_Nashodeand' OR @Type_Call_Proc = N'SendTolid_Ke_Emsal_Daryaft_Shodeand'
    BEGIN
        SET @Sql = N'SELECT ISNULL(SUM(Tedad_Sadere), 0) AS Tedad_Sadere, ISNULL(SUM(Mablagh_Sadere), 0) AS Mablagh_Sadere FROM ' + @Rows + N' WHERE Trns_F_Old = 0 AND '
            + CASE WHEN @Type_Call_Proc = N'SendTolid_Ke_Emsal_Daryaft_Nashodeand' THEN N'Count_Daryaft = 0 ' ELSE N'Count_Daryaft > 0 ' END
            + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    -- Goods ready for sale: what went in so far (carried over and the year's sends) less the work in
    -- process at the end (the year's sends not received).
    IF @Type_Call_Proc = N'Kala_Amade_Baraye_Forosh'
    BEGIN
        SET @Sql = N'SELECT ISNULL(SUM(Tedad_Sadere), 0) AS Tedad_Sadere, ISNULL(SUM(Mablagh_Sadere), 0) AS Mablagh_Sadere FROM ' + @Rows + N' WHERE (Trns_F_Old = 1 OR Count_Daryaft > 0) '
            + ISNULL(@Where_Query, N'')
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly = @ID_tbl_SalMaly
        RETURN
    END
    SELECT 0 AS Result
END
GO
