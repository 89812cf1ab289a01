/*
 * Builds a column layout for each target table of the MOMC, MOP, OBEC and OKRES features. Each
 * layout is handed to Write2Table over the given SqlConnection, together with the matching feature
 * list from Ruian.ruianXML. Every method follows the same order: log an info entry with its own
 * name, build the COLUMN_DEFINITION list, fetch the features, call Write2Table with the method
 * name, and return its result. Methods ending in _B read GEOM from "Geometrie.DefinicniBod.Point"
 * and add ORIENTATION, Z and QUALITY, while those ending in _P read GEOM from
 * "Geometrie.Hranice.MultiSurface" and add AREA. The bPuvodObec flag only changes the literal
 * given to the PUVOD column.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Types;

namespace RUIANLibrary
{
    partial class RuianMsSQL : IDisposable
    {
        /// <summary>
        /// Writes the features in Ruian.ruianXML.featuresMomc with the boundary layout, where GEOM
        /// reads "Geometrie.Hranice.MultiSurface" and AREA gets the literal "0". Returns exactly
        /// what Write2Table reports.
        /// </summary>
        private bool RN_MOMC_P(SqlConnection connection, bool bPuvodObec)
        {
            // The name from MethodBase.GetCurrentMethod() goes into the log entry, so the log
            // shows "RN_MOMC_P". The same name is passed to Write2Table below, so renaming the
            // method changes both.
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // Each entry gives a column name, a COLUMN_TYPE and a size, then optionally a literal
            // string such as "0" or "N" and a dotted name such as "Obec.Kod". The six
            // MLUV_CHAR_PAD_2 to _7 columns and POU_KOD carry only name, type and size. For PUVOD,
            // bPuvodObec true yields "1" and false yields "0".
            List<COLUMN_DEFINITION> column_def = new List<COLUMN_DEFINITION>() {
            new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, "0",null),
            new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.Hranice.MultiSurface"),
            new COLUMN_DEFINITION("AREA", COLUMN_TYPE.DECIMAL, 20, "0", null),
            new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, null, "IdTransakce"),
            new COLUMN_DEFINITION("KOD", COLUMN_TYPE.INT, 6, null, "Kod"),
            new COLUMN_DEFINITION("MLUV_CHAR_PAD_2", COLUMN_TYPE.STRING, 48),
            new COLUMN_DEFINITION("MLUV_CHAR_PAD_3", COLUMN_TYPE.STRING, 48),
            new COLUMN_DEFINITION("MLUV_CHAR_PAD_4", COLUMN_TYPE.STRING, 48),
            new COLUMN_DEFINITION("MLUV_CHAR_PAD_5", COLUMN_TYPE.STRING, 48),
            new COLUMN_DEFINITION("MLUV_CHAR_PAD_6", COLUMN_TYPE.STRING, 48),
            new COLUMN_DEFINITION("MLUV_CHAR_PAD_7", COLUMN_TYPE.STRING, 48),
            new COLUMN_DEFINITION("MOP_KOD", COLUMN_TYPE.SMALLINT, 3, null, "Mop.Kod"),
            new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 48, null, "Nazev"),
            new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
            new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT, 18, null, "GlobalniIdNavrhuZmeny"),
            new COLUMN_DEFINITION("OBEC_KOD", COLUMN_TYPE.INT, 6, null, "Obec.Kod"),
            new COLUMN_DEFINITION("PLATI_OD",COLUMN_TYPE.DATE, 1, null, "PlatiOd"),
            new COLUMN_DEFINITION("POU_KOD", COLUMN_TYPE.SMALLINT, 4),
            new COLUMN_DEFINITION("SPRAVOBV_KOD", COLUMN_TYPE.SMALLINT, 3, null, "SpravniObvod.Kod"),
            new COLUMN_DEFINITION("VLAJKA_OBRAZEK", COLUMN_TYPE.BLOB, 1, null, "VlajkaObrazek"),
            new COLUMN_DEFINITION("VLAJKA_TEXT", COLUMN_TYPE.STRING, 4000, null, "VlajkaText"),
            new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR, 1, "N"),
            new COLUMN_DEFINITION("ZNAK_OBRAZEK", COLUMN_TYPE.BLOB, 1, null, "ZnakObrazek"),
            new COLUMN_DEFINITION("ZNAK_TEXT", COLUMN_TYPE.STRING, 4000, null, "ZnakText"),
            new COLUMN_DEFINITION("PUVOD",COLUMN_TYPE.SMALLINT, 1, bPuvodObec ? "1" : "0")
            };

            // The list comes from the shared Ruian.ruianXML object, so it holds whatever was
            // stored there before this call. This method only reads it and never fills it.
            List<MomcGMLType> list = Ruian.ruianXML.featuresMomc;
            System.Reflection.MethodBase currentMethod = MethodBase.GetCurrentMethod();
            // column_def is passed by ref, so Write2Table may assign a different list to this
            // local; nothing here reads it afterwards. The name passed is "RN_MOMC_P".
            if (!Write2Table(connection, currentMethod.Name, ref column_def, list, true))
            {
                // A false result is passed straight up. Nothing is retried or undone here.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores Prague city district (MOP) features as their definition point. RN_MOP_P stores
        /// the same features as boundaries, so both tables receive one row per parsed feature.
        /// </summary>
        private bool RN_MOP_B(SqlConnection connection, bool bPuvodObec)
        {
            // Logged under the name "RN_MOP_B", which is also the name handed to Write2Table
            // below.
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // Point layout: GEOM reads "Geometrie.DefinicniBod.Point", and ORIENTATION, Z and
            // QUALITY get the literals "90", "0" and "1". NAZEV has size 32 and KOD is SMALLINT
            // with size 3, the same as in RN_MOP_P. The MOMC and OBEC layouts instead use size 48
            // for NAZEV and INT with size 6 for KOD.
            List<COLUMN_DEFINITION> column_def = new List<COLUMN_DEFINITION>() {
            new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, "0",null),
            new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.DefinicniBod.Point"),
            new COLUMN_DEFINITION("ORIENTATION", COLUMN_TYPE.DECIMAL, 6, "90", null),
            new COLUMN_DEFINITION("Z", COLUMN_TYPE.DECIMAL, 20, "0", null),
            new COLUMN_DEFINITION("QUALITY", COLUMN_TYPE.BIGINT, 10, "1", null),
            new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, null, "IdTransakce"),
            new COLUMN_DEFINITION("KOD", COLUMN_TYPE.SMALLINT, 3, null, "Kod"),
            new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 32, null, "Nazev"),
            new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
            new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT, 18, null, "GlobalniIdNavrhuZmeny"),
            new COLUMN_DEFINITION("OBEC_KOD", COLUMN_TYPE.INT, 6, null, "Obec.Kod"),
            new COLUMN_DEFINITION("PLATI_OD",COLUMN_TYPE.DATE, 1, null, "PlatiOd"),
            new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR, 1, "N"),
            new COLUMN_DEFINITION("PUVOD",COLUMN_TYPE.SMALLINT, 1, bPuvodObec ? "1" : "0")
            };

            // This is the same featuresMop list that RN_MOP_P writes with the boundary layout.
            List<MopGMLType> list = Ruian.ruianXML.featuresMop;
            System.Reflection.MethodBase currentMethod = MethodBase.GetCurrentMethod();
            if (!Write2Table(connection, currentMethod.Name, ref column_def, list, true))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Boundary counterpart of RN_MOP_B, using the same featuresMop list and the same attribute
        /// columns. Here GEOM reads "Geometrie.Hranice.MultiSurface", and AREA with the literal "0"
        /// takes the place of ORIENTATION, Z and QUALITY.
        /// </summary>
        private bool RN_MOP_P(SqlConnection connection, bool bPuvodObec)
        {
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // ZMENA_GRAFIKY gets the literal "N" and FID the literal "0" here, as in every layout
            // in this file.
            List<COLUMN_DEFINITION> column_def = new List<COLUMN_DEFINITION>() {
            new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, "0",null),
            new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.Hranice.MultiSurface"),
            new COLUMN_DEFINITION("AREA", COLUMN_TYPE.DECIMAL, 20, "0", null),
            new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, null, "IdTransakce"),
            new COLUMN_DEFINITION("KOD", COLUMN_TYPE.SMALLINT, 3, null, "Kod"),
            new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 32, null, "Nazev"),
            new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
            new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT, 18, null, "GlobalniIdNavrhuZmeny"),
            new COLUMN_DEFINITION("OBEC_KOD", COLUMN_TYPE.INT, 6, null, "Obec.Kod"),
            new COLUMN_DEFINITION("PLATI_OD",COLUMN_TYPE.DATE, 1, null, "PlatiOd"),
            new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR, 1, "N"),
            new COLUMN_DEFINITION("PUVOD",COLUMN_TYPE.SMALLINT, 1, bPuvodObec ? "1" : "0")
            };

            // RN_MOP_B reads this list too; the two methods differ only in their column layouts
            // and in the name handed to Write2Table.
            List<MopGMLType> list = Ruian.ruianXML.featuresMop;
            System.Reflection.MethodBase currentMethod = MethodBase.GetCurrentMethod();
            // Write2Table logs a failed write and rethrows it, so the failure reaches the callers
            // as an exception, not as a false result.
            if (!Write2Table(connection, currentMethod.Name, ref column_def, list, true))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Point layout for the featuresObec list. Compared with RN_MOMC_P it adds
        /// CLENENI_SM_ROZSAH_KOD, CLENENI_SM_TYP_KOD, OKRES_KOD and STATUS_KOD, and leaves out
        /// MOP_KOD, OBEC_KOD and SPRAVOBV_KOD. It also gives POU_KOD the dotted name "Pou.Kod".
        /// </summary>
        private bool RN_OBEC_B(SqlConnection connection, bool bPuvodObec)
        {
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // The flag and emblem columns each pair a BLOB entry with a STRING entry of size 4000.
            // They read "VlajkaObrazek" and "VlajkaText", and "ZnakObrazek" and "ZnakText".
            List<COLUMN_DEFINITION> column_def = new List<COLUMN_DEFINITION>() {
            new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, "0",null),
            new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.DefinicniBod.Point"),
            new COLUMN_DEFINITION("ORIENTATION", COLUMN_TYPE.DECIMAL, 6, "90", null),
            new COLUMN_DEFINITION("Z", COLUMN_TYPE.DECIMAL, 20, "0", null),
            new COLUMN_DEFINITION("QUALITY", COLUMN_TYPE.BIGINT, 10, "1", null),
            new COLUMN_DEFINITION("CLENENI_SM_ROZSAH_KOD", COLUMN_TYPE.SMALLINT, 2, null, "CleneniSMRozsahKod"),
            new COLUMN_DEFINITION("CLENENI_SM_TYP_KOD", COLUMN_TYPE.SMALLINT, 2, null, "CleneniSMTypKod"),
            new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, null, "IdTransakce"),
            new COLUMN_DEFINITION("KOD", COLUMN_TYPE.INT, 6, null, "Kod"),
            new COLUMN_DEFINITION("MLUV_CHAR_PAD_2", COLUMN_TYPE.STRING, 48),
            new COLUMN_DEFINITION("MLUV_CHAR_PAD_3", COLUMN_TYPE.STRING, 48),
            new COLUMN_DEFINITION("MLUV_CHAR_PAD_4", COLUMN_TYPE.STRING, 48),
            new COLUMN_DEFINITION("MLUV_CHAR_PAD_5", COLUMN_TYPE.STRING, 48),
            new COLUMN_DEFINITION("MLUV_CHAR_PAD_6", COLUMN_TYPE.STRING, 48),
            new COLUMN_DEFINITION("MLUV_CHAR_PAD_7", COLUMN_TYPE.STRING, 48),
            new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 48, null, "Nazev"),
            new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
            new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT, 18, null, "GlobalniIdNavrhuZmeny"),
            new COLUMN_DEFINITION("OKRES_KOD", COLUMN_TYPE.SMALLINT, 4, null, "Okres.Kod"),
            new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, null, "PlatiOd"),
            new COLUMN_DEFINITION("POU_KOD", COLUMN_TYPE.SMALLINT, 4, null, "Pou.Kod"),
            new COLUMN_DEFINITION("STATUS_KOD", COLUMN_TYPE.SMALLINT, 2, null, "StatusKod"),
            new COLUMN_DEFINITION("VLAJKA_OBRAZEK", COLUMN_TYPE.BLOB, 1, null, "VlajkaObrazek"),
            new COLUMN_DEFINITION("VLAJKA_TEXT", COLUMN_TYPE.STRING, 4000, null, "VlajkaText"),
            new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR, 1, "N"),
            new COLUMN_DEFINITION("ZNAK_OBRAZEK", COLUMN_TYPE.BLOB, 1, null, "ZnakObrazek"),
            new COLUMN_DEFINITION("ZNAK_TEXT", COLUMN_TYPE.STRING, 4000, null, "ZnakText"),
            new COLUMN_DEFINITION("PUVOD",COLUMN_TYPE.SMALLINT, 1, bPuvodObec ? "1" : "0")
            };

            // RN_OBEC_B and RN_OBEC_P both read this same featuresObec list.
            List<ObecGMLType> list = Ruian.ruianXML.featuresObec;
            System.Reflection.MethodBase currentMethod = MethodBase.GetCurrentMethod();
            // The name passed is "RN_OBEC_B".
            if (!Write2Table(connection, currentMethod.Name, ref column_def, list, true))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Boundary layout for featuresObec with the same attribute columns as RN_OBEC_B. GEOM is
        /// read from "Geometrie.Hranice.MultiSurface", and AREA ("0") replaces ORIENTATION, Z and
        /// QUALITY.
        /// </summary>
        private bool RN_OBEC_P(SqlConnection connection, bool bPuvodObec)
        {
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            List<COLUMN_DEFINITION> column_def = new List<COLUMN_DEFINITION>() {
            new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, "0",null),
            new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.Hranice.MultiSurface"),
            new COLUMN_DEFINITION("AREA", COLUMN_TYPE.DECIMAL, 20, "0", null),
            new COLUMN_DEFINITION("CLENENI_SM_ROZSAH_KOD", COLUMN_TYPE.SMALLINT, 2, null, "CleneniSMRozsahKod"),
            new COLUMN_DEFINITION("CLENENI_SM_TYP_KOD", COLUMN_TYPE.SMALLINT, 2, null, "CleneniSMTypKod"),
            new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, null, "IdTransakce"),
            new COLUMN_DEFINITION("KOD", COLUMN_TYPE.INT, 6, null, "Kod"),
            new COLUMN_DEFINITION("MLUV_CHAR_PAD_2", COLUMN_TYPE.STRING, 48),
            new COLUMN_DEFINITION("MLUV_CHAR_PAD_3", COLUMN_TYPE.STRING, 48),
            new COLUMN_DEFINITION("MLUV_CHAR_PAD_4", COLUMN_TYPE.STRING, 48),
            new COLUMN_DEFINITION("MLUV_CHAR_PAD_5", COLUMN_TYPE.STRING, 48),
            new COLUMN_DEFINITION("MLUV_CHAR_PAD_6", COLUMN_TYPE.STRING, 48),
            new COLUMN_DEFINITION("MLUV_CHAR_PAD_7", COLUMN_TYPE.STRING, 48),
            new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 48, null, "Nazev"),
            new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
            new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT, 18, null, "GlobalniIdNavrhuZmeny"),
            new COLUMN_DEFINITION("OKRES_KOD", COLUMN_TYPE.SMALLINT, 4, null, "Okres.Kod"),
            new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, null, "PlatiOd"),
            new COLUMN_DEFINITION("POU_KOD", COLUMN_TYPE.SMALLINT, 4, null, "Pou.Kod"),
            new COLUMN_DEFINITION("STATUS_KOD", COLUMN_TYPE.SMALLINT, 2, null, "StatusKod"),
            new COLUMN_DEFINITION("VLAJKA_OBRAZEK", COLUMN_TYPE.BLOB, 1, null, "VlajkaObrazek"),
            new COLUMN_DEFINITION("VLAJKA_TEXT", COLUMN_TYPE.STRING, 4000, null, "VlajkaText"),
            new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR, 1, "N"),
            new COLUMN_DEFINITION("ZNAK_OBRAZEK", COLUMN_TYPE.BLOB, 1, null, "ZnakObrazek"),
            new COLUMN_DEFINITION("ZNAK_TEXT", COLUMN_TYPE.STRING, 4000, null, "ZnakText"),
            new COLUMN_DEFINITION("PUVOD",COLUMN_TYPE.SMALLINT, 1, bPuvodObec ? "1" : "0")
            };

            List<ObecGMLType> list = Ruian.ruianXML.featuresObec;
            System.Reflection.MethodBase currentMethod = MethodBase.GetCurrentMethod();
            // The name passed is "RN_OBEC_P", which differs from "RN_OBEC_B" although the feature
            // list is the same. Each of the two layouts therefore reaches Write2Table under its
            // own name.
            if (!Write2Table(connection, currentMethod.Name, ref column_def, list, true))
            {
                // There is no try or catch in this method, so an exception raised inside
                // Write2Table goes past this return to the caller.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Point layout for featuresOkres. Unlike the other layouts here it has KRAJ_1960_KOD with
        /// the dotted name "Kraj.Kod", NUTS_LAU as a STRING of size 6, and VUSC_KOD. Like the MOP
        /// layouts, it has no MLUV_CHAR_PAD, flag or emblem columns.
        /// </summary>
        private bool RN_OKRES_B(SqlConnection connection, bool bPuvodObec)
        {
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // KOD is declared SMALLINT with size 6 here. The MOP layouts use SMALLINT with size 3,
            // and the MOMC and OBEC layouts use INT with size 6.
            List<COLUMN_DEFINITION> column_def = new List<COLUMN_DEFINITION>() {
            new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, "0",null),
            new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.DefinicniBod.Point"),
            new COLUMN_DEFINITION("ORIENTATION", COLUMN_TYPE.DECIMAL, 6, "90", null),
            new COLUMN_DEFINITION("Z", COLUMN_TYPE.DECIMAL, 20, "0", null),
            new COLUMN_DEFINITION("QUALITY", COLUMN_TYPE.BIGINT, 10, "1", null),
            new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, null, "IdTransakce"),
            new COLUMN_DEFINITION("KOD", COLUMN_TYPE.SMALLINT, 6, null, "Kod"),
            new COLUMN_DEFINITION("KRAJ_1960_KOD", COLUMN_TYPE.SMALLINT, 3, null, "Kraj.Kod"),
            new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 48, null, "Nazev"),
            new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
            new COLUMN_DEFINITION("NUTS_LAU", COLUMN_TYPE.STRING, 6, null, "NutsLau"),
            new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT, 18, null, "GlobalniIdNavrhuZmeny"),
            new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, null, "PlatiOd"),
            new COLUMN_DEFINITION("VUSC_KOD", COLUMN_TYPE.SMALLINT, 2, null, "Vusc.Kod"),
            new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR, 1, "N"),
            new COLUMN_DEFINITION("PUVOD",COLUMN_TYPE.SMALLINT, 1, bPuvodObec ? "1" : "0")
            };

            // RN_OKRES_B and RN_OKRES_P both read this same featuresOkres list.
            List<OkresGMLType> list = Ruian.ruianXML.featuresOkres;
            System.Reflection.MethodBase currentMethod = MethodBase.GetCurrentMethod();
            // The name passed is "RN_OKRES_B", the same string written to the log above.
            if (!Write2Table(connection, currentMethod.Name, ref column_def, list, true))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Boundary counterpart of RN_OKRES_B over the same featuresOkres list, with identical
        /// attribute columns. GEOM comes from "Geometrie.Hranice.MultiSurface", and AREA ("0")
        /// replaces ORIENTATION, Z and QUALITY.
        /// </summary>
        private bool RN_OKRES_P(SqlConnection connection, bool bPuvodObec)
        {
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // PUVOD comes last in this list, as in every layout in this file, and takes "1" or "0"
            // from bPuvodObec.
            List<COLUMN_DEFINITION> column_def = new List<COLUMN_DEFINITION>() {
            new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, "0",null),
            new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.Hranice.MultiSurface"),
            new COLUMN_DEFINITION("AREA", COLUMN_TYPE.DECIMAL, 20, "0", null),
            new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, null, "IdTransakce"),
            new COLUMN_DEFINITION("KOD", COLUMN_TYPE.SMALLINT, 6, null, "Kod"),
            new COLUMN_DEFINITION("KRAJ_1960_KOD", COLUMN_TYPE.SMALLINT, 3, null, "Kraj.Kod"),
            new COLUMN_DEFINITION("NAZEV", COLUMN_TYPE.STRING, 48, null, "Nazev"),
            new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
            new COLUMN_DEFINITION("NUTS_LAU", COLUMN_TYPE.STRING, 6, null, "NutsLau"),
            new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT, 18, null, "GlobalniIdNavrhuZmeny"),
            new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, null, "PlatiOd"),
            new COLUMN_DEFINITION("VUSC_KOD", COLUMN_TYPE.SMALLINT, 2, null, "Vusc.Kod"),
            new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR, 1, "N"),
            new COLUMN_DEFINITION("PUVOD",COLUMN_TYPE.SMALLINT, 1, bPuvodObec ? "1" : "0")
            };

            List<OkresGMLType> list = Ruian.ruianXML.featuresOkres;
            System.Reflection.MethodBase currentMethod = MethodBase.GetCurrentMethod();
            // The name passed is "RN_OKRES_P". As in every method in this file, the bool result
            // reflects only what Write2Table returns, and any exception it throws is not caught
            // here.
            if (!Write2Table(connection, currentMethod.Name, ref column_def, list, true))
            {
                return false;
            }
            return true;
        }
    }
}
