-- The database of one company (CyvivanT_<Name_EComp>): its tables, the rows the program expects
-- to find, and the stored procedures and functions that the start (frmSplash, frmLogin, frmMain's
-- load) calls. Run it with DataAccessLayer.docommand_RunScript, which sends it batch by batch
-- (split on GO) over the connection it is given, on a new, empty database.
-- The procedures of the other screens come with those screens.

-- Tables

CREATE TABLE [tbl_Aglm_BKH_Mkhs]
(
    [ID_tbl_Aglm_BKH_Mkhs] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_BKH_Mkhs] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [D_Mkhs] int NULL,
    [H_Mkhs] int NULL,
    [M_Mkhs] int NULL
)
GO

CREATE TABLE [tbl_Aglm_Conflict]
(
    [ID_tbl_Aglm_Conflict] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Conflict] bigint NULL,
    [N_Barge] nvarchar(max) NULL,
    [Dt] nvarchar(max) NULL,
    [Nsd] nvarchar(max) NULL,
    [Bed] decimal(18, 4) NULL,
    [Bes] decimal(18, 4) NULL,
    [Dc] nvarchar(max) NULL,
    [Link] nvarchar(max) NULL,
    [Type_Conflict] nvarchar(max) NULL,
    [ID_tbl_Aglm_Conflict_Linked] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_Aglm_Eyd]
(
    [ID_tbl_Aglm_Eyd] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Eyd] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_Sdr_Hkm] bigint NULL,
    [ID_tbl_VSzman] int NULL,
    [Mbg1] decimal(18, 4) NULL,
    [Is_Ml] bit NULL DEFAULT 0,
    [Moaf_DMal_Eyd] decimal(18, 4) NULL,
    [Moaf_MMal_Eyd] decimal(18, 4) NULL,
    [Mbg_Ml] decimal(18, 4) NULL,
    [Mbg] decimal(18, 4) NULL,
    [Auto_Karkard] decimal(18, 4) NULL,
    [NoAuto_Karkard] decimal(18, 4) NULL,
    [Ghibt] decimal(18, 4) NULL,
    [Ksr_Ghyb] bit NULL DEFAULT 0,
    [Morkhs_Bed_Hog] decimal(18, 4) NULL,
    [Ksr_Mkhs_Bed_Hog] bit NULL DEFAULT 0,
    [Kasr_Kar] decimal(18, 4) NULL,
    [Ksr_Sat] bit NULL DEFAULT 0
)
GO

CREATE TABLE [tbl_Aglm_Ghyr_Mzy_Kos_Rialy]
(
    [ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_Ghyr_Mzy_Kos_Rialy] bigint NULL
)
GO

CREATE TABLE [tbl_Aglm_Haz_STld]
(
    [ID_tbl_Aglm_Haz_STld] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code_Hst_S2_Bed] nvarchar(max) NULL,
    [Code_HsMt_S2_Bed] nvarchar(max) NULL,
    [Name_tbl_Self_Hesab_S2_Bed] nvarchar(max) NULL,
    [ID_tbl_Self_Hesab_S2_Bed] bigint NULL,
    [Dc_S2_Bed] nvarchar(max) NULL,
    [Mblg_Bed] decimal(18, 4) NULL,
    [Code_Hst_S2_Bes] nvarchar(max) NULL,
    [Code_HsMt_S2_Bes] nvarchar(max) NULL,
    [Name_tbl_Self_Hesab_S2_Bes] nvarchar(max) NULL,
    [ID_tbl_Self_Hesab_S2_Bes] bigint NULL,
    [Mblg_Bes] decimal(18, 4) NULL,
    [ID_tbl_Haz_STld_Sofaresh] bigint NULL,
    [ID_tbl_Send_Tld_Sofaresh] bigint NULL,
    [Trns_F_Old] bit NULL DEFAULT 0
)
GO

CREATE TABLE [tbl_Aglm_Haz_TK_Tld]
(
    [ID_tbl_Aglm_Haz_TK_Tld] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code_Hst_S2_Bed] nvarchar(max) NULL,
    [Code_HsMt_S2_Bed] nvarchar(max) NULL,
    [Name_tbl_Self_Hesab_S2_Bed] nvarchar(max) NULL,
    [ID_tbl_Self_Hesab_S2_Bed] bigint NULL,
    [Dc_S2_Bed] nvarchar(max) NULL,
    [Mblg_Bed] decimal(18, 4) NULL,
    [Code_Hst_S2_Bes] nvarchar(max) NULL,
    [Code_HsMt_S2_Bes] nvarchar(max) NULL,
    [Name_tbl_Self_Hesab_S2_Bes] nvarchar(max) NULL,
    [ID_tbl_Self_Hesab_S2_Bes] bigint NULL,
    [ID_tbl_TK_Tld] bigint NULL
)
GO

CREATE TABLE [tbl_Aglm_JD_St_Kr_Hkm]
(
    [ID_tbl_Aglm_JD_St_Kr_Hkm] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_JD_Sat_Kr_Hkm] int NULL,
    [Mh] int NULL,
    [Rz] int NULL,
    [Jome] int NULL,
    [GJome] int NULL,
    [Td_Rz_Kar] int NULL,
    [JM_Sat_Kar] int NULL
)
GO

CREATE TABLE [tbl_Aglm_Ksr_Ezf_Tld]
(
    [ID_tbl_Aglm_Ksr_Ezf_Tld] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_Ksr_Ezf_Tld] bigint NULL,
    [Ksr_Tld] decimal(18, 4) NULL,
    [Ezf_Tld] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_Aglm_Moh_Hog]
(
    [ID_tbl_Aglm_Moh_Hog] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Moh_Hog] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Aglm_Sabt_Karkard] bigint NULL,
    [ID_tbl_Sdr_Hkm] bigint NULL,
    [ID_tbl_VSzman] int NULL,
    [ID_tbl_Bime] int NULL,
    [Ksr_Mos] bit NULL DEFAULT 0,
    [Mbg_Karkard] decimal(18, 4) NULL,
    [Typ_Mbg_Karkard] nvarchar(max) NULL,
    [Mbg_Sagf_Bime] decimal(18, 4) NULL,
    [Mbg_Bime_Karfrma] decimal(18, 4) NULL,
    [Typ_Mbg_Bime_Karfrma] nvarchar(max) NULL,
    [Mbg_Sahm_Bimeshode] decimal(18, 4) NULL,
    [Typ_Mbg_Sahm_Bimeshode] nvarchar(max) NULL,
    [Mbg_Bime_Bikary] decimal(18, 4) NULL,
    [Typ_Mbg_Bime_Bikary] nvarchar(max) NULL,
    [Mbg_Bime_Darman] decimal(18, 4) NULL,
    [Typ_Mbg_Bime_Darman] nvarchar(max) NULL,
    [Mbg_Bime_Mashagel] decimal(18, 4) NULL,
    [Typ_Mbg_Bime_Mashagel] nvarchar(max) NULL,
    [Mbg_PEzaf_Sat] decimal(18, 4) NULL,
    [Mblg_PEzaf_Kar_Tatil_Sat] decimal(18, 4) NULL,
    [Mblg_PKar_Tatil_Sat] decimal(18, 4) NULL,
    [Mbg_Bim_Ezaf_Kar] decimal(18, 4) NULL,
    [Mbg_Mal_Ezaf_Kar] decimal(18, 4) NULL,
    [Mbg_Mamoryat] decimal(18, 4) NULL,
    [Mbg_Bim_Mamoryat] decimal(18, 4) NULL,
    [Mbg_Mal_Mamoryat] decimal(18, 4) NULL,
    [Mbg_Baz_Kh_Morkhs] decimal(18, 4) NULL,
    [Mbg_MzyMostr] decimal(18, 4) NULL,
    [Mbg_Bim_MzyMostr] decimal(18, 4) NULL,
    [Mbg_ListBim_MzyMostr] decimal(18, 4) NULL,
    [Mbg_ListMal_MzyMostr] decimal(18, 4) NULL,
    [Mbg_Mal_MzyMostr_Nagdi] decimal(18, 4) NULL,
    [Mbg_Mal_MzyMostr_Geir_Nagdi] decimal(18, 4) NULL,
    [Mbg_GMzyMostr_Nagdi] decimal(18, 4) NULL,
    [Mbg_GMzyMostr_Geir_Nagdi] decimal(18, 4) NULL,
    [Mbg_Bim_GMzyMostr] decimal(18, 4) NULL,
    [Mbg_ListBim_GMzyMostr] decimal(18, 4) NULL,
    [Mbg_ListMal_GMzyMostr] decimal(18, 4) NULL,
    [Mbg_Mal_GMzyMostr_Nagdi] decimal(18, 4) NULL,
    [Mbg_Mal_GMzyMostr_Geir_Nagdi] decimal(18, 4) NULL,
    [Mbg_KosMostr] decimal(18, 4) NULL,
    [Mbg_Bim_KosMostr] decimal(18, 4) NULL,
    [Mbg_Mal_KosMostr] decimal(18, 4) NULL,
    [Mbg_GKosMostr] decimal(18, 4) NULL,
    [Mbg_Bim_GKosMostr] decimal(18, 4) NULL,
    [Mbg_Mal_GKosMostr] decimal(18, 4) NULL,
    [Mbg_Mal] decimal(18, 4) NULL,
    [Mbg_Mos] decimal(18, 4) NULL,
    [Mbg_Nobatkar] decimal(18, 4) NULL,
    [Mbg_Bim_Nobatkar] decimal(18, 4) NULL,
    [Mbg_Mal_Nobatkar] decimal(18, 4) NULL,
    [Mbg_PEzaf_Tld_Sat] decimal(18, 4) NULL,
    [Mbg_Ezafe_Tolid] decimal(18, 4) NULL,
    [Mbg_Bim_Ezafe_Tolid] decimal(18, 4) NULL,
    [Mbg_Mal_Ezafe_Tolid] decimal(18, 4) NULL,
    [Mbg_Kasr_Tolid] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_Aglm_Moh_Hog_Mal]
(
    [ID_tbl_Moh_Hog] bigint NULL,
    [ID_tbl_Aglm_Moh_Hog] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [ID_tbl] bigint NULL,
    [Typ_tbl] nvarchar(max) NULL,
    [Mbg] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_Aglm_Morakhasi_Sabt_Karkard]
(
    [ID_tbl_Aglm_Morakhasi_Sabt_Karkard] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Aglm_Sabt_Karkard] bigint NULL,
    [ID_tbl_Sabt_Karkard] bigint NULL,
    [ID_tbl_Morakhasi] int NULL,
    [Rz_Morakhasi] int NULL,
    [Sat_Morakhasi] int NULL,
    [Sat_Morakhasi1] int NULL,
    [Sat_Morakhasi_Kml] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_Aglm_Ms]
(
    [ID_tbl_Aglm_Ms] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Ms] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [Mbg] decimal(18, 4) NULL,
    [Is_Tasviye] bit NULL DEFAULT 0,
    [ID_tbl_Sdr_Hkm] bigint NULL
)
GO

CREATE TABLE [tbl_Aglm_NobatKar_Sabt_Karkard]
(
    [ID_tbl_Aglm_NobatKar_Sabt_Karkard] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Aglm_Sabt_Karkard] bigint NULL,
    [ID_tbl_Sabt_Karkard] bigint NULL,
    [ID_tbl_Nbt] int NULL,
    [Mbg] decimal(18, 4) NULL,
    [Mbg1] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_Aglm_Pardakht_Hog]
(
    [ID_tbl_Aglm_Pardakht_Hog] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Pardakht_Hog] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_VSzman] int NULL,
    [Mbg] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_Aglm_Porsant]
(
    [ID_tbl_Aglm_Porsant] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Porsant] bigint NULL,
    [Az] decimal(18, 4) NULL,
    [Ta] decimal(18, 4) NULL,
    [Mg] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_Aglm_Pricing]
(
    [ID_tbl_Aglm_Pricing] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Pricing] bigint NULL,
    [ID_tbl_Group_TF] int NULL,
    [ID_tbl_F] bigint NULL,
    [Type_tbl] nvarchar(max) NULL,
    [Type_Price] int NULL,
    [Price] decimal(18, 4) NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_Aglm_Pyk]
(
    [ID_tbl_Aglm_Pyk] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Pyk] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_Sdr_Hkm] bigint NULL,
    [ID_tbl_VSzman] int NULL,
    [Mbg] decimal(18, 4) NULL,
    [Auto_Karkard] decimal(18, 4) NULL,
    [NoAuto_Karkard] decimal(18, 4) NULL,
    [Ghibt] decimal(18, 4) NULL,
    [Ksr_Ghyb] bit NULL DEFAULT 0,
    [Morkhs_Bed_Hog] decimal(18, 4) NULL,
    [Ksr_Mkhs_Bed_Hog] bit NULL DEFAULT 0,
    [Kasr_Kar] decimal(18, 4) NULL,
    [Ksr_Sat] bit NULL DEFAULT 0
)
GO

CREATE TABLE [tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy]
(
    [ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Ghyr_Mzy_Kos_Rialy] bigint NULL,
    [ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy] bigint NULL,
    [ID_tbl] int NULL,
    [Type_tbl] nvarchar(max) NULL,
    [Mbg] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_Aglm_Riz_Zkh_BazKh_Morkhs]
(
    [ID_tbl_Aglm_Riz_Zkh_BazKh_Morkhs] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Aglm_Zkh_BazKh_Morkhs] bigint NULL,
    [ID_tbl_Aglm_Sabt_Karkard] bigint NULL,
    [ID_tbl_Zkh_Morkhs] bigint NULL
)
GO

CREATE TABLE [tbl_Aglm_Sabt_Karkard]
(
    [ID_tbl_Aglm_Sabt_Karkard] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Sabt_Karkard] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_Sdr_Hkm] bigint NULL,
    [ID_tbl_VSzman] bigint NULL,
    [Karkard_Roz] int NULL,
    [Karkard_Sat] int NULL,
    [Karkard_Sat1] int NULL,
    [Karkard] decimal(18, 4) NULL,
    [Karkard_K_Rz] decimal(18, 4) NULL,
    [Karkard_Roz_Bim] int NULL,
    [EzefKar_Sat_Sat] int NULL,
    [EzefKar_Sat_Sat1] int NULL,
    [EzefKar_Tatil_Sat] int NULL,
    [EzefKar_Tatil_Sat1] int NULL,
    [Kar_Tatil_Sat] int NULL,
    [Kar_Tatil_Sat1] int NULL,
    [Ezef_Tld_Sat] int NULL,
    [Ezef_Tld_Sat1] int NULL,
    [Mamor_Roz] int NULL,
    [Mamor_Sat] int NULL,
    [Mamor_Sat1] int NULL,
    [Morkhs_Roz] int NULL,
    [Morkhs_Sat] int NULL,
    [Morkhs_Sat1] int NULL,
    [M_R_S] decimal(18, 4) NULL,
    [M_R_S1] decimal(18, 4) NULL,
    [Zkh_Morkhs] decimal(18, 4) NULL,
    [Ghibt_Roz] int NULL,
    [Bimary_Roz] int NULL,
    [Takhir_Sat] int NULL,
    [Takhir_Sat1] int NULL,
    [Kasr_Kar_Sat] int NULL,
    [Kasr_Kar_Sat1] int NULL,
    [Kasr_Kar_Sat_Bedon_Tamas] int NULL,
    [Kasr_Kar_Sat_Bedon_Tamas1] int NULL,
    [Baz_Kh_Morkhs_Roz] int NULL,
    [Sat_Baz_Kh_Morkhs] int NULL,
    [Sat_Baz_Kh_Morkhs1] int NULL
)
GO

CREATE TABLE [tbl_Aglm_San]
(
    [ID_tbl_Aglm_San] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_San] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_Sdr_Hkm] bigint NULL,
    [ID_tbl_VSzman] int NULL,
    [Mbg_M] decimal(18, 4) NULL,
    [Mbg_MT] decimal(18, 4) NULL,
    [Mbg_Zakh] decimal(18, 4) NULL,
    [Auto_Karkard] decimal(18, 4) NULL,
    [NoAuto_Karkard] decimal(18, 4) NULL,
    [Ghibt] decimal(18, 4) NULL,
    [Ksr_Ghyb] bit NULL DEFAULT 0,
    [Morkhs_Bed_Hog] decimal(18, 4) NULL,
    [Ksr_Mkhs_Bed_Hog] bit NULL DEFAULT 0,
    [Kasr_Kar] decimal(18, 4) NULL,
    [Ksr_Sat] bit NULL DEFAULT 0
)
GO

CREATE TABLE [tbl_Aglm_SendSms]
(
    [ID_tbl_Aglm_SendSms] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_SendSms] bigint NULL,
    [NG] nvarchar(max) NULL,
    [TG] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_Aglm_TargetForosh]
(
    [ID_tbl_Aglm_TargetForosh] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_TargetForosh] bigint NULL,
    [ID_tbl_Kala_Khedmat] bigint NULL,
    [Type_Kala_Khedmat] nvarchar(max) NULL,
    [Vz_TargetForosh] decimal(18, 4) NULL,
    [Mg_TargetForosh] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_Aglm_Tasviye_Ms_In_Moh_Hog]
(
    [ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Aglm_Ms] bigint NULL,
    [ID_tbl_Aglm_Moh_Hog] bigint NULL,
    [ID_tbl_Moh_Hog] bigint NULL
)
GO

CREATE TABLE [tbl_Aglm_TK_Tld]
(
    [ID_tbl_Aglm_TK_Tld] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_TK_Tld] bigint NULL,
    [ID_tbl_F_Aglm] bigint NULL,
    [Tedad_Gabl_Afzayesh_Kahesh] decimal(18, 4) NULL,
    [TD_K_M] decimal(18, 4) NULL,
    [D_K_M] decimal(18, 4) NULL,
    [TD_A_M] decimal(18, 4) NULL,
    [D_A_M] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_Aglm_Tkhfif_Dor]
(
    [ID_tbl_Aglm_Tkhfif_Dor] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Tkhfif_Dor] bigint NULL,
    [ID_tbl_Kala_Khedmat] bigint NULL,
    [Type_Kala_Khedmat] nvarchar(max) NULL,
    [Typ_Aglm_Tkhfif_Dor] nvarchar(max) NULL,
    [Mgdar_Aglm_Tkhfif_Dor] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_Aglm_ToVisit_Branch_Per_Partner_Daily]
(
    [ID_tbl_Aglm_ToVisit_Branch_Per_Partner_Daily] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Bzy] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_Partner_Branch] bigint NULL,
    [Date_Visited] nvarchar(max) NULL,
    [Time_Visited] nvarchar(max) NULL,
    [Description_Visited] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_Aglm_Zkh_BazKh_Morkhs]
(
    [ID_tbl_Aglm_Zkh_BazKh_Morkhs] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_Sdr_Hkm] bigint NULL,
    [ID_tbl_VSzman] int NULL,
    [Ted_Mande_Morks_Str] nvarchar(max) NULL,
    [Ted_Morks_Str] nvarchar(max) NULL,
    [Ted_Morks_Rz] decimal(18, 4) NULL,
    [Ted_Morks_Sat] decimal(18, 4) NULL,
    [Mbg] decimal(18, 4) NULL,
    [ID_tbl_F] bigint NULL,
    [Type_tbl_F] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_Am_D_Nz_Ma]
(
    [ID_tbl_Am_D_Nz_Ma] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Type_tbl_F] nvarchar(max) NULL,
    [N_AM] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [J_AM] decimal(18, 4) NULL,
    [Dc_AM] nvarchar(max) NULL,
    [Sh_Sofa] nvarchar(max) NULL,
    [Sh_R_Anb] nvarchar(max) NULL,
    [Sh_F_Taraf] nvarchar(max) NULL,
    [Dt_Sar_AM] nvarchar(max) NULL,
    [Dt_AM] nvarchar(max) NULL,
    [Dt_C_AM] nvarchar(max) NULL,
    [Tm_C_AM] nvarchar(max) NULL,
    [Conred_AM] bit NULL DEFAULT 0,
    [IS_PR] nvarchar(max) NULL,
    [ID_tbl_S1] bigint NULL,
    [ID_tbl_F_Kh] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Anb_G]
(
    [ID_tbl_Anb_G] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Anbar] int NULL,
    [ID_tbl_G_Tee] int NULL,
    [ID_tbl_Kala_Search_Ba_Kala] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [Min_Mnd_Kala] bigint NULL,
    [Dc] nvarchar(max) NULL,
    [Dt] nvarchar(max) NULL,
    [Dt_C] nvarchar(max) NULL,
    [Tm_C] nvarchar(max) NULL,
    [cmbCheck_Sh_Kala] nvarchar(max) NULL,
    [ID_tbl_S1_Kasr] bigint NULL,
    [ID_tbl_S1_Ezafi] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Anbar]
(
    [ID_tbl_Anbar] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name_Anbar] nvarchar(max) NULL,
    [Code_Anbar] nvarchar(max) NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [Code_Hesab_Sarfasl_Moein_Anbar] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_Application_Settings]
(
    [Default_Backup_Path] nvarchar(max) NULL,
    [Theme] nvarchar(max) NULL,
    [Background_Image_Path] nvarchar(max) NULL,
    [Calender] nvarchar(max) NULL,
    [Language] nvarchar(max) NULL,
    [Day_Alarm_Factor_Forosh_PNashode] int NULL,
    [Day_Alarm_Factor_Kharid_PNashode] int NULL,
    [Sarresid_DChek_Warning_Day] int NULL,
    [Sarresid_PChek_Warning_Day] int NULL,
    [Sarresid_GestD_Warning_Day] int NULL,
    [Sarresid_GestP_Warning_Day] int NULL,
    [PayanSal_Warning_Day] int NULL,
    [Backup_Warning_Day] int NULL,
    [Desc1_Factor] nvarchar(max) NULL,
    [Desc2_Factor] nvarchar(max) NULL,
    [Print_FF] int NULL,
    [Print_FF_Khed] int NULL,
    [Alarm_Factor_Forosh_PNashode] bit NULL DEFAULT 0,
    [Alarm_Factor_Kharid_PNashode] bit NULL DEFAULT 0,
    [Apply_Jayeze_Kala_InFactor] bit NULL DEFAULT 0,
    [AutoPrint] bit NULL DEFAULT 0,
    [Backup_Warning] bit NULL DEFAULT 0,
    [ChangeKeyboard] bit NULL DEFAULT 0,
    [Change_Background_Image] bit NULL DEFAULT 0,
    [Edit_Prints] bit NULL DEFAULT 0,
    [Editable_Sended_Factor] bit NULL DEFAULT 0,
    [Email_Boss] bit NULL DEFAULT 0,
    [Email_Customer] bit NULL DEFAULT 0,
    [Generate_And_Sanad_Baha_Kala] bit NULL DEFAULT 0,
    [Mnd_Kala_From_Rasid_Havale] bit NULL DEFAULT 0,
    [Owgat] bit NULL DEFAULT 0,
    [Password_requirement] bit NULL DEFAULT 0,
    [PayanSal_Warning] bit NULL DEFAULT 0,
    [Prind_Desc1_Factor] bit NULL DEFAULT 0,
    [Prind_Desc2_Factor] bit NULL DEFAULT 0,
    [Print_All_Mande_Tarafhesab] bit NULL DEFAULT 0,
    [Print_Asnad_BeTartib_Bedon_Fasele] bit NULL DEFAULT 0,
    [Print_Atf_Sanad] bit NULL DEFAULT 0,
    [Print_Befor_Mande_Tarafhesab] bit NULL DEFAULT 0,
    [Print_Date] bit NULL DEFAULT 0,
    [Print_Farei] bit NULL DEFAULT 0,
    [Print_Majzi] bit NULL DEFAULT 0,
    [Print_NumberPage] bit NULL DEFAULT 0,
    [Print_Ostan_Tarafhesab] bit NULL DEFAULT 0,
    [Print_Profit_Factor] bit NULL DEFAULT 0,
    [Repeat_Kala_In_Factor] bit NULL DEFAULT 0,
    [Sarresid_DChek_Warning] bit NULL DEFAULT 0,
    [Sarresid_GestD_Warning] bit NULL DEFAULT 0,
    [Sarresid_GestP_Warning] bit NULL DEFAULT 0,
    [Sarresid_PChek_Warning] bit NULL DEFAULT 0,
    [Sbt_Snd_Pors_Khed] bit NULL DEFAULT 0,
    [Show_Pors_Bzy] bit NULL DEFAULT 0,
    [Show_Profit_Factor] bit NULL DEFAULT 0,
    [Sms_Boss] bit NULL DEFAULT 0,
    [Sms_Customer] bit NULL DEFAULT 0,
    [Srt_Fact] bit NULL DEFAULT 0,
    [T_Hadg_Kala] bit NULL DEFAULT 0,
    [T_Hadks_Kala] bit NULL DEFAULT 0,
    [Tagdom_Takhor_Snd] bit NULL DEFAULT 0,
    [Tld_Cd_Kala] bit NULL DEFAULT 0,
    [Tld_Cd_Khed] bit NULL DEFAULT 0,
    [Tld_Cd_SayerTafsil] bit NULL DEFAULT 0
)
GO

CREATE TABLE [tbl_Arz]
(
    [ID_tbl_Arz] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name_Arz] nvarchar(max) NULL,
    [Code_Arz] nvarchar(max) NULL,
    [Ashar_Arz] int NULL,
    [Gerd_Arz] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_BAm_D_Nz_Ma]
(
    [ID_tbl_BAm_D_Nz_Ma] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Type_tbl_F] nvarchar(max) NULL,
    [N_AM] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [J_AM] decimal(18, 4) NULL,
    [Dc_AM] nvarchar(max) NULL,
    [Sh_Sofa] nvarchar(max) NULL,
    [Sh_R_Anb] nvarchar(max) NULL,
    [Sh_F_Taraf] nvarchar(max) NULL,
    [Dt_Sar_AM] nvarchar(max) NULL,
    [Dt_AM] nvarchar(max) NULL,
    [Dt_C_AM] nvarchar(max) NULL,
    [Tm_C_AM] nvarchar(max) NULL,
    [Conred_AM] bit NULL DEFAULT 0,
    [IS_PR] nvarchar(max) NULL,
    [ID_tbl_S1] bigint NULL,
    [ID_tbl_Am_D_Nz_Ma] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_BanchBank]
(
    [ID_tbl_BanchBank] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name_BanchBank] nvarchar(max) NULL,
    [Code_BanchBank] nvarchar(max) NULL,
    [Address_BanchBank] nvarchar(max) NULL,
    [Tell_BanchBank] nvarchar(max) NULL,
    [Fax_BanchBank] nvarchar(max) NULL,
    [ID_tbl_Bank] int NULL,
    [ID_tbl_Sarfasl] bigint NULL
)
GO

CREATE TABLE [tbl_Bank]
(
    [ID_tbl_Bank] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name_Bank] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_Barname]
(
    [ID_tbl_Barname] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Comp_Barbari] int NULL,
    [ID_tbl_Khod] int NULL,
    [N_Barname] nvarchar(max) NULL,
    [Dt_Barname] nvarchar(max) NULL,
    [Tm_Barname] nvarchar(max) NULL,
    [Tm_Barname1] nvarchar(max) NULL,
    [Dc_Barname] nvarchar(max) NULL,
    [Nam_Taraf_Barname] nvarchar(max) NULL,
    [Nationalid_Taraf_Barname] nvarchar(max) NULL,
    [Tell_Taraf_Barname] nvarchar(max) NULL,
    [Address_Taraf_Barname] nvarchar(max) NULL,
    [Vz_Khali] decimal(18, 4) NULL,
    [Vz_Por] decimal(18, 4) NULL,
    [Vz_Tozin] decimal(18, 4) NULL,
    [Vz_DsK] decimal(18, 4) NULL,
    [Vz_MgK] decimal(18, 4) NULL,
    [Vz_Khales] decimal(18, 4) NULL,
    [ID_tbl_F] bigint NULL,
    [Type_tbl_F] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL,
    [Cd_Moen_DarAmadKeraye] nvarchar(max) NULL,
    [Cd_Tafsl_DarAmadKeraye] nvarchar(max) NULL,
    [Name_tbl_Hesab_DarAmadKeraye] nvarchar(max) NULL,
    [ID_tbl_Hesab_DarAmadKeraye] bigint NULL,
    [Mbg_DarAmadKeraye] decimal(18, 4) NULL,
    [Mbg_DarAmadKeraye_Az] decimal(18, 4) NULL,
    [Mbg_Maliyat_DarAmadKeraye] decimal(18, 4) NULL,
    [Mbg_Maliyat_DarAmadKeraye_Az] decimal(18, 4) NULL,
    [Darsad_Maliyat_DarAmadKeraye] decimal(18, 4) NULL,
    [Cd_Moen_BahKeraye] nvarchar(max) NULL,
    [Cd_Tafsl_BahKeraye] nvarchar(max) NULL,
    [Name_tbl_Hesab_BahKeraye] nvarchar(max) NULL,
    [ID_tbl_Hesab_BahKeraye] bigint NULL,
    [Mbg_BahKeraye] decimal(18, 4) NULL,
    [Mbg_BahKeraye_Az] decimal(18, 4) NULL,
    [Mbg_Maliyat_BahKeraye] decimal(18, 4) NULL,
    [Mbg_Maliyat_BahKeraye_Az] decimal(18, 4) NULL,
    [Darsad_Maliyat_BahKeraye] decimal(18, 4) NULL,
    [ID_tbl_TarafHesab_BahKeraye] bigint NULL,
    [P_User_BahKeraye] bit NULL DEFAULT 0,
    [P_Sh_BahKeraye] bit NULL DEFAULT 0,
    [Cd_Moen_DarAmadBim] nvarchar(max) NULL,
    [Cd_Tafsl_DarAmadBim] nvarchar(max) NULL,
    [Name_tbl_Hesab_DarAmadBim] nvarchar(max) NULL,
    [ID_tbl_Hesab_DarAmadBim] bigint NULL,
    [Mbg_DarAmadBim] decimal(18, 4) NULL,
    [Mbg_DarAmadBim_Az] decimal(18, 4) NULL,
    [Mbg_Maliyat_DarAmadBim] decimal(18, 4) NULL,
    [Mbg_Maliyat_DarAmadBim_Az] decimal(18, 4) NULL,
    [Darsad_Maliyat_DarAmadBim] decimal(18, 4) NULL,
    [Cd_Moen_BahBim] nvarchar(max) NULL,
    [Cd_Tafsl_BahBim] nvarchar(max) NULL,
    [Name_tbl_Hesab_BahBim] nvarchar(max) NULL,
    [ID_tbl_Hesab_BahBim] bigint NULL,
    [Mbg_BahBim] decimal(18, 4) NULL,
    [Mbg_BahBim_Az] decimal(18, 4) NULL,
    [Mbg_Maliyat_BahBim] decimal(18, 4) NULL,
    [Mbg_Maliyat_BahBim_Az] decimal(18, 4) NULL,
    [Darsad_Maliyat_BahBim] decimal(18, 4) NULL,
    [ID_tbl_TarafHesab_BahBim] bigint NULL,
    [P_User_BahBim] bit NULL DEFAULT 0,
    [P_Sh_BahBim] bit NULL DEFAULT 0,
    [Cd_Moen_DarAmadBascol] nvarchar(max) NULL,
    [Cd_Tafsl_DarAmadBascol] nvarchar(max) NULL,
    [Name_tbl_Hesab_DarAmadBascol] nvarchar(max) NULL,
    [ID_tbl_Hesab_DarAmadBascol] bigint NULL,
    [Mbg_DarAmadBascol] decimal(18, 4) NULL,
    [Mbg_DarAmadBascol_Az] decimal(18, 4) NULL,
    [Mbg_Maliyat_DarAmadBascol] decimal(18, 4) NULL,
    [Mbg_Maliyat_DarAmadBascol_Az] decimal(18, 4) NULL,
    [Darsad_Maliyat_DarAmadBascol] decimal(18, 4) NULL,
    [Cd_Moen_BahBascol] nvarchar(max) NULL,
    [Cd_Tafsl_BahBascol] nvarchar(max) NULL,
    [Name_tbl_Hesab_BahBascol] nvarchar(max) NULL,
    [ID_tbl_Hesab_BahBascol] bigint NULL,
    [Mbg_BahBascol] decimal(18, 4) NULL,
    [Mbg_BahBascol_Az] decimal(18, 4) NULL,
    [Mbg_Maliyat_BahBascol] decimal(18, 4) NULL,
    [Mbg_Maliyat_BahBascol_Az] decimal(18, 4) NULL,
    [Darsad_Maliyat_BahBascol] decimal(18, 4) NULL,
    [ID_tbl_TarafHesab_BahBascol] bigint NULL,
    [P_User_BahBascol] bit NULL DEFAULT 0,
    [P_Sh_BahBascol] bit NULL DEFAULT 0,
    [Cd_Moen_DarAmadSayer] nvarchar(max) NULL,
    [Cd_Tafsl_DarAmadSayer] nvarchar(max) NULL,
    [Name_tbl_Hesab_DarAmadSayer] nvarchar(max) NULL,
    [ID_tbl_Hesab_DarAmadSayer] bigint NULL,
    [Mbg_DarAmadSayer] decimal(18, 4) NULL,
    [Mbg_DarAmadSayer_Az] decimal(18, 4) NULL,
    [Mbg_Maliyat_DarAmadSayer] decimal(18, 4) NULL,
    [Mbg_Maliyat_DarAmadSayer_Az] decimal(18, 4) NULL,
    [Darsad_Maliyat_DarAmadSayer] decimal(18, 4) NULL,
    [Cd_Moen_BahSayer] nvarchar(max) NULL,
    [Cd_Tafsl_BahSayer] nvarchar(max) NULL,
    [Name_tbl_Hesab_BahSayer] nvarchar(max) NULL,
    [ID_tbl_Hesab_BahSayer] bigint NULL,
    [Mbg_BahSayer] decimal(18, 4) NULL,
    [Mbg_BahSayer_Az] decimal(18, 4) NULL,
    [Mbg_Maliyat_BahSayer] decimal(18, 4) NULL,
    [Mbg_Maliyat_BahSayer_Az] decimal(18, 4) NULL,
    [Darsad_Maliyat_BahSayer] decimal(18, 4) NULL,
    [ID_tbl_TarafHesab_BahSayer] bigint NULL,
    [P_User_BahSayer] bit NULL DEFAULT 0,
    [P_Sh_BahSayer] bit NULL DEFAULT 0
)
GO

CREATE TABLE [tbl_Bazkh_Morkhs]
(
    [ID_tbl_Bazkh_Morkhs] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [N_Bazkh_Morkhs] int NULL,
    [Mh] int NULL,
    [Dt_C] nvarchar(max) NULL,
    [Tm_C] nvarchar(max) NULL,
    [ID_tbl_S1] bigint NULL,
    [ID_tbl_PA1] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_BB]
(
    [ID_tbl_BB] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_F_Kh] bigint NULL,
    [Type_tbl_F] nvarchar(max) NULL,
    [Type_Bargasht_Kharid] nvarchar(max) NULL,
    [N_BB] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [Tkh_N_BB] decimal(18, 4) NULL,
    [Tkh_K_BB] decimal(18, 4) NULL,
    [Tkh_A_BB] decimal(18, 4) NULL,
    [JM_BB] decimal(18, 4) NULL,
    [JAv_BB] decimal(18, 4) NULL,
    [J_Hz_BB] decimal(18, 4) NULL,
    [J_F_BB] decimal(18, 4) NULL,
    [BAG_BB] decimal(18, 4) NULL,
    [J_Tedad_Asl_BB] decimal(18, 4) NULL,
    [J_Tedad_Fare_BB] decimal(18, 4) NULL,
    [Dsc_BB] nvarchar(max) NULL,
    [Sh_Sofa] nvarchar(max) NULL,
    [Sh_R_Anb] nvarchar(max) NULL,
    [Sh_F_Taraf] nvarchar(max) NULL,
    [Dte_BB] nvarchar(max) NULL,
    [Dte_C_BB] nvarchar(max) NULL,
    [Tme_C_BB] nvarchar(max) NULL,
    [Conroed_BB] bit NULL DEFAULT 0,
    [ID_tbl_DA] bigint NULL,
    [ID_tbl_G1] bigint NULL,
    [ID_tbl_S1] bigint NULL,
    [ID_tbl_Ers] bigint NULL,
    [IS_PR] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Bime]
(
    [ID_tbl_Bime] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nam_Bime] nvarchar(max) NULL,
    [Cod_Bime] int NULL,
    [Cd_Moen_Saz_Bime] nvarchar(max) NULL,
    [Cd_Tafsl_Saz_Bime] nvarchar(max) NULL,
    [Name_tbl_Hesab_Saz_Bime] nvarchar(max) NULL,
    [ID_tbl_Hesab_Saz_Bime] bigint NULL,
    [Cd_Moen_Saz_Bime_Karkon] nvarchar(max) NULL,
    [Cd_Tafsl_Saz_Bime_Karkon] nvarchar(max) NULL,
    [Name_tbl_Hesab_Saz_Bime_Karkon] nvarchar(max) NULL,
    [ID_tbl_Hesab_Saz_Bime_Karkon] bigint NULL,
    [Cd_Moen_Bim_Bime] nvarchar(max) NULL,
    [Cd_Tafsl_Bim_Bime] nvarchar(max) NULL,
    [Name_tbl_Hesab_Bim_Bime] nvarchar(max) NULL,
    [ID_tbl_Hesab_Bim_Bime] bigint NULL,
    [Cd_Moen_Mal_Bime] nvarchar(max) NULL,
    [Cd_Tafsl_Mal_Bime] nvarchar(max) NULL,
    [Name_tbl_Hesab_Mal_Bime] nvarchar(max) NULL,
    [ID_tbl_Hesab_Mal_Bime] bigint NULL,
    [Cd_Moen_Dar_Bime] nvarchar(max) NULL,
    [Cd_Tafsl_Dar_Bime] nvarchar(max) NULL,
    [Name_tbl_Hesab_Dar_Bime] nvarchar(max) NULL,
    [ID_tbl_Hesab_Dar_Bime] bigint NULL,
    [Cd_Moen_Mash_Bime] nvarchar(max) NULL,
    [Cd_Tafsl_Mash_Bime] nvarchar(max) NULL,
    [Name_tbl_Hesab_Mash_Bime] nvarchar(max) NULL,
    [ID_tbl_Hesab_Mash_Bime] bigint NULL,
    [Drsd_Karfrma] decimal(18, 4) NULL,
    [Drsd_Sahm_Bimeshode] decimal(18, 4) NULL,
    [Drsd_Bime_Bikary] decimal(18, 4) NULL,
    [Drsd_Bime_Darman] decimal(18, 4) NULL,
    [Drsd_Mashagel] decimal(18, 4) NULL,
    [Sagf_Bime] decimal(18, 4) NULL,
    [Num_Bime_Shodegan] decimal(18, 4) NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_BK]
(
    [ID_tbl_BK] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Users] int NULL,
    [ID_tbl_SalMaly] int NULL,
    [TitleBK] nvarchar(max) NULL,
    [Name_ServerBK] nvarchar(max) NULL,
    [PathBK] nvarchar(max) NULL,
    [Name_FileBK] nvarchar(max) NULL,
    [rdoNewBK] bit NULL DEFAULT 0,
    [rdoOver_WritingBK] bit NULL DEFAULT 0,
    [Dt_Cr] nvarchar(50) NULL,
    [Tm_Cr] nvarchar(50) NULL
)
GO

CREATE TABLE [tbl_BKH_Mkhs]
(
    [ID_tbl_BKH_Mkhs] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Mh] int NULL,
    [Dt_C] nvarchar(max) NULL,
    [Tm_C] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_BS_Tld]
(
    [ID_tbl_BS_Tld] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Number_BS_Tld] bigint NULL,
    [ID_tbl_S1] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [Dt_BS_Tld] nvarchar(max) NULL,
    [Dc_BS_Tld] nvarchar(max) NULL,
    [Dt_C_BS_Tld] nvarchar(max) NULL,
    [Tm_C_BS_Tld] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Bzy]
(
    [ID_tbl_Bzy] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_TarafHesab] bigint NULL,
    [Dt_Crt_Bzy] nvarchar(max) NULL,
    [chk_SGF1] bit NULL DEFAULT 0,
    [A1_MB_S_Bzy] decimal(18, 4) NULL,
    [T1_MB_S_Bzy] decimal(18, 4) NULL,
    [D_F1_Bzy] decimal(18, 4) NULL,
    [chk_SGF2] bit NULL DEFAULT 0,
    [A2_MB_S_Bzy] decimal(18, 4) NULL,
    [T2_MB_S_Bzy] decimal(18, 4) NULL,
    [D_F2_Bzy] decimal(18, 4) NULL,
    [chk_PAD] bit NULL DEFAULT 0,
    [Mblgh_PAD_Bzy] decimal(18, 4) NULL,
    [Type_Mohasebe_Porsant_Bzy] int NULL,
    [State] bit NULL DEFAULT 0,
    [State_Pors] bit NULL DEFAULT 0,
    [ID_tbl_Users] int NULL
)
GO

CREATE TABLE [tbl_Bzy_Moh_Porsant]
(
    [ID_tbl_Bzy_Moh_Porsant] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Moh_Porsant] bigint NULL,
    [ID_tbl_Bzy] bigint NULL,
    [Mbg_Porsant_tbl_FF] decimal(18, 4) NULL,
    [Mbg_Porsant_tbl_FBB] decimal(18, 4) NULL,
    [Mbg_Porsant_tbl_FF_KHed] decimal(18, 4) NULL,
    [Mbg_Porsant_tbl_FFB_KHed] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_Calc_Malyat]
(
    [ID_tbl_Calc_Malyat] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AzM_Calc_Malyat] decimal(18, 4) NULL,
    [TaM_Calc_Malyat] decimal(18, 4) NULL,
    [rdoMal1] bit NULL DEFAULT 0,
    [Mal1] decimal(18, 4) NULL,
    [rdoMal2] bit NULL DEFAULT 0,
    [Mal2] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_City_Owghat]
(
    [ID_tbl_City_Owghat] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [City_Name] nvarchar(max) NULL,
    [Longitude_Tol] nvarchar(max) NULL,
    [Latitude_Arz] nvarchar(max) NULL,
    [ID_Select_City] int NULL
)
GO

CREATE TABLE [tbl_Comp]
(
    [ID_tbl_Comp] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name_Comp] nvarchar(max) NULL,
    [Name_EComp] nvarchar(max) NULL,
    [Type_Comp] int NULL,
    [Date_Comp] nvarchar(max) NULL,
    [NSabt_Comp] nvarchar(max) NULL,
    [Code_E_Comp] nvarchar(max) NULL,
    [Shenase_Comp] nvarchar(max) NULL,
    [Fax_Comp] nvarchar(max) NULL,
    [Tell1_Comp] nvarchar(max) NULL,
    [Tell2_Comp] nvarchar(max) NULL,
    [Code_P_Comp] nvarchar(max) NULL,
    [Type_Faaliyat] nvarchar(max) NULL,
    [Email_Comp] nvarchar(max) NULL,
    [Site_Comp] nvarchar(max) NULL,
    [Majzi1] nvarchar(max) NULL,
    [Majzi2] nvarchar(max) NULL,
    [ID_tbl_Ostan] int NULL,
    [ID_tbl_SharOstan] int NULL,
    [Address1_Comp] nvarchar(max) NULL,
    [Address2_Comp] nvarchar(max) NULL,
    [Set_To_Start_Software] nvarchar(max) NULL,
    [Pic_Comp] varbinary(max) NULL,
    [Name_Boss] nvarchar(max) NULL,
    [Code_Melli_Boss] nvarchar(max) NULL,
    [Type_Boss] int NULL,
    [Type_Boss1] int NULL,
    [Name_Edre_Mal_Boss] nvarchar(max) NULL,
    [Code_Edre_Mal_Boss] nvarchar(max) NULL,
    [Band_Boss] int NULL,
    [Sabt_Nam_Boss] int NULL,
    [Karbary_Rahgiry_Boss] nvarchar(max) NULL,
    [WebService_Moadayan] nvarchar(max) NULL,
    [Shenase_Yekta_Hafeze_Malyati_Moadayan] nvarchar(max) NULL,
    [Private_Key_Moadayan] nvarchar(max) NULL,
    [Sam_Api] nvarchar(max) NULL,
    [Sam_UserName] nvarchar(max) NULL,
    [Sam_Password] nvarchar(max) NULL,
    [Sam_Tocken] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_Comp_Barbari]
(
    [ID_tbl_Comp_Barbari] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nam_Comp_Barbari] nvarchar(max) NULL,
    [Tell1_Comp_Barbari] nvarchar(max) NULL,
    [Tell2_Comp_Barbari] nvarchar(max) NULL,
    [Address1_Comp_Barbari] nvarchar(max) NULL,
    [Address2_Comp_Barbari] nvarchar(max) NULL,
    [State_Comp_Barbari] bit NULL DEFAULT 0
)
GO

CREATE TABLE [tbl_Conflict]
(
    [ID_tbl_Conflict] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [N_Conflict] bigint NULL,
    [ID_tbl_Hesab1] int NULL,
    [ID_tbl_Hesab2] int NULL,
    -- The bank account reconciled (frmBank_Shobe_Hesab's delete looks it up under this name).
    [ID_tbl_Hesab] AS ([ID_tbl_Hesab1]),
    [DC_Conflict] nvarchar(max) NULL,
    [Dt_Conflict] nvarchar(max) NULL,
    [Dt1_Conflict] nvarchar(max) NULL,
    [Dt2_Conflict] nvarchar(max) NULL,
    [DtC_Conflict] nvarchar(max) NULL,
    [TmC_Conflict1] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_D_Ch]
(
    [ID_tbl_D_Ch] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [S_Shoro] int NULL,
    [S_Payan] int NULL,
    [N_Ch] int NULL,
    [P_Format] nvarchar(max) NULL,
    [Used_N_Ch] bit NULL DEFAULT 0,
    [ID_tbl_Hesab] int NULL
)
GO

CREATE TABLE [tbl_DA]
(
    [ID_tbl_DA] bigint NOT NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [Typ_DA] nvarchar(max) NULL,
    [Code_HsMt_S2_DA] nvarchar(max) NULL,
    [Type_Tafsir_In_Sayer] nvarchar(max) NULL,
    [ID_tbl_Arz] int NULL,
    [Mbg_Arz] decimal(18, 4) NULL,
    [Dt_DA] nvarchar(max) NULL,
    [Dt_C_DA] nvarchar(max) NULL,
    [Tm_C_DA] nvarchar(max) NULL,
    [Dc_DA] nvarchar(max) NULL,
    [M_to_S] decimal(18, 4) NULL,
    [M_to_S_Az] decimal(18, 4) NULL,
    [ID_tbl_Sandog] int NULL,
    [Dat_To_S] nvarchar(max) NULL,
    [N_R_S] nvarchar(max) NULL,
    [DC_To_S] nvarchar(max) NULL,
    [J_DA_Ch] decimal(18, 4) NULL,
    [J_DA_K] decimal(18, 4) NULL,
    [J_DA_H] decimal(18, 4) NULL,
    [J_DA_H_Az] decimal(18, 4) NULL,
    [J_DA_Sayer] decimal(18, 4) NULL,
    [J_DA_Sayer_Az] decimal(18, 4) NULL,
    [J_DA] decimal(18, 4) NULL,
    [J_DA_Az] decimal(18, 4) NULL,
    [Use_AvalD] bit NULL DEFAULT 0,
    [C_B_frm] nvarchar(max) NULL,
    [ID_tbl_S1] bigint NULL,
    [Trans_Frm_Old_DA] bit NULL DEFAULT 0,
    [ID_tbl_SalMaly] int NOT NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL,
    PRIMARY KEY ([ID_tbl_DA], [ID_tbl_SalMaly])
)
GO

CREATE TABLE [tbl_DA_H]
(
    [ID_tbl_DA_H] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Hesab] int NULL,
    [ID_tbl_DA] bigint NULL,
    [N_H] nvarchar(max) NULL,
    [Date_H] nvarchar(max) NULL,
    [Mablag_DA_H] decimal(18, 4) NULL,
    [Mablag_DA_H_Az] decimal(18, 4) NULL,
    [DC_DA_H] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_DA_K]
(
    [ID_tbl_DA_K] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Hesab] int NULL,
    [ID_tbl_DA] bigint NULL,
    [Dat_DA_K] nvarchar(max) NULL,
    [Mablag_DA_K] decimal(18, 4) NULL,
    [DC_DA_K] nvarchar(max) NULL,
    [Peygiry_Nu] nvarchar(max) NULL,
    [Traction_Nu] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_DA_Sayer]
(
    [ID_tbl_DA_Sayer] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code_Hst_S2_DA_Sayer] nvarchar(max) NULL,
    [Code_HsMt_S2_DA_Sayer] nvarchar(max) NULL,
    [Name_tbl_Self_Hesab_S2_DA_Sayer] nvarchar(max) NULL,
    [ID_tbl_Self_Hesab_S2_DA_Sayer] bigint NULL,
    [Desc_S2_DA_Sayer] nvarchar(max) NULL,
    [Mblg_S2_DA_Sayer] decimal(18, 4) NULL,
    [Mblg_S2_DA_Sayer_Az] decimal(18, 4) NULL,
    [ID_tbl_DA] bigint NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_DarAmad_Factor]
(
    [ID_tbl_DarAmad_Factor] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [chkPrint] bit NULL DEFAULT 0,
    [Desc_DarAmad] nvarchar(max) NULL,
    [Cd_Moen_DarAmad_Bed] nvarchar(max) NULL,
    [Cd_Tafsl_DarAmad_Bed] nvarchar(max) NULL,
    [Name_tbl_Hesab_DarAmad_Bed] nvarchar(max) NULL,
    [ID_tbl_Hesab_DarAmad_Bed] bigint NULL,
    [Mbg_DarAmad1] decimal(18, 4) NULL,
    [Mbg_DarAmad_Az1] decimal(18, 4) NULL,
    [Mbg_Maliyat_DarAmad1] decimal(18, 4) NULL,
    [Mbg_Maliyat_DarAmad_Az1] decimal(18, 4) NULL,
    [Darsad_Maliyat_DarAmad1] decimal(18, 4) NULL,
    [Cd_Moen_DarAmad_Bes] nvarchar(max) NULL,
    [Cd_Tafsl_DarAmad_Bes] nvarchar(max) NULL,
    [Name_tbl_Hesab_DarAmad_Bes] nvarchar(max) NULL,
    [ID_tbl_Hesab_DarAmad_Bes] bigint NULL,
    [ID_tbl_F] bigint NULL,
    [Type_tbl_F] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL
)
GO

CREATE TABLE [tbl_Daryaft_Chek]
(
    [ID_tbl_Daryaft_Chek] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_TarafHesab] bigint NULL,
    [Shomare_Chek] nvarchar(max) NULL,
    [Mablagh_Chek] decimal(18, 4) NULL,
    [Serial_Chek] nvarchar(max) NULL,
    [Dt_D_Chek] nvarchar(max) NULL,
    [Dt_S_Chek] nvarchar(max) NULL,
    [Number_Hesab_Chek] nvarchar(max) NULL,
    [PN] int NULL,
    [ID_tbl_Bank] int NULL,
    [ID_tbl_BanchBank] int NULL,
    [Desc_Chek] nvarchar(max) NULL,
    [ID_tbl_DA] bigint NULL,
    [L_rdoPersian_V_Ch] nvarchar(max) NULL,
    [Is_Final_Reg] bit NULL DEFAULT 0,
    [Is_Khrj_Ch] bit NULL DEFAULT 0,
    [Trans_Frm_Old_DCh] bit NULL DEFAULT 0,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL,
    [Date_Daryaft_Chek] nvarchar(50) NULL,
    [Date_Saresid_Chek] nvarchar(50) NULL
)
GO

CREATE TABLE [tbl_Daryaft_Tld]
(
    [ID_tbl_Daryaft_Tld] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Number_Daryaft_Tld] int NULL,
    [ID_tbl_Send_Tld] bigint NULL,
    [Tedad_Daryaft_Tld] decimal(18, 4) NULL,
    [Dt_Daryaft_Tld] nvarchar(max) NULL,
    [Dc_Daryaft_Tld] nvarchar(max) NULL,
    [ID_tbl_Anbar] int NULL,
    [ID_tbl_S1] bigint NULL,
    [Dt_C_Daryaft_Tld] nvarchar(max) NULL,
    [Tm_C_Daryaft_Tld] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Daryaft_Tld_Sofaresh]
(
    [ID_tbl_Daryaft_Tld_Sofaresh] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Number_Daryaft_Tld_Sofaresh] int NULL,
    [ID_tbl_Send_Tld_Sofaresh] bigint NULL,
    [Dt_Daryaft_Tld_Sofaresh] nvarchar(max) NULL,
    [Dc_Daryaft_Tld_Sofaresh] nvarchar(max) NULL,
    [ID_tbl_Anbar] int NULL,
    [ID_tbl_S1] bigint NULL,
    [Dt_C_Daryaft_Tld_Sofaresh] nvarchar(max) NULL,
    [Tm_C_Daryaft_Tld_Sofaresh] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Define_Pf]
(
    [ID_tbl_Group_TF] int NULL,
    [Fi_Forosh] decimal(18, 4) NULL,
    [Type_tbl] nvarchar(max) NULL,
    [ID_tbl] bigint NULL,
    [Dt] nvarchar(max) NULL,
    [Dt_C] nvarchar(max) NULL,
    [Tm_C] nvarchar(max) NULL,
    [ID_tbl_Users] int NULL
)
GO

CREATE TABLE [tbl_Descript]
(
    [ID_tbl_Descript] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Descript] nvarchar(max) NULL,
    [Type_Descript] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_Dir_Jar]
(
    [ID_tbl_Dir_Jar] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AzDir_Jar] int NULL,
    [AzDir_Jar1] int NULL,
    [TaDir_Jar] int NULL,
    [TaDir_Jar1] int NULL,
    [Mbg1_Jar] decimal(18, 4) NULL,
    [Mbg2_Jar] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_DS_Tld]
(
    [ID_tbl_DS_Tld] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_BS_Tld] bigint NULL,
    [Number_DS_Tld] bigint NULL,
    [rdo1] bit NULL DEFAULT 0,
    [rdo2] bit NULL DEFAULT 0,
    [ID_tbl_Kala_Product] bigint NULL,
    [ID_tbl_Anbar_Product] bigint NULL,
    [Tedad_DS_Tld] decimal(18, 4) NULL,
    [ID_tbl_S1] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [Mbg_Dstm1] decimal(18, 4) NULL,
    [Mbg_Dstm] decimal(18, 4) NULL,
    [Dt_DS_Tld] nvarchar(max) NULL,
    [Dc_DS_Tld] nvarchar(max) NULL,
    [Haz_Shekan] bit NULL DEFAULT 0,
    [Dt_C_DS_Tld] nvarchar(max) NULL,
    [Tm_C_DS_Tld] nvarchar(max) NULL,
    [Cd_Moen_Bed_Haz_Dstm] nvarchar(max) NULL,
    [Cd_Tafsl_Bed_Haz_Dstm] nvarchar(max) NULL,
    [Name_tbl_Hesab_Bed_Haz_Dstm] nvarchar(max) NULL,
    [ID_tbl_Hesab_Bed_Haz_Dstm] bigint NULL,
    [Cd_Moen_Bes_Haz_Dstm] nvarchar(max) NULL,
    [Cd_Tafsl_Bes_Haz_Dstm] nvarchar(max) NULL,
    [Name_tbl_Hesab_Bes_Haz_Dstm] nvarchar(max) NULL,
    [ID_tbl_Hesab_Bes_Haz_Dstm] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_EAnb]
(
    [ID_tbl_EAnb] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [N_EAnb] bigint NULL,
    [ID_tbl_Anbar_Mbda] int NULL,
    [ID_tbl_Anbar_Mgsd] int NULL,
    [Dc_EAnb] nvarchar(max) NULL,
    [Dt_EAnb] nvarchar(max) NULL,
    [Dt_C_EAnb] nvarchar(max) NULL,
    [Tm_C_EAnb] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] bigint NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL,
    [ID_tbl_S1] bigint NULL
)
GO

CREATE TABLE [tbl_Email]
(
    [ID_tbl_Email] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Users] int NULL,
    [Email_Subject] nvarchar(max) NULL,
    [Email_Matn] nvarchar(max) NULL,
    [Email_From] nvarchar(max) NULL,
    [Email_To] nvarchar(max) NULL,
    [Email_Date] nvarchar(max) NULL,
    [Email_Time] nvarchar(50) NULL,
    [Type_Email] nvarchar(max) NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_Email_Setting]
(
    [ID_tbl_Email_Setting] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Email_Address] nvarchar(max) NULL,
    [Sender_Name] nvarchar(max) NULL,
    [Email_Password] nvarchar(max) NULL,
    [Host_Index] int NULL,
    [Email_SMTP] nvarchar(max) NULL,
    [Email_Port] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_Ers]
(
    [ID_tbl_Ers] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_SalMaly] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL,
    [Number_Ers] bigint NULL,
    [ID_tbl_Khod] int NULL,
    [ID_tbl_Taraf_Fers] bigint NULL,
    [ID_tbl_Taraf_Gir] bigint NULL,
    [Dt_Ers] nvarchar(max) NULL,
    [Tm_Ers] nvarchar(max) NULL,
    [J_Vz_Ers] nvarchar(max) NULL,
    [J_Haj_Ers] nvarchar(max) NULL,
    [Dc_Ers] nvarchar(max) NULL,
    [Dt_Dryft] nvarchar(max) NULL,
    [Tm_Dryft] nvarchar(max) NULL,
    [ID_tbl_Users] bigint NULL
)
GO

CREATE TABLE [tbl_Ers_Aglm]
(
    [ID_tbl_Ers_Aglm] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Ers] bigint NULL,
    [ID_tbl_F] bigint NULL,
    [Type_Factor_EN] nvarchar(max) NULL,
    [Type_Factor_PA] nvarchar(max) NULL,
    [ID_tbl_Kala] bigint NULL,
    [ID_tbl_Anbar] int NULL,
    [ID_tblVahede_Kala] int NULL,
    [V_Asl] decimal(18, 4) NULL,
    [V_Fare] decimal(18, 4) NULL,
    [Tedad] decimal(18, 4) NULL,
    [Tedad_Ers] decimal(18, 4) NULL,
    [Tedad_Bar] decimal(18, 4) NULL,
    [ID_tbl_F_Aglm] bigint NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_Eyd]
(
    [ID_tbl_Eyd] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [N_Eyd] int NULL,
    [Mh] int NULL,
    [chkTarafHesab] bit NULL DEFAULT 0,
    [Dt] nvarchar(max) NULL,
    [Dt_C] nvarchar(max) NULL,
    [Tm_C] nvarchar(max) NULL,
    [ID_tbl_S1] bigint NULL,
    [ID_tbl_PA1] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_F_Aglm]
(
    [ID_tbl_F_Aglm] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Kala] bigint NULL,
    [ID_tbl_Anbar] int NULL,
    [ID_tblVahede_Kala] int NULL,
    [Tedad] decimal(18, 4) NULL,
    [Fi_Bed_Haz] decimal(18, 4) NULL,
    [Fi_Bed_Haz_Az] decimal(18, 4) NULL,
    [Fi_Ba_Takh] decimal(18, 4) NULL,
    [Fi_Ba_Takh_Az] decimal(18, 4) NULL,
    [Fi_Ba_Haz] decimal(18, 4) NULL,
    [Fi_Ba_Haz_Az] decimal(18, 4) NULL,
    [M_T_Radf_K] decimal(18, 4) NULL,
    [M_T_Radf_K_Az] decimal(18, 4) NULL,
    [D_T_Radf_K] decimal(18, 4) NULL,
    [M_T_Radf_K2] decimal(18, 4) NULL,
    [M_T_Radf_K_Az2] decimal(18, 4) NULL,
    [D_T_Radf_K2] decimal(18, 4) NULL,
    [MA_Radf_K] decimal(18, 4) NULL,
    [MA_Radf_K_Az] decimal(18, 4) NULL,
    [AV_Radf_K] decimal(18, 4) NULL,
    [AV_Radf_K_Az] decimal(18, 4) NULL,
    [M_AV_Radf_K] decimal(18, 4) NULL,
    [M_AV_Radf_K_Az] decimal(18, 4) NULL,
    [V_Asl] decimal(18, 4) NULL,
    [V_Fare] decimal(18, 4) NULL,
    [M_KHLS] decimal(18, 4) NULL,
    [M_KHLS_Az] decimal(18, 4) NULL,
    [Tedad_Sadere] decimal(18, 4) NULL,
    [Fi_Sadere] decimal(18, 4) NULL,
    [Mablagh_Sadere] decimal(18, 4) NULL,
    [Mnd_Megdar] decimal(18, 4) NULL,
    [Mnd_Fi] decimal(18, 4) NULL,
    [Mnd_Mablagh] decimal(18, 4) NULL,
    [jj] bit NULL DEFAULT 0,
    [ID_tbl_F] bigint NULL,
    [Type_tbl_F] nvarchar(max) NULL,
    [Spnd_tbl_F] bit NULL DEFAULT 0,
    [ID_tbl_F_Aglm_Ref_Sofa_Tld] bigint NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_F_Aglm_Anb_G]
(
    [ID_tbl_F_Aglm_Anb_G] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Kala] bigint NULL,
    [ID_tblVahede_Kala] int NULL,
    [Tag] nvarchar(max) NULL,
    [Mnd_Kala_In_Sys] decimal(18, 4) NULL,
    [Sh1] nvarchar(max) NULL,
    [Sh2] nvarchar(max) NULL,
    [Sh3] nvarchar(max) NULL,
    [Diff_Mnd_Kala] nvarchar(max) NULL,
    [Check_Sh_Kala] bit NULL DEFAULT 0,
    [ID_tbl_Anb_G] int NULL
)
GO

CREATE TABLE [tbl_F_Aglm_Formol_Tld]
(
    [ID_tbl_F_Aglm_Formol_Tld] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Kala_Mavad] bigint NULL,
    [ID_tblVahede_Kala] int NULL,
    [ID_tbl_Kala_Replace] bigint NULL,
    [ID_tbl_Anbar_Mavad] bigint NULL,
    [V_Asl] decimal(18, 4) NULL,
    [V_Fare] decimal(18, 4) NULL,
    [Tedad] decimal(18, 4) NULL,
    [Drsd_Afzayesh] int NULL,
    [Drsd_Kahesh] int NULL,
    [ID_tbl_Formol_Tld] bigint NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_F_Aglm_Khed]
(
    [ID_tbl_F_Aglm_Khed] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_F] bigint NULL,
    [Type_tbl_F] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Khedmat] bigint NULL,
    [ID_tblVahede_Kala] int NULL,
    [Tedad] decimal(18, 4) NULL,
    [Fi_Bed_Haz] decimal(18, 4) NULL,
    [Fi_Ba_Takh] decimal(18, 4) NULL,
    [Fi_Ba_Haz] decimal(18, 4) NULL,
    [M_T_Radf_K] decimal(18, 4) NULL,
    [D_T_Radf_K] decimal(18, 4) NULL,
    [MA_Radf_K] decimal(18, 4) NULL,
    [Mbg_MA_Radf_K] decimal(18, 4) NULL,
    [AV_Radf_K] decimal(18, 4) NULL,
    [Mbg_AV_Radf_K] decimal(18, 4) NULL,
    [V_Asl] decimal(18, 4) NULL,
    [V_Fare] decimal(18, 4) NULL,
    [M_KHLS] decimal(18, 4) NULL,
    [ID_tbl_TarafHesab_Moj_Rdf] bigint NULL,
    [Pors_Dr_Rdf] decimal(18, 4) NULL,
    [Pors_Mbg_Rdf] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_F_Aglm_Rsd_HV]
(
    [ID_tbl_F_Aglm_Rsd_HV] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Kala] bigint NULL,
    [ID_tblVahede_Kala] int NULL,
    [ID_tbl_Anbar] decimal(18, 4) NULL,
    [V_Asl] decimal(18, 4) NULL,
    [V_Fare] decimal(18, 4) NULL,
    [Tedad] decimal(18, 4) NULL,
    [ID_tbl_F] bigint NULL,
    [Type_tbl_F] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_F_Kh]
(
    [ID_tbl_F_Kh] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Type_tbl_F] nvarchar(max) NULL,
    [Type_Kharid] nvarchar(max) NULL,
    [N_F_Kh] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_Arz] int NULL,
    [Mbg_Arz] decimal(18, 4) NULL,
    [Tkh_N_F_Kh] decimal(18, 4) NULL,
    [Tkh_N_F_Kh_Az] decimal(18, 4) NULL,
    [Tkh_K_F_Kh] decimal(18, 4) NULL,
    [Tkh_A_F_Kh] decimal(18, 4) NULL,
    [Tkh_A_F_Kh_Az] decimal(18, 4) NULL,
    [JM_F_Kh] decimal(18, 4) NULL,
    [JM_F_Kh_Az] decimal(18, 4) NULL,
    [JAv_F_Kh] decimal(18, 4) NULL,
    [JAv_F_Kh_Az] decimal(18, 4) NULL,
    [J_Hz_F_Kh] decimal(18, 4) NULL,
    [J_Hz_F_Kh_Az] decimal(18, 4) NULL,
    [Typ_Haz] decimal(18, 4) NULL,
    [J_F_Kh] decimal(18, 4) NULL,
    [J_F_Kh_Az] decimal(18, 4) NULL,
    [BAG_F_Kh] decimal(18, 4) NULL,
    [BAG_F_Kh_Az] decimal(18, 4) NULL,
    [J_Tedad_Asl_F_Kh] decimal(18, 4) NULL,
    [J_Tedad_Fare_F_Kh] decimal(18, 4) NULL,
    [Desc_F_Kh] nvarchar(max) NULL,
    [MAm] decimal(18, 4) NULL,
    [Sh_Sofa] nvarchar(max) NULL,
    [Sh_R_Anb] nvarchar(max) NULL,
    [Sh_F_Taraf] nvarchar(max) NULL,
    [Date_Sar_F_Kh] nvarchar(max) NULL,
    [Date_F_Kh] nvarchar(max) NULL,
    [Date_C_F_Kh] nvarchar(max) NULL,
    [Time_C_F_Kh] nvarchar(max) NULL,
    [Controled_F_Kh] bit NULL DEFAULT 0,
    [Haz_Shekan] bit NULL DEFAULT 0,
    [Is_Suspend_F_Kh] bit NULL DEFAULT 0,
    [ID_tbl_PA] bigint NULL,
    [ID_tbl_G1] bigint NULL,
    [ID_tbl_S1] bigint NULL,
    [IS_PR] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_F_STld_Sofaresh]
(
    [ID_tbl_F_STld_Sofaresh] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Send_Tld_Sofaresh] bigint NULL,
    [ID_tbl_F_Kh] bigint NULL,
    [ID_tbl_SalMaly_F] int NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_FBB]
(
    [ID_tbl_FBB] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Type_tbl_F] nvarchar(max) NULL,
    [Type_Bargasht_Forosh] nvarchar(max) NULL,
    [N_FBB] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_Partner_Branch] bigint NULL,
    [Tkh_N_FBB] decimal(18, 4) NULL,
    [Tkh_K_FBB] decimal(18, 4) NULL,
    [Tkh_A_FBB] decimal(18, 4) NULL,
    [JM_FBB] decimal(18, 4) NULL,
    [JAv_FBB] decimal(18, 4) NULL,
    [J_Hz_FBB] decimal(18, 4) NULL,
    [J_F_FBB] decimal(18, 4) NULL,
    [BG_FBB] decimal(18, 4) NULL,
    [J_Tedad_Asl_FBB] decimal(18, 4) NULL,
    [J_Tedad_Fare_FBB] decimal(18, 4) NULL,
    [ID_tbl_FF] bigint NULL,
    [ID_tbl_Bzy] bigint NULL,
    [Prsnt_Bzy] decimal(18, 4) NULL,
    [Dc_FBB] nvarchar(max) NULL,
    [Sh_Sofa] nvarchar(max) NULL,
    [Sh_R_Anb] nvarchar(max) NULL,
    [Sh_F_Taraf] nvarchar(max) NULL,
    [Dt_FBB] nvarchar(max) NULL,
    [Dt_C_FBB] nvarchar(max) NULL,
    [Tm_C_FBB] nvarchar(max) NULL,
    [Conred_FBB] bit NULL DEFAULT 0,
    [ID_tbl_PA] bigint NULL,
    [ID_tbl_G1] bigint NULL,
    [ID_tbl_S1] bigint NULL,
    [IS_PR] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_FF]
(
    [ID_tbl_FF] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Type_tbl_F] nvarchar(max) NULL,
    [Type_Forosh] nvarchar(max) NULL,
    [N_F] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_Partner_Branch] bigint NULL,
    [ID_tbl_Bzy] bigint NULL,
    [ID_tbl_Arz] int NULL,
    [Mbg_Arz] decimal(18, 4) NULL,
    [Tkh_N_F] decimal(18, 4) NULL,
    [Tkh_N_F_Az] decimal(18, 4) NULL,
    [Tkh_K_F] decimal(18, 4) NULL,
    [Tkh_A_F] decimal(18, 4) NULL,
    [Tkh_A_F_Az] decimal(18, 4) NULL,
    [JM_F] decimal(18, 4) NULL,
    [JM_F_Az] decimal(18, 4) NULL,
    [JAv_F] decimal(18, 4) NULL,
    [JAv_F_Az] decimal(18, 4) NULL,
    [J_Hz_F] decimal(18, 4) NULL,
    [J_Hz_F_Az] decimal(18, 4) NULL,
    [Typ_Haz] decimal(18, 4) NULL,
    [J_F] decimal(18, 4) NULL,
    [J_F_Az] decimal(18, 4) NULL,
    [BG_F] decimal(18, 4) NULL,
    [BG_F_Az] decimal(18, 4) NULL,
    [J_Tedad_Asl_F] decimal(18, 4) NULL,
    [J_Tedad_Fare_F] decimal(18, 4) NULL,
    [Dc_F] nvarchar(max) NULL,
    [Pf_F] decimal(18, 4) NULL,
    [Prsnt_Bzy] decimal(18, 4) NULL,
    [Pdsh_Bzy] decimal(18, 4) NULL,
    [Sh_Sofa] nvarchar(max) NULL,
    [Sh_R_Anb] nvarchar(max) NULL,
    [Sh_F_Taraf] nvarchar(max) NULL,
    [Dt_Sar_F] nvarchar(max) NULL,
    [Dt_F] nvarchar(max) NULL,
    [Dt_C_F] nvarchar(max) NULL,
    [Tm_C_F] nvarchar(max) NULL,
    [Conred_F] bit NULL DEFAULT 0,
    [Haz_Shekan] bit NULL DEFAULT 0,
    [Spnd_F] bit NULL DEFAULT 0,
    [ID_tbl_DA] bigint NULL,
    [ID_tbl_G1] bigint NULL,
    [ID_tbl_S1] bigint NULL,
    [ID_tbl_Ers] bigint NULL,
    [IS_PR] nvarchar(max) NULL,
    [N_PF] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL,
    [IsHavale] bit NULL DEFAULT 0
)
GO

CREATE TABLE [tbl_FF_KHed]
(
    [ID_tbl_FF_KHed] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Type_tbl_F] nvarchar(max) NULL,
    [N_FF_KHed] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [CoeBranch_TarafHesab] nvarchar(max) NULL,
    [ID_tbl_TarafHesab_Moj] bigint NULL,
    [Pors_Mbg] decimal(18, 4) NULL,
    [rdo1] bit NULL DEFAULT 0,
    [rdo2] bit NULL DEFAULT 0,
    [Tkh_N_FF_KHed] decimal(18, 4) NULL,
    [Tkh_K_FF_KHed] decimal(18, 4) NULL,
    [Tkh_A_FF_KHed] decimal(18, 4) NULL,
    [JM_FF_KHed] decimal(18, 4) NULL,
    [JAv_FF_KHed] decimal(18, 4) NULL,
    [J_Hz_FF_KHed] decimal(18, 4) NULL,
    [J_FF_KHed] decimal(18, 4) NULL,
    [BG_FF_KHed] decimal(18, 4) NULL,
    [J_Tedad_Asli_FF_KHed] bigint NULL,
    [J_Tedad_Farei_FF_KHed] bigint NULL,
    [Dc_FF_KHed] nvarchar(max) NULL,
    [Dt_FF_KHed] nvarchar(max) NULL,
    [Dt_C_FF_KHed] nvarchar(max) NULL,
    [Tm_C_FF_KHed] nvarchar(max) NULL,
    [Conred_FF_KHed] bit NULL DEFAULT 0,
    [ID_tbl_DA] bigint NULL,
    [ID_tbl_S1] bigint NULL,
    [IS_PR] nvarchar(max) NULL,
    [Number_Garardad] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL,
    [ID_tbl_Bzy] bigint NULL,
    [Prsnt_Bzy] decimal(18, 4) NULL,
    [Pdsh_Bzy] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_FFB_KHed]
(
    [ID_tbl_FFB_KHed] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Type_tbl_F] nvarchar(max) NULL,
    [N_FFB_KHed] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [CoeBranch_TarafHesab] nvarchar(max) NULL,
    [ID_tbl_TarafHesab_Moj] bigint NULL,
    [Pors_Mbg] decimal(18, 4) NULL,
    [rdo1] bit NULL DEFAULT 0,
    [rdo2] bit NULL DEFAULT 0,
    [Tkh_N_FFB_KHed] decimal(18, 4) NULL,
    [Tkh_K_FFB_KHed] decimal(18, 4) NULL,
    [Tkh_A_FFB_KHed] decimal(18, 4) NULL,
    [JM_FFB_KHed] decimal(18, 4) NULL,
    [JAv_FFB_KHed] decimal(18, 4) NULL,
    [J_Hz_FFB_KHed] decimal(18, 4) NULL,
    [J_FFB_KHed] decimal(18, 4) NULL,
    [BG_FFB_KHed] decimal(18, 4) NULL,
    [J_Tedad_Asli_FFB_KHed] bigint NULL,
    [J_Tedad_Farei_FFB_KHed] bigint NULL,
    [Dc_FFB_KHed] nvarchar(max) NULL,
    [Dt_FFB_KHed] nvarchar(max) NULL,
    [Dt_C_FFB_KHed] nvarchar(max) NULL,
    [Tm_C_FFB_KHed] nvarchar(max) NULL,
    [Conred_FFB_KHed] bit NULL DEFAULT 0,
    [ID_tbl_PA] bigint NULL,
    [ID_tbl_S1] bigint NULL,
    [IS_PR] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL,
    [ID_tbl_Bzy] bigint NULL,
    [Prsnt_Bzy] decimal(18, 4) NULL,
    [Pdsh_Bzy] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_Files_Email]
(
    [ID_tbl_Files_Email] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Desc_Files_Email] nvarchar(max) NULL,
    [Extention_Files_Email] nvarchar(max) NULL,
    [Byte_Files_Email] varbinary(max) NULL,
    [ID_tbl_Email] bigint NULL
)
GO

CREATE TABLE [tbl_Files_F]
(
    [ID_tbl_Files_F] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Desc_Files_F] nvarchar(max) NULL,
    [Extention_Files_F] nvarchar(max) NULL,
    [Byte_Files_F] varbinary(max) NULL,
    [ID_tbl_F] bigint NULL,
    [Type_tbl_F] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_Files_S1]
(
    [ID_tbl_Files_S1] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Desc_Files_S1] nvarchar(max) NULL,
    [Extention_Files_S1] nvarchar(max) NULL,
    [Byte_Files_S1] varbinary(max) NULL,
    [ID_tbl] bigint NULL,
    [Typ_Tbl] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_Files_TarafHesab]
(
    [ID_tbl_Files_TarafHesab] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Desc_Files_TarafHesab] nvarchar(max) NULL,
    [Extention_Files_TarafHesab] nvarchar(max) NULL,
    [Byte_Files_TarafHesab] varbinary(max) NULL,
    [ID_tbl_TarafHesab] bigint NULL
)
GO

CREATE TABLE [tbl_Formol_Tld]
(
    [ID_tbl_Formol_Tld] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Number_Formol_Tld] int NULL,
    [Name_Formol_Tld] nvarchar(max) NULL,
    [Dt_Formol_Tld] nvarchar(max) NULL,
    [Dc_Formol_Tld] nvarchar(max) NULL,
    [Tedad_Formol_Tld] decimal(18, 4) NULL,
    [ID_tbl_Kala_Product] bigint NULL,
    [ID_tbl_Anbar] int NULL,
    [UseReplace_Alarm_Prevent_IS_Less_Mavad] nvarchar(max) NULL,
    [St_Formol_Tld] bit NULL DEFAULT 0,
    [Dt_C_Formol_Tld] nvarchar(max) NULL,
    [Tm_C_Formol_Tld] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_G1]
(
    [ID_tbl_G1] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [St_G1] nvarchar(max) NULL,
    [N_G] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_TarafHesab_Zamen] bigint NULL,
    [J_G1] decimal(18, 4) NULL,
    [Mdat_G1] int NULL,
    [Td_G1] int NULL,
    [T_Bh_G1] nvarchar(max) NULL,
    [D_Bh_G1] int NULL,
    [Jar_D_G] int NULL,
    [Date_S_G1] nvarchar(max) NULL,
    [Date_C_F_G1] nvarchar(max) NULL,
    [Time_C_F_G1] nvarchar(max) NULL,
    [Dsc_G1] nvarchar(max) NULL,
    [Type_G1] nvarchar(max) NULL,
    [Cd_Moen_DirKard] nvarchar(max) NULL,
    [Cd_Tafsl_DirKard] nvarchar(max) NULL,
    [Name_tbl_Hesab_DirKard] nvarchar(max) NULL,
    [ID_tbl_Hesab_DirKard] bigint NULL,
    [Cd_Moen_Bahre] nvarchar(max) NULL,
    [Cd_Tafsl_Bahre] nvarchar(max) NULL,
    [Name_tbl_Hesab_Bahre] nvarchar(max) NULL,
    [ID_tbl_Hesab_Bahre] bigint NULL,
    [Created_By_Tb_N_G1] nvarchar(max) NULL,
    [Created_By_Tb_I_G1] bigint NULL,
    [Number_Fact] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_G2]
(
    [ID_tbl_G2] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_G1] bigint NULL,
    [Date_S_G2] nvarchar(max) NULL,
    [M_GT_G2] decimal(18, 4) NULL,
    [M_G2] decimal(18, 4) NULL,
    [M_B_G2] decimal(18, 4) NULL,
    [M_J_G2] decimal(18, 4) NULL,
    [Dirkard_G2] int NULL,
    [Desc_G2] nvarchar(max) NULL,
    [Date_T_G2] nvarchar(max) NULL,
    [State_Farsi_T_G2] nvarchar(max) NULL,
    [State_T_G2] bit NULL DEFAULT 0,
    [ID_tbl_D_P_A] bigint NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_G_Tee]
(
    [ID_tbl_G_Tee] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [G_Nam] nvarchar(max) NULL,
    [G_Parnt_Cod] int NULL,
    [G_Bnch_Level] int NULL,
    [Ful_Bach_Nam] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_Ghyr_Mzy_Kos_Rialy]
(
    [ID_tbl_Ghyr_Mzy_Kos_Rialy] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [N_Ghyr_Mzy_Kos_Rialy] bigint NULL,
    [Mh] int NULL,
    [Dt] nvarchar(max) NULL,
    [Dt_C] nvarchar(max) NULL,
    [Tm_C] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_GKosMostr]
(
    [ID_tbl_GKosMostr] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nam_GKosMostr] nvarchar(max) NULL,
    [Cod_GKosMostr] int NULL,
    [Cd_Moen_Haz_GKosMostr] nvarchar(max) NULL,
    [Cd_Tafsl_Haz_GKosMostr] nvarchar(max) NULL,
    [Name_tbl_Hesab_Haz_GKosMostr] nvarchar(max) NULL,
    [ID_tbl_Hesab_Haz_GKosMostr] bigint NULL,
    [chkMalyat_GKosMostr] bit NULL DEFAULT 0,
    [chkBime_GKosMostr] bit NULL DEFAULT 0,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_GMzyMostr]
(
    [ID_tbl_GMzyMostr] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nam_GMzyMostr] nvarchar(max) NULL,
    [Cod_GMzyMostr] int NULL,
    [Cd_Moen_Haz_GMzyMostr] nvarchar(max) NULL,
    [Cd_Tafsl_Haz_GMzyMostr] nvarchar(max) NULL,
    [Name_tbl_Hesab_Haz_GMzyMostr] nvarchar(max) NULL,
    [ID_tbl_Hesab_Haz_GMzyMostr] bigint NULL,
    [Typ_GMzyMostr] int NULL,
    [chkMalyat_GMzyMostr] bit NULL DEFAULT 0,
    [chkLst_Malyat_GMzyMostr] bit NULL DEFAULT 0,
    [chkBime_GMzyMostr] bit NULL DEFAULT 0,
    [chkLst_Bime_GMzyMostr] bit NULL DEFAULT 0,
    [chkApply_Fish_GMzyMostr] bit NULL DEFAULT 0,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Group_TF]
(
    [ID_tbl_Group_TF] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name_Group] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_Haz_F]
(
    [ID_tbl_Haz_F] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [N_Hst_Haz_F] nvarchar(max) NULL,
    [C_Hst_Haz_F] nvarchar(max) NULL,
    [ID_tbl_Sarfasl] bigint NULL,
    [Dsc_Haz_F] nvarchar(max) NULL,
    [M_Haz_F] decimal(18, 4) NULL,
    [M_Haz_F_Az] decimal(18, 4) NULL,
    [D_Haz_F] decimal(18, 4) NULL,
    [J_Haz_F] decimal(18, 4) NULL,
    [J_Haz_F_Az] decimal(18, 4) NULL,
    [D_Maliyat_Radif] decimal(18, 4) NULL,
    [M_Maliyat_Radif] decimal(18, 4) NULL,
    [M_Maliyat_Radif_Az] decimal(18, 4) NULL,
    [D_Avarez_Radif] decimal(18, 4) NULL,
    [M_Avarez_Radif] decimal(18, 4) NULL,
    [M_Avarez_Radif_Az] decimal(18, 4) NULL,
    [P_User_Haz_F] bit NULL DEFAULT 0,
    [P_Sh_Haz_F] bit NULL DEFAULT 0,
    [ID_tbl_TarafHesab_Haz] bigint NULL,
    [Type_TarafHesab_Haz_P] nvarchar(max) NULL,
    [Type_TarafHesab_Haz_E] nvarchar(max) NULL,
    [Code_HsMt_S2_Haz] nvarchar(max) NULL,
    [ID_tbl_F] bigint NULL,
    [Type_tbl_F] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_Haz_Fact]
(
    [ID_tbl_Haz_Fact] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Cd_Moen_Bed_Haz_Fact] nvarchar(max) NULL,
    [Cd_Tafsl_Bed_Haz_Fact] nvarchar(max) NULL,
    [Name_tbl_Hesab_Bed_Haz_Fact] nvarchar(max) NULL,
    [ID_tbl_Hesab_Bed_Haz_Fact] bigint NULL,
    [M_Haz_Fact] decimal(18, 4) NULL,
    [M_Haz_Fact_Az] decimal(18, 4) NULL,
    [D_Maliyat_Radif] decimal(18, 4) NULL,
    [M_Maliyat_Radif] decimal(18, 4) NULL,
    [M_Maliyat_Radif_Az] decimal(18, 4) NULL,
    [D_Avarez_Radif] decimal(18, 4) NULL,
    [M_Avarez_Radif] decimal(18, 4) NULL,
    [M_Avarez_Radif_Az] decimal(18, 4) NULL,
    [P_User_Haz_Fact] bit NULL DEFAULT 0,
    [P_Sh_Haz_Fact] bit NULL DEFAULT 0,
    [Cd_Moen_Bes_Haz_Fact] nvarchar(max) NULL,
    [Cd_Tafsl_Bes_Haz_Fact] nvarchar(max) NULL,
    [Name_tbl_Hesab_Bes_Haz_Fact] nvarchar(max) NULL,
    [ID_tbl_Hesab_Bes_Haz_Fact] bigint NULL,
    [Desc_Haz_Fact] nvarchar(max) NULL,
    [ID_tbl_F] bigint NULL,
    [Type_tbl_F] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_Haz_Forosh]
(
    [ID_tbl_Haz_Forosh] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Cd_Moen_DarAmad] nvarchar(max) NULL,
    [Cd_Tafsl_DarAmad] nvarchar(max) NULL,
    [Name_tbl_Hesab_DarAmad] nvarchar(max) NULL,
    [ID_tbl_Hesab_DarAmad] bigint NULL,
    [Mbg_DarAmad] decimal(18, 4) NULL,
    [Mbg_DarAmad_Az] decimal(18, 4) NULL,
    [Mbg_Maliyat_DarAmad] decimal(18, 4) NULL,
    [Mbg_Maliyat_DarAmad_Az] decimal(18, 4) NULL,
    [Darsad_Maliyat_DarAmad] decimal(18, 4) NULL,
    [P_User] bit NULL DEFAULT 0,
    [P_Sh] bit NULL DEFAULT 0,
    [Cd_Moen_Bahaye_DarAmad] nvarchar(max) NULL,
    [Cd_Tafsl_Bahaye_DarAmad] nvarchar(max) NULL,
    [Name_tbl_Hesab_Bahaye_DarAmad] nvarchar(max) NULL,
    [ID_tbl_Hesab_Bahaye_DarAmad] bigint NULL,
    [Mbg_Bahaye_DarAmad] decimal(18, 4) NULL,
    [Mbg_Bahaye_DarAmad_Az] decimal(18, 4) NULL,
    [Mbg_Maliyat_Bahaye_DarAmad] decimal(18, 4) NULL,
    [Mbg_Maliyat_Bahaye_DarAmad_Az] decimal(18, 4) NULL,
    [Darsad_Maliyat_Bahaye_DarAmad] decimal(18, 4) NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_F] bigint NULL,
    [Type_tbl_F] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_Haz_STld_Sofaresh]
(
    [ID_tbl_Haz_STld_Sofaresh] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Dc] nvarchar(max) NULL,
    [Dt] nvarchar(max) NULL,
    [ID_tbl_S1] bigint NULL,
    [ID_tbl_Send_Tld_Sofaresh] bigint NULL,
    [chkMA] bit NULL DEFAULT 0,
    [Mblg_MA] decimal(18, 4) NULL,
    [ID_tbl_Sarfasl_MA] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Trns_F_Old] bit NULL DEFAULT 0,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Hesab]
(
    [ID_tbl_Hesab] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Bank] int NULL,
    [ID_tbl_BanchBank] int NULL,
    [ID_tbl_TypeHesab] int NULL,
    [Date_Hesab] nvarchar(max) NULL,
    [Number_Hesab] nvarchar(max) NULL,
    [SH_K_Hesab] nvarchar(max) NULL,
    [Shb_Hesab] nvarchar(max) NULL,
    [NameSaheb_Hesab] nvarchar(max) NULL,
    [Alw_To_Mnus] bit NULL DEFAULT 0,
    [Desc_Hesab] nvarchar(max) NULL,
    [is_Kartkhan_Hesab] bit NULL DEFAULT 0,
    [Serial_Kartkhan_Hesab] nvarchar(max) NULL,
    [Port_Kartkhan_Hesab] nvarchar(max) NULL,
    [Parent_ID_tbl_Sarfasl] bigint NULL,
    [Code_Hesab_Sarfasl_Tafsil_Hesab] nvarchar(max) NULL,
    [Aval_Mnd] decimal(18, 4) NULL,
    [State] bit NULL DEFAULT 0,
    [ID_tbl_Users] int NULL,
    [Code_Hesab] nvarchar(max) NULL,
    [Name_Hesab] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_Hkm]
(
    [ID_tbl_Hkm] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nam_Hkm] nvarchar(max) NULL,
    [Cod_Hkm] int NULL,
    [Sat_Kar_Yek_Rz] int NULL,
    [Sat_Kar_Yek_Rz1] int NULL,
    [Sat_Kar_Yek_Rz_Kaml] decimal(18, 4) NULL,
    [Sg_Mks] int NULL,
    [Sg_Mks_Mh_D] int NULL,
    [Sg_Mks_Mh_H] int NULL,
    [Sg_Mks_Mh_M] int NULL,
    [Sg_Mks_Mh_Kaml] decimal(18, 4) NULL,
    [Zar_Ezaf_Sat] decimal(18, 4) NULL,
    [Zar_Ezaf_Kar_Tatil_Sat] decimal(18, 4) NULL,
    [Zar_Kar_Tatil_Sat] decimal(18, 4) NULL,
    [Zar_Ezaf_Tld_Sat] decimal(18, 4) NULL,
    [Zar_Ksr_Kr_Sat] decimal(18, 4) NULL,
    [Zar_Morkhs_Bed_Hog] decimal(18, 4) NULL,
    [Zar_Ghibt] decimal(18, 4) NULL,
    [Zar_Ghibt_Mohas_Bim] decimal(18, 4) NULL,
    [Zar_Mamor_Roz] decimal(18, 4) NULL,
    [Zar_Mamor_Sat] decimal(18, 4) NULL,
    [Td_Sgf_Eyd] decimal(18, 4) NULL,
    [Td_Rz_Eyd] decimal(18, 4) NULL,
    [Td_Rz_PyK] decimal(18, 4) NULL,
    [Eydi_Zar_Kar_Roz] decimal(18, 4) NULL,
    [Eydi_Zar_Morkhs_Estlj] decimal(18, 4) NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_HV]
(
    [ID_tbl_HV] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [N_HV] nvarchar(max) NULL,
    [Typ_HV] nvarchar(max) NULL,
    [ID_Typ_HV] bigint NULL,
    [ID_tbl_Anbar] int NULL,
    [ID_tbl_Taraf_T_Girande] bigint NULL,
    [Dc_HV] nvarchar(max) NULL,
    [Dt_HV] nvarchar(50) NULL,
    [Dt_C_HV] nvarchar(50) NULL,
    [Tm_C_HV] nvarchar(50) NULL,
    [J_Td_HV] decimal(18, 4) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] bigint NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_J_K]
(
    [ID_tbl_J_K] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_KH_K] bigint NULL,
    [T_KH_K] bigint NULL,
    [ID_tbl_K_ToJ] bigint NULL,
    [T_K_ToJ] bigint NULL,
    [ID_tbl_Anbar] int NULL
)
GO

CREATE TABLE [tbl_JD_Sat_Kr_Hkm]
(
    [ID_tbl_JD_Sat_Kr_Hkm] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Hkm] int NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Job]
(
    [ID_tbl_Job] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Title_Job] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_Kala]
(
    [ID_tbl_Kala] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_G_Tee] int NULL,
    [Name_Kala] nvarchar(max) NULL,
    [Code_Kala] bigint NULL,
    [Shenase_Kala] nvarchar(max) NULL,
    [Desc_Shenase_Kala] nvarchar(max) NULL,
    [BarCode_Kala] nvarchar(max) NULL,
    [BarCode_Kala2] nvarchar(max) NULL,
    [BarCode_Kala3] nvarchar(max) NULL,
    [BarCode_Kala4] nvarchar(max) NULL,
    [Alw_To_Mnus] bit NULL DEFAULT 0,
    [Darayi_Kala] int NULL,
    [T_Hadg_Kala] int NULL,
    [T_Hadks_Kala] int NULL,
    [Tp_G_F_Kala] nvarchar(max) NULL,
    [Tp_G_E_Kala] nvarchar(max) NULL,
    [Price_Kharid_Kala] decimal(18, 4) NULL,
    [Price_Forosh_Kala] decimal(18, 4) NULL,
    [Price_Kharid_Kala_Farei] decimal(18, 4) NULL,
    [Price_Forosh_Kala_Farei] decimal(18, 4) NULL,
    [D_Av_Kala] decimal(18, 4) NULL,
    [D_Ma_Kala] decimal(18, 4) NULL,
    [MO_Az_KH_Kala] bit NULL DEFAULT 0,
    [MO_Az_FO_Kala] bit NULL DEFAULT 0,
    [T_KH_S_F] bit NULL DEFAULT 0,
    [Fo_Payn_Kh_No] bit NULL DEFAULT 0,
    [D_S_Kala] nvarchar(max) NULL,
    [D_E_Kala] nvarchar(max) NULL,
    [Model_Kala] nvarchar(max) NULL,
    [Makan_Kala] nvarchar(max) NULL,
    [Sazande_Kala] nvarchar(max) NULL,
    [Fanni_Kala] nvarchar(max) NULL,
    [Descript_Kala] nvarchar(max) NULL,
    [Vz_Kala] nvarchar(max) NULL,
    [M_Grar_Kala] nvarchar(max) NULL,
    [Pic_Kala] varbinary(max) NULL,
    [ID_tbl_A_P] int NULL,
    [ID_tbl_AnbarHa] nvarchar(max) NULL,
    [Avl_Tedad_Kala] decimal(18, 4) NULL,
    [Avl_Fii_Kala] decimal(18, 4) NULL,
    [Avl_ID_tbl_Anbar] int NULL,
    [St_Kala] bit NULL DEFAULT 0,
    [ID_tbl_Users] int NULL,
    [Avl_Fi_Kala] decimal(18, 4) NULL,
    [Avl_Td_Kala] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_KalaPorsant]
(
    [ID_tbl_KalaPorsant] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Porsant] bigint NULL,
    [ID_tbl_Kala_Khedmat] bigint NULL,
    [Type_Kala_Khedmat] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_Khat_Tld]
(
    [ID_tbl_Khat_Tld] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name_Khat_Tld] nvarchar(max) NULL,
    [Maseol_Khat_Tld] nvarchar(max) NULL,
    [Dt_Khat_Tld] nvarchar(max) NULL,
    [State] bit NULL DEFAULT 0
)
GO

CREATE TABLE [tbl_Khedmat]
(
    [ID_tbl_Khedmat] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name_Khedmat] nvarchar(max) NULL,
    [Cde_Khedmat] bigint NULL,
    [Shenase_Khedmat] nvarchar(max) NULL,
    [Desc_Shenase_Khedmat] nvarchar(max) NULL,
    [Darayi_Khedmat] int NULL,
    [ID_tblVahede_Kala] int NULL,
    [P_K_Khedmat] decimal(18, 4) NULL,
    [P_F_Khedmat] decimal(18, 4) NULL,
    [IS_A_M_Khedmat] bit NULL DEFAULT 0,
    [A_Khedmat] int NULL,
    [M_Khedmat] int NULL,
    [D_M_T_Khedmat] int NULL,
    [Des_Khedmat] nvarchar(max) NULL,
    [State] bit NULL DEFAULT 0,
    [ID_tbl_Users] int NULL
)
GO

CREATE TABLE [tbl_Khod]
(
    [ID_tbl_Khod] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Cod_Khod] int NULL,
    [Nm_Khod] nvarchar(max) NULL,
    [SH_P_Khod] nvarchar(max) NULL,
    [Vz_Khod] bigint NULL,
    [Had_Vz_Er_Khod] bigint NULL,
    [Had_Haj_Er_Khod] nvarchar(max) NULL,
    [DC_Khod] nvarchar(max) NULL,
    [Name_Ranande] nvarchar(max) NULL,
    [Nationalid_Ranande] nvarchar(max) NULL,
    [Tell_Ranande] nvarchar(max) NULL,
    [Address_Ranande] nvarchar(max) NULL,
    [Control_VKodro] bit NULL DEFAULT 0,
    [State_Khod] bit NULL DEFAULT 0,
    [ID_tbl_TarafHesab] bigint NULL
)
GO

CREATE TABLE [tbl_Khrj_Ch]
(
    [ID_tbl_Khrj_Ch] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_DA] bigint NULL,
    [ID_tbl_Daryaft_Chek] bigint NULL,
    [ID_tbl_PA] bigint NULL,
    [Is_Final_Reg] bit NULL DEFAULT 0,
    [Trans_Frm_Old_Khrj_Ch] bit NULL DEFAULT 0,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [rdoEnglish_V_Ch] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_KosMostr]
(
    [ID_tbl_KosMostr] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nam_KosMostr] nvarchar(max) NULL,
    [Cod_KosMostr] int NULL,
    [rdoKosMostr1] bit NULL DEFAULT 0,
    [rdoKosMostr2] bit NULL DEFAULT 0,
    [rdoKosMostr3] bit NULL DEFAULT 0,
    [Cd_Moen_Haz_KosMostr] nvarchar(max) NULL,
    [Cd_Tafsl_Haz_KosMostr] nvarchar(max) NULL,
    [Name_tbl_Hesab_Haz_KosMostr] nvarchar(max) NULL,
    [ID_tbl_Hesab_Haz_KosMostr] bigint NULL,
    [chkMalyat_KosMostr] bit NULL DEFAULT 0,
    [chkBime_KosMostr] bit NULL DEFAULT 0,
    [chkNomayesh_Fish_KosMostr] bit NULL DEFAULT 0,
    [chkHaz_KosMostr] bit NULL DEFAULT 0,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Ksr_Ezf_Tld]
(
    [ID_tbl_Ksr_Ezf_Tld] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [N_Ksr_Ezf_Tld] bigint NULL,
    [Mh] int NULL,
    [Dt] nvarchar(max) NULL,
    [Dt_C] nvarchar(max) NULL,
    [Tm_C] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Lnk_Tbg_Sarfasl]
(
    [ID_tbl_Lnk_Tbg_Sarfasl] bigint NOT NULL PRIMARY KEY,
    [ID_tbl_Tbg_Sarfasl] bigint NULL,
    [ID_tbl] bigint NULL,
    [Type_tbl] nvarchar(max) NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Log]
(
    [ID_tbl_Log] bigint NOT NULL PRIMARY KEY,
    [Log_Description] nvarchar(max) NULL,
    [Log_Date] nvarchar(max) NULL,
    [Log_Time] nvarchar(max) NULL,
    [Computer_Name] nvarchar(max) NULL,
    [Form_Name] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL
)
GO

CREATE TABLE [tbl_Mant]
(
    [ID_tbl_Mant] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name_Mant] nvarchar(max) NULL,
    [ID_tbl_Ostan] int NULL,
    [ID_tbl_SharOstan] int NULL
)
GO

CREATE TABLE [tbl_Masraf]
(
    [ID_tbl_Masraf] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [N_Masraf] bigint NULL,
    [Cd_Moen_Masraf] nvarchar(max) NULL,
    [Cd_Tafsl_Masraf] nvarchar(max) NULL,
    [Name_tbl_Hesab_Masraf] nvarchar(max) NULL,
    [ID_tbl_Hesab_Masraf] bigint NULL,
    [Dc_Masraf] nvarchar(max) NULL,
    [Dt_Masraf] nvarchar(max) NULL,
    [Dt_C_Masraf] nvarchar(max) NULL,
    [Tm_C_Masraf] nvarchar(max) NULL,
    [ID_tbl_S1] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm]
(
    [ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl] int NULL,
    [Type_tbl] nvarchar(max) NULL,
    [ID_tbl_Sdr_Hkm] bigint NULL,
    [Mbg] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_Mbg_Mzy_Kos_In_MohHog]
(
    [ID_tbl_Mbg_Mzy_Kos_In_MohHog] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Mh] int NULL,
    [ID_tbl_Moh_Hog] bigint NULL,
    [ID_tbl_Aglm_Moh_Hog] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [ID_tbl] bigint NULL,
    [Typ_tbl] nvarchar(max) NULL,
    [Mbg] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_Mhl_Khdmt]
(
    [ID_tbl_Mhl_Khdmt] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nam_Mhl_Khdmt] nvarchar(max) NULL,
    [Cod_Mhl_Khdmt] int NULL,
    [Nu_Mhl_Khdmt] nvarchar(max) NULL,
    [Typ_K] int NULL,
    [Typ_Hog_K] int NULL,
    [RdifP_Mhl_Khdmt] nvarchar(max) NULL,
    [NamK_Mhl_Khdmt] nvarchar(max) NULL,
    [Nam_Sherkat_Mhl_Khdmt] nvarchar(max) NULL,
    [Code_Eg_Mel] nvarchar(max) NULL,
    [CodeP_Mhl_Khdmt] nvarchar(max) NULL,
    [NuP_Mhl_Khdmt] nvarchar(max) NULL,
    [Tel_Mhl_Khdmt] nvarchar(max) NULL,
    [Addres_Mhl_Khdmt] nvarchar(max) NULL,
    [St_Mhl_Khdmt] int NULL
)
GO

CREATE TABLE [tbl_Moh_Hog]
(
    [ID_tbl_Moh_Hog] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Mh] int NULL,
    [N_Moh] bigint NULL,
    [Dt] nvarchar(max) NULL,
    [Dt_C] nvarchar(max) NULL,
    [Tm_C] nvarchar(max) NULL,
    [ID_tbl_S1] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Moh_Porsant]
(
    [ID_tbl_Moh_Porsant] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nu] bigint NULL,
    [Dc] nvarchar(max) NULL,
    [Dt1] nvarchar(max) NULL,
    [Dt2] nvarchar(max) NULL,
    [chkMinus_Porsant_Bargashti] bit NULL DEFAULT 0,
    [NuSetMoh_Porsant_Bazaryab] bigint NULL,
    [ID_tbl_Porsant] bigint NULL,
    [ID_tbl_S1] bigint NULL,
    [ID_tbl_PA1] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Morakhasi]
(
    [ID_tbl_Morakhasi] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nam_Morakhasi] nvarchar(max) NULL,
    [Cod_Morakhasi] nvarchar(max) NULL,
    [Morkhs_Ba_Hog] bit NULL DEFAULT 0,
    [Type_Morakhasi] int NULL
)
GO

CREATE TABLE [tbl_Ms]
(
    [ID_tbl_Ms] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [N_Ms] bigint NULL,
    [Mh] int NULL,
    [Dt] nvarchar(max) NULL,
    [Dt_C] nvarchar(max) NULL,
    [Tm_C] nvarchar(max) NULL,
    [ID_tbl_PA1] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_MshSzman]
(
    [ID_tbl_MshSzman] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nam_MshSzman] nvarchar(max) NULL,
    [Cod_MshSzman] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_MSR]
(
    [ID_tbl_MSR] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nam_MSR] nvarchar(max) NULL,
    [ID_tbl_Ostan] int NULL,
    [ID_tbl_SharOstan] int NULL,
    [ID_tbl_Mant] int NULL
)
GO

CREATE TABLE [tbl_MzyMostr]
(
    [ID_tbl_MzyMostr] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nam_MzyMostr] nvarchar(max) NULL,
    [Cod_MzyMostr] int NULL,
    [rdoMzyMostr1] bit NULL DEFAULT 0,
    [Day_MzyMostr] int NULL,
    [Houer_MzyMostr] int NULL,
    [rdoMzyMostr2] bit NULL DEFAULT 0,
    [rdoMzyMostr3] bit NULL DEFAULT 0,
    [Cd_Moen_Haz_MzyMostr] nvarchar(max) NULL,
    [Cd_Tafsl_Haz_MzyMostr] nvarchar(max) NULL,
    [Name_tbl_Hesab_Haz_MzyMostr] nvarchar(max) NULL,
    [ID_tbl_Hesab_Haz_MzyMostr] bigint NULL,
    [Typ_MzyMostr] int NULL,
    [chkMalyat_MzyMostr] bit NULL DEFAULT 0,
    [chkBime_MzyMostr] bit NULL DEFAULT 0,
    [chkEydi_MzyMostr] bit NULL DEFAULT 0,
    [chkPayankar_MzyMostr] bit NULL DEFAULT 0,
    [chkEzefeK_MzyMostr] bit NULL DEFAULT 0,
    [chkLst_Malyat_MzyMostr] bit NULL DEFAULT 0,
    [chkLst_Bime_MzyMostr] bit NULL DEFAULT 0,
    [chkApply_Fish_MzyMostr] bit NULL DEFAULT 0,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Nbt]
(
    [ID_tbl_Nbt] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nam_Nbt] nvarchar(max) NULL,
    [Cod_Nbt] int NULL,
    [Drsd_Nbt] decimal(18, 4) NULL,
    [chkBime_Nbt] bit NULL DEFAULT 0,
    [chkLst_Bime_Nbt] bit NULL DEFAULT 0,
    [chkMalyat_Nbt] bit NULL DEFAULT 0,
    [chkLst_Malyat_Nbt] bit NULL DEFAULT 0
)
GO

CREATE TABLE [tbl_Ostan]
(
    [ID_tbl_Ostan] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name_Ostan] nvarchar(max) NULL,
    [Code_Ostan] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_P_Ch]
(
    [ID_tbl_P_Ch] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_TarafHesab] bigint NULL,
    [M_P_Ch] decimal(18, 4) NULL,
    [Dt_P_P_Ch] nvarchar(max) NULL,
    [Dt_S_P_Ch] nvarchar(max) NULL,
    [Desc_P_Ch] nvarchar(max) NULL,
    [ID_tbl_D_Ch] int NULL,
    [ID_tbl_PA] bigint NULL,
    [L_rdoPersian_V_P_Ch] nvarchar(max) NULL,
    [Is_Final_Reg] bit NULL DEFAULT 0,
    [Trans_Frm_Old_PCh] bit NULL DEFAULT 0,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_P_Ch1]
(
    [ID_tbl_P_Ch1] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [M_P_Ch] decimal(18, 4) NULL,
    [Dt_P_P_Ch] nvarchar(max) NULL,
    [Dt_S_P_Ch] nvarchar(max) NULL,
    [Desc_P_Ch] nvarchar(max) NULL,
    [ID_tbl_D_Ch] int NULL,
    [ID_tbl_PA1] bigint NULL,
    [L_rdoPersian_V_P_Ch] nvarchar(max) NULL,
    [Is_Final_Reg] bit NULL DEFAULT 0,
    [Trans_Frm_Old_PCh] bit NULL DEFAULT 0,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_P_Kh]
(
    [ID_tbl_P_Kh] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Type_tbl_F] nvarchar(max) NULL,
    [Type_Kharid] nvarchar(max) NULL,
    [N_P_Kh] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_Arz] int NULL,
    [Mbg_Arz] decimal(18, 4) NULL,
    [Tkh_N_P_Kh] decimal(18, 4) NULL,
    [Tkh_N_P_Kh_Az] decimal(18, 4) NULL,
    [Tkh_K_P_Kh] decimal(18, 4) NULL,
    [Tkh_A_P_Kh] decimal(18, 4) NULL,
    [Tkh_A_P_Kh_Az] decimal(18, 4) NULL,
    [JM_P_Kh] decimal(18, 4) NULL,
    [JM_P_Kh_Az] decimal(18, 4) NULL,
    [JAv_P_Kh] decimal(18, 4) NULL,
    [JAv_P_Kh_Az] decimal(18, 4) NULL,
    [J_Hz_P_Kh] decimal(18, 4) NULL,
    [J_Hz_P_Kh_Az] decimal(18, 4) NULL,
    [Typ_Haz] decimal(18, 4) NULL,
    [J_P_Kh] decimal(18, 4) NULL,
    [J_P_Kh_Az] decimal(18, 4) NULL,
    [J_Tedad_Asl_P_Kh] decimal(18, 4) NULL,
    [J_Tedad_Fare_P_Kh] decimal(18, 4) NULL,
    [Dsc_P_Kh] nvarchar(max) NULL,
    [MAm] decimal(18, 4) NULL,
    [Sh_Sofa] nvarchar(max) NULL,
    [Sh_R_Anb] nvarchar(max) NULL,
    [Sh_F_Taraf] nvarchar(max) NULL,
    [Dte_Sar_P_Kh] nvarchar(max) NULL,
    [Dte_P_Kh] nvarchar(max) NULL,
    [Dte_C_P_Kh] nvarchar(max) NULL,
    [Tme_C_P_Kh] nvarchar(max) NULL,
    [Controled_P_Kh] bit NULL DEFAULT 0,
    [Haz_Shekan] bit NULL DEFAULT 0,
    [ID_tbl_F_Kh] bigint NULL,
    [N_F_Kh] bigint NULL,
    [C_To_F_Kh_P] nvarchar(max) NULL,
    [IS_PR] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_PA]
(
    [ID_tbl_PA] bigint NOT NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [Typ_PA] nvarchar(max) NULL,
    [Code_HsMt_S2_PA] nvarchar(max) NULL,
    [Type_Tafsir_In_Sayer] nvarchar(max) NULL,
    [ID_tbl_Arz] int NULL,
    [Mbg_Arz] decimal(18, 4) NULL,
    [Date_PA] nvarchar(max) NULL,
    [Dt_C_PA] nvarchar(max) NULL,
    [Tm_C_PA] nvarchar(max) NULL,
    [Desc_PA] nvarchar(max) NULL,
    [M_Frm_S] decimal(18, 4) NULL,
    [M_Frm_S_Az] decimal(18, 4) NULL,
    [ID_tbl_Sandog] int NULL,
    [Dat_T_S] nvarchar(max) NULL,
    [N_R_S] nvarchar(max) NULL,
    [DC_Frm_S] nvarchar(max) NULL,
    [J_PA_Chek] decimal(18, 4) NULL,
    [J_PA_H] decimal(18, 4) NULL,
    [J_PA_H_Az] decimal(18, 4) NULL,
    [J_PA_Sayer] decimal(18, 4) NULL,
    [J_PA_Sayer_Az] decimal(18, 4) NULL,
    [J_PA] decimal(18, 4) NULL,
    [J_PA_Az] decimal(18, 4) NULL,
    [Use_AvalD] bit NULL DEFAULT 0,
    [C_B_frm] nvarchar(max) NULL,
    [ID_tbl_S1] bigint NULL,
    [Trans_Frm_Old_PA] bit NULL DEFAULT 0,
    [ID_tbl_SalMaly] int NOT NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL,
    PRIMARY KEY ([ID_tbl_PA], [ID_tbl_SalMaly])
)
GO

CREATE TABLE [tbl_PA1]
(
    [ID_tbl_PA1] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [N_PA1] bigint NULL,
    [Date_PA] nvarchar(max) NULL,
    [Dt_C_PA] nvarchar(max) NULL,
    [Tm_C_PA] nvarchar(max) NULL,
    [Desc_PA] nvarchar(max) NULL,
    [M_Frm_S] decimal(18, 4) NULL,
    [ID_tbl_Sandog] int NULL,
    [Dat_T_S] nvarchar(max) NULL,
    [N_R_S] nvarchar(max) NULL,
    [DC_Frm_S] nvarchar(max) NULL,
    [J_PA_Chek] decimal(18, 4) NULL,
    [J_PA_H] decimal(18, 4) NULL,
    [J_PA] decimal(18, 4) NULL,
    [Use_AvalD] bit NULL DEFAULT 0,
    [C_B_frm] nvarchar(max) NULL,
    [ID_tbl_S1] bigint NULL,
    [Trans_Frm_Old_PA] bit NULL DEFAULT 0,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_PA_H]
(
    [ID_tbl_PA_H] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PA_NH] nvarchar(max) NULL,
    [Mablag_PA_H] decimal(18, 4) NULL,
    [Mablag_PA_H_Az] decimal(18, 4) NULL,
    [Karmozd_PA_H] decimal(18, 4) NULL,
    [DBank_PA_H] nvarchar(max) NULL,
    [DC_PA_H] nvarchar(max) NULL,
    [ID_tbl_Hesab] int NULL,
    [ID_tbl_PA] bigint NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_PA_H1]
(
    [ID_tbl_PA_H1] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PA_NH] nvarchar(max) NULL,
    [Mablag_PA_H] decimal(18, 4) NULL,
    [Karmozd_PA_H] decimal(18, 4) NULL,
    [DBank_PA_H] nvarchar(max) NULL,
    [DC_PA_H] nvarchar(max) NULL,
    [ID_tbl_Hesab] int NULL,
    [ID_tbl_PA1] bigint NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_PA_Sayer]
(
    [ID_tbl_PA_Sayer] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code_Hst_S2_PA_Sayer] nvarchar(max) NULL,
    [Code_HsMt_S2_PA_Sayer] nvarchar(max) NULL,
    [Name_tbl_Self_Hesab_S2_PA_Sayer] nvarchar(max) NULL,
    [ID_tbl_Self_Hesab_S2_PA_Sayer] bigint NULL,
    [Desc_S2_PA_Sayer] nvarchar(max) NULL,
    [Mblg_S2_PA_Sayer] decimal(18, 4) NULL,
    [Mblg_S2_PA_Sayer_Az] decimal(18, 4) NULL,
    [ID_tbl_PA] bigint NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_PA_Sayer1]
(
    [ID_tbl_PA_Sayer1] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code_Hst_S2_PA_Sayer] nvarchar(max) NULL,
    [Code_HsMt_S2_PA_Sayer] nvarchar(max) NULL,
    [Name_tbl_Self_Hesab_S2_PA_Sayer] nvarchar(max) NULL,
    [ID_tbl_Self_Hesab_S2_PA_Sayer] bigint NULL,
    [Desc_S2_PA_Sayer] nvarchar(max) NULL,
    [Mblg_S2_PA_Sayer] decimal(18, 4) NULL,
    [ID_tbl_PA1] bigint NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_Pardakht_Hog]
(
    [ID_tbl_Pardakht_Hog] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [N_Pardakht_Hog] bigint NULL,
    [rdo1] bit NULL DEFAULT 0,
    [rdo2] bit NULL DEFAULT 0,
    [Mh] int NULL,
    [Dt] nvarchar(max) NULL,
    [DC] nvarchar(max) NULL,
    [ID_tbl_VSzman] int NULL,
    [ID_tbl_Mhl_Khdmt] int NULL,
    [Type_Pardakht] int NULL,
    [Dt_C] nvarchar(max) NULL,
    [Tm_C] nvarchar(max) NULL,
    [ID_tbl_PA1] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Partner_Branch]
(
    [ID_tbl_Partner_Branch] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_TarafHesab] bigint NULL,
    [Name_Branch] nvarchar(max) NULL,
    [Name_responsible] nvarchar(max) NULL,
    [State_Branch] bit NULL DEFAULT 0,
    [Fax] nvarchar(max) NULL,
    [Email] nvarchar(max) NULL,
    [ID_tbl_Ostan] int NULL,
    [ID_tbl_SharOstan] int NULL,
    [CodePosti] nvarchar(max) NULL,
    [Tell] nvarchar(max) NULL,
    [Address] nvarchar(max) NULL,
    [Location_Branch] nvarchar(max) NULL,
    [ID_tbl_Users] int NULL
)
GO

CREATE TABLE [tbl_PF]
(
    [ID_tbl_PF] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Type_tbl_F] nvarchar(max) NULL,
    [Type_Forosh] nvarchar(max) NULL,
    [N_PF] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_Partner_Branch] bigint NULL,
    [ID_tbl_Bzy] bigint NULL,
    [ID_tbl_Arz] int NULL,
    [Mbg_Arz] decimal(18, 4) NULL,
    [Tkh_N_PF] decimal(18, 4) NULL,
    [Tkh_N_PF_Az] decimal(18, 4) NULL,
    [Tkh_K_PF] decimal(18, 4) NULL,
    [Tkh_A_PF] decimal(18, 4) NULL,
    [Tkh_A_PF_Az] decimal(18, 4) NULL,
    [JM_PF] decimal(18, 4) NULL,
    [JM_PF_Az] decimal(18, 4) NULL,
    [JAv_PF] decimal(18, 4) NULL,
    [JAv_PF_Az] decimal(18, 4) NULL,
    [J_Hz_PF] decimal(18, 4) NULL,
    [J_Hz_PF_Az] decimal(18, 4) NULL,
    [Typ_Haz] int NULL,
    [J_PF] decimal(18, 4) NULL,
    [J_PF_Az] decimal(18, 4) NULL,
    [J_Tedad_Asl_PF] decimal(18, 4) NULL,
    [J_Tedad_Fare_PF] decimal(18, 4) NULL,
    [Dc_PF] nvarchar(max) NULL,
    [Pf_F] decimal(18, 4) NULL,
    [Prsnt_Bzy] decimal(18, 4) NULL,
    [Pdsh_Bzy] decimal(18, 4) NULL,
    [Sh_Sofa] nvarchar(max) NULL,
    [Sh_R_Anb] nvarchar(max) NULL,
    [Sh_F_Taraf] nvarchar(max) NULL,
    [Dt_Sar_PF] nvarchar(max) NULL,
    [Dt_PF] nvarchar(max) NULL,
    [Dt_C_PF] nvarchar(max) NULL,
    [Tm_C_PF] nvarchar(max) NULL,
    [Conred_PF] bit NULL DEFAULT 0,
    [Haz_Shekan] bit NULL DEFAULT 0,
    [ID_tbl_FF] bigint NULL,
    [N_F] bigint NULL,
    [C_To_F_P] nvarchar(max) NULL,
    [IS_PR] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL,
    [ID_tbl_S1] bigint NULL
)
GO

CREATE TABLE [tbl_PFF_KHed]
(
    [ID_tbl_PFF_KHed] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_FF_KHed] bigint NULL,
    [Type_tbl_F] nvarchar(max) NULL,
    [N_PFF_KHed] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [CoeBranch_TarafHesab] nvarchar(max) NULL,
    [ID_tbl_TarafHesab_Moj] bigint NULL,
    [Pors_Mbg] decimal(18, 4) NULL,
    [rdo1] bit NULL DEFAULT 0,
    [rdo2] bit NULL DEFAULT 0,
    [Tkh_N_PFF_KHed] decimal(18, 4) NULL,
    [Tkh_K_PFF_KHed] decimal(18, 4) NULL,
    [Tkh_A_PFF_KHed] decimal(18, 4) NULL,
    [JM_PFF_KHed] decimal(18, 4) NULL,
    [JAv_PFF_KHed] decimal(18, 4) NULL,
    [J_Hz_PFF_KHed] decimal(18, 4) NULL,
    [J_PFF_KHed] decimal(18, 4) NULL,
    [BG_PFF_KHed] decimal(18, 4) NULL,
    [J_Tedad_Asli_PFF_KHed] bigint NULL,
    [J_Tedad_Farei_PFF_KHed] bigint NULL,
    [Dc_PFF_KHed] nvarchar(max) NULL,
    [Dt_PFF_KHed] nvarchar(max) NULL,
    [Dt_C_PFF_KHed] nvarchar(max) NULL,
    [Tm_C_PFF_KHed] nvarchar(max) NULL,
    [Conred_PFF_KHed] bit NULL DEFAULT 0,
    [IS_PR] nvarchar(max) NULL,
    [Number_Garardad] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL,
    [ID_tbl_Bzy] bigint NULL,
    [Prsnt_Bzy] decimal(18, 4) NULL,
    [Pdsh_Bzy] decimal(18, 4) NULL
)
GO

CREATE TABLE [tbl_Porsant]
(
    [ID_tbl_Porsant] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [NuPorsant] bigint NULL,
    [NaPorsant] nvarchar(max) NULL,
    [Dt1Porsant] nvarchar(max) NULL,
    [Dt2Porsant] nvarchar(max) NULL,
    [TypeFactor] int NULL,
    [TypeMohasebe_TedMbg_KalaForosh] int NULL,
    [TypeMohasebe_DarsadMbg_Porsant] int NULL,
    [TypeMohasebe_SadePelekani_Porsant] int NULL,
    [TypeMohasebe_TedMbg_FactorForosh] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Pricing]
(
    [ID_tbl_Pricing] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_SalMaly] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL,
    [Number_Pricing] int NULL,
    [ID_tbl_Group_TF] int NULL,
    [Date_Pricing] nvarchar(max) NULL,
    [Dc_Pricing] nvarchar(max) NULL,
    [Dt_C_Pricing] nvarchar(max) NULL,
    [Tm_C_Pricing] nvarchar(max) NULL,
    [ID_tbl_Users] bigint NULL
)
GO

CREATE TABLE [tbl_Pyk]
(
    [ID_tbl_Pyk] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Mh] int NULL,
    [ID_tbl_SalMaly] int NULL,
    [N_Pyk] int NULL,
    [ID_tbl_Users] int NULL,
    [ID_tbl_PA1] bigint NULL,
    [rdoZkh] bit NULL,
    [rdoPA] bit NULL,
    [Dt] nvarchar(max) NULL,
    [Dt_C] nvarchar(max) NULL,
    [Tm_C] nvarchar(max) NULL,
    [ID_tbl_S1] bigint NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_ReC_Bah]
(
    [ID_tbl_ReC_Bah] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Type_ReC_Bah] nvarchar(max) NULL,
    [Begin_Date] nvarchar(max) NULL,
    [End_Date] nvarchar(max) NULL,
    [Dt_C] nvarchar(max) NULL,
    [Tm_C] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] bigint NULL
)
GO

CREATE TABLE [tbl_Reminder]
(
    [ID_tbl_Reminder] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [R_Title] nvarchar(max) NULL,
    [R_Descript] nvarchar(max) NULL,
    [R_Repeat] nvarchar(max) NULL,
    [R_Repeat_Descript] nvarchar(max) NULL,
    [R_WeekDay] nvarchar(max) NULL,
    [R_MonthDay] nvarchar(max) NULL,
    [R_Date] nvarchar(max) NULL,
    [R_Hour] nvarchar(max) NULL,
    [R_Minute] nvarchar(max) NULL,
    [R_State] nvarchar(max) NULL,
    [R_Showed] nvarchar(max) NULL,
    [ID_tbl_Users] int NULL
)
GO

CREATE TABLE [tbl_Riz_PA1]
(
    [ID_tbl_Riz_PA1] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code_Hst_Riz_PA1] nvarchar(max) NULL,
    [Code_HsMt_Riz_PA1] nvarchar(max) NULL,
    [Name_tbl_Self_Hesab_Riz_PA1] nvarchar(max) NULL,
    [ID_tbl_Self_Hesab_Riz_PA1] bigint NULL,
    [Mbg] decimal(18, 4) NULL,
    [ID_tbl_PA1] bigint NULL,
    [Trns_F_Old] bit NULL DEFAULT 0
)
GO

CREATE TABLE [tbl_Rsd]
(
    [ID_tbl_Rsd] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [N_Rsd] nvarchar(max) NULL,
    [Typ_Rsd] nvarchar(max) NULL,
    [ID_Typ_Rsd] bigint NULL,
    [ID_tbl_Anbar] int NULL,
    [ID_tbl_Taraf_T_Dahande] bigint NULL,
    [ID_tbl_Khod_Hml_Konande] bigint NULL,
    [Dc_Rsd] nvarchar(max) NULL,
    [Dt_Rsd] nvarchar(50) NULL,
    [Dt_C_Rsd] nvarchar(50) NULL,
    [Tm_C_Rsd] nvarchar(50) NULL,
    [J_Td_Rsd] decimal(18, 4) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Rsht]
(
    [ID_tbl_Rsht] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nam_Rsht] nvarchar(max) NULL,
    [Cod_Rsht] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_S1]
(
    [ID_tbl_S1] bigint NOT NULL,
    [Number_S1] bigint NULL,
    [Date_S1] nvarchar(max) NULL,
    [Time_S1] nvarchar(max) NULL,
    [Desc_S1] nvarchar(max) NULL,
    [Type_S1] nvarchar(max) NULL,
    [Type_ES1] nvarchar(max) NULL,
    [Vazyat_S1] nvarchar(max) NULL,
    [J_S1] decimal(18, 4) NULL,
    [Date_C_S1] nvarchar(max) NULL,
    [Time_C_S1] nvarchar(max) NULL,
    [Comb_S1] bit NULL DEFAULT 0,
    [ID_tbl_SalMaly] int NOT NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL,
    PRIMARY KEY ([ID_tbl_S1], [ID_tbl_SalMaly])
)
GO

CREATE TABLE [tbl_S2]
(
    [ID_tbl_S2] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_S1] bigint NULL,
    [Created_By_Tb_I_S2] bigint NULL,
    [Name_Hst_S2] nvarchar(max) NULL,
    [Code_Hst_S2] nvarchar(max) NULL,
    [Name_HsMt_S2] nvarchar(max) NULL,
    [Code_HsMt_S2] nvarchar(max) NULL,
    [Code_HsKt_S2] nvarchar(max) NULL,
    [Code_HsGt_S2] nvarchar(max) NULL,
    [Name_tbl_Self_Hesab_S2] nvarchar(max) NULL,
    [ID_tbl_Self_Hesab_S2] bigint NULL,
    [Desc_S2] nvarchar(max) NULL,
    [Bedehkar_S2] decimal(18, 4) NULL,
    [Bestankar_S2] decimal(18, 4) NULL,
    [ID_tbl_Arz1] int NULL,
    [Mbg_Arz1] decimal(18, 4) NULL,
    [Tmbg] decimal(18, 4) NULL,
    [ID_tbl_Arz_Mabna] int NULL,
    [Mbg_Arz_Mabna] decimal(18, 4) NULL,
    [Mbg_Arz_Riyal] decimal(18, 4) NULL,
    [Create_By_Frm_P_s2] nvarchar(max) NULL,
    [Created_By_Tb_N_S2] nvarchar(max) NULL,
    [Comb_S2] bit NULL DEFAULT 0,
    [Trans_Frm_Old_V_Ch] bit NULL DEFAULT 0,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_SA]
(
    [ID_tbl_SA] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_TarafHesab] bigint NULL,
    [N_Taraf_SA] nvarchar(max) NULL,
    [D_Sod_SA] int NULL,
    [Code_Hesab_Sarfasl_Moein_SA] nvarchar(max) NULL,
    [Code_Hesab_Sarfasl_Tafsil_SA] nvarchar(max) NULL,
    [Aval_Mnd] decimal(18, 4) NULL,
    [Aval_Type_Mnd] nvarchar(max) NULL,
    [ID_tbl_Users] int NULL
)
GO

CREATE TABLE [tbl_Sabt_Karkard]
(
    [ID_tbl_Sabt_Karkard] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [N_Sabt_Karkard] bigint NULL,
    [Dt] nvarchar(max) NULL,
    [Mh] int NULL,
    [Dt_C] nvarchar(max) NULL,
    [Tm_C] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_SalMaly]
(
    [ID_tbl_SalMaly] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Title_SalMaly] nvarchar(max) NULL,
    [BeginDate_SalMaly] nvarchar(max) NULL,
    [EndDate_SalMaly] nvarchar(max) NULL,
    [ID_tbl_SalMaly_Set_To_Start_Software] int NULL,
    [ID_tbl_Users] int NULL
)
GO

CREATE TABLE [tbl_Samane_Moadayan]
(
    [ID_tbl_Samane_Moadayan] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [State_Sorathesab] nvarchar(max) NULL,
    [Date_Send] nvarchar(50) NULL,
    [Time_Send] nvarchar(50) NULL,
    [Type_Sorathesab] nvarchar(max) NULL,
    [Subject_Sorathesab] nvarchar(max) NULL,
    [Sstid] nvarchar(max) NULL,
    [Sstid1] nvarchar(max) NULL,
    [Uid] nvarchar(max) NULL,
    [ReferenceNumber] nvarchar(max) NULL,
    [inno] nvarchar(max) NULL,
    [TypeSend_MySelf_Sam] nvarchar(max) NULL,
    [Type_Tasviye] nvarchar(max) NULL,
    [Olgo] nvarchar(max) NULL,
    [ID_tbl_F] bigint NULL,
    [Type_tbl_F] nvarchar(max) NULL,
    [ID_tbl_Users] int NULL,
    [ID_tbl_SalMaly] int NULL
)
GO

CREATE TABLE [tbl_San]
(
    [ID_tbl_San] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DC] nvarchar(max) NULL,
    [Dt] nvarchar(max) NULL,
    [Dt_C] nvarchar(max) NULL,
    [Tm_C] nvarchar(max) NULL,
    [ID_tbl_S1] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Sandog]
(
    [ID_tbl_Sandog] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name_Sandog] nvarchar(max) NULL,
    [Alw_To_Mnus] bit NULL DEFAULT 0,
    [DateCreate_Sandog] nvarchar(max) NULL,
    [Code_Hesab_Sarfasl_Moein_Sandog] nvarchar(max) NULL,
    [Code_Hesab_Sarfasl_Tafsil_Sandog] nvarchar(max) NULL,
    [Aval_Mnd] decimal(18, 4) NULL,
    [D_F_Sndg] bit NULL DEFAULT 0,
    [State] bit NULL DEFAULT 0,
    [ID_tbl_Users] int NULL
)
GO

CREATE TABLE [tbl_Sarbar_Tld]
(
    [ID_tbl_Sarbar_Tld] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Cd_Moen_Sarbar] nvarchar(max) NULL,
    [Cd_Tafsl_Sarbar] nvarchar(max) NULL,
    [Name_tbl_Hesab_Sarbar] nvarchar(max) NULL,
    [ID_tbl_Hesab_Sarbar] bigint NULL,
    [ID_tbl_Formol_Tld] int NULL,
    [Dt_Sarbar_Tld] nvarchar(max) NULL,
    [St_Sarbar_Tld] bit NULL DEFAULT 0,
    [Mblg_Dastmozd_Tld] decimal(18, 4) NULL,
    [Rate1] decimal(18, 4) NULL,
    [Rate2] decimal(18, 4) NULL,
    [Rate3] decimal(18, 4) NULL,
    [Rate4] decimal(18, 4) NULL,
    [Dt_C_Sarbar_Tld] nvarchar(max) NULL,
    [Tm_C_Sarbar_Tld] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Sarfasl]
(
    [ID_tbl_Sarfasl] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name_Hesab_Sarfasl] nvarchar(max) NULL,
    [Tafsir_Pazir] bit NULL DEFAULT 0,
    [Code_Hesab_Sarfasl] nvarchar(max) NULL,
    [Mahiyat_Hesab_Sarfasl] nvarchar(max) NULL,
    [Code_Level_Sarfasl] int NULL,
    [Code_Parent_Sarfasl] nvarchar(max) NULL,
    [chkArz] bit NULL DEFAULT 0,
    [ID_tbl_Tbg_Sarfasl] int NULL,
    [Code_Self_Hesab_Sarfasl] nvarchar(max) NULL,
    [User_Allow_ToDelete] bit NULL
)
GO

CREATE TABLE [Tbl_SavabegKary_TarafHesab]
(
    [Id_Tbl_SavabegKary_TarafHesab] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SavabegKary_Begin_Date_TarafHesab] nvarchar(max) NULL,
    [SavabegKary_End_Date_TarafHesab] nvarchar(max) NULL,
    [SavabegKary_Totall_Days_TarafHesab] int NULL,
    [SavabegKaryk_Makan_TarafHesab] nvarchar(max) NULL,
    [SavabegKary_Semat_TarafHesab] nvarchar(max) NULL,
    [ID_tbl_TarafHesab] bigint NULL
)
GO

CREATE TABLE [tbl_SayerTafsil]
(
    [ID_tbl_SayerTafsil] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name_SayerTafsil] nvarchar(max) NULL,
    [Code_SayerTafsil] nvarchar(max) NULL,
    [State] bit NULL DEFAULT 0,
    [ID_tbl_Users] int NULL
)
GO

CREATE TABLE [tbl_Schedules_Backup]
(
    [ID_tbl_Schedules_Backup] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Users] int NULL,
    [Dt_C] nvarchar(max) NULL,
    [Tm_C] nvarchar(max) NULL,
    [rdoEver_Day] bit NULL DEFAULT 0,
    [Hour_Ever_Day] nvarchar(50) NULL,
    [minute_Ever_Day] nvarchar(50) NULL,
    [second_Ever_Day] nvarchar(50) NULL,
    [rdoEver_Hour] bit NULL DEFAULT 0,
    [Hour_Ever_Hour] nvarchar(50) NULL,
    [minute_Ever_Hour] nvarchar(50) NULL,
    [second_Ever_Hour] nvarchar(50) NULL,
    [Tekrar_Ever_Hour] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Sdr_Hkm]
(
    [ID_tbl_Sdr_Hkm] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [N_Sdr_Hkm] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_Hkm] int NULL,
    [ID_tbl_Mhl_Khdmt] int NULL,
    [ID_tbl_VSzman] int NULL,
    [ID_tbl_MshSzman] int NULL,
    [Type_Estekhdam] int NULL,
    [Type_Gard] int NULL,
    [Grp] int NULL,
    [Pye] int NULL,
    [Dt_Sdr] nvarchar(max) NULL,
    [Dt_RSdr] nvarchar(max) NULL,
    [Dt_ESdr] nvarchar(max) NULL,
    [Dt_BSdr] nvarchar(max) NULL,
    [Dt_TSdr] nvarchar(max) NULL,
    [MblgHog_P_Roz] decimal(18, 4) NULL,
    [Mblg_PMorkhsi_Roz] decimal(18, 4) NULL,
    [Mblg_PGhybt_Roz] decimal(18, 4) NULL,
    [Mblg_PMamor_Roz] decimal(18, 4) NULL,
    [Mblg_PEzaf_Sat] decimal(18, 4) NULL,
    [Mblg_PEzaf_Kar_Tatil_Sat] decimal(18, 4) NULL,
    [Mblg_PKar_Tatil_Sat] decimal(18, 4) NULL,
    [Hog_P_Sat] decimal(18, 4) NULL,
    [Mblg_PTakh_Sat] decimal(18, 4) NULL,
    [Mblg_PKasr_Sat] decimal(18, 4) NULL,
    [Mblg_PMamor_Sat] decimal(18, 4) NULL,
    [Mblg_PEzaf_Tld_Sat] decimal(18, 4) NULL,
    [Type_Vorod_Khoroj] int NULL,
    [ID_tbl_Bime] int NULL,
    [Type_Bime_Darayi] int NULL,
    [chkBime_Mzy] bit NULL DEFAULT 0,
    [Hog_PRoz_Bime] decimal(18, 4) NULL,
    [Type_Malyat] int NULL,
    [D_Mlyat] decimal(18, 4) NULL,
    [D_Moaf] decimal(18, 4) NULL,
    [rdoMala_Ba_Karkard] bit NULL DEFAULT 0,
    [rdoMala_Ba_Karkard_Bim] bit NULL DEFAULT 0,
    [Moaf_DMal_Mzy_GMzy] decimal(18, 4) NULL,
    [Moaf_MMal_Mzy_GMzy] decimal(18, 4) NULL,
    [chkEzaf_K_B] bit NULL DEFAULT 0,
    [chkEzaf_T_B] bit NULL DEFAULT 0,
    [chkEzaf_M_B] bit NULL DEFAULT 0,
    [chkEzaf_K_M] bit NULL DEFAULT 0,
    [chkEzaf_T_M] bit NULL DEFAULT 0,
    [chkM_M] bit NULL DEFAULT 0,
    [Mbg_M_M] decimal(18, 4) NULL,
    [Type_Zakh_Mablag] int NULL,
    [Zakh_Mablag1] decimal(18, 4) NULL,
    [Zakh_Mablag2] decimal(18, 4) NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Send_Tld]
(
    [ID_tbl_Send_Tld] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Number_Send_Tld] bigint NULL,
    [ID_tbl_Formol_Tld] int NULL,
    [ID_tbl_Sarbar_Tld] int NULL,
    [Mablag_Sarbar] decimal(18, 4) NULL,
    [ID_tbl_S1] bigint NULL,
    [ID_tbl_Khat_Tld] int NULL,
    [Dt_Send_Tld] nvarchar(max) NULL,
    [Dc_Send_Tld] nvarchar(max) NULL,
    [Tedad_Send_Tld] decimal(18, 4) NULL,
    [Dt_C_Send_Tld] nvarchar(max) NULL,
    [Tm_C_Send_Tld] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Trns_F_Old] bit NULL DEFAULT 0,
    [Mbg_Old_Bah] decimal(18, 4) NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Send_Tld_Sofaresh]
(
    [ID_tbl_Send_Tld_Sofaresh] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Number_Send_Tld_Sofaresh] bigint NULL,
    [ID_tbl_Tld_Prj] bigint NULL,
    [ID_tbl_Kala_Product] bigint NULL,
    [ID_tbl_S1] bigint NULL,
    [ID_tbl_Khat_Tld] int NULL,
    [Dt_Begin] nvarchar(max) NULL,
    [Dt_End] nvarchar(max) NULL,
    [Dc_Send_Tld_Sofaresh] nvarchar(max) NULL,
    [Tedad_Send_Tld_Sofaresh] decimal(18, 4) NULL,
    [Mblg_Haz] decimal(18, 4) NULL,
    [Dt_C_Send_Tld_Sofaresh] nvarchar(max) NULL,
    [Tm_C_Send_Tld_Sofaresh] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Trns_F_Old] bit NULL DEFAULT 0,
    [Mbg_Old_Bah] decimal(18, 4) NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_SendSms]
(
    [ID_tbl_SendSms] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Users] int NULL,
    [ID_tbl_WebService] int NULL,
    [Matn] nvarchar(max) NULL,
    [Dt] nvarchar(max) NULL,
    [Tm] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_SetMoh_Porsant_Bazaryab]
(
    [NuSetMoh_Porsant_Bazaryab] bigint NULL,
    [DtSetMoh_Porsant_Bazaryab] nvarchar(max) NULL,
    [ID_tbl_Porsant] bigint NULL,
    [ID_tbl_Bzy] bigint NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Settings]
(
    [ID_tbl_Settings] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Tem] nvarchar(max) NULL,
    [Language] nvarchar(max) NULL,
    [Calender] nvarchar(max) NULL,
    [chkChangeKeyboard] bit NULL DEFAULT 0,
    [chkChange_Background_Image] bit NULL DEFAULT 0,
    [Background_Image_Path] nvarchar(max) NULL,
    [chkPassword_requirement] bit NULL DEFAULT 0,
    [chkBackup_Warining] bit NULL DEFAULT 0,
    [Backup_Warning_Day] int NULL,
    [chkOwgat] bit NULL DEFAULT 0,
    [Default_Backup_Path] nvarchar(max) NULL,
    [chkSarresid_DChek_Warning] bit NULL DEFAULT 0,
    [Sarresid_DChek_Warning_Day] int NULL,
    [chkSarresid_PChek_Warning] bit NULL DEFAULT 0,
    [Sarresid_PChek_Warning_Day] int NULL,
    [chkSarresid_GestD_Warning] bit NULL DEFAULT 0,
    [Sarresid_GestD_Warning_Day] int NULL,
    [chkSarresid_GestP_Warning] bit NULL DEFAULT 0,
    [Sarresid_GestP_Warning_Day] int NULL,
    [chkPayanSal_Warning] bit NULL DEFAULT 0,
    [PayanSal_Warning_Day] int NULL,
    [chkTagdom_Takhor_Snd] bit NULL DEFAULT 0,
    [chkTld_Cd_SayerTafsil] bit NULL DEFAULT 0,
    [chkShow_Profit_Factor] bit NULL DEFAULT 0,
    [chkPrint_Profit_Factor] bit NULL DEFAULT 0,
    [chkShow_Pors_Bzy] bit NULL DEFAULT 0,
    [chkRepeat_Kala_In_Factor] bit NULL DEFAULT 0,
    [chkEditable_Sended_Factor] bit NULL DEFAULT 0,
    [chkAlarm_Factor_Forosh_PNashode] bit NULL DEFAULT 0,
    [Day_Alarm_Factor_Forosh_PNashode] int NULL,
    [chkAlarm_Factor_Kharid_PNashode] bit NULL DEFAULT 0,
    [Day_Alarm_Factor_Kharid_PNashode] int NULL,
    [chkSrt_Fact] bit NULL DEFAULT 0,
    [chkPrind_Desc1_Factor] bit NULL DEFAULT 0,
    [Prind_Desc1_Factor] nvarchar(max) NULL,
    [chkPrind_Desc2_Factor] bit NULL DEFAULT 0,
    [Prind_Desc2_Factor] nvarchar(max) NULL,
    [chkT_Hadg_Kala] bit NULL DEFAULT 0,
    [chkT_Hadks_Kala] bit NULL DEFAULT 0,
    [chkMnd_Kala_From_Rasid_Havale] bit NULL DEFAULT 0,
    [chkApply_Jayeze_Kala_InFactor] bit NULL DEFAULT 0,
    [chkTld_Cd_Kala] bit NULL DEFAULT 0,
    [chkPrint_Date] bit NULL DEFAULT 0,
    [chkPrint_NumberPage] bit NULL DEFAULT 0,
    [chkPrint_All_Mande_Tarafhesab] bit NULL DEFAULT 0,
    [chkPrint_Befor_Mande_Tarafhesab] bit NULL DEFAULT 0,
    [chkPrint_Atf_Sanad] bit NULL DEFAULT 0,
    [chkPrint_Asnad_BeTartib_Bedon_Fasele] bit NULL DEFAULT 0,
    [chkPrint_Majzi] bit NULL DEFAULT 0,
    [Last_Backup_Date] nvarchar(max) NULL,
    [Last_Date_Login_User] nvarchar(max) NULL,
    [Last_Dt1] nvarchar(max) NULL,
    [ID_tbl_Users] int NULL,
    [chkPrint_Ostan_Tarafhesab] bit NULL DEFAULT 0,
    [chkPrint_Farei] bit NULL DEFAULT 0,
    [chkEdit_Prints] bit NULL DEFAULT 0,
    [chkAutoPrint] bit NULL DEFAULT 0,
    [CmbPrint_FF] int NULL,
    [CmbPrint_FF_Khed] int NULL,
    [Cd_Moen_Ksr_Anb] nvarchar(max) NULL,
    [Cd_Tafsl_Ksr_Anb] nvarchar(max) NULL,
    [Name_tbl_Hesab_Ksr_Anb] nvarchar(max) NULL,
    [ID_tbl_Hesab_Ksr_Anb] bigint NULL,
    [Cd_Moen_Ez_Anb] nvarchar(max) NULL,
    [Cd_Tafsl_Ez_Anb] nvarchar(max) NULL,
    [Name_tbl_Hesab_Ez_Anb] nvarchar(max) NULL,
    [ID_tbl_Hesab_Ez_Anb] bigint NULL,
    [Cd_Moen_E_Anb] nvarchar(max) NULL,
    [Cd_Tafsl_E_Anb] nvarchar(max) NULL,
    [Name_tbl_Hesab_E_Anb] nvarchar(max) NULL,
    [ID_tbl_Hesab_E_Anb] bigint NULL,
    [Cd_Moen_Hesab_DrAmad_Khed] nvarchar(max) NULL,
    [Cd_Tafsl_Hesab_DrAmad_Khed] nvarchar(max) NULL,
    [Name_tbl_Hesab_DrAmad_Khed] nvarchar(max) NULL,
    [ID_tbl_Hesab_DrAmad_Khed] bigint NULL,
    [Cd_Moen_Hesab_Mal_Khed] nvarchar(max) NULL,
    [Cd_Tafsl_Hesab_Mal_Khed] nvarchar(max) NULL,
    [Name_tbl_Hesab_Mal_Khed] nvarchar(max) NULL,
    [ID_tbl_Hesab_Mal_Khed] bigint NULL,
    [Cd_Moen_Hesab_Av_Khed] nvarchar(max) NULL,
    [Cd_Tafsl_Hesab_Av_Khed] nvarchar(max) NULL,
    [Name_tbl_Hesab_Av_Khed] nvarchar(max) NULL,
    [ID_tbl_Hesab_Av_Khed] bigint NULL,
    [Cd_Moen_Hesab_Tkhf_Khed] nvarchar(max) NULL,
    [Cd_Tafsl_Hesab_Tkhf_Khed] nvarchar(max) NULL,
    [Name_tbl_Hesab_Tkhf_Khed] nvarchar(max) NULL,
    [ID_tbl_Hesab_Tkhf_Khed] bigint NULL,
    [Cd_Moen_Hesab_PorsMoj_Khed] nvarchar(max) NULL,
    [Cd_Tafsl_Hesab_PorsMoj_Khed] nvarchar(max) NULL,
    [Name_tbl_Hesab_PorsMoj_Khed] nvarchar(max) NULL,
    [ID_tbl_Hesab_PorsMoj_Khed] bigint NULL,
    [Cd_Moen_Hesab_PorsBzy_Khed] nvarchar(max) NULL,
    [Cd_Tafsl_Hesab_PorsBzy_Khed] nvarchar(max) NULL,
    [Name_tbl_Hesab_PorsBzy_Khed] nvarchar(max) NULL,
    [ID_tbl_Hesab_PorsBzy_Khed] bigint NULL,
    [Cd_Moen_Hesab_Bargasht_Khed] nvarchar(max) NULL,
    [Cd_Tafsl_Hesab_Bargasht_Khed] nvarchar(max) NULL,
    [Name_tbl_Hesab_Bargasht_Khed] nvarchar(max) NULL,
    [ID_tbl_Hesab_Bargasht_Khed] bigint NULL,
    [chkTld_Cd_Khed] bit NULL DEFAULT 0,
    [chkSbt_Snd_Pors_Khed] bit NULL DEFAULT 0,
    [Cd_Moen_Mal_Kh_D] nvarchar(max) NULL,
    [Cd_Tafsl_Mal_Kh_D] nvarchar(max) NULL,
    [Name_tbl_Hesab_Mal_Kh_D] nvarchar(max) NULL,
    [ID_tbl_Hesab_Mal_Kh_D] bigint NULL,
    [Cd_Moen_AV_Kh_D] nvarchar(max) NULL,
    [Cd_Tafsl_AV_Kh_D] nvarchar(max) NULL,
    [Name_tbl_Hesab_AV_Kh_D] nvarchar(max) NULL,
    [ID_tbl_Hesab_AV_Kh_D] bigint NULL,
    [Cd_Moen_Tkh_Kh_D] nvarchar(max) NULL,
    [Cd_Tafsl_Tkh_Kh_D] nvarchar(max) NULL,
    [Name_tbl_Hesab_Tkh_Kh_D] nvarchar(max) NULL,
    [ID_tbl_Hesab_Tkh_Kh_D] bigint NULL,
    [Cd_Moen_Mal_Kh_V] nvarchar(max) NULL,
    [Cd_Tafsl_Mal_Kh_V] nvarchar(max) NULL,
    [Name_tbl_Hesab_Mal_Kh_V] nvarchar(max) NULL,
    [ID_tbl_Hesab_Mal_Kh_V] bigint NULL,
    [Cd_Moen_AV_Kh_V] nvarchar(max) NULL,
    [Cd_Tafsl_AV_Kh_V] nvarchar(max) NULL,
    [Name_tbl_Hesab_AV_Kh_V] nvarchar(max) NULL,
    [ID_tbl_Hesab_AV_Kh_V] bigint NULL,
    [Cd_Moen_Tkh_Kh_V] nvarchar(max) NULL,
    [Cd_Tafsl_Tkh_Kh_V] nvarchar(max) NULL,
    [Name_tbl_Hesab_Tkh_Kh_V] nvarchar(max) NULL,
    [ID_tbl_Hesab_Tkh_Kh_V] bigint NULL,
    [Cd_Moen_MMa_Kh_V] nvarchar(max) NULL,
    [Cd_Tafsl_MMa_Kh_V] nvarchar(max) NULL,
    [Name_tbl_Hesab_MMa_Kh_V] nvarchar(max) NULL,
    [ID_tbl_Hesab_MMa_Kh_V] bigint NULL,
    [Cd_Moen_Mal_BKh_D] nvarchar(max) NULL,
    [Cd_Tafsl_Mal_BKh_D] nvarchar(max) NULL,
    [Name_tbl_Hesab_Mal_BKh_D] nvarchar(max) NULL,
    [ID_tbl_Hesab_Mal_BKh_D] bigint NULL,
    [Cd_Moen_AV_BKh_D] nvarchar(max) NULL,
    [Cd_Tafsl_AV_BKh_D] nvarchar(max) NULL,
    [Name_tbl_Hesab_AV_BKh_D] nvarchar(max) NULL,
    [ID_tbl_Hesab_AV_BKh_D] bigint NULL,
    [Cd_Moen_Tkh_BKh_D] nvarchar(max) NULL,
    [Cd_Tafsl_Tkh_BKh_D] nvarchar(max) NULL,
    [Name_tbl_Hesab_Tkh_BKh_D] nvarchar(max) NULL,
    [ID_tbl_Hesab_Tkh_BKh_D] bigint NULL,
    [Cd_Moen_Mal_BKh_V] nvarchar(max) NULL,
    [Cd_Tafsl_Mal_BKh_V] nvarchar(max) NULL,
    [Name_tbl_Hesab_Mal_BKh_V] nvarchar(max) NULL,
    [ID_tbl_Hesab_Mal_BKh_V] bigint NULL,
    [Cd_Moen_AV_BKh_V] nvarchar(max) NULL,
    [Cd_Tafsl_AV_BKh_V] nvarchar(max) NULL,
    [Name_tbl_Hesab_AV_BKh_V] nvarchar(max) NULL,
    [ID_tbl_Hesab_AV_BKh_V] bigint NULL,
    [Cd_Moen_Tkh_BKh_V] nvarchar(max) NULL,
    [Cd_Tafsl_Tkh_BKh_V] nvarchar(max) NULL,
    [Name_tbl_Hesab_Tkh_BKh_V] nvarchar(max) NULL,
    [ID_tbl_Hesab_Tkh_BKh_V] bigint NULL,
    [Cd_Moen_F_D] nvarchar(max) NULL,
    [Cd_Tafsl_F_D] nvarchar(max) NULL,
    [Name_tbl_Hesab_F_D] nvarchar(max) NULL,
    [ID_tbl_Hesab_F_D] bigint NULL,
    [Cd_Moen_BF_D] nvarchar(max) NULL,
    [Cd_Tafsl_BF_D] nvarchar(max) NULL,
    [Name_tbl_Hesab_BF_D] nvarchar(max) NULL,
    [ID_tbl_Hesab_BF_D] bigint NULL,
    [Cd_Moen_Mal_F_D] nvarchar(max) NULL,
    [Cd_Tafsl_Mal_F_D] nvarchar(max) NULL,
    [Name_tbl_Hesab_Mal_F_D] nvarchar(max) NULL,
    [ID_tbl_Hesab_Mal_F_D] bigint NULL,
    [Cd_Moen_AV_F_D] nvarchar(max) NULL,
    [Cd_Tafsl_AV_F_D] nvarchar(max) NULL,
    [Name_tbl_Hesab_AV_F_D] nvarchar(max) NULL,
    [ID_tbl_Hesab_AV_F_D] bigint NULL,
    [Cd_Moen_Tkh_F_D] nvarchar(max) NULL,
    [Cd_Tafsl_Tkh_F_D] nvarchar(max) NULL,
    [Name_tbl_Hesab_Tkh_F_D] nvarchar(max) NULL,
    [ID_tbl_Hesab_Tkh_F_D] bigint NULL,
    [Cd_Moen_Bah_F_D] nvarchar(max) NULL,
    [Cd_Tafsl_Bah_F_D] nvarchar(max) NULL,
    [Name_tbl_Hesab_Bah_F_D] nvarchar(max) NULL,
    [ID_tbl_Hesab_Bah_F_D] bigint NULL,
    [Cd_Moen_Pors_F_D] nvarchar(max) NULL,
    [Cd_Tafsl_Pors_F_D] nvarchar(max) NULL,
    [Name_tbl_Hesab_Pors_F_D] nvarchar(max) NULL,
    [ID_tbl_Hesab_Pors_F_D] bigint NULL,
    [Cd_Moen_Jayeze_F_D] nvarchar(max) NULL,
    [Cd_Tafsl_Jayeze_F_D] nvarchar(max) NULL,
    [Name_tbl_Hesab_Jayeze_F_D] nvarchar(max) NULL,
    [ID_tbl_Hesab_Jayeze_F_D] bigint NULL,
    [Cd_Moen_F_V] nvarchar(max) NULL,
    [Cd_Tafsl_F_V] nvarchar(max) NULL,
    [Name_tbl_Hesab_F_V] nvarchar(max) NULL,
    [ID_tbl_Hesab_F_V] bigint NULL,
    [Cd_Moen_BF_V] nvarchar(max) NULL,
    [Cd_Tafsl_BF_V] nvarchar(max) NULL,
    [Name_tbl_Hesab_BF_V] nvarchar(max) NULL,
    [ID_tbl_Hesab_BF_V] bigint NULL,
    [Cd_Moen_Mal_F_V] nvarchar(max) NULL,
    [Cd_Tafsl_Mal_F_V] nvarchar(max) NULL,
    [Name_tbl_Hesab_Mal_F_V] nvarchar(max) NULL,
    [ID_tbl_Hesab_Mal_F_V] bigint NULL,
    [Cd_Moen_AV_F_V] nvarchar(max) NULL,
    [Cd_Tafsl_AV_F_V] nvarchar(max) NULL,
    [Name_tbl_Hesab_AV_F_V] nvarchar(max) NULL,
    [ID_tbl_Hesab_AV_F_V] bigint NULL,
    [Cd_Moen_Tkh_F_V] nvarchar(max) NULL,
    [Cd_Tafsl_Tkh_F_V] nvarchar(max) NULL,
    [Name_tbl_Hesab_Tkh_F_V] nvarchar(max) NULL,
    [ID_tbl_Hesab_Tkh_F_V] bigint NULL,
    [Cd_Moen_Bah_F_V] nvarchar(max) NULL,
    [Cd_Tafsl_Bah_F_V] nvarchar(max) NULL,
    [Name_tbl_Hesab_Bah_F_V] nvarchar(max) NULL,
    [ID_tbl_Hesab_Bah_F_V] bigint NULL,
    [Cd_Moen_Pors_F_V] nvarchar(max) NULL,
    [Cd_Tafsl_Pors_F_V] nvarchar(max) NULL,
    [Name_tbl_Hesab_Pors_F_V] nvarchar(max) NULL,
    [ID_tbl_Hesab_Pors_F_V] bigint NULL,
    [Cd_Moen_Jayeze_F_V] nvarchar(max) NULL,
    [Cd_Tafsl_Jayeze_F_V] nvarchar(max) NULL,
    [Name_tbl_Hesab_Jayeze_F_V] nvarchar(max) NULL,
    [ID_tbl_Hesab_Jayeze_F_V] bigint NULL,
    [Cd_Moen_F_Am1] nvarchar(max) NULL,
    [Cd_Tafsl_F_Am1] nvarchar(max) NULL,
    [Name_tbl_Hesab_F_Am1] nvarchar(max) NULL,
    [ID_tbl_Hesab_F_Am1] bigint NULL,
    [Cd_Moen_F_Am2] nvarchar(max) NULL,
    [Cd_Tafsl_F_Am2] nvarchar(max) NULL,
    [Name_tbl_Hesab_F_Am2] nvarchar(max) NULL,
    [ID_tbl_Hesab_F_Am2] bigint NULL,
    [Cd_Moen_Jaryan_Tld] nvarchar(max) NULL,
    [Cd_Tafsl_Jaryan_Tld] nvarchar(max) NULL,
    [Name_tbl_Hesab_Jaryan_Tld] nvarchar(max) NULL,
    [ID_tbl_Hesab_Jaryan_Tld] bigint NULL,
    [Cd_Moen_Hog_Tld] nvarchar(max) NULL,
    [Cd_Tafsl_Hog_Tld] nvarchar(max) NULL,
    [Name_tbl_Hesab_Hog_Tld] nvarchar(max) NULL,
    [ID_tbl_Hesab_Hog_Tld] bigint NULL,
    [Cd_Moen_BS_Tld] nvarchar(max) NULL,
    [Cd_Tafsl_BS_Tld] nvarchar(max) NULL,
    [Name_tbl_Hesab_BS_Tld] nvarchar(max) NULL,
    [ID_tbl_Hesab_BS_Tld] bigint NULL,
    [chkGenerate_And_Sanad_Baha_Kala] bit NULL DEFAULT 0,
    [chkSmsBoss] bit NULL DEFAULT 0,
    [chkEmailBoss] bit NULL DEFAULT 0,
    [chkSmsCustomer] bit NULL DEFAULT 0,
    [chkEmailCustomer] bit NULL DEFAULT 0
)
GO

CREATE TABLE [tbl_SharOstan]
(
    [ID_tbl_SharOstan] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name_SharOstan] nvarchar(max) NULL,
    [Code_Shahrostan] nvarchar(max) NULL,
    [ID_tbl_Ostan] int NULL
)
GO

CREATE TABLE [tbl_Tankhah]
(
    [ID_tbl_Tankhah] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_TarafHesab] bigint NULL,
    [Code_Hesab_Sarfasl_Moein_Tankhah] nvarchar(max) NULL,
    [Code_Hesab_Sarfasl_Tafsil_Tankhah] nvarchar(max) NULL,
    [State] bit NULL DEFAULT 0,
    [ID_tbl_Users] int NULL
)
GO

CREATE TABLE [tbl_TarafHesab]
(
    [ID_tbl_TarafHesab] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name_TarafHesab] nvarchar(max) NULL,
    [ChelPhone_TarafHesab] nvarchar(max) NULL,
    [Email_TarafHesab] nvarchar(max) NULL,
    [Code_TarafHesab] bigint NULL,
    [Type_TarafHesab] nvarchar(max) NULL,
    [Type_TarafHesab_Samane_Moadyan] int NULL,
    [ID_tbl_Group_TF] int NULL,
    [National_TarafHesab] int NULL,
    [CodeMelli_TarafHesab] nvarchar(max) NULL,
    [CodeEgtesad_TarafHesab] nvarchar(max) NULL,
    [State_TarafHesab] nvarchar(max) NULL,
    [State] bit NULL DEFAULT 0,
    [ID_tbl_Job] int NULL,
    [BirthDay_TarafHesab] nvarchar(max) NULL,
    [Marrid_Date_TarafHesab] nvarchar(max) NULL,
    [Tamin_Konande_TarafHesab] bit NULL DEFAULT 0,
    [Aval_Mnd_TaminKonande] decimal(18, 4) NULL,
    [Aval_Type_TaminKonande] nvarchar(max) NULL,
    [Darayi_TaminKonande] int NULL,
    [Kharidar_TarafHesab] bit NULL DEFAULT 0,
    [Aval_Mnd_Kharidar] decimal(18, 4) NULL,
    [Aval_Type_Kharidar] nvarchar(max) NULL,
    [Darayi_Kharidar] int NULL,
    [Jelogiri_Had_Etebar_TarafHesab] bit NULL DEFAULT 0,
    [Fax_TarafHesab] nvarchar(max) NULL,
    [Website_TarafHesab] nvarchar(max) NULL,
    [ID_tbl_Ostan] int NULL,
    [ID_tbl_SharOstan] int NULL,
    [CodePosti_Home_TarafHesab] nvarchar(max) NULL,
    [Tell_Home_TarafHesab] nvarchar(max) NULL,
    [Address_Home_TarafHesab] nvarchar(max) NULL,
    [ID_tbl_Ostan1] int NULL,
    [ID_tbl_SharOstan1] int NULL,
    [CodePosti_MahaleKar_TarafHesab] nvarchar(max) NULL,
    [Tell_MahaleKar_TarafHesab] nvarchar(max) NULL,
    [Address_MahaleKar_TarafHesab] nvarchar(max) NULL,
    [ID_tbl_Ostan_Asli] int NULL,
    [ID_tbl_SharOstan_Asli] int NULL,
    [CodePosti_Asli] nvarchar(max) NULL,
    [Tell_Asli] nvarchar(max) NULL,
    [Address_Asli] nvarchar(max) NULL,
    [ID_tbl_Bank] int NULL,
    [ID_tbl_BanchBank] int NULL,
    [ID_tbl_TypeHesab] int NULL,
    [HesabNumber_TarafHesab] nvarchar(max) NULL,
    [Sagf_Eteb_Snd_TarafHesab] decimal(18, 4) NULL DEFAULT 0,
    [Sagf_Eteb_Ngd_TarafHesab] decimal(18, 4) NULL,
    [Bzy_TarafHesab] bit NULL DEFAULT 0,
    [Karmand_TarafHesab] bit NULL DEFAULT 0,
    [Aval_Mnd_Karmand] decimal(18, 4) NULL,
    [Aval_Type_Karmand] nvarchar(max) NULL,
    [Jensyat_Karmand_TarafHesab] int NULL,
    [ID_tbl_Ostan_Tv] int NULL,
    [ID_tbl_SharOstan_Tv] int NULL,
    [ID_tbl_Ostan_Sd] int NULL,
    [ID_tbl_SharOstan_Sd] int NULL,
    [Shomare_Shenasname_Karmand_TarafHesab] nvarchar(max) NULL,
    [Serial_Shenasname_Karmand_TarafHesab] nvarchar(max) NULL,
    [Fathername_Karmand_TarafHesab] nvarchar(max) NULL,
    [MadrakTahsily_Karmand_TarafHesab] int NULL,
    [Sarbazy_Karmand_TarafHesab] int NULL,
    [Marrid_Karmand_TarafHesab] int NULL,
    [Tedad_Farzand_Karmand_TarafHesab] int NULL,
    [Tedad_Takafol_Karmand_TarafHesab] int NULL,
    [Dt_Es] nvarchar(max) NULL,
    [Dt_Pay] nvarchar(max) NULL,
    [Number_Bime_Karmand_TarafHesab] nvarchar(max) NULL,
    [Number_BimeTakmily_Karmand_TarafHesab] nvarchar(max) NULL,
    [SabegeBime_Karmand_TarafHesab] int NULL,
    [Typ_Mal] int NULL,
    [Location_TarafHesab] nvarchar(max) NULL,
    [ID_tbl_Sarfasl] bigint NULL,
    [Typ_Mal1] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_TargetForosh]
(
    [ID_tbl_TargetForosh] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [NuTargetForosh] bigint NULL,
    [ID_tbl_Bzy] bigint NULL,
    [Dt1TargetForosh] nvarchar(max) NULL,
    [Dt2TargetForosh] nvarchar(max) NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_TArz]
(
    [ID_tbl_TArz] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Arz1] int NULL,
    [ID_tbl_Arz2] int NULL,
    [Tmbg] decimal(18, 4) NULL,
    [Dt] nvarchar(max) NULL,
    [DC] nvarchar(max) NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Tbg_Sarfasl]
(
    [ID_tbl_Tbg_Sarfasl] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code_Tbg_Sarfasl] nvarchar(max) NULL,
    [Name_Tbg_Sarfasl] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_TF_Kala]
(
    [ID_tbl_Kala] bigint NULL,
    [ID_tbl_Anbar] int NULL,
    [Avl_Td_Kala] decimal(18, 4) NULL,
    [Avl_Fi_Kala] decimal(18, 4) NULL,
    [Last_Bah_Tam_Kala] decimal(18, 4) NULL,
    [ID_tbl_SalMaly] bigint NULL
)
GO

CREATE TABLE [tbl_TK_Tld]
(
    [ID_tbl_TK_Tld] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Number_TK_Tld] bigint NULL,
    [ID_tbl_Formol_Tld] int NULL,
    [Mablag_Sarbar] decimal(18, 4) NULL,
    [Mblg_Dastmozd_Tld] decimal(18, 4) NULL,
    [rdoHaz1] bit NULL DEFAULT 0,
    [rdoHaz2] bit NULL DEFAULT 0,
    [ID_tbl_Khat_Tld] int NULL,
    [ID_tbl_Kala_Product] bigint NULL,
    [ID_tbl_Anbar_Product] bigint NULL,
    [ID_tblVahede_Kala_Product] int NULL,
    [V_Asl_TK_Tld] bigint NULL,
    [V_Fare_TK_Tld] bigint NULL,
    [Tedad_TK_Tld] decimal(18, 4) NULL,
    [Tedad1_TK_Tld] decimal(18, 4) NULL,
    [chkMohasebe_Tedad_Mavad] bit NULL DEFAULT 0,
    [ID_tbl_S1] bigint NULL,
    [Dt_TK_Tld] nvarchar(max) NULL,
    [Dc_TK_Tld] nvarchar(max) NULL,
    [Dt_C_TK_Tld] nvarchar(max) NULL,
    [Tm_C_TK_Tld] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_TK_Tld1]
(
    [ID_tbl_TK_Tld1] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Ux] nvarchar(max) NULL,
    [Px] nvarchar(max) NULL,
    [En] nvarchar(max) NULL,
    [CDE_M] nvarchar(max) NULL,
    [CDE_Sh] nvarchar(max) NULL,
    [Vx] nvarchar(max) NULL,
    [Dx] nvarchar(max) NULL,
    [Dx1] nvarchar(max) NULL,
    [Sx] nvarchar(max) NULL,
    [NumUse] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_TK_Tld2]
(
    [ID_tbl_TK_Tld2] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_TK_Tld1] int NULL,
    [Typp] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_Tkhfif_Dor]
(
    [ID_tbl_Tkhfif_Dor] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_G_Tee] int NULL,
    [chkKhadamat] bit NULL DEFAULT 0,
    [Title_Tkhfif_Dor] nvarchar(max) NULL,
    [Frm_Dt_Tkhfif_Dor] nvarchar(max) NULL,
    [End_Dt_Tkhfif_Dor] nvarchar(max) NULL,
    [Typ_Tkhfif_Dor] nvarchar(max) NULL,
    [Mgdar_Tkhfif_Dor] decimal(18, 4) NULL,
    [St_Tkhfif_Dor] bit NULL DEFAULT 0,
    [Dt_C_Tkhfif_Dor] nvarchar(max) NULL,
    [Tm_C_Tkhfif_Dor] nvarchar(max) NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Tld_Prj]
(
    [ID_tbl_Tld_Prj] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code_Moein_Tld_Prj] nvarchar(max) NULL,
    [Name_Tld_Prj] nvarchar(max) NULL,
    [Code_Tld_Prj] nvarchar(max) NULL,
    [State] bit NULL DEFAULT 0
)
GO

CREATE TABLE [tbl_TmpSms]
(
    [ID_tbl_TmpSms] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Title] nvarchar(max) NULL,
    [Body] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_ToVisit_Branch_Per_Partner_Daily]
(
    [ID_tbl_ToVisit_Branch_Per_Partner_Daily] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Bzy] bigint NULL,
    [Date1_Defenition] nvarchar(max) NULL,
    [Date2_Defenition] nvarchar(max) NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_Partner_Branch] bigint NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL,
    [ID_tbl_SalMaly] int NULL,
    [Date_Defenition] nvarchar(50) NULL
)
GO

CREATE TABLE [tbl_TypeHesab]
(
    [ID_tbl_TypeHesab] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TypeHesab] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_UserPermission]
(
    [ID_tbl_Users] int NULL,
    [UserPermission] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_Users]
(
    [ID_tbl_Users] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Username] nvarchar(max) NULL,
    [Password] nvarchar(max) NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [Permission] nvarchar(max) NULL,
    [User_Em] varbinary(max) NULL,
    [Date_User] nvarchar(max) NULL,
    [State_User] bit NULL DEFAULT 0
)
GO

CREATE TABLE [tbl_V_Ch]
(
    [ID_tbl_V_Ch] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Daryaft_Chek] bigint NULL,
    [Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek] nvarchar(max) NULL,
    [Code_Hesab_Sarfasl_Moein_Daryaft_Chek] nvarchar(max) NULL,
    [rdoEnglish_V_Ch] nvarchar(max) NULL,
    [rdoPersian_V_Ch] nvarchar(max) NULL,
    [Date_V_Ch] nvarchar(max) NULL,
    [Time_V_Ch] nvarchar(max) NULL,
    [ID_tbl_Users] int NULL,
    [Code_Hesab_Sarfasl_Tafsil_Kh_Chek] nvarchar(max) NULL,
    [Name_Hesab_Sarfasl_Tafsil_Kh_Chek] nvarchar(max) NULL,
    [Shomare_Vagozari_Kh_Chek] nvarchar(max) NULL,
    [Use_AvalD_V_Ch] bit NULL DEFAULT 0,
    [Trans_Frm_Old] bit NULL DEFAULT 0,
    [ID_tbl_S1] bigint NULL
)
GO

CREATE TABLE [tbl_V_Khrj_Ch]
(
    [ID_tbl_V_Khrj_Ch] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Khrj_Ch] bigint NULL,
    [Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch] nvarchar(max) NULL,
    [Code_Hesab_Sarfasl_Moein_V_Khrj_Ch] nvarchar(max) NULL,
    [rdoEnglish_V_Khrj_Ch] nvarchar(max) NULL,
    [rdoPersian_V_Khrj_Ch] nvarchar(max) NULL,
    [Dat_V_Khrj_Ch] nvarchar(max) NULL,
    [Tim_V_Khrj_Ch] nvarchar(max) NULL,
    [ID_tbl_Users] int NULL,
    [Trans_Frm_Old] bit NULL DEFAULT 0,
    [ID_tbl_S1] bigint NULL
)
GO

CREATE TABLE [tbl_V_P_Ch]
(
    [ID_tbl_V_P_Ch] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_P_Ch] bigint NULL,
    [Code_Hesab_Sarfasl_Tafsil_V_P_Ch] nvarchar(max) NULL,
    [Code_Hesab_Sarfasl_Moein_V_P_Ch] nvarchar(max) NULL,
    [rdoEnglish_V_P_Ch] nvarchar(max) NULL,
    [rdoPersian_V_P_Ch] nvarchar(max) NULL,
    [Dat_V_P_Ch] nvarchar(max) NULL,
    [Tim_V_P_Ch] nvarchar(max) NULL,
    [ID_tbl_Users] int NULL,
    [Use_AvalD_V_P_Ch] bit NULL DEFAULT 0,
    [Trans_Frm_Old] bit NULL DEFAULT 0,
    [ID_tbl_S1] bigint NULL
)
GO

CREATE TABLE [tbl_V_P_Ch1]
(
    [ID_tbl_V_P_Ch1] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_P_Ch1] bigint NULL,
    [Code_Hesab_Sarfasl_Tafsil_V_P_Ch] nvarchar(max) NULL,
    [Code_Hesab_Sarfasl_Moein_V_P_Ch] nvarchar(max) NULL,
    [rdoEnglish_V_P_Ch] nvarchar(max) NULL,
    [rdoPersian_V_P_Ch] nvarchar(max) NULL,
    [Dat_V_P_Ch] nvarchar(max) NULL,
    [Tim_V_P_Ch] nvarchar(max) NULL,
    [ID_tbl_Users] int NULL,
    [Use_AvalD_V_P_Ch] bit NULL DEFAULT 0,
    [Trans_Frm_Old] bit NULL DEFAULT 0,
    [ID_tbl_S1] bigint NULL
)
GO

CREATE TABLE [tbl_VM]
(
    [ID_tbl_VM] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nam_VM] nvarchar(max) NULL,
    [Cod_VM] int NULL,
    [chkBime_VM] bit NULL DEFAULT 0
)
GO

CREATE TABLE [tbl_VSzman]
(
    [ID_tbl_VSzman] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nam_VSzman] nvarchar(max) NULL,
    [Cod_VSzman] int NULL,
    [Type_Rste_Drayi_VSzman] int NULL,
    [Cd_Moen_Hazine_Hogog] nvarchar(max) NULL,
    [Cd_Tafsl_Hazine_Hogog] nvarchar(max) NULL,
    [Name_tbl_Hesab_Hazine_Hogog] nvarchar(max) NULL,
    [ID_tbl_Hesab_Hazine_Hogog] bigint NULL,
    [Cd_Moen_Dastm_PA] nvarchar(max) NULL,
    [Cd_Tafsl_Dastm_PA] nvarchar(max) NULL,
    [Name_tbl_Hesab_Dastm_PA] nvarchar(max) NULL,
    [ID_tbl_Hesab_Dastm_PA] bigint NULL,
    [Cd_Moen_Mosa] nvarchar(max) NULL,
    [Cd_Tafsl_Mosa] nvarchar(max) NULL,
    [Name_tbl_Hesab_Mosa] nvarchar(max) NULL,
    [ID_tbl_Hesab_Mosa] bigint NULL,
    [Cd_Moen_Morakhasi_Bedon_Hogog] nvarchar(max) NULL,
    [Cd_Tafsl_Morakhasi_Bedon_Hogog] nvarchar(max) NULL,
    [Name_tbl_Hesab_Morakhasi_Bedon_Hogog] nvarchar(max) NULL,
    [ID_tbl_Hesab_Morakhasi_Bedon_Hogog] bigint NULL,
    [Cd_Moen_Ghibat] nvarchar(max) NULL,
    [Cd_Tafsl_Ghibat] nvarchar(max) NULL,
    [Name_tbl_Hesab_Ghibat] nvarchar(max) NULL,
    [ID_tbl_Hesab_Ghibat] bigint NULL,
    [Cd_Moen_Kharid_Morakhasi] nvarchar(max) NULL,
    [Cd_Tafsl_Kharid_Morakhasi] nvarchar(max) NULL,
    [Name_tbl_Hesab_Kharid_Morakhasi] nvarchar(max) NULL,
    [ID_tbl_Hesab_Kharid_Morakhasi] bigint NULL,
    [Cd_Moen_Haz_Ezaf_Saat] nvarchar(max) NULL,
    [Cd_Tafsl_Haz_Ezaf_Saat] nvarchar(max) NULL,
    [Name_tbl_Hesab_Haz_Ezaf_Saat] nvarchar(max) NULL,
    [ID_tbl_Hesab_Haz_Ezaf_Saat] bigint NULL,
    [Cd_Moen_Haz_Ezaf_Tatil] nvarchar(max) NULL,
    [Cd_Tafsl_Haz_Ezaf_Tatil] nvarchar(max) NULL,
    [Name_tbl_Hesab_Haz_Ezaf_Tatil] nvarchar(max) NULL,
    [ID_tbl_Hesab_Haz_Ezaf_Tatil] bigint NULL,
    [Cd_Moen_Ezaf_Tolid] nvarchar(max) NULL,
    [Cd_Tafsl_Ezaf_Tolid] nvarchar(max) NULL,
    [Name_tbl_Hesab_Ezaf_Tolid] nvarchar(max) NULL,
    [ID_tbl_Hesab_Ezaf_Tolid] bigint NULL,
    [Cd_Moen_Haz_Kasr_Tolid] nvarchar(max) NULL,
    [Cd_Tafsl_Haz_Kasr_Tolid] nvarchar(max) NULL,
    [Name_tbl_Hesab_Haz_Kasr_Tolid] nvarchar(max) NULL,
    [ID_tbl_Hesab_Haz_Kasr_Tolid] bigint NULL,
    [Cd_Moen_Haz_NobatKar] nvarchar(max) NULL,
    [Cd_Tafsl_Haz_NobatKar] nvarchar(max) NULL,
    [Name_tbl_Hesab_Haz_NobatKar] nvarchar(max) NULL,
    [ID_tbl_Hesab_Haz_NobatKar] bigint NULL,
    [Cd_Moen_Haz_ShiftKar] nvarchar(max) NULL,
    [Cd_Tafsl_Haz_ShiftKar] nvarchar(max) NULL,
    [Name_tbl_Hesab_Haz_ShiftKar] nvarchar(max) NULL,
    [ID_tbl_Hesab_Haz_ShiftKar] bigint NULL,
    [Cd_Moen_Haz_Mamoryat] nvarchar(max) NULL,
    [Cd_Tafsl_Haz_Mamoryat] nvarchar(max) NULL,
    [Name_tbl_Hesab_Haz_Mamoryat] nvarchar(max) NULL,
    [ID_tbl_Hesab_Haz_Mamoryat] bigint NULL,
    [Cd_Moen_Haz_Bim_Karfarma] nvarchar(max) NULL,
    [Cd_Tafsl_Haz_Bim_Karfarma] nvarchar(max) NULL,
    [Name_tbl_Hesab_Haz_Bim_Karfarma] nvarchar(max) NULL,
    [ID_tbl_Hesab_Haz_Bim_Karfarma] bigint NULL,
    [Cd_Moen_Haz_Mash_Sahkt] nvarchar(max) NULL,
    [Cd_Tafsl_Haz_Mash_Sahkt] nvarchar(max) NULL,
    [Name_tbl_Hesab_Haz_Mash_Sahkt] nvarchar(max) NULL,
    [ID_tbl_Hesab_Haz_Mash_Sahkt] bigint NULL,
    [Cd_Moen_Haz_Bim_Bikar] nvarchar(max) NULL,
    [Cd_Tafsl_Haz_Bim_Bikar] nvarchar(max) NULL,
    [Name_tbl_Hesab_Haz_Bim_Bikar] nvarchar(max) NULL,
    [ID_tbl_Hesab_Haz_Bim_Bikar] bigint NULL,
    [Cd_Moen_Haz_Darman] nvarchar(max) NULL,
    [Cd_Tafsl_Haz_Darman] nvarchar(max) NULL,
    [Name_tbl_Hesab_Haz_Darman] nvarchar(max) NULL,
    [ID_tbl_Hesab_Haz_Darman] bigint NULL,
    [Cd_Moen_Rond_Mablagh] nvarchar(max) NULL,
    [Cd_Tafsl_Rond_Mablagh] nvarchar(max) NULL,
    [Name_tbl_Hesab_Rond_Mablagh] nvarchar(max) NULL,
    [ID_tbl_Hesab_Rond_Mablagh] bigint NULL,
    [Cd_Moen_Edare_Darayi] nvarchar(max) NULL,
    [Cd_Tafsl_Edare_Darayi] nvarchar(max) NULL,
    [Name_tbl_Hesab_Edare_Darayi] nvarchar(max) NULL,
    [ID_tbl_Hesab_Edare_Darayi] bigint NULL,
    [Cd_Moen_Haz_Eydi] nvarchar(max) NULL,
    [Cd_Tafsl_Haz_Eydi] nvarchar(max) NULL,
    [Name_tbl_Hesab_Haz_Eydi] nvarchar(max) NULL,
    [ID_tbl_Hesab_Haz_Eydi] bigint NULL,
    [Cd_Moen_Eydi_Pardakhtani] nvarchar(max) NULL,
    [Cd_Tafsl_Eydi_Pardakhtani] nvarchar(max) NULL,
    [Name_tbl_Hesab_Eydi_Pardakhtani] nvarchar(max) NULL,
    [ID_tbl_Hesab_Eydi_Pardakhtani] bigint NULL,
    [Cd_Moen_Zakhire_Eydi] nvarchar(max) NULL,
    [Cd_Tafsl_Zakhire_Eydi] nvarchar(max) NULL,
    [Name_tbl_Hesab_Zakhire_Eydi] nvarchar(max) NULL,
    [ID_tbl_Hesab_Zakhire_Eydi] bigint NULL,
    [Cd_Moen_Haz_PayanKar] nvarchar(max) NULL,
    [Cd_Tafsl_Haz_PayanKar] nvarchar(max) NULL,
    [Name_tbl_Hesab_Haz_PayanKar] nvarchar(max) NULL,
    [ID_tbl_Hesab_Haz_PayanKar] bigint NULL,
    [Cd_Moen_PayanKar_Pardakhtani] nvarchar(max) NULL,
    [Cd_Tafsl_PayanKar_Pardakhtani] nvarchar(max) NULL,
    [Name_tbl_Hesab_PayanKar_Pardakhtani] nvarchar(max) NULL,
    [ID_tbl_Hesab_PayanKar_Pardakhtani] bigint NULL,
    [Cd_Moen_Zakhire_PayanKar] nvarchar(max) NULL,
    [Cd_Tafsl_Zakhire_PayanKar] nvarchar(max) NULL,
    [Name_tbl_Hesab_Zakhire_PayanKar] nvarchar(max) NULL,
    [ID_tbl_Hesab_Zakhire_PayanKar] bigint NULL,
    [Cd_Moen_Zakhire_Mablagh] nvarchar(max) NULL,
    [Cd_Tafsl_Zakhire_Mablagh] nvarchar(max) NULL,
    [Name_tbl_Hesab_Zakhire_Mablagh] nvarchar(max) NULL,
    [ID_tbl_Hesab_Zakhire_Mablagh] bigint NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL,
    [Type_Rste_Drayi_VSzman1] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_WebService]
(
    [ID_tbl_WebService] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Default_WebService] bit NULL DEFAULT 0,
    [Name_WebService] nvarchar(max) NULL,
    [Username_WebService] nvarchar(max) NULL,
    [Password_WebService] nvarchar(max) NULL,
    [Number_WebService] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_Z]
(
    [ID_tbl_Z] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Type_tbl_F] nvarchar(max) NULL,
    [N_Z] bigint NULL,
    [ID_tbl_TarafHesab] bigint NULL,
    [ID_tbl_Bzy] bigint NULL,
    [Tkh_N_Z] decimal(18, 4) NULL,
    [Tkh_K_Z] decimal(18, 4) NULL,
    [Tkh_A_Z] decimal(18, 4) NULL,
    [JM_Z] decimal(18, 4) NULL,
    [JAv_Z] decimal(18, 4) NULL,
    [J_Hz_Z] decimal(18, 4) NULL,
    [Typ_Haz] decimal(18, 4) NULL,
    [J_Z] decimal(18, 4) NULL,
    [BG_Z] decimal(18, 4) NULL,
    [J_Tedad_Asl_Z] decimal(18, 4) NULL,
    [J_Tedad_Fare_Z] decimal(18, 4) NULL,
    [Dc_Z] nvarchar(max) NULL,
    [Pf_Z] decimal(18, 4) NULL,
    [Prsnt_Bzy] decimal(18, 4) NULL,
    [Pdsh_Bzy] decimal(18, 4) NULL,
    [Sh_Sofa] nvarchar(max) NULL,
    [Sh_R_Anb] nvarchar(max) NULL,
    [Sh_F_Taraf] nvarchar(max) NULL,
    [Dt_Sar_Z] nvarchar(max) NULL,
    [Dt_Z] nvarchar(max) NULL,
    [Dt_C_Z] nvarchar(max) NULL,
    [Tm_C_Z] nvarchar(max) NULL,
    [Conred_Z] bit NULL DEFAULT 0,
    [Haz_Shekan] bit NULL DEFAULT 0,
    [ID_tbl_DA] bigint NULL,
    [ID_tbl_S1] bigint NULL,
    [ID_tbl_Ers] bigint NULL,
    [IS_PR] nvarchar(max) NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tbl_Zarayeb]
(
    [ID_tbl_Zarayeb] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_tbl_Kala] bigint NULL,
    [ID_tblVahede_Asli] int NULL,
    [ID_tblVahede_Farei] int NULL,
    [Zarib] decimal(18, 4) NULL,
    [Is_Fixed] bit NULL DEFAULT 0,
    [Dc_Zarib] nvarchar(max) NULL
)
GO

CREATE TABLE [tbl_Zkh_Morkhs]
(
    [ID_tbl_Zkh_Morkhs] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [N_Zkh_Morkhs] int NULL,
    [Mh] int NULL,
    [Dt_C] nvarchar(max) NULL,
    [Tm_C] nvarchar(max) NULL,
    [ID_tbl_S1] bigint NULL,
    [ID_tbl_SalMaly] int NULL,
    [ID_tbl_Users] int NULL,
    [Dt_Up] nvarchar(max) NULL,
    [Tm_Up] nvarchar(max) NULL,
    [ID_tbl_Users_Up] int NULL
)
GO

CREATE TABLE [tblVahede_Kala]
(
    [ID_tblVahede_Kala] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Vahede_Name] nvarchar(max) NULL,
    [ID_tblVahede_Kala_Moadyan] int NULL
)
GO

CREATE TABLE [tblVahede_Kala_Moadyan]
(
    [ID_tblVahede_Kala_Moadyan] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Vahede_Code_Moadyan] nvarchar(max) NULL,
    [Vahede_Name_Moadyan] nvarchar(max) NULL
)
GO

-- Functions and procedures

-- The name of a settings row's detail account: Name_tbl_Hesab_* names the table the account
-- was picked from (as frmSearch_Select_Tafsil2 hands it back) and ID_tbl_Hesab_* its row.
-- An empty detail code means no detail account was picked.
CREATE FUNCTION [Func_Nam_Tafsl]
(
    @Name_tbl_Hesab nvarchar(max),
    @ID_tbl_Hesab bigint,
    @Cd_Tafsl nvarchar(max)
)
RETURNS nvarchar(max)
AS
BEGIN
    DECLARE @Nam_Tafsl nvarchar(max)
    SET @Nam_Tafsl = N''
    IF ISNULL(@Cd_Tafsl, N'') = N''
        RETURN @Nam_Tafsl
    IF @Name_tbl_Hesab = N'tbl_Sarfasl'
        SET @Nam_Tafsl = (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE ID_tbl_Sarfasl = @ID_tbl_Hesab)
    ELSE IF @Name_tbl_Hesab = N'tbl_Anbar'
        SET @Nam_Tafsl = (SELECT Name_Anbar FROM tbl_Anbar WHERE ID_tbl_Anbar = @ID_tbl_Hesab)
    ELSE IF @Name_tbl_Hesab = N'tbl_Sandog'
        SET @Nam_Tafsl = (SELECT Name_Sandog FROM tbl_Sandog WHERE ID_tbl_Sandog = @ID_tbl_Hesab)
    ELSE IF @Name_tbl_Hesab = N'tbl_Hesab'
        SET @Nam_Tafsl = (SELECT Number_Hesab FROM tbl_Hesab WHERE ID_tbl_Hesab = @ID_tbl_Hesab)
    ELSE IF @Name_tbl_Hesab = N'tbl_Tankhah'
        SET @Nam_Tafsl = (SELECT Name_TarafHesab FROM tbl_Tankhah INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab = tbl_TarafHesab.ID_tbl_TarafHesab WHERE ID_tbl_Tankhah = @ID_tbl_Hesab)
    ELSE IF @Name_tbl_Hesab = N'tbl_SA'
        SET @Nam_Tafsl = (SELECT Name_TarafHesab FROM tbl_SA INNER JOIN tbl_TarafHesab ON tbl_SA.ID_tbl_TarafHesab = tbl_TarafHesab.ID_tbl_TarafHesab WHERE ID_tbl_SA = @ID_tbl_Hesab)
    ELSE IF @Name_tbl_Hesab = N'tbl_TarafHesab'
        SET @Nam_Tafsl = (SELECT Name_TarafHesab FROM tbl_TarafHesab WHERE ID_tbl_TarafHesab = @ID_tbl_Hesab)
    ELSE IF @Name_tbl_Hesab = N'tbl_SayerTafsil'
        SET @Nam_Tafsl = (SELECT Name_SayerTafsil FROM tbl_SayerTafsil WHERE ID_tbl_SayerTafsil = @ID_tbl_Hesab)
    RETURN ISNULL(@Nam_Tafsl, N'')
END
GO

-- Company and settings reads, called through Exec_Proc_Func_Sql_Class.Factors.
-- 'Sett': the settings row @ID_tbl (frmSplash loads row 1 into GlobalVars.dtSettings) with the
-- name of each ledger (Nam_Moen_*) and detail (Nam_Tafsl_*) account beside its code.
-- 'Select1': every company row, for frmList_Company's list.
CREATE PROCEDURE [Proc_Comp]
    @Type_Call_Proc nvarchar(100),
    @ID_tbl_SalMaly int,
    @ID_tbl bigint,
    @Where_Query nvarchar(max)
AS
BEGIN
    IF @Type_Call_Proc IN (N'Sett', N'Sett_F', N'Sett_F_khed', N'Sett_F_kh')
    BEGIN
        SELECT
            tbl_Settings.*,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Ksr_Anb) AS Nam_Moen_Ksr_Anb,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Ksr_Anb, tbl_Settings.ID_tbl_Hesab_Ksr_Anb, tbl_Settings.Cd_Tafsl_Ksr_Anb) AS Nam_Tafsl_Ksr_Anb,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Ez_Anb) AS Nam_Moen_Ez_Anb,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Ez_Anb, tbl_Settings.ID_tbl_Hesab_Ez_Anb, tbl_Settings.Cd_Tafsl_Ez_Anb) AS Nam_Tafsl_Ez_Anb,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_E_Anb) AS Nam_Moen_E_Anb,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_E_Anb, tbl_Settings.ID_tbl_Hesab_E_Anb, tbl_Settings.Cd_Tafsl_E_Anb) AS Nam_Tafsl_E_Anb,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Hesab_DrAmad_Khed) AS Nam_Moen_Hesab_DrAmad_Khed,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_DrAmad_Khed, tbl_Settings.ID_tbl_Hesab_DrAmad_Khed, tbl_Settings.Cd_Tafsl_Hesab_DrAmad_Khed) AS Nam_Tafsl_Hesab_DrAmad_Khed,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Hesab_Mal_Khed) AS Nam_Moen_Hesab_Mal_Khed,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Mal_Khed, tbl_Settings.ID_tbl_Hesab_Mal_Khed, tbl_Settings.Cd_Tafsl_Hesab_Mal_Khed) AS Nam_Tafsl_Hesab_Mal_Khed,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Hesab_Av_Khed) AS Nam_Moen_Hesab_Av_Khed,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Av_Khed, tbl_Settings.ID_tbl_Hesab_Av_Khed, tbl_Settings.Cd_Tafsl_Hesab_Av_Khed) AS Nam_Tafsl_Hesab_Av_Khed,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Hesab_Tkhf_Khed) AS Nam_Moen_Hesab_Tkhf_Khed,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Tkhf_Khed, tbl_Settings.ID_tbl_Hesab_Tkhf_Khed, tbl_Settings.Cd_Tafsl_Hesab_Tkhf_Khed) AS Nam_Tafsl_Hesab_Tkhf_Khed,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Hesab_PorsMoj_Khed) AS Nam_Moen_Hesab_PorsMoj_Khed,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_PorsMoj_Khed, tbl_Settings.ID_tbl_Hesab_PorsMoj_Khed, tbl_Settings.Cd_Tafsl_Hesab_PorsMoj_Khed) AS Nam_Tafsl_Hesab_PorsMoj_Khed,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Hesab_PorsBzy_Khed) AS Nam_Moen_Hesab_PorsBzy_Khed,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_PorsBzy_Khed, tbl_Settings.ID_tbl_Hesab_PorsBzy_Khed, tbl_Settings.Cd_Tafsl_Hesab_PorsBzy_Khed) AS Nam_Tafsl_Hesab_PorsBzy_Khed,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Hesab_Bargasht_Khed) AS Nam_Moen_Hesab_Bargasht_Khed,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Bargasht_Khed, tbl_Settings.ID_tbl_Hesab_Bargasht_Khed, tbl_Settings.Cd_Tafsl_Hesab_Bargasht_Khed) AS Nam_Tafsl_Hesab_Bargasht_Khed,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Mal_Kh_D) AS Nam_Moen_Mal_Kh_D,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Mal_Kh_D, tbl_Settings.ID_tbl_Hesab_Mal_Kh_D, tbl_Settings.Cd_Tafsl_Mal_Kh_D) AS Nam_Tafsl_Mal_Kh_D,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_AV_Kh_D) AS Nam_Moen_AV_Kh_D,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_AV_Kh_D, tbl_Settings.ID_tbl_Hesab_AV_Kh_D, tbl_Settings.Cd_Tafsl_AV_Kh_D) AS Nam_Tafsl_AV_Kh_D,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Tkh_Kh_D) AS Nam_Moen_Tkh_Kh_D,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Tkh_Kh_D, tbl_Settings.ID_tbl_Hesab_Tkh_Kh_D, tbl_Settings.Cd_Tafsl_Tkh_Kh_D) AS Nam_Tafsl_Tkh_Kh_D,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Mal_Kh_V) AS Nam_Moen_Mal_Kh_V,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Mal_Kh_V, tbl_Settings.ID_tbl_Hesab_Mal_Kh_V, tbl_Settings.Cd_Tafsl_Mal_Kh_V) AS Nam_Tafsl_Mal_Kh_V,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_AV_Kh_V) AS Nam_Moen_AV_Kh_V,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_AV_Kh_V, tbl_Settings.ID_tbl_Hesab_AV_Kh_V, tbl_Settings.Cd_Tafsl_AV_Kh_V) AS Nam_Tafsl_AV_Kh_V,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Tkh_Kh_V) AS Nam_Moen_Tkh_Kh_V,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Tkh_Kh_V, tbl_Settings.ID_tbl_Hesab_Tkh_Kh_V, tbl_Settings.Cd_Tafsl_Tkh_Kh_V) AS Nam_Tafsl_Tkh_Kh_V,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_MMa_Kh_V) AS Nam_Moen_MMa_Kh_V,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_MMa_Kh_V, tbl_Settings.ID_tbl_Hesab_MMa_Kh_V, tbl_Settings.Cd_Tafsl_MMa_Kh_V) AS Nam_Tafsl_MMa_Kh_V,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Mal_BKh_D) AS Nam_Moen_Mal_BKh_D,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Mal_BKh_D, tbl_Settings.ID_tbl_Hesab_Mal_BKh_D, tbl_Settings.Cd_Tafsl_Mal_BKh_D) AS Nam_Tafsl_Mal_BKh_D,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_AV_BKh_D) AS Nam_Moen_AV_BKh_D,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_AV_BKh_D, tbl_Settings.ID_tbl_Hesab_AV_BKh_D, tbl_Settings.Cd_Tafsl_AV_BKh_D) AS Nam_Tafsl_AV_BKh_D,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Tkh_BKh_D) AS Nam_Moen_Tkh_BKh_D,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Tkh_BKh_D, tbl_Settings.ID_tbl_Hesab_Tkh_BKh_D, tbl_Settings.Cd_Tafsl_Tkh_BKh_D) AS Nam_Tafsl_Tkh_BKh_D,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Mal_BKh_V) AS Nam_Moen_Mal_BKh_V,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Mal_BKh_V, tbl_Settings.ID_tbl_Hesab_Mal_BKh_V, tbl_Settings.Cd_Tafsl_Mal_BKh_V) AS Nam_Tafsl_Mal_BKh_V,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_AV_BKh_V) AS Nam_Moen_AV_BKh_V,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_AV_BKh_V, tbl_Settings.ID_tbl_Hesab_AV_BKh_V, tbl_Settings.Cd_Tafsl_AV_BKh_V) AS Nam_Tafsl_AV_BKh_V,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Tkh_BKh_V) AS Nam_Moen_Tkh_BKh_V,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Tkh_BKh_V, tbl_Settings.ID_tbl_Hesab_Tkh_BKh_V, tbl_Settings.Cd_Tafsl_Tkh_BKh_V) AS Nam_Tafsl_Tkh_BKh_V,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_F_D) AS Nam_Moen_F_D,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_F_D, tbl_Settings.ID_tbl_Hesab_F_D, tbl_Settings.Cd_Tafsl_F_D) AS Nam_Tafsl_F_D,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_BF_D) AS Nam_Moen_BF_D,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_BF_D, tbl_Settings.ID_tbl_Hesab_BF_D, tbl_Settings.Cd_Tafsl_BF_D) AS Nam_Tafsl_BF_D,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Mal_F_D) AS Nam_Moen_Mal_F_D,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Mal_F_D, tbl_Settings.ID_tbl_Hesab_Mal_F_D, tbl_Settings.Cd_Tafsl_Mal_F_D) AS Nam_Tafsl_Mal_F_D,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_AV_F_D) AS Nam_Moen_AV_F_D,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_AV_F_D, tbl_Settings.ID_tbl_Hesab_AV_F_D, tbl_Settings.Cd_Tafsl_AV_F_D) AS Nam_Tafsl_AV_F_D,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Tkh_F_D) AS Nam_Moen_Tkh_F_D,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Tkh_F_D, tbl_Settings.ID_tbl_Hesab_Tkh_F_D, tbl_Settings.Cd_Tafsl_Tkh_F_D) AS Nam_Tafsl_Tkh_F_D,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Bah_F_D) AS Nam_Moen_Bah_F_D,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Bah_F_D, tbl_Settings.ID_tbl_Hesab_Bah_F_D, tbl_Settings.Cd_Tafsl_Bah_F_D) AS Nam_Tafsl_Bah_F_D,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Pors_F_D) AS Nam_Moen_Pors_F_D,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Pors_F_D, tbl_Settings.ID_tbl_Hesab_Pors_F_D, tbl_Settings.Cd_Tafsl_Pors_F_D) AS Nam_Tafsl_Pors_F_D,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Jayeze_F_D) AS Nam_Moen_Jayeze_F_D,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Jayeze_F_D, tbl_Settings.ID_tbl_Hesab_Jayeze_F_D, tbl_Settings.Cd_Tafsl_Jayeze_F_D) AS Nam_Tafsl_Jayeze_F_D,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_F_V) AS Nam_Moen_F_V,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_F_V, tbl_Settings.ID_tbl_Hesab_F_V, tbl_Settings.Cd_Tafsl_F_V) AS Nam_Tafsl_F_V,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_BF_V) AS Nam_Moen_BF_V,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_BF_V, tbl_Settings.ID_tbl_Hesab_BF_V, tbl_Settings.Cd_Tafsl_BF_V) AS Nam_Tafsl_BF_V,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Mal_F_V) AS Nam_Moen_Mal_F_V,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Mal_F_V, tbl_Settings.ID_tbl_Hesab_Mal_F_V, tbl_Settings.Cd_Tafsl_Mal_F_V) AS Nam_Tafsl_Mal_F_V,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_AV_F_V) AS Nam_Moen_AV_F_V,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_AV_F_V, tbl_Settings.ID_tbl_Hesab_AV_F_V, tbl_Settings.Cd_Tafsl_AV_F_V) AS Nam_Tafsl_AV_F_V,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Tkh_F_V) AS Nam_Moen_Tkh_F_V,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Tkh_F_V, tbl_Settings.ID_tbl_Hesab_Tkh_F_V, tbl_Settings.Cd_Tafsl_Tkh_F_V) AS Nam_Tafsl_Tkh_F_V,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Bah_F_V) AS Nam_Moen_Bah_F_V,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Bah_F_V, tbl_Settings.ID_tbl_Hesab_Bah_F_V, tbl_Settings.Cd_Tafsl_Bah_F_V) AS Nam_Tafsl_Bah_F_V,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Pors_F_V) AS Nam_Moen_Pors_F_V,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Pors_F_V, tbl_Settings.ID_tbl_Hesab_Pors_F_V, tbl_Settings.Cd_Tafsl_Pors_F_V) AS Nam_Tafsl_Pors_F_V,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Jayeze_F_V) AS Nam_Moen_Jayeze_F_V,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Jayeze_F_V, tbl_Settings.ID_tbl_Hesab_Jayeze_F_V, tbl_Settings.Cd_Tafsl_Jayeze_F_V) AS Nam_Tafsl_Jayeze_F_V,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_F_Am1) AS Nam_Moen_F_Am1,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_F_Am1, tbl_Settings.ID_tbl_Hesab_F_Am1, tbl_Settings.Cd_Tafsl_F_Am1) AS Nam_Tafsl_F_Am1,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_F_Am2) AS Nam_Moen_F_Am2,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_F_Am2, tbl_Settings.ID_tbl_Hesab_F_Am2, tbl_Settings.Cd_Tafsl_F_Am2) AS Nam_Tafsl_F_Am2,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Jaryan_Tld) AS Nam_Moen_Jaryan_Tld,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Jaryan_Tld, tbl_Settings.ID_tbl_Hesab_Jaryan_Tld, tbl_Settings.Cd_Tafsl_Jaryan_Tld) AS Nam_Tafsl_Jaryan_Tld,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Hog_Tld) AS Nam_Moen_Hog_Tld,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Hog_Tld, tbl_Settings.ID_tbl_Hesab_Hog_Tld, tbl_Settings.Cd_Tafsl_Hog_Tld) AS Nam_Tafsl_Hog_Tld,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_BS_Tld) AS Nam_Moen_BS_Tld,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_BS_Tld, tbl_Settings.ID_tbl_Hesab_BS_Tld, tbl_Settings.Cd_Tafsl_BS_Tld) AS Nam_Tafsl_BS_Tld
        FROM tbl_Settings
        WHERE tbl_Settings.ID_tbl_Settings = @ID_tbl
    END
    -- 'Sett_Tld': the production accounts of settings row @ID_tbl (work in progress, wages,
    -- by-products) with their names, for the production screens.
    IF @Type_Call_Proc = N'Sett_Tld'
    BEGIN
        SELECT
            Cd_Moen_Jaryan_Tld, Cd_Tafsl_Jaryan_Tld, Name_tbl_Hesab_Jaryan_Tld, ID_tbl_Hesab_Jaryan_Tld,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Jaryan_Tld) AS Nam_Moen_Jaryan_Tld,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Jaryan_Tld, tbl_Settings.ID_tbl_Hesab_Jaryan_Tld, tbl_Settings.Cd_Tafsl_Jaryan_Tld) AS Nam_Tafsl_Jaryan_Tld,
            Cd_Moen_Hog_Tld, Cd_Tafsl_Hog_Tld, Name_tbl_Hesab_Hog_Tld, ID_tbl_Hesab_Hog_Tld,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Hog_Tld) AS Nam_Moen_Hog_Tld,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Hog_Tld, tbl_Settings.ID_tbl_Hesab_Hog_Tld, tbl_Settings.Cd_Tafsl_Hog_Tld) AS Nam_Tafsl_Hog_Tld,
            Cd_Moen_BS_Tld, Cd_Tafsl_BS_Tld, Name_tbl_Hesab_BS_Tld, ID_tbl_Hesab_BS_Tld,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_BS_Tld) AS Nam_Moen_BS_Tld,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_BS_Tld, tbl_Settings.ID_tbl_Hesab_BS_Tld, tbl_Settings.Cd_Tafsl_BS_Tld) AS Nam_Tafsl_BS_Tld
        FROM tbl_Settings
        WHERE tbl_Settings.ID_tbl_Settings = @ID_tbl
    END
    -- 'Sett_Anb': the stock-count surplus and shortfall accounts of settings row @ID_tbl with their names.
    IF @Type_Call_Proc = N'Sett_Anb'
    BEGIN
        SELECT
            Cd_Moen_Ez_Anb, Cd_Tafsl_Ez_Anb, Name_tbl_Hesab_Ez_Anb, ID_tbl_Hesab_Ez_Anb,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Ez_Anb) AS Nam_Moen_Ez_Anb,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Ez_Anb, tbl_Settings.ID_tbl_Hesab_Ez_Anb, tbl_Settings.Cd_Tafsl_Ez_Anb) AS Nam_Tafsl_Ez_Anb,
            Cd_Moen_Ksr_Anb, Cd_Tafsl_Ksr_Anb, Name_tbl_Hesab_Ksr_Anb, ID_tbl_Hesab_Ksr_Anb,
            (SELECT Name_Hesab_Sarfasl FROM tbl_Sarfasl WHERE tbl_Sarfasl.Code_Hesab_Sarfasl = tbl_Settings.Cd_Moen_Ksr_Anb) AS Nam_Moen_Ksr_Anb,
            dbo.Func_Nam_Tafsl(tbl_Settings.Name_tbl_Hesab_Ksr_Anb, tbl_Settings.ID_tbl_Hesab_Ksr_Anb, tbl_Settings.Cd_Tafsl_Ksr_Anb) AS Nam_Tafsl_Ksr_Anb
        FROM tbl_Settings
        WHERE tbl_Settings.ID_tbl_Settings = @ID_tbl
    END
    IF @Type_Call_Proc = N'Select1'
    BEGIN
        SELECT Type_Comp, Name_Comp, Date_Comp, Code_E_Comp, NSabt_Comp, Tell1_Comp, Address1_Comp, Name_EComp, ID_tbl_Comp
        FROM tbl_Comp
        ORDER BY ID_tbl_Comp
    END
END
GO

-- Rows the program expects

-- Row 1 of the settings: every single-field update and frmSplash read ID_tbl_Settings=1.
-- Values are those tbl_Settings_Class writes by default; no password is asked at start,
-- Last_Backup_Date '0' means no backup yet (frmMain), an empty login date means none yet (frmSplash).
INSERT INTO [tbl_Settings] (Tem, Language, Calender, chkChangeKeyboard, chkChange_Background_Image, Background_Image_Path, chkPassword_requirement, chkBackup_Warining, Backup_Warning_Day, chkOwgat, Default_Backup_Path, chkSarresid_DChek_Warning, Sarresid_DChek_Warning_Day, chkSarresid_PChek_Warning, Sarresid_PChek_Warning_Day, chkSarresid_GestD_Warning, Sarresid_GestD_Warning_Day, chkSarresid_GestP_Warning, Sarresid_GestP_Warning_Day, chkPayanSal_Warning, PayanSal_Warning_Day, chkTagdom_Takhor_Snd, chkTld_Cd_SayerTafsil, chkShow_Profit_Factor, chkPrint_Profit_Factor, chkShow_Pors_Bzy, chkRepeat_Kala_In_Factor, chkEditable_Sended_Factor, chkAlarm_Factor_Forosh_PNashode, Day_Alarm_Factor_Forosh_PNashode, chkAlarm_Factor_Kharid_PNashode, Day_Alarm_Factor_Kharid_PNashode, chkSrt_Fact, chkPrind_Desc1_Factor, Prind_Desc1_Factor, chkPrind_Desc2_Factor, Prind_Desc2_Factor, chkT_Hadg_Kala, chkT_Hadks_Kala, chkMnd_Kala_From_Rasid_Havale, chkApply_Jayeze_Kala_InFactor, chkTld_Cd_Kala, chkPrint_Date, chkPrint_NumberPage, chkPrint_All_Mande_Tarafhesab, chkPrint_Befor_Mande_Tarafhesab, chkPrint_Atf_Sanad, chkPrint_Asnad_BeTartib_Bedon_Fasele, chkPrint_Majzi, Last_Backup_Date, Last_Date_Login_User, Last_Dt1, ID_tbl_Users, chkPrint_Ostan_Tarafhesab, chkPrint_Farei, chkEdit_Prints, chkAutoPrint, CmbPrint_FF, CmbPrint_FF_Khed, Cd_Moen_Ksr_Anb, Cd_Tafsl_Ksr_Anb, Name_tbl_Hesab_Ksr_Anb, ID_tbl_Hesab_Ksr_Anb, Cd_Moen_Ez_Anb, Cd_Tafsl_Ez_Anb, Name_tbl_Hesab_Ez_Anb, ID_tbl_Hesab_Ez_Anb, Cd_Moen_E_Anb, Cd_Tafsl_E_Anb, Name_tbl_Hesab_E_Anb, ID_tbl_Hesab_E_Anb, Cd_Moen_Hesab_DrAmad_Khed, Cd_Tafsl_Hesab_DrAmad_Khed, Name_tbl_Hesab_DrAmad_Khed, ID_tbl_Hesab_DrAmad_Khed, Cd_Moen_Hesab_Mal_Khed, Cd_Tafsl_Hesab_Mal_Khed, Name_tbl_Hesab_Mal_Khed, ID_tbl_Hesab_Mal_Khed, Cd_Moen_Hesab_Av_Khed, Cd_Tafsl_Hesab_Av_Khed, Name_tbl_Hesab_Av_Khed, ID_tbl_Hesab_Av_Khed, Cd_Moen_Hesab_Tkhf_Khed, Cd_Tafsl_Hesab_Tkhf_Khed, Name_tbl_Hesab_Tkhf_Khed, ID_tbl_Hesab_Tkhf_Khed, Cd_Moen_Hesab_PorsMoj_Khed, Cd_Tafsl_Hesab_PorsMoj_Khed, Name_tbl_Hesab_PorsMoj_Khed, ID_tbl_Hesab_PorsMoj_Khed, Cd_Moen_Hesab_PorsBzy_Khed, Cd_Tafsl_Hesab_PorsBzy_Khed, Name_tbl_Hesab_PorsBzy_Khed, ID_tbl_Hesab_PorsBzy_Khed, Cd_Moen_Hesab_Bargasht_Khed, Cd_Tafsl_Hesab_Bargasht_Khed, Name_tbl_Hesab_Bargasht_Khed, ID_tbl_Hesab_Bargasht_Khed, chkTld_Cd_Khed, chkSbt_Snd_Pors_Khed, Cd_Moen_Mal_Kh_D, Cd_Tafsl_Mal_Kh_D, Name_tbl_Hesab_Mal_Kh_D, ID_tbl_Hesab_Mal_Kh_D, Cd_Moen_AV_Kh_D, Cd_Tafsl_AV_Kh_D, Name_tbl_Hesab_AV_Kh_D, ID_tbl_Hesab_AV_Kh_D, Cd_Moen_Tkh_Kh_D, Cd_Tafsl_Tkh_Kh_D, Name_tbl_Hesab_Tkh_Kh_D, ID_tbl_Hesab_Tkh_Kh_D, Cd_Moen_Mal_Kh_V, Cd_Tafsl_Mal_Kh_V, Name_tbl_Hesab_Mal_Kh_V, ID_tbl_Hesab_Mal_Kh_V, Cd_Moen_AV_Kh_V, Cd_Tafsl_AV_Kh_V, Name_tbl_Hesab_AV_Kh_V, ID_tbl_Hesab_AV_Kh_V, Cd_Moen_Tkh_Kh_V, Cd_Tafsl_Tkh_Kh_V, Name_tbl_Hesab_Tkh_Kh_V, ID_tbl_Hesab_Tkh_Kh_V, Cd_Moen_MMa_Kh_V, Cd_Tafsl_MMa_Kh_V, Name_tbl_Hesab_MMa_Kh_V, ID_tbl_Hesab_MMa_Kh_V, Cd_Moen_Mal_BKh_D, Cd_Tafsl_Mal_BKh_D, Name_tbl_Hesab_Mal_BKh_D, ID_tbl_Hesab_Mal_BKh_D, Cd_Moen_AV_BKh_D, Cd_Tafsl_AV_BKh_D, Name_tbl_Hesab_AV_BKh_D, ID_tbl_Hesab_AV_BKh_D, Cd_Moen_Tkh_BKh_D, Cd_Tafsl_Tkh_BKh_D, Name_tbl_Hesab_Tkh_BKh_D, ID_tbl_Hesab_Tkh_BKh_D, Cd_Moen_Mal_BKh_V, Cd_Tafsl_Mal_BKh_V, Name_tbl_Hesab_Mal_BKh_V, ID_tbl_Hesab_Mal_BKh_V, Cd_Moen_AV_BKh_V, Cd_Tafsl_AV_BKh_V, Name_tbl_Hesab_AV_BKh_V, ID_tbl_Hesab_AV_BKh_V, Cd_Moen_Tkh_BKh_V, Cd_Tafsl_Tkh_BKh_V, Name_tbl_Hesab_Tkh_BKh_V, ID_tbl_Hesab_Tkh_BKh_V, Cd_Moen_F_D, Cd_Tafsl_F_D, Name_tbl_Hesab_F_D, ID_tbl_Hesab_F_D, Cd_Moen_BF_D, Cd_Tafsl_BF_D, Name_tbl_Hesab_BF_D, ID_tbl_Hesab_BF_D, Cd_Moen_Mal_F_D, Cd_Tafsl_Mal_F_D, Name_tbl_Hesab_Mal_F_D, ID_tbl_Hesab_Mal_F_D, Cd_Moen_AV_F_D, Cd_Tafsl_AV_F_D, Name_tbl_Hesab_AV_F_D, ID_tbl_Hesab_AV_F_D, Cd_Moen_Tkh_F_D, Cd_Tafsl_Tkh_F_D, Name_tbl_Hesab_Tkh_F_D, ID_tbl_Hesab_Tkh_F_D, Cd_Moen_Bah_F_D, Cd_Tafsl_Bah_F_D, Name_tbl_Hesab_Bah_F_D, ID_tbl_Hesab_Bah_F_D, Cd_Moen_Pors_F_D, Cd_Tafsl_Pors_F_D, Name_tbl_Hesab_Pors_F_D, ID_tbl_Hesab_Pors_F_D, Cd_Moen_Jayeze_F_D, Cd_Tafsl_Jayeze_F_D, Name_tbl_Hesab_Jayeze_F_D, ID_tbl_Hesab_Jayeze_F_D, Cd_Moen_F_V, Cd_Tafsl_F_V, Name_tbl_Hesab_F_V, ID_tbl_Hesab_F_V, Cd_Moen_BF_V, Cd_Tafsl_BF_V, Name_tbl_Hesab_BF_V, ID_tbl_Hesab_BF_V, Cd_Moen_Mal_F_V, Cd_Tafsl_Mal_F_V, Name_tbl_Hesab_Mal_F_V, ID_tbl_Hesab_Mal_F_V, Cd_Moen_AV_F_V, Cd_Tafsl_AV_F_V, Name_tbl_Hesab_AV_F_V, ID_tbl_Hesab_AV_F_V, Cd_Moen_Tkh_F_V, Cd_Tafsl_Tkh_F_V, Name_tbl_Hesab_Tkh_F_V, ID_tbl_Hesab_Tkh_F_V, Cd_Moen_Bah_F_V, Cd_Tafsl_Bah_F_V, Name_tbl_Hesab_Bah_F_V, ID_tbl_Hesab_Bah_F_V, Cd_Moen_Pors_F_V, Cd_Tafsl_Pors_F_V, Name_tbl_Hesab_Pors_F_V, ID_tbl_Hesab_Pors_F_V, Cd_Moen_Jayeze_F_V, Cd_Tafsl_Jayeze_F_V, Name_tbl_Hesab_Jayeze_F_V, ID_tbl_Hesab_Jayeze_F_V, Cd_Moen_F_Am1, Cd_Tafsl_F_Am1, Name_tbl_Hesab_F_Am1, ID_tbl_Hesab_F_Am1, Cd_Moen_F_Am2, Cd_Tafsl_F_Am2, Name_tbl_Hesab_F_Am2, ID_tbl_Hesab_F_Am2, Cd_Moen_Jaryan_Tld, Cd_Tafsl_Jaryan_Tld, Name_tbl_Hesab_Jaryan_Tld, ID_tbl_Hesab_Jaryan_Tld, Cd_Moen_Hog_Tld, Cd_Tafsl_Hog_Tld, Name_tbl_Hesab_Hog_Tld, ID_tbl_Hesab_Hog_Tld, Cd_Moen_BS_Tld, Cd_Tafsl_BS_Tld, Name_tbl_Hesab_BS_Tld, ID_tbl_Hesab_BS_Tld, chkGenerate_And_Sanad_Baha_Kala, chkSmsBoss, chkEmailBoss, chkSmsCustomer, chkEmailCustomer)
VALUES (N'تم پیش فرض', N'فارسی', N'هجری شمسی', 0, 0, N'', 0, 0, 7, 0, N'', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, N'', 0, N'', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, N'0', N'', N'0', 1, 0, 0, 0, 0, 0, 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, 0, 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, N'', N'', N'', 0, 0, 0, 0, 0, 0);
GO

-- User 1: the system manager that frmSplash loads when no password is asked, with every
-- permission frmUsers offers (the names of its tree's nodes).
INSERT INTO [tbl_Users] (Username, Password, ID_tbl_TarafHesab, Permission, Date_User, State_User)
VALUES (N'admin', N'', 0, N'مدیر سیستم', N'', 1);
GO

INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmKala_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmKala_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmKala_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmKardex_Kala');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmKardex_Kala_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmVahede_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmVahede_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmGroup_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmGroup_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmKala');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmAnbar_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmAnbar_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmAnbar_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmAnbar');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSet_Malyat_Avarez_Kala');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmGroup_TarafHesab_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmGroup_TarafHesab_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmGroup_TarafHesab');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmTarafHesab_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmTarafHesab_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmTarafHesab_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmTarafHesab');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmKhedmat_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmKhedmat_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmKhedmat_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmKhedmat');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSaheban_Sarmaye_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSaheban_Sarmaye_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSaheban_Sarmaye_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSaheban_Sarmaye');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBazaryab_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBazaryab_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBazaryab_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBazaryab');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmtankhah_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmtankhah_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmtankhah_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmtankhah');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmKhodro_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmKhodro_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmKhodro');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSandog_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSandog_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSandog_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSandog');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSayerTafsil_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSayerTafsil_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSayerTafsil');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBank_Manage');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBanch_Bank_Manage');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmType_Manage');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmHesab_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmHesab_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmHesab_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBank');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmDefault_Sandog');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmDaste_Chek_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmDaste_Chek_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmDaste_Chek_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmDaftar_Chek');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSarfasl_Hesab_Group_Manage');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSarfasl_Hesab_Kol_Manage');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSarfasl_Hesab_Moein_Manage');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSarfasl_Hesab_Tafsil_Manage');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmTreeView_Sarfasl');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmView_All_Sarafasl');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSarfasl_Hesab');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmJob_Manage');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmOstan_Manage');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSharostan_Manage');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmMantage_Manage');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmMasir_Manage');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'mnuEtelaate_Paye');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmAvalDore_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmAvalDore_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmAvalDore');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSanad_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSanad_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSanad_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSanad_List_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmExport_Excel_Sanad');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSanad');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmConvert_Sand_To_Dayem');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmConvert_Sand_To_Movagat');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmDaryaft_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmDaryaft_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmDaryaft_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmDaryaft_List_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmDaryaft');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPardakht_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPardakht_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPardakht_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPardakht_List_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPardakht');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmTagsit_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmTagsit_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmTagsit_Daryaft_Pardakht');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmTagsit_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmTagsit_List_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmTagsit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmTakhfif_Dore_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmTakhfif_Dore_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmTakhfif_Dore');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmGardesh');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSoldalin');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBastan_SalMaly');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSetting_Fasl');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmReport_Fasl');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'mnuMaly');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPish_Factor_Kharid_Save');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPish_Factor_Kharid_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPish_Factor_Kharid_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPish_Factor_Kharid_Convert');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPish_Factor_Kharid_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPish_Factor_Kharid_List_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPish_Factor_Kharid');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_Kharid_Save');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_Kharid_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_Kharid_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_Controled_Kharid');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_Kharid_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_Kharid_List_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_Talig_Kharid_List_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_Kharid');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBargast_Az_Kharid_Save');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBargast_Az_Kharid_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBargast_Az_Kharid_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBargast_Az_Kharid_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_BargashtAz_Kharid_List_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBargast_Az_Kharid');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPish_Factor_Forosh_Save');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPish_Factor_Forosh_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPish_Factor_Forosh_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPish_Factor_Forosh_Convert');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPish_Factor_Forosh_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPish_Factor_Forosh_List_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmPish_Factor_Forosh');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_Forosh_Save');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_Forosh_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_Forosh_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_Havale_Forosh');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_Controled');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_Forosh_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_Tedad_Forosh_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_Forosh_List_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_Talig_Forosh_List_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_Forosh');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBargast_Az_Forosh_Save');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBargast_Az_Forosh_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBargast_Az_Forosh_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBargast_Az_Forosh_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFactor_BargashtAz_Forosh_List_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBargast_Az_Forosh');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmZayeat_Save');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmZayeat_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmZayeat_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmZayeat_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmZayeat_List_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmZayeat');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmForosh_Khedmat_Save');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmForosh_Khedmat_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmForosh_Khedmat_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmForosh_Khedmat_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmForosh_Khedmat_List_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmForosh_Khedmat');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBargashtAz_Forosh_Khedmat_Save');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBargashtAz_Forosh_Khedmat_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBargashtAz_Forosh_Khedmat_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBargashtAz_Forosh_Khedmat_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBargashtAz_Forosh_Khedmat_List');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBargashtAz_Forosh_Khedmat');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmAm_D_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmAm_D_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmAm_D');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmAm_BD_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmAm_BD_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmAm_BD');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'mnuFactor');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmMasraf_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmMasraf_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmMasraf_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmMasraf');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmRasid_Anbar_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmRasid_Anbar_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmRasid_Anbar_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmListRasid_Anbar_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmRasid_Anbar');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmErsal_Factor_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmErsal_Factor_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmErsal_Factor_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmListErsal_Factor_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmErsal_Factor');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmHavale_Anbar_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmHavale_Anbar_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmHavale_Anbar_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmListHavale_Anbar_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmHavale_Anbar');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmEntegal_Beyn_Anbar_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmEntegal_Beyn_Anbar_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmEntegal_Beyn_Anbar_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmListEntegal_Beyn_Anbar_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmEntegal_Beyn_Anbar');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmAnbar_Gardany_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmAnbar_Gardany_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmListAnbar_Gardany_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmAnbar_Gardany');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmReCreate_Bah_Kala');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBahaye_Tamam_Shode');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'mnuAnbar');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmKhat_Tld_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmKhat_Tld_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmKhat_Tld');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFormol_Tld_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFormol_Tld_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmFormol_Tld');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSarbar_Tld_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSarbar_Tld_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSarbar_Tld');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSend_Tld_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSend_Tld_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSend_Tld');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmDaryaft_Tld_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmDaryaft_Tld_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmDaryaft_Tld');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmDefine_Project');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSend_Tld_Sofaresh_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSend_Tld_Sofaresh_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSend_Tld_Sofaresh');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmDaryaft_Tld_Sofaresh_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmDaryaft_Tld_Sofaresh_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmDaryaft_Tld_Sofaresh');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmHaz_Send_Tld_Sofaresh');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'mnuTld');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSeting');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmNew_User_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmNew_User_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmChange_Password');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmList_User_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmUser');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmCompany_Info_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmCompany_Info_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmList_Company_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmCompany_Info');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSalMaly_Save_Edit');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSalMaly_Del');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmList_SalMaly_Print');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmSalMaly');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmTrans_Info');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmImport_TarafHesab');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmImport_Kala');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmBackup');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmRestore');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmListBackup');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmEmail');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmUpdate');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmDelete_Log_Users');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'mnuSeting');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmTraction_Users');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'mnuReports');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmApk_DefineTarafhesab');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmApk_InsertPishForosh');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmApk_InsertForosh');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmApk_InsertBargashtForosh');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmApk_InsertForoshKhedmat');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmApk_AlterPorsantMoj');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmApk_InsertDaryaft');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmApk_ShowAll_ListFactors');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmApk_Show_BzyLocation');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'itmApk_Show_ManageReport');
INSERT INTO [tbl_UserPermission] (ID_tbl_Users, UserPermission) VALUES (1, N'mnuApk');
GO

-- The first fiscal year (GlobalVars.Global_ID_tbl_SalMaly starts at 1) and the voucher, receipt
-- and payment sequences frmSal_Maly creates with each year.
INSERT INTO [tbl_SalMaly] (Title_SalMaly, BeginDate_SalMaly, EndDate_SalMaly, ID_tbl_SalMaly_Set_To_Start_Software, ID_tbl_Users)
VALUES (N'1405', N'1405/01/01', N'1405/12/29', 0, 1);
GO

CREATE SEQUENCE [Seq_ID_tbl_S1_1] AS bigint START WITH 1 INCREMENT BY 1
GO

CREATE SEQUENCE [Seq_ID_tbl_DA_1] AS bigint START WITH 1 INCREMENT BY 1
GO

CREATE SEQUENCE [Seq_ID_tbl_PA_1] AS bigint START WITH 1 INCREMENT BY 1
GO

-- Company row 1, shown in frmMain and read as GlobalVars.dtCompany.
INSERT INTO [tbl_Comp] (Name_Comp, Name_EComp, Type_Comp, Date_Comp, NSabt_Comp, Code_E_Comp, Shenase_Comp, Fax_Comp, Tell1_Comp, Tell2_Comp, Code_P_Comp, Type_Faaliyat, Email_Comp, Site_Comp, Majzi1, Majzi2, ID_tbl_Ostan, ID_tbl_SharOstan, Address1_Comp, Address2_Comp, Set_To_Start_Software, Name_Boss, Code_Melli_Boss, Type_Boss, Type_Boss1, Name_Edre_Mal_Boss, Code_Edre_Mal_Boss, Band_Boss, Sabt_Nam_Boss, Karbary_Rahgiry_Boss, WebService_Moadayan, Shenase_Yekta_Hafeze_Malyati_Moadayan, Private_Key_Moadayan, Sam_Api, Sam_UserName, Sam_Password, Sam_Tocken)
VALUES (N'شرکت', N'Company', 0, N'', N'', N'', N'', N'', N'', N'', N'', N'', N'', N'', N'', N'', 0, 0, N'', N'', N'0', N'', N'', 0, 0, N'', N'', 0, 0, N'', N'', N'', N'', N'', N'', N'', N'');
GO

-- Row 1 of the prayer-time cities: frmMain reads its ID_Select_City at load.
INSERT INTO [tbl_City_Owghat] (City_Name, Longitude_Tol, Latitude_Arz, ID_Select_City)
VALUES (N'تهران', N'51.4215', N'35.6944', 1);
GO

-- The version-lock row frmSplash reads (tbl_TK_Tld1 joined to tbl_TK_Tld2). Its lock values
-- stay empty: no purchase date, user or subsystem is stored here.
INSERT INTO [tbl_TK_Tld1] (Ux, Px, En, CDE_M, CDE_Sh, Vx, Dx, Dx1, Sx, NumUse)
VALUES (N'', N'', N'', N'', N'', N'', N'', N'', N'', N'');
INSERT INTO [tbl_TK_Tld2] (ID_tbl_TK_Tld1, Typp)
VALUES (1, N'');
GO
