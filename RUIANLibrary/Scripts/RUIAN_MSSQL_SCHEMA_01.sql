-- Zakladni schema RUIAN pro SQL Server (aktualizace cislo 1).
-- Tabulky maji presne sloupce, ktere do nich zapisuje import, v tomto poradi (SqlBulkCopy plni sloupce podle poradi).
-- FID plni import ze sekvence dbo.TB_UFID_S. SRID geometrie udava radek tabulek f_spatialcontext*.
-- Skript se deli na prikazy podle strednikovych oddelovacu, proto strednik stoji jen na konci prikazu.
-- Import nahrazuje kazde velke "G" s "O" za sebou strednikem, i uvnitr slov, takze se nikde nevyskytuje.

CREATE TABLE RN_VERZE (
  PORADOVE_CISLO int NOT NULL PRIMARY KEY,
  POPIS          varchar(200)
);

INSERT INTO RN_VERZE (PORADOVE_CISLO, POPIS) VALUES (1, 'Zakladni schema RUIAN');

CREATE TABLE dbo.f_spatialcontextgroup (
  scgid      int NOT NULL PRIMARY KEY,
  name       varchar(64),
  srid       int,
  xtolerance numeric(12,6)
);

CREATE TABLE dbo.f_spatialcontext (
  scid  int NOT NULL PRIMARY KEY,
  scgid int NOT NULL,
  name  varchar(64)
);

CREATE TABLE dbo.f_spatialcontextgeom (
  scid           int NOT NULL,
  geomtablename  varchar(128) NOT NULL,
  geomcolumnname varchar(128) NOT NULL,
  dimensionality int
);

INSERT INTO dbo.f_spatialcontextgroup (scgid, name, srid, xtolerance) VALUES (1, 'S-JTSK / Krovak East North', 5514, 0.0005);

INSERT INTO dbo.f_spatialcontext (scid, scgid, name) VALUES (1, 1, 'RUIAN');

INSERT INTO dbo.f_spatialcontextgeom (scid, geomtablename, geomcolumnname, dimensionality) VALUES (1, 'RN_KATASTRALNI_UZEMI_P', 'GEOM', 2);

CREATE SEQUENCE dbo.TB_UFID_S AS bigint START WITH 1 INCREMENT BY 1 NO MAXVALUE;

CREATE TABLE RN_ADRESNI_MISTO_B (
  FID                      bigint NOT NULL PRIMARY KEY,
  GEOM                     geometry,
  ORIENTATION              numeric(6,2),
  Z                        numeric(20,6),
  QUALITY                  bigint,
  ADRP_PSC                 int,
  CISLO_DOMOVNI            smallint,
  CISLO_ORIENTACNI_HODNOTA smallint,
  CISLO_ORIENTACNI_PISMENO varchar(1),
  ID_TRANS_RUIAN           bigint,
  KOD                      int,
  NESPRAVNY                varchar(1),
  NZ_ID_GLOBALNI           bigint,
  PLATI_OD                 date,
  STAVOBJ_KOD              int,
  ULICE_KOD                int,
  ZMENA_GRAFIKY            varchar(1),
  PUVOD                    smallint
);

CREATE TABLE RN_BONIT_DILY_PARCEL (
  FID            bigint NOT NULL PRIMARY KEY,
  BPEJ_KOD       int,
  ID_TRANS_RUIAN bigint,
  PARCELA_ID     bigint,
  RIZENI_ID      bigint,
  VYMERA         int
);

CREATE TABLE RN_CAST_OBCE_B (
  FID             bigint NOT NULL PRIMARY KEY,
  GEOM            geometry,
  ORIENTATION     numeric(6,2),
  Z               numeric(20,6),
  QUALITY         bigint,
  ID_TRANS_RUIAN  bigint,
  KOD             int,
  MLUV_CHAR_PAD_2 varchar(48),
  MLUV_CHAR_PAD_3 varchar(48),
  MLUV_CHAR_PAD_4 varchar(48),
  MLUV_CHAR_PAD_5 varchar(48),
  MLUV_CHAR_PAD_6 varchar(48),
  MLUV_CHAR_PAD_7 varchar(48),
  NAZEV           varchar(48),
  NESPRAVNY       varchar(1),
  NZ_ID_GLOBALNI  bigint,
  OBEC_KOD        int,
  PLATI_OD        date,
  ZMENA_GRAFIKY   varchar(1),
  PUVOD           smallint
);

CREATE TABLE RN_DETAILNI_TEA (
  FID                  bigint NOT NULL PRIMARY KEY,
  DRUH_KONSTRUKCE_KOD  smallint,
  ID_TRANS_RUIAN       bigint,
  KOD                  int,
  NESPRAVNY            varchar(1),
  NZ_ID_GLOBALNI       bigint,
  PLATI_OD             date,
  POCET_BYTU           smallint,
  POCET_PODLAZI        smallint,
  PRIPOJ_EL_ENERGIE    varchar(1),
  PRIPOJ_KANAL_SIT_KOD smallint,
  PRIPOJ_PLYN_KOD      smallint,
  PRIPOJ_VODOVOD_KOD   smallint,
  STAVOBJ_KOD          int,
  ZPUSOB_VYTAPENI_KOD  smallint
);

CREATE TABLE RN_KATASTRALNI_UZEMI_B (
  FID             bigint NOT NULL PRIMARY KEY,
  GEOM            geometry,
  ORIENTATION     numeric(6,2),
  Z               numeric(20,6),
  QUALITY         bigint,
  ID_TRANS_RUIAN  bigint,
  KOD             int,
  MA_DKM          varchar(1),
  MLUV_CHAR_PAD_2 varchar(48),
  MLUV_CHAR_PAD_3 varchar(48),
  MLUV_CHAR_PAD_4 varchar(48),
  MLUV_CHAR_PAD_5 varchar(48),
  MLUV_CHAR_PAD_6 varchar(48),
  MLUV_CHAR_PAD_7 varchar(48),
  NAZEV           varchar(48),
  NESPRAVNY       varchar(1),
  NZ_ID_GLOBALNI  bigint,
  OBEC_KOD        int,
  PLATI_OD        date,
  RIZENI_ID       bigint,
  PUVOD           smallint
);

CREATE TABLE RN_KATASTRALNI_UZEMI_P (
  FID             bigint NOT NULL PRIMARY KEY,
  GEOM            geometry,
  AREA            numeric(20,6),
  ID_TRANS_RUIAN  bigint,
  KOD             int,
  MA_DKM          varchar(1),
  MLUV_CHAR_PAD_2 varchar(48),
  MLUV_CHAR_PAD_3 varchar(48),
  MLUV_CHAR_PAD_4 varchar(48),
  MLUV_CHAR_PAD_5 varchar(48),
  MLUV_CHAR_PAD_6 varchar(48),
  MLUV_CHAR_PAD_7 varchar(48),
  NAZEV           varchar(48),
  NESPRAVNY       varchar(1),
  NZ_ID_GLOBALNI  bigint,
  OBEC_KOD        int,
  PLATI_OD        date,
  RIZENI_ID       bigint,
  PUVOD           smallint
);

CREATE TABLE RN_KRAJ_1960_B (
  FID            bigint NOT NULL PRIMARY KEY,
  GEOM           geometry,
  ORIENTATION    numeric(6,2),
  Z              numeric(20,6),
  QUALITY        bigint,
  ID_TRANS_RUIAN bigint,
  KOD            smallint,
  NAZEV          varchar(32),
  NESPRAVNY      varchar(1),
  NUTS_LAU       varchar(6),
  NZ_ID_GLOBALNI bigint,
  PLATI_OD       date,
  STAT_KOD       smallint,
  ZMENA_GRAFIKY  varchar(1),
  PUVOD          smallint
);

CREATE TABLE RN_KRAJ_1960_P (
  FID            bigint NOT NULL PRIMARY KEY,
  GEOM           geometry,
  AREA           numeric(20,6),
  ID_TRANS_RUIAN bigint,
  KOD            smallint,
  NAZEV          varchar(32),
  NESPRAVNY      varchar(1),
  NUTS_LAU       varchar(6),
  NZ_ID_GLOBALNI bigint,
  PLATI_OD       date,
  STAT_KOD       smallint,
  ZMENA_GRAFIKY  varchar(1),
  PUVOD          smallint
);

CREATE TABLE RN_MOMC_B (
  FID             bigint NOT NULL PRIMARY KEY,
  GEOM            geometry,
  ORIENTATION     numeric(6,2),
  Z               numeric(20,6),
  QUALITY         bigint,
  ID_TRANS_RUIAN  bigint,
  KOD             int,
  MLUV_CHAR_PAD_2 varchar(48),
  MLUV_CHAR_PAD_3 varchar(48),
  MLUV_CHAR_PAD_4 varchar(48),
  MLUV_CHAR_PAD_5 varchar(48),
  MLUV_CHAR_PAD_6 varchar(48),
  MLUV_CHAR_PAD_7 varchar(48),
  MOP_KOD         smallint,
  NAZEV           varchar(48),
  NESPRAVNY       varchar(1),
  NZ_ID_GLOBALNI  bigint,
  OBEC_KOD        int,
  PLATI_OD        date,
  POU_KOD         smallint,
  SPRAVOBV_KOD    smallint,
  VLAJKA_OBRAZEK  varbinary(max),
  VLAJKA_TEXT     varchar(4000),
  ZMENA_GRAFIKY   varchar(1),
  ZNAK_OBRAZEK    varbinary(max),
  ZNAK_TEXT       varchar(4000),
  PUVOD           smallint
);

CREATE TABLE RN_MOMC_P (
  FID             bigint NOT NULL PRIMARY KEY,
  GEOM            geometry,
  AREA            numeric(20,6),
  ID_TRANS_RUIAN  bigint,
  KOD             int,
  MLUV_CHAR_PAD_2 varchar(48),
  MLUV_CHAR_PAD_3 varchar(48),
  MLUV_CHAR_PAD_4 varchar(48),
  MLUV_CHAR_PAD_5 varchar(48),
  MLUV_CHAR_PAD_6 varchar(48),
  MLUV_CHAR_PAD_7 varchar(48),
  MOP_KOD         smallint,
  NAZEV           varchar(48),
  NESPRAVNY       varchar(1),
  NZ_ID_GLOBALNI  bigint,
  OBEC_KOD        int,
  PLATI_OD        date,
  POU_KOD         smallint,
  SPRAVOBV_KOD    smallint,
  VLAJKA_OBRAZEK  varbinary(max),
  VLAJKA_TEXT     varchar(4000),
  ZMENA_GRAFIKY   varchar(1),
  ZNAK_OBRAZEK    varbinary(max),
  ZNAK_TEXT       varchar(4000),
  PUVOD           smallint
);

CREATE TABLE RN_MOP_B (
  FID            bigint NOT NULL PRIMARY KEY,
  GEOM           geometry,
  ORIENTATION    numeric(6,2),
  Z              numeric(20,6),
  QUALITY        bigint,
  ID_TRANS_RUIAN bigint,
  KOD            smallint,
  NAZEV          varchar(32),
  NESPRAVNY      varchar(1),
  NZ_ID_GLOBALNI bigint,
  OBEC_KOD       int,
  PLATI_OD       date,
  ZMENA_GRAFIKY  varchar(1),
  PUVOD          smallint
);

CREATE TABLE RN_MOP_P (
  FID            bigint NOT NULL PRIMARY KEY,
  GEOM           geometry,
  AREA           numeric(20,6),
  ID_TRANS_RUIAN bigint,
  KOD            smallint,
  NAZEV          varchar(32),
  NESPRAVNY      varchar(1),
  NZ_ID_GLOBALNI bigint,
  OBEC_KOD       int,
  PLATI_OD       date,
  ZMENA_GRAFIKY  varchar(1),
  PUVOD          smallint
);

CREATE TABLE RN_OBEC_B (
  FID                   bigint NOT NULL PRIMARY KEY,
  GEOM                  geometry,
  ORIENTATION           numeric(6,2),
  Z                     numeric(20,6),
  QUALITY               bigint,
  CLENENI_SM_ROZSAH_KOD smallint,
  CLENENI_SM_TYP_KOD    smallint,
  ID_TRANS_RUIAN        bigint,
  KOD                   int,
  MLUV_CHAR_PAD_2       varchar(48),
  MLUV_CHAR_PAD_3       varchar(48),
  MLUV_CHAR_PAD_4       varchar(48),
  MLUV_CHAR_PAD_5       varchar(48),
  MLUV_CHAR_PAD_6       varchar(48),
  MLUV_CHAR_PAD_7       varchar(48),
  NAZEV                 varchar(48),
  NESPRAVNY             varchar(1),
  NZ_ID_GLOBALNI        bigint,
  OKRES_KOD             smallint,
  PLATI_OD              date,
  POU_KOD               smallint,
  STATUS_KOD            smallint,
  VLAJKA_OBRAZEK        varbinary(max),
  VLAJKA_TEXT           varchar(4000),
  ZMENA_GRAFIKY         varchar(1),
  ZNAK_OBRAZEK          varbinary(max),
  ZNAK_TEXT             varchar(4000),
  PUVOD                 smallint
);

CREATE TABLE RN_OBEC_P (
  FID                   bigint NOT NULL PRIMARY KEY,
  GEOM                  geometry,
  AREA                  numeric(20,6),
  CLENENI_SM_ROZSAH_KOD smallint,
  CLENENI_SM_TYP_KOD    smallint,
  ID_TRANS_RUIAN        bigint,
  KOD                   int,
  MLUV_CHAR_PAD_2       varchar(48),
  MLUV_CHAR_PAD_3       varchar(48),
  MLUV_CHAR_PAD_4       varchar(48),
  MLUV_CHAR_PAD_5       varchar(48),
  MLUV_CHAR_PAD_6       varchar(48),
  MLUV_CHAR_PAD_7       varchar(48),
  NAZEV                 varchar(48),
  NESPRAVNY             varchar(1),
  NZ_ID_GLOBALNI        bigint,
  OKRES_KOD             smallint,
  PLATI_OD              date,
  POU_KOD               smallint,
  STATUS_KOD            smallint,
  VLAJKA_OBRAZEK        varbinary(max),
  VLAJKA_TEXT           varchar(4000),
  ZMENA_GRAFIKY         varchar(1),
  ZNAK_OBRAZEK          varbinary(max),
  ZNAK_TEXT             varchar(4000),
  PUVOD                 smallint
);

CREATE TABLE RN_OKRES_B (
  FID            bigint NOT NULL PRIMARY KEY,
  GEOM           geometry,
  ORIENTATION    numeric(6,2),
  Z              numeric(20,6),
  QUALITY        bigint,
  ID_TRANS_RUIAN bigint,
  KOD            smallint,
  KRAJ_1960_KOD  smallint,
  NAZEV          varchar(48),
  NESPRAVNY      varchar(1),
  NUTS_LAU       varchar(6),
  NZ_ID_GLOBALNI bigint,
  PLATI_OD       date,
  VUSC_KOD       smallint,
  ZMENA_GRAFIKY  varchar(1),
  PUVOD          smallint
);

CREATE TABLE RN_OKRES_P (
  FID            bigint NOT NULL PRIMARY KEY,
  GEOM           geometry,
  AREA           numeric(20,6),
  ID_TRANS_RUIAN bigint,
  KOD            smallint,
  KRAJ_1960_KOD  smallint,
  NAZEV          varchar(48),
  NESPRAVNY      varchar(1),
  NUTS_LAU       varchar(6),
  NZ_ID_GLOBALNI bigint,
  PLATI_OD       date,
  VUSC_KOD       smallint,
  ZMENA_GRAFIKY  varchar(1),
  PUVOD          smallint
);

CREATE TABLE RN_ORP_B (
  FID              bigint NOT NULL PRIMARY KEY,
  GEOM             geometry,
  ORIENTATION      numeric(6,2),
  Z                numeric(20,6),
  QUALITY          bigint,
  ID_TRANS_RUIAN   bigint,
  KOD              smallint,
  NAZEV            varchar(48),
  NESPRAVNY        varchar(1),
  NUTS_LAU         varchar(6),
  NZ_ID_GLOBALNI   bigint,
  PLATI_OD         date,
  SPRAVNI_OBEC_KOD int,
  VUSC_KOD         smallint,
  ZMENA_GRAFIKY    varchar(1),
  PUVOD            smallint
);

CREATE TABLE RN_ORP_P (
  FID              bigint NOT NULL PRIMARY KEY,
  GEOM             geometry,
  AREA             numeric(20,6),
  ID_TRANS_RUIAN   bigint,
  KOD              smallint,
  NAZEV            varchar(48),
  NESPRAVNY        varchar(1),
  NUTS_LAU         varchar(6),
  NZ_ID_GLOBALNI   bigint,
  PLATI_OD         date,
  SPRAVNI_OBEC_KOD int,
  VUSC_KOD         smallint,
  ZMENA_GRAFIKY    varchar(1),
  PUVOD            smallint
);

CREATE TABLE RN_PARCELA_B (
  FID                bigint NOT NULL PRIMARY KEY,
  GEOM               geometry,
  ORIENTATION        numeric(6,2),
  Z                  numeric(20,6),
  QUALITY            bigint,
  DRUH_CISLOVANI_KOD smallint,
  DRUH_POZEMKU_KOD   smallint,
  ID                 bigint,
  ID_TRANS_RUIAN     bigint,
  KATUZ_KOD          int,
  KMENOVE_CISLO      int,
  NESPRAVNY          varchar(1),
  PLATI_OD           date,
  PODDELENI_CISLA    smallint,
  RIZENI_ID          bigint,
  VYMERA_PARCELY     bigint,
  ZPUSOB_VYU_POZ_KOD smallint,
  PUVOD              smallint
);

CREATE TABLE RN_PARCELA_P (
  FID                bigint NOT NULL PRIMARY KEY,
  GEOM               geometry,
  AREA               numeric(20,6),
  DRUH_CISLOVANI_KOD smallint,
  DRUH_POZEMKU_KOD   smallint,
  ID                 bigint,
  ID_TRANS_RUIAN     bigint,
  KATUZ_KOD          int,
  KMENOVE_CISLO      int,
  NESPRAVNY          varchar(1),
  PLATI_OD           date,
  PODDELENI_CISLA    smallint,
  RIZENI_ID          bigint,
  VYMERA_PARCELY     bigint,
  ZPUSOB_VYU_POZ_KOD smallint,
  PUVOD              smallint
);

CREATE TABLE RN_POU_B (
  FID              bigint NOT NULL PRIMARY KEY,
  GEOM             geometry,
  ORIENTATION      numeric(6,2),
  Z                numeric(20,6),
  QUALITY          bigint,
  ID_TRANS_RUIAN   bigint,
  KOD              smallint,
  NAZEV            varchar(48),
  NESPRAVNY        varchar(1),
  NZ_ID_GLOBALNI   bigint,
  ORP_KOD          smallint,
  PLATI_OD         date,
  SPRAVNI_OBEC_KOD int,
  ZMENA_GRAFIKY    varchar(1),
  PUVOD            smallint
);

CREATE TABLE RN_POU_P (
  FID              bigint NOT NULL PRIMARY KEY,
  GEOM             geometry,
  AREA             numeric(20,6),
  ID_TRANS_RUIAN   bigint,
  KOD              smallint,
  NAZEV            varchar(48),
  NESPRAVNY        varchar(1),
  NZ_ID_GLOBALNI   bigint,
  ORP_KOD          smallint,
  PLATI_OD         date,
  SPRAVNI_OBEC_KOD int,
  ZMENA_GRAFIKY    varchar(1),
  PUVOD            smallint
);

CREATE TABLE RN_REGION_SOUDRZNOSTI_B (
  FID            bigint NOT NULL PRIMARY KEY,
  GEOM           geometry,
  ORIENTATION    numeric(6,2),
  Z              numeric(20,6),
  QUALITY        bigint,
  ID_TRANS_RUIAN bigint,
  KOD            smallint,
  NAZEV          varchar(32),
  NESPRAVNY      varchar(1),
  NUTS_LAU       varchar(6),
  NZ_ID_GLOBALNI bigint,
  PLATI_OD       date,
  STAT_KOD       smallint,
  ZMENA_GRAFIKY  varchar(1),
  PUVOD          smallint
);

CREATE TABLE RN_REGION_SOUDRZNOSTI_P (
  FID            bigint NOT NULL PRIMARY KEY,
  GEOM           geometry,
  AREA           numeric(20,6),
  ID_TRANS_RUIAN bigint,
  KOD            smallint,
  NAZEV          varchar(32),
  NESPRAVNY      varchar(1),
  NUTS_LAU       varchar(6),
  NZ_ID_GLOBALNI bigint,
  PLATI_OD       date,
  STAT_KOD       smallint,
  ZMENA_GRAFIKY  varchar(1),
  PUVOD          smallint
);

CREATE TABLE RN_SPRAVNI_OBVOD_B (
  FID              bigint NOT NULL PRIMARY KEY,
  GEOM             geometry,
  ORIENTATION      numeric(6,2),
  Z                numeric(20,6),
  QUALITY          bigint,
  ID_TRANS_RUIAN   bigint,
  KOD              smallint,
  NAZEV            varchar(32),
  NESPRAVNY        varchar(1),
  NZ_ID_GLOBALNI   bigint,
  OBEC_KOD         int,
  PLATI_OD         date,
  SPRAVNI_MOMC_KOD int,
  ZMENA_GRAFIKY    varchar(1),
  PUVOD            smallint
);

CREATE TABLE RN_SPRAVNI_OBVOD_P (
  FID              bigint NOT NULL PRIMARY KEY,
  GEOM             geometry,
  AREA             numeric(20,6),
  ID_TRANS_RUIAN   bigint,
  KOD              smallint,
  NAZEV            varchar(32),
  NESPRAVNY        varchar(1),
  NZ_ID_GLOBALNI   bigint,
  OBEC_KOD         int,
  PLATI_OD         date,
  SPRAVNI_MOMC_KOD int,
  ZMENA_GRAFIKY    varchar(1),
  PUVOD            smallint
);

CREATE TABLE RN_STAT_B (
  FID            bigint NOT NULL PRIMARY KEY,
  GEOM           geometry,
  ORIENTATION    numeric(6,2),
  Z              numeric(20,6),
  QUALITY        bigint,
  ID_TRANS_RUIAN bigint,
  KOD            smallint,
  NAZEV          varchar(32),
  NESPRAVNY      varchar(1),
  NUTS_LAU       varchar(6),
  NZ_ID_GLOBALNI bigint,
  PLATI_OD       date,
  ZMENA_GRAFIKY  varchar(1),
  PUVOD          smallint
);

CREATE TABLE RN_STAT_P (
  FID            bigint NOT NULL PRIMARY KEY,
  GEOM           geometry,
  AREA           numeric(20,6),
  ID_TRANS_RUIAN bigint,
  KOD            smallint,
  NAZEV          varchar(32),
  NESPRAVNY      varchar(1),
  NUTS_LAU       varchar(6),
  NZ_ID_GLOBALNI bigint,
  PLATI_OD       date,
  ZMENA_GRAFIKY  varchar(1),
  PUVOD          smallint
);

CREATE TABLE RN_STAVEBNI_OBJEKT_B (
  FID                      bigint NOT NULL PRIMARY KEY,
  GEOM                     geometry,
  ORIENTATION              numeric(6,2),
  Z                        numeric(20,6),
  QUALITY                  bigint,
  BUDOVA_ID                bigint,
  COBCE_KOD                int,
  DOKONCENI                date,
  DRUH_KONSTRUKCE_KOD      smallint,
  ID_TRANS_RUIAN           bigint,
  IDENTIFIKACNI_PARCELA_ID bigint,
  JE_VYTAH_KOD             smallint,
  KOD                      int,
  MOMC_KOD                 int,
  NESPRAVNY                varchar(1),
  NZ_ID_GLOBALNI           bigint,
  OBESTAVENY_PROSTOR       int,
  PLATI_OD                 date,
  POCET_BYTU               smallint,
  POCET_PODLAZI            smallint,
  PODLAHOVA_PLOCHA         int,
  PRIPOJ_EL_ENERGIE        varchar(1),
  PRIPOJ_KANAL_SIT_KOD     smallint,
  PRIPOJ_PLYN_KOD          smallint,
  PRIPOJ_VODOVOD_KOD       smallint,
  TYP_KOD                  smallint,
  ZASTAVENA_PLOCHA         int,
  ZMENA_DETAILU            varchar(1),
  ZMENA_GRAFIKY            varchar(1),
  ZPUSOB_VYTAPENI_KOD      smallint,
  ZPUSOB_VYUZITI_KOD       smallint,
  PUVOD                    smallint
);

CREATE TABLE RN_STAVEBNI_OBJEKT_P (
  FID                      bigint NOT NULL PRIMARY KEY,
  GEOM                     geometry,
  AREA                     numeric(20,6),
  BUDOVA_ID                bigint,
  COBCE_KOD                int,
  DOKONCENI                date,
  DRUH_KONSTRUKCE_KOD      smallint,
  ID_TRANS_RUIAN           bigint,
  IDENTIFIKACNI_PARCELA_ID bigint,
  JE_VYTAH_KOD             smallint,
  KOD                      int,
  MOMC_KOD                 int,
  NESPRAVNY                varchar(1),
  NZ_ID_GLOBALNI           bigint,
  OBESTAVENY_PROSTOR       int,
  PLATI_OD                 date,
  POCET_BYTU               smallint,
  POCET_PODLAZI            smallint,
  PODLAHOVA_PLOCHA         int,
  PRIPOJ_EL_ENERGIE        varchar(1),
  PRIPOJ_KANAL_SIT_KOD     smallint,
  PRIPOJ_PLYN_KOD          smallint,
  PRIPOJ_VODOVOD_KOD       smallint,
  TYP_KOD                  smallint,
  ZASTAVENA_PLOCHA         int,
  ZMENA_DETAILU            varchar(1),
  ZMENA_GRAFIKY            varchar(1),
  ZPUSOB_VYTAPENI_KOD      smallint,
  ZPUSOB_VYUZITI_KOD       smallint,
  PUVOD                    smallint
);

CREATE TABLE RN_ULICE_L (
  FID            bigint NOT NULL PRIMARY KEY,
  GEOM           geometry,
  LENGTH         numeric(20,6),
  ID_TRANS_RUIAN bigint,
  KOD            int,
  NAZEV          varchar(32),
  NESPRAVNY      varchar(1),
  NZ_ID_GLOBALNI bigint,
  OBEC_KOD       int,
  PLATI_OD       date,
  ZMENA_GRAFIKY  varchar(1),
  PUVOD          smallint
);

CREATE TABLE RN_VUSC_B (
  FID            bigint NOT NULL PRIMARY KEY,
  GEOM           geometry,
  ORIENTATION    numeric(6,2),
  Z              numeric(20,6),
  QUALITY        bigint,
  ID_TRANS_RUIAN bigint,
  KOD            smallint,
  NAZEV          varchar(32),
  NESPRAVNY      varchar(1),
  NUTS_LAU       varchar(6),
  NZ_ID_GLOBALNI bigint,
  PLATI_OD       date,
  REGSOUDR_KOD   smallint,
  ZMENA_GRAFIKY  varchar(1),
  PUVOD          smallint
);

CREATE TABLE RN_VUSC_P (
  FID            bigint NOT NULL PRIMARY KEY,
  GEOM           geometry,
  AREA           numeric(20,6),
  ID_TRANS_RUIAN bigint,
  KOD            smallint,
  NAZEV          varchar(32),
  NESPRAVNY      varchar(1),
  NUTS_LAU       varchar(6),
  NZ_ID_GLOBALNI bigint,
  PLATI_OD       date,
  REGSOUDR_KOD   smallint,
  ZMENA_GRAFIKY  varchar(1),
  PUVOD          smallint
);

CREATE TABLE RN_ZPUSOB_OCHRANY_OBJEKTU (
  FID                bigint NOT NULL PRIMARY KEY,
  ID_TRANS_RUIAN     bigint,
  RIZENI_ID          bigint,
  STAVOBJ_KOD        int,
  ZPUSOB_OCHRANY_KOD smallint
);

CREATE TABLE RN_ZPUSOB_OCHRANY_POZEMKU (
  FID                bigint NOT NULL PRIMARY KEY,
  ID_TRANS_RUIAN     bigint,
  PARCELA_ID         bigint,
  RIZENI_ID          bigint,
  ZPUSOB_OCHRANY_KOD smallint
);

CREATE TABLE RN_ZSJ_B (
  FID               bigint NOT NULL PRIMARY KEY,
  GEOM              geometry,
  ORIENTATION       numeric(6,2),
  Z                 numeric(20,6),
  QUALITY           bigint,
  CHARAKTER_ZSJ_KOD smallint,
  ID_TRANS_RUIAN    bigint,
  KATUZ_KOD         int,
  KOD               int,
  MLUV_CHAR_PAD_2   varchar(48),
  MLUV_CHAR_PAD_3   varchar(48),
  MLUV_CHAR_PAD_4   varchar(48),
  MLUV_CHAR_PAD_5   varchar(48),
  MLUV_CHAR_PAD_6   varchar(48),
  MLUV_CHAR_PAD_7   varchar(48),
  NAZEV             varchar(48),
  NESPRAVNY         varchar(1),
  NZ_ID_GLOBALNI    bigint,
  PLATI_OD          date,
  VYMERA            bigint,
  ZMENA_GRAFIKY     varchar(1),
  PUVOD             smallint
);

CREATE TABLE RN_ZSJ_P (
  FID               bigint NOT NULL PRIMARY KEY,
  GEOM              geometry,
  AREA              numeric(20,6),
  CHARAKTER_ZSJ_KOD smallint,
  ID_TRANS_RUIAN    bigint,
  KATUZ_KOD         int,
  KOD               int,
  MLUV_CHAR_PAD_2   varchar(48),
  MLUV_CHAR_PAD_3   varchar(48),
  MLUV_CHAR_PAD_4   varchar(48),
  MLUV_CHAR_PAD_5   varchar(48),
  MLUV_CHAR_PAD_6   varchar(48),
  MLUV_CHAR_PAD_7   varchar(48),
  NAZEV             varchar(48),
  NESPRAVNY         varchar(1),
  NZ_ID_GLOBALNI    bigint,
  PLATI_OD          date,
  VYMERA            bigint,
  ZMENA_GRAFIKY     varchar(1),
  PUVOD             smallint
);
