-- The stored procedures that the Settings and SmsEmail screens call (frmSettings, frmSal_Maly,
-- frmList_SalMaly, frmShrink, frmSchedules_Backup, frmList_Email, frmSend_Sms). Plain T-SQL,
-- batches split on GO; every value comes in as a parameter.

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
