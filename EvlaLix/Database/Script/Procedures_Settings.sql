-- The stored procedures that the Settings and SmsEmail screens call (frmSettings, frmSal_Maly,
-- frmList_SalMaly, frmShrink, frmSchedules_Backup, frmList_Email, frmSend_Sms, and
-- frmReport_TarafHesab beside frmSend_Sms). Plain T-SQL, batches split on GO; every value comes in
-- as a parameter.

-- frmSettings' load: the settings row @ID_tbl with the names of its accounts (the same row that
-- Proc_Comp's 'Sett' branch gives).
CREATE PROCEDURE [Proc_Comp1]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int,
    @ID_tbl bigint,
    @Where_Query nvarchar(max)
AS
BEGIN
    EXEC Proc_Comp N'Sett', @ID_tbl_SalMaly, @ID_tbl, @Where_Query
END
GO

-- frmSettings' load: the production accounts (Jaryan_Tld, Hog_Tld, BS_Tld), which are kept in
-- the same settings row.
CREATE PROCEDURE [Proc_Comp2]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int,
    @ID_tbl bigint,
    @Where_Query nvarchar(max)
AS
BEGIN
    EXEC Proc_Comp N'Sett', @ID_tbl_SalMaly, @ID_tbl, @Where_Query
END
GO

-- frmSal_Maly: the voucher, receipt and payment number sequences of a new fiscal year.
CREATE PROCEDURE [Proc_Create_Sequence]
    @Start_Number decimal(18, 0),
    @Sequence_Name nvarchar(200)
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    SET @Sql = N'CREATE SEQUENCE [' + @Sequence_Name + N'] AS bigint START WITH ' + CONVERT(nvarchar(50), CAST(@Start_Number AS bigint)) + N' INCREMENT BY 1'
    EXEC (@Sql)
END
GO

-- frmList_SalMaly: drops the sequences of a deleted fiscal year.
CREATE PROCEDURE [Proc_Drop_Sequence]
    @Sequence_Name nvarchar(200)
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    SET @Sql = N'DROP SEQUENCE [' + @Sequence_Name + N']'
    EXEC (@Sql)
END
GO

-- frmShrink: @Where_Query is the company database's name.
CREATE PROCEDURE [Proc_Shrink]
    @Where_Query nvarchar(max)
AS
BEGIN
    DECLARE @Sql nvarchar(max)
    SET @Sql = N'DBCC SHRINKDATABASE ([' + @Where_Query + N'])'
    EXEC (@Sql)
END
GO

-- frmSchedules_Backup's scheduled task (sqlcmd -Q "exec Proc_Backup"): a full backup of the
-- current database into the default backup folder of the settings row.
CREATE PROCEDURE [Proc_Backup]
AS
BEGIN
    DECLARE @Path nvarchar(max)
    DECLARE @File nvarchar(max)
    DECLARE @Name_Db nvarchar(200)
    SET @Name_Db = DB_NAME()
    SET @Path = (SELECT TOP(1) Default_Backup_Path FROM tbl_Settings ORDER BY ID_tbl_Settings)
    SET @File = @Path + N'\' + @Name_Db + N'_' + CONVERT(nvarchar(8), GETDATE(), 112) + N'_' + REPLACE(CONVERT(nvarchar(8), GETDATE(), 108), N':', N'') + N'.bak'
    BACKUP DATABASE @Name_Db TO DISK = @File
END
GO

-- frmList_Email ('List_Email'): @Where_Query is "<top clause>@<where clause>", e.g.
-- "top(1000)@" or "@where Email_To LIKE N'%a%'". frmSend_Sms ('Load_Sms'): a sent message @ID_tbl
-- with its recipients.
CREATE PROCEDURE [Proc_tbl_Sms_Email]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int,
    @ID_tbl bigint,
    @Where_Query nvarchar(max)
AS
BEGIN
    IF @Type_Call_Proc = N'List_Email'
    BEGIN
        DECLARE @Top nvarchar(max)
        DECLARE @Where nvarchar(max)
        DECLARE @Sql nvarchar(max)
        IF CHARINDEX(N'@', @Where_Query) = 0 SET @Where_Query = N'@' + @Where_Query
        SET @Top = SUBSTRING(@Where_Query, 1, CHARINDEX(N'@', @Where_Query) - 1)
        SET @Where = SUBSTRING(@Where_Query, CHARINDEX(N'@', @Where_Query) + 1, LEN(@Where_Query))
        SET @Sql = N'SELECT ' + @Top + N' tbl_Email.* FROM tbl_Email ' + @Where + N' ORDER BY tbl_Email.ID_tbl_Email DESC'
        EXEC (@Sql)
    END
    ELSE IF @Type_Call_Proc = N'Load_Sms'
    BEGIN
        SELECT tbl_SendSms.ID_tbl_SendSms, tbl_SendSms.ID_tbl_WebService, tbl_SendSms.Matn, tbl_SendSms.Dt, tbl_SendSms.Tm,
               tbl_Aglm_SendSms.NG, tbl_Aglm_SendSms.TG, N'' AS State_Send
        FROM tbl_SendSms
        INNER JOIN tbl_Aglm_SendSms ON tbl_Aglm_SendSms.ID_tbl_SendSms = tbl_SendSms.ID_tbl_SendSms
        WHERE tbl_SendSms.ID_tbl_SendSms = @ID_tbl
        ORDER BY tbl_Aglm_SendSms.ID_tbl_Aglm_SendSms
    END
END
GO

-- frmSend_Sms and frmReport_TarafHesab ('Taraf_Mnd_Bed_Bes'): each party (tbl_TarafHesab) with
-- voucher lines in fiscal year @ID_tbl_SalMaly, with its debit and credit totals, its balance
-- (Mande_Hesab) and the balance's side (Type_Mande_Hesab: N'بد' debit, N'بس' credit, N'' settled),
-- and the recipient columns of frmSend_Sms (NG name, TG mobile, Selectt, State_Send).
-- @Where_Query is "<condition>@<where>": the condition (AND(...) on tbl_S1/tbl_S2 columns such as
-- Date_S1, Bedehkar_S2, Created_By_Tb_N_S2) picks the voucher lines that are summed; the where (e.g.
-- "where Type_Mande_Hesab=N'بد' order by Mande_Hesab desc") filters and orders the totals.
-- frmReport_TarafHesab's party lists of the year (layouts Taraf_Not_F_Khrd and Taraf_Top_Khrd):
-- Taraf_Not_F_Khrd: the parties with no sales invoice (@Where_Query 'tbl_FF') or no purchase
-- invoice ('tbl_F_Kh'); Taraf_not: the parties with neither; Taraf_Top_F / Taraf_Top_Khrd: the
-- parties sold to / bought from, with their number of invoices (Tedad_Factor) and total (Mablagh),
-- smallest total first. Suspended invoices do not count.
CREATE PROCEDURE [Proc_Detail_TarafHesab1]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int,
    @ID_tbl bigint,
    @Where_Query nvarchar(max)
AS
BEGIN
    -- The parties without a sales / purchase invoice of the year.
    IF @Type_Call_Proc = N'Taraf_Not_F_Khrd' OR @Type_Call_Proc = N'Taraf_not'
    BEGIN
        SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.ChelPhone_TarafHesab,
               tbl_TarafHesab.Tell_Asli, tbl_TarafHesab.Address_Asli
        FROM tbl_TarafHesab
        WHERE (@Type_Call_Proc = N'Taraf_Not_F_Khrd' AND @Where_Query = N'tbl_F_Kh'
                   OR NOT EXISTS (SELECT 1 FROM tbl_FF WHERE tbl_FF.ID_tbl_TarafHesab = tbl_TarafHesab.ID_tbl_TarafHesab AND tbl_FF.ID_tbl_SalMaly = @ID_tbl_SalMaly AND tbl_FF.Spnd_F = 0))
          AND (@Type_Call_Proc = N'Taraf_Not_F_Khrd' AND @Where_Query = N'tbl_FF'
                   OR NOT EXISTS (SELECT 1 FROM tbl_F_Kh WHERE tbl_F_Kh.ID_tbl_TarafHesab = tbl_TarafHesab.ID_tbl_TarafHesab AND tbl_F_Kh.ID_tbl_SalMaly = @ID_tbl_SalMaly AND tbl_F_Kh.Is_Suspend_F_Kh = 0))
        ORDER BY tbl_TarafHesab.Code_TarafHesab
        RETURN
    END
    -- The parties sold to, by their sales total.
    IF @Type_Call_Proc = N'Taraf_Top_F'
    BEGIN
        SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.ChelPhone_TarafHesab,
               COUNT(tbl_FF.ID_tbl_FF) AS Tedad_Factor, SUM(ISNULL(tbl_FF.J_F, 0)) AS Mablagh
        FROM tbl_TarafHesab
        INNER JOIN tbl_FF ON tbl_FF.ID_tbl_TarafHesab = tbl_TarafHesab.ID_tbl_TarafHesab
        WHERE tbl_FF.ID_tbl_SalMaly = @ID_tbl_SalMaly AND tbl_FF.Spnd_F = 0
        GROUP BY tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.ChelPhone_TarafHesab
        ORDER BY SUM(ISNULL(tbl_FF.J_F, 0))
        RETURN
    END
    -- The parties bought from, by their purchase total.
    IF @Type_Call_Proc = N'Taraf_Top_Khrd'
    BEGIN
        SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.ChelPhone_TarafHesab,
               COUNT(tbl_F_Kh.ID_tbl_F_Kh) AS Tedad_Factor, SUM(ISNULL(tbl_F_Kh.J_F_Kh, 0)) AS Mablagh
        FROM tbl_TarafHesab
        INNER JOIN tbl_F_Kh ON tbl_F_Kh.ID_tbl_TarafHesab = tbl_TarafHesab.ID_tbl_TarafHesab
        WHERE tbl_F_Kh.ID_tbl_SalMaly = @ID_tbl_SalMaly AND tbl_F_Kh.Is_Suspend_F_Kh = 0
        GROUP BY tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.ChelPhone_TarafHesab
        ORDER BY SUM(ISNULL(tbl_F_Kh.J_F_Kh, 0))
        RETURN
    END
    IF @Type_Call_Proc = N'Taraf_Mnd_Bed_Bes'
    BEGIN
        DECLARE @Condition nvarchar(max)
        DECLARE @Where nvarchar(max)
        DECLARE @Sql nvarchar(max)
        IF CHARINDEX(N'@', @Where_Query) = 0 SET @Where_Query = @Where_Query + N'@'
        SET @Condition = SUBSTRING(@Where_Query, 1, CHARINDEX(N'@', @Where_Query) - 1)
        SET @Where = SUBSTRING(@Where_Query, CHARINDEX(N'@', @Where_Query) + 1, LEN(@Where_Query))
        SET @Sql = N'SELECT * FROM (
            SELECT tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab,
                   tbl_TarafHesab.Name_TarafHesab AS NG, tbl_TarafHesab.ChelPhone_TarafHesab AS TG,
                   N''False'' AS Selectt, N'''' AS State_Send,
                   SUM(tbl_S2.Bedehkar_S2) AS Bedehkar, SUM(tbl_S2.Bestankar_S2) AS Bestankar,
                   ABS(SUM(tbl_S2.Bedehkar_S2) - SUM(tbl_S2.Bestankar_S2)) AS Mande_Hesab,
                   CASE WHEN SUM(tbl_S2.Bedehkar_S2) > SUM(tbl_S2.Bestankar_S2) THEN N''بد''
                        WHEN SUM(tbl_S2.Bedehkar_S2) < SUM(tbl_S2.Bestankar_S2) THEN N''بس''
                        ELSE N'''' END AS Type_Mande_Hesab
            FROM tbl_TarafHesab
            INNER JOIN tbl_S2 ON tbl_S2.Name_tbl_Self_Hesab_S2 = N''tbl_TarafHesab'' AND tbl_S2.ID_tbl_Self_Hesab_S2 = tbl_TarafHesab.ID_tbl_TarafHesab
            INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1 = tbl_S2.ID_tbl_S1 AND tbl_S1.ID_tbl_SalMaly = tbl_S2.ID_tbl_SalMaly
            WHERE (tbl_S1.ID_tbl_SalMaly = @ID_tbl_SalMaly) ' + @Condition + N'
            GROUP BY tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Code_TarafHesab, tbl_TarafHesab.Name_TarafHesab, tbl_TarafHesab.ChelPhone_TarafHesab
        ) AS Mande ' + @Where
        EXEC sp_executesql @Sql, N'@ID_tbl_SalMaly int', @ID_tbl_SalMaly
    END
END
GO
