/*
 * Loads parsed RUIAN features into SQL Server and maintains the target schema. Each public
 * operation opens its own SqlConnection. The import entry points first resolve the spatial
 * reference into _SDO_SRID and then call per-table loaders in a fixed order. Each loader builds a
 * column list and hands its features to Write2Table, which inserts them in committed batches of up
 * to TRANSACTION_MAX_QUERIES. Other operations create or upgrade the schema from SQL files in the
 * Scripts folder, run a post-script, or truncate, rectify or deduplicate tables. Failures are
 * logged, latch _bError, and come back as false or an error code.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;

namespace RUIANLibrary
{
	partial class RuianMsSQL : IDisposable
    {
        #region CLASS_MEMBERS

        /// <summary>
        /// Spatial reference id resolved by SetSRID before an import; null means no SRID was
        /// configured or found. It is reset to null at the start of every SetSRID call, so a value
        /// from an earlier import does not carry over.
        /// </summary>
        decimal? _SDO_SRID = null;

        const int DIMENSIONS = 2;            /* pocet osovych souradnic */
        /// <summary>
        /// Upper bound on features per transaction in Write2Table. For example, 4500 features
        /// become batches of 2000, 2000 and 500, each committed on its own, so a failure in the
        /// third batch leaves the first 4000 rows in the table.
        /// </summary>
        const Int32 TRANSACTION_MAX_QUERIES = 2000;      /* jak dlouhe transakce 'spojovat' - cim mene oteviram transakci tim casteji pisu na disk */

        /// <summary>
        /// Copied from the configuration at the start of ImportStat and ImportObec and read by
        /// Write2Table for every geometry feature, so it must be set before any loader runs.
        /// </summary>
        internal bool _bRemoveEmptyGeoms;           /* blokace uloziti geoetrie 'empty geometry' do DB */
        /// <summary>
        /// The methods below only ever set it to true. The import methods return its negation, so a
        /// flag left true by an earlier failure on the same instance makes a later import report
        /// failure too.
        /// </summary>
        internal bool _bError;                      /* nastavuju pri vyskytu jakekoliv chyby */
        /// <summary>
        /// Copied from the configuration at each import entry, alongside _bRemoveEmptyGeoms.
        /// </summary>
        internal bool _bStopOnError;                /* preruseni zpracovani importu pri chybe */
        #endregion

        #region DESTRUCTOR

        /// <summary>
        /// Runs the shared cleanup path with disposing true and then suppresses the finalizer, so
        /// the cleanup is not repeated when the object is collected.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Finalizer fallback for instances never disposed explicitly; it passes false, so an
        /// override must not touch other managed objects on this path.
        /// </summary>
        ~RuianMsSQL()
        {
            Dispose(false);
        }

        /// <summary>
        /// Empty hook: every operation here opens and closes its own SqlConnection inside a using
        /// block. An override should release managed resources only when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion

        #region METHODS
        #region PRIVATE
        /// <summary>
        /// Resolves configuration.SDO_SRID into _SDO_SRID. Null or empty text and the literal
        /// "null" in any case leave it null. "auto" in any case reads the SRID stored for the
        /// RN_KATASTRALNI_UZEMI_P geometry column. Any other text is parsed, so "1234" gives 1234
        /// while "abc" leaves null. Returns false only when the auto lookup throws, in which case
        /// DEF_SRID_MSSQL is used; ImportStat and ImportObec ignore the result.
        /// </summary>
        private bool SetSRID(ref RuianConfiguration configuration)
        {
            // Fallback applied only when the automatic lookup fails with an exception; a query
            // that simply returns no row leaves _SDO_SRID null.
            const int DEF_SRID_MSSQL = 2065;
            _SDO_SRID = null;

            //SRID is null -> auto nebo empty -> vyhledat v DB
            if (!String.IsNullOrEmpty(configuration.SDO_SRID))
            {
                //Auto
                if (configuration.SDO_SRID.ToLower() == "auto")
                {
                    // Uses a connection separate from the caller's, opened and closed within this
                    // lookup.
                    using (SqlConnection connection = new SqlConnection(configuration.ConnectionString))
                    {
                        try
                        {
                            connection.Open();

                            //Zjistit SRID v case
                            using (var cmd = new SqlCommand(@"select g.geomcolumnname, g.dimensionality, cg.srid, cg.xtolerance from dbo.f_spatialcontextgeom g inner join dbo.f_spatialcontext c on (g.scid = c.scid) inner join dbo.f_spatialcontextgroup cg on (c.scgid = cg.scgid) where g.geomtablename = 'RN_KATASTRALNI_UZEMI_P'", connection))
                            {
                                using (SqlDataReader reader = cmd.ExecuteReader())
                                {
                                    decimal dOut;
                                    // Only the first row is read. If there is no row, or its SRID
                                    // text does not parse as a decimal, _SDO_SRID stays null and
                                    // the method still returns true.
                                    if (reader.Read() && Decimal.TryParse(reader["SRID"].ToString(), out dOut))
                                        _SDO_SRID = dOut;
                                }
                            }
                            return true;
                        }
                        catch (SqlException e)
                        {
                            Ruian.log.WriteToLog(Properties.Resources.STR_ERR_GETTING_SRID, e.Message, Log.LOG_TYPE.ERROR);
                            _SDO_SRID = DEF_SRID_MSSQL;
                            return false;
                        }
                        catch (Exception e)
                        {
                            Ruian.log.WriteToLog(Properties.Resources.STR_ERR_GETTING_SRID, e.Message, Log.LOG_TYPE.ERROR);
                            _SDO_SRID = DEF_SRID_MSSQL;
                            return false;
                        }
                        finally
                        {
                            connection.Close();
                        }
                    }
                }
                else if (configuration.SDO_SRID.ToLower() != "null")
                {
                    decimal dOut;
                    if (Decimal.TryParse(configuration.SDO_SRID, out dOut))
                        _SDO_SRID = dOut;
                }
            }

            return true;
        }
        #endregion

        #region IMPORT
        /// <summary>
        /// Loads the national-level export. With the Body bit set it writes the _B tables, and with
        /// the Polygony bit the _P tables, from RN_STAT through RN_ZSJ, always passing false as
        /// bPuvodObec. Unlike ImportObec, no per-table category bit is checked. A false result from
        /// any loader becomes an exception, so one catch logs it, sets _bError and returns false.
        /// Batches already committed by Write2Table stay in the database.
        /// </summary>
        public bool ImportStat(ref RuianConfiguration configuration)
        {
            _bRemoveEmptyGeoms = configuration.RemoveEmptyGeoms;
            _bStopOnError = configuration.StopOnError;

            try
            {
                using (SqlConnection connection = new SqlConnection(configuration.ConnectionString))
                {
                    // Resolved before the connection opens. Its result is ignored, so a failed
                    // auto lookup continues with the default SRID instead of stopping the import.
                    SetSRID(ref configuration);

                    try
                    {
                        connection.Open();

                        // A test of the form (Categories & X) == X is true only when every bit of
                        // X is set; the same test gates each group below.
                        if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Body) == RuianConfiguration.CategoriesBitField.Body)
                        {
                            //knou a postupne tabulky naplnime daty z parsovanych souboru
                            #region RN_STAT
                            if (!RN_STAT_B(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_REGION_SOUDRZNOSTI
                            if (!RN_REGION_SOUDRZNOSTI_B(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_KRAJ_1960
                            if (!RN_KRAJ_1960_B(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_VUSC
                            if (!RN_VUSC_B(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_OKRES
                            if (!RN_OKRES_B(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_ORP
                            if (!RN_ORP_B(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_POU
                            if (!RN_POU_B(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_OBEC
                            if (!RN_OBEC_B(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_SPRAVNI_OBVOD
                            if (!RN_SPRAVNI_OBVOD_B(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_MOP
                            if (!RN_MOP_B(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_MOMC
                            if (!RN_MOMC_B(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_CAST_OBCE
                            if (!RN_CAST_OBCE_B(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_KATASTRALNI_UZEMI
                            if (!RN_KATASTRALNI_UZEMI_B(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_ZSJ
                            if (!RN_ZSJ_B(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                        }

                        // The polygon pass mirrors the point pass, except that RN_CAST_OBCE has no
                        // _P step here.
                        if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Polygony) == RuianConfiguration.CategoriesBitField.Polygony)
                        {
                            #region RN_STAT
                            if (!RN_STAT_P(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_REGION_SOUDRZNOSTI
                            if (!RN_REGION_SOUDRZNOSTI_P(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_KRAJ_1960
                            if (!RN_KRAJ_1960_P(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_VUSC
                            if (!RN_VUSC_P(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_OKRES
                            if (!RN_OKRES_P(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_ORP
                            if (!RN_ORP_P(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_POU
                            if (!RN_POU_P(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_OBEC
                            if (!RN_OBEC_P(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_SPRAVNI_OBVOD
                            if (!RN_SPRAVNI_OBVOD_P(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_MOP
                            if (!RN_MOP_P(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_MOMC
                            if (!RN_MOMC_P(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_KATASTRALNI_UZEMI
                            if (!RN_KATASTRALNI_UZEMI_P(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_ZSJ
                            if (!RN_ZSJ_P(connection, false))
                                throw new Exception("Operation canceled!");
                            #endregion
                        }
                    }
                    catch (SqlException e)
                    {
                        _bError = true;
                        Ruian.log.WriteToLog(Properties.Resources.STR_ERR_WRITE2DB, e.Message, Log.LOG_TYPE.ERROR);
                        return false;
                    }
                    catch (Exception e)
                    {
                        _bError = true;
                        Ruian.log.WriteToLog(Properties.Resources.STR_ERR_WRITE2DB, e.Message, Log.LOG_TYPE.ERROR);
                        return false;
                    }
                    finally
                    {
                        // Runs on every exit path, including the returns in the catch blocks
                        // above, so the connection is closed before the result reaches the caller.
                        connection.Close();
                        Utils.GarbageCollector();
                    }
                }
            }
            catch
            {
                // Reached only for exceptions outside the inner try, such as a connection string
                // rejected by the SqlConnection constructor. These are not logged and do not set
                // _bError.
                return false;
            }

            // True only when no error was latched, including one latched by an earlier call on
            // this instance.
            return !_bError;
        }

        /// <summary>
        /// Loads one municipality export with PUVOD written as 1. Each table needs its category bit
        /// (MOMC, MOP and SPRAVNI_OBVOD share ObecOstatni) in addition to Body or Polygony; streets
        /// need Ulice and Linie instead. Address points have no polygon step.
        /// </summary>
        public bool ImportObec(ref RuianConfiguration configuration, int iKodObce)
        {
            _bRemoveEmptyGeoms = configuration.RemoveEmptyGeoms;
            _bStopOnError = configuration.StopOnError;

            try
            {
                // Here SRID resolution happens before the using block; either order works because
                // SetSRID opens its own connection.
                SetSRID(ref configuration);

                using (SqlConnection connection = new SqlConnection(configuration.ConnectionString))
                {
                    try
                    {
                        connection.Open();

                        if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Body) == RuianConfiguration.CategoriesBitField.Body)
                        {
                            #region RN_OBEC
                            // Every loader in this method receives true as bPuvodObec. The nested
                            // test means a table runs only when both Body and its own bit are set.
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Obce) == RuianConfiguration.CategoriesBitField.Obce)
                                if (!RN_OBEC_B(connection, true))
                                    throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_CAST_OBCE
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.CastiObci) == RuianConfiguration.CategoriesBitField.CastiObci)
                                if (!RN_CAST_OBCE_B(connection, true))
                                    throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_KATASTRALNI_UZEMI
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.KatastralniUzemi) == RuianConfiguration.CategoriesBitField.KatastralniUzemi)
                                if (!RN_KATASTRALNI_UZEMI_B(connection, true))
                                    throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_ZSJ
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Zsj) == RuianConfiguration.CategoriesBitField.Zsj)
                                if (!RN_ZSJ_B(connection, true))
                                    throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_PARCELA
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Parcely) == RuianConfiguration.CategoriesBitField.Parcely)
                                if (!RN_PARCELA_B(connection, true))
                                    throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_STAVEBNI_OBJEKT
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.StavebniObjekty) == RuianConfiguration.CategoriesBitField.StavebniObjekty)
                                if (!RN_STAVEBNI_OBJEKT_B(connection, true))
                                    throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_ADRESNI_MISTO
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.AdresniMista) == RuianConfiguration.CategoriesBitField.AdresniMista)
                                if (!RN_ADRESNI_MISTO_B(connection, true))
                                    throw new Exception("Operation canceled!");
                            #endregion
                            #region OSTATNI
                            // The three tables run in the order MOMC, MOP, SPRAVNI_OBVOD, the
                            // reverse of ImportStat, and the group stops at the first loader that
                            // fails.
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.ObecOstatni) == RuianConfiguration.CategoriesBitField.ObecOstatni)
                            {
                                #region RN_MOMC
                                if (!RN_MOMC_B(connection, true))
                                    throw new Exception("Operation canceled!");
                                #endregion
                                #region RN_MOP
                                if (!RN_MOP_B(connection, true))
                                    throw new Exception("Operation canceled!");
                                #endregion
                                #region RN_SPRAVNI_OBVOD
                                if (!RN_SPRAVNI_OBVOD_B(connection, true))
                                    throw new Exception("Operation canceled!");
                                #endregion
                            }
                            #endregion
                        }

                        if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Polygony) == RuianConfiguration.CategoriesBitField.Polygony)
                        {
                            #region RN_OBEC
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Obce) == RuianConfiguration.CategoriesBitField.Obce)
                                if (!RN_OBEC_P(connection, true))
                                    throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_KATASTRALNI_UZEMI
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.KatastralniUzemi) == RuianConfiguration.CategoriesBitField.KatastralniUzemi)
                                if (!RN_KATASTRALNI_UZEMI_P(connection, true))
                                    throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_ZSJ
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Zsj) == RuianConfiguration.CategoriesBitField.Zsj)
                                if (!RN_ZSJ_P(connection, true))
                                    throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_PARCELA
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Parcely) == RuianConfiguration.CategoriesBitField.Parcely)
                                if (!RN_PARCELA_P(connection, true))
                                    throw new Exception("Operation canceled!");
                            #endregion
                            #region RN_STAVEBNI_OBJEKT
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.StavebniObjekty) == RuianConfiguration.CategoriesBitField.StavebniObjekty)
                                if (!RN_STAVEBNI_OBJEKT_P(connection, true))
                                    throw new Exception("Operation canceled!");
                            #endregion
                            #region OSTATNI
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.ObecOstatni) == RuianConfiguration.CategoriesBitField.ObecOstatni)
                            {
                                #region RN_MOMC
                                if (!RN_MOMC_P(connection, true))
                                    throw new Exception("Operation canceled!");
                                #endregion
                                #region RN_MOP
                                if (!RN_MOP_P(connection, true))
                                    throw new Exception("Operation canceled!");
                                #endregion
                                #region RN_SPRAVNI_OBVOD
                                if (!RN_SPRAVNI_OBVOD_P(connection, true))
                                    throw new Exception("Operation canceled!");
                                #endregion
                            }
                            #endregion
                        }
                        #region RN_ULICE
                        // Sits outside both the Body and the Polygony group, so streets load even
                        // when neither of those bits is set.
                        if ((configuration.Categories & (RuianConfiguration.CategoriesBitField.Ulice | RuianConfiguration.CategoriesBitField.Linie)) == (RuianConfiguration.CategoriesBitField.Ulice | RuianConfiguration.CategoriesBitField.Linie))
                            if (!RN_ULICE_L(connection, true))
                                throw new Exception("Operation canceled!");
                        #endregion
                    }
                    catch (SqlException e)
                    {
                        _bError = true;
                        Ruian.log.WriteToLog(Properties.Resources.STR_ERR_WRITE2DB, e.Message, Log.LOG_TYPE.ERROR);
                        return false;
                    }
                    catch (Exception e)
                    {
                        _bError = true;
                        Ruian.log.WriteToLog(Properties.Resources.STR_ERR_WRITE2DB, e.Message, Log.LOG_TYPE.ERROR);
                        return false;
                    }
                    finally
                    {
                        connection.Close();
                        Utils.GarbageCollector();
                    }
                }
            }
            catch
            {
                // As in ImportStat, failures outside the inner try return false without logging.
                return false;
            }

            return !_bError;
        }
        #endregion

        #region DB_UTILS
        /// <summary>
        /// Empties every table named in Tables inside one transaction, so either all tables are
        /// truncated or, after a rollback, none are; SQL Server keeps TRUNCATE TABLE within the
        /// transaction. Unlike the import methods, it returns true on success even if _bError was
        /// already set.
        /// </summary>
        public bool ClearDB(ref RuianConfiguration configuration)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(configuration.ConnectionString))
                {
                    try
                    {
                        connection.Open();
                        using (SqlTransaction transaction = connection.BeginTransaction())
                        {
                            try
                            {
                                //mazani vsech tabulek v DB
                                foreach (string strTable in Tables)
                                {
                                    // The table name is concatenated into the statement text
                                    // because TRUNCATE TABLE cannot take its table name as a
                                    // parameter.
                                    using (var cmd = new SqlCommand("TRUNCATE TABLE " + strTable + "", connection))
                                    {
                                        cmd.Transaction = transaction;
                                        cmd.ExecuteNonQuery();
                                    }
                                }
                                transaction.Commit();
                            }
                            catch
                            {
                                // Undoes the truncations already done before rethrowing, so the
                                // outer handlers log the error and return false.
                                transaction.Rollback();
                                throw;
                            }
                        }
                    }
                    catch (SqlException e)
                    {
                        _bError = true;
                        Ruian.log.WriteToLog(Properties.Resources.STR_ERR_WRITE2DB, e.Message, Log.LOG_TYPE.ERROR);
                        return false;
                    }
                    catch (Exception e)
                    {
                        _bError = true;
                        Ruian.log.WriteToLog(Properties.Resources.STR_ERR_WRITE2DB, e.Message, Log.LOG_TYPE.ERROR);
                        return false;
                    }
                    finally
                    {
                        connection.Close();
                        Utils.GarbageCollector();
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Calls RectifyGeom once for each table in Tables over one shared connection. The first
        /// exception stops the loop, leaving later tables untouched, and is logged with _bError
        /// set. There is no outer try here, so an exception from building the SqlConnection reaches
        /// the caller instead of becoming false.
        /// </summary>
        public bool RectifyGeometry(ref RuianConfiguration configuration)
        {
            using (SqlConnection connection = new SqlConnection(configuration.ConnectionString))
            {
                try
                {
                    connection.Open();

                    foreach (string strTable in Tables)
                        RectifyGeom(connection, strTable);
                }
                catch (SqlException e)
                {
                    _bError = true;
                    Ruian.log.WriteToLog(Properties.Resources.STR_ERR_WRITE2DB, e.Message, Log.LOG_TYPE.ERROR);
                    return false;
                }
                catch (Exception e)
                {
                    _bError = true;
                    Ruian.log.WriteToLog(Properties.Resources.STR_ERR_WRITE2DB, e.Message, Log.LOG_TYPE.ERROR);
                    return false;
                }
                finally
                {
                    connection.Close();
                    Utils.GarbageCollector();
                }
            }

            return true;
        }

        /// <summary>
        /// Public overload that runs the per-table RemoveDuplicity on a fixed list of seven tables
        /// in this order; only these tables are processed. The first exception skips the remaining
        /// tables and returns false after logging.
        /// </summary>
        public bool RemoveDuplicity(ref RuianConfiguration configuration)
        {
            using (SqlConnection connection = new SqlConnection(configuration.ConnectionString))
            {
                try
                {
                    connection.Open();

                    RemoveDuplicity(connection, "RN_OBEC_B");
                    RemoveDuplicity(connection, "RN_OBEC_P");
                    RemoveDuplicity(connection, "RN_CAST_OBCE_B");
                    RemoveDuplicity(connection, "RN_ZSJ_B");
                    RemoveDuplicity(connection, "RN_ZSJ_P");
                    RemoveDuplicity(connection, "RN_KATASTRALNI_UZEMI_B");
                    RemoveDuplicity(connection, "RN_KATASTRALNI_UZEMI_P");
                }
                catch (SqlException e)
                {
                    _bError = true;
                    Ruian.log.WriteToLog(Properties.Resources.STR_ERR_WRITE2DB, e.Message, Log.LOG_TYPE.ERROR);
                    return false;
                }
                catch (Exception e)
                {
                    _bError = true;
                    Ruian.log.WriteToLog(Properties.Resources.STR_ERR_WRITE2DB, e.Message, Log.LOG_TYPE.ERROR);
                    return false;
                }
                finally
                {
                    connection.Close();
                    Utils.GarbageCollector();
                }
            }

            return true;
        }
        #endregion

        #region DB

        /// <summary>
        /// Reports whether a connection can be opened with the given string; nothing is queried.
        /// Open failures are logged under STR_DATABASE_ERROR and give false. The finally block
        /// closes the connection before the true result is delivered.
        /// </summary>
        public bool CheckConnectionString(string strConnectionString)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(strConnectionString))
                {
                    try
                    {
                        connection.Open();

                        return true;
                    }
                    catch (SqlException e)
                    {
                        Ruian.log.WriteToLog(Properties.Resources.STR_DATABASE_ERROR, e.Message, Log.LOG_TYPE.ERROR);
                        return false;
                    }
                    catch (Exception e)
                    {
                        Ruian.log.WriteToLog(Properties.Resources.STR_DATABASE_ERROR, e.Message, Log.LOG_TYPE.ERROR);
                        return false;
                    }
                    finally
                    {
                        connection.Close();
                        Utils.GarbageCollector();
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Looks the name up in INFORMATION_SCHEMA.TABLES without a schema filter, so a table of
        /// that name in any schema counts. Any exception yields false, which CreateSchema reads as
        /// the table not being present.
        /// </summary>
        private bool CheckIfTableExists(string strTableName, SqlConnection connection)
        {
            string sql = "select case when exists((select * from information_schema.tables where table_name = @tableName)) then 1 else 0 end";
            bool bExists = false;

            try
            {
                using (var command = new SqlCommand(sql, connection))
                {
                    // A null name becomes DBNull, which equals no row in the comparison, so the
                    // query yields 0 and the result is false.
                    command.Parameters.AddWithValue("@tableName", (object)strTableName ?? DBNull.Value);
                    bExists = (int)command.ExecuteScalar() == 1;
                }
            }
            catch
            {

            }

            return bExists;
        }

        /// <summary>
        /// Executes the statements of each listed file, in list order, within one transaction and
        /// returns true after committing. An empty list returns true before any transaction begins.
        /// Files whose path lacks the exact, case-sensitive text MSSQL are skipped. A SqlException
        /// rolls back everything run so far and gives false. Other exceptions, such as an
        /// unreadable file, leave the using block, which disposes the uncommitted transaction, and
        /// propagate to CreateSchema.
        /// </summary>
        private bool RunScripts(ref List<string> paths, SqlConnection connection)
        {
            if (paths.Count == 0)
                return true;

            using (SqlTransaction transaction = connection.BeginTransaction())
            {
                try
                {
                    foreach (string strPath in paths)
                    {
                        //aktualizace jen pokud je tabulka 'MSSQL'
                        if (strPath.Contains("MSSQL"))
                        {
                            // Files are read as Windows code page 1250. Both ";/" terminators and
                            // GO separators are turned into semicolons, so one Split yields
                            // individual statements.
                            string[] data = File.ReadAllText(strPath, System.Text.Encoding.GetEncoding(1250))
                                    .Replace(";/", ";")
                                    .Replace("GO", ";")
                                    .Split(';');

                            foreach (var strSQL in data)
                            {
                                // Fragments of six characters or fewer, such as the line breaks
                                // between two semicolons, are not sent to the server.
                                if (strSQL.Length > 6)
                                {
                                    using (var cmd = new SqlCommand(strSQL, connection))
                                    {
                                        cmd.Transaction = transaction;
                                        cmd.ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                    }
                    transaction.Commit();
                }
                catch (SqlException)
                {
                    transaction.Rollback();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the schema by running the *SCHEMA*.sql files from the Scripts folder next to the
        /// module, sorted by name so that a file's position in the sorted list acts as its script
        /// version. Returns ERROR_TOPOBASE_SCHEMA_EXISTS when TB_UFID exists, ERROR_DATABASE for a
        /// SqlException outside RunScripts, ERROR when RunScripts fails or on any other exception,
        /// and SUCCESS otherwise.
        /// </summary>
        public Ruian.RETURN_CODE CreateSchema(string strConnectionString)
        {
            try
            {
                //pripravit soubory v RUIAN/Scripts, Oracle nebo mssql
                string[] filePaths = Directory.GetFiles(Path.Combine(Utils.getModulePath(), "Scripts"), "*SCHEMA*.sql", SearchOption.TopDirectoryOnly);
                List<string> listToQuery = new List<string>();
                listToQuery.AddRange(filePaths);
                // List.Sort on strings compares with the current culture, so the script file names
                // must sort into the order in which they are meant to run.
                listToQuery.Sort();

                using (SqlConnection connection = new SqlConnection(strConnectionString))
                {
                    try
                    {
                        connection.Open();

                        //kontrola duplicity schema
                        if (CheckIfTableExists("TB_UFID", connection))
                            return Ruian.RETURN_CODE.ERROR_TOPOBASE_SCHEMA_EXISTS;

                        // An existing RN_OBEC_P means a schema is already installed, so scripts
                        // already applied are dropped from the front of the list.
                        if (CheckIfTableExists("RN_OBEC_P", connection))
                        {
                            //pokud je verzovani povoleno tak pouze pripoj update schematu
                            if (CheckIfTableExists("RN_VERZE", connection))
                            {
                                using (var command = new SqlCommand("select MAX(PORADOVE_CISLO) from RN_VERZE", connection))
                                {
                                    object oVerze = command.ExecuteScalar();
                                    // A NULL maximum, as from an empty RN_VERZE, counts as version
                                    // 1.
                                    Int16? Verze = (oVerze == null || oVerze == DBNull.Value) ? (Int16?)null : Convert.ToInt16(oVerze);
                                    if (!Verze.HasValue)
                                        Verze = 1;
                                    // Removes as many scripts as the recorded version: with
                                    // version 3 and five files, only the fourth and fifth run. A
                                    // version larger than the file count makes RemoveRange throw,
                                    // which the catch below turns into ERROR.
                                    listToQuery.RemoveRange(0, Verze.Value);
                                }
                            }
                            else
                                listToQuery.RemoveAt(0);
                        }

                        if (!RunScripts(ref listToQuery, connection))
                            return Ruian.RETURN_CODE.ERROR;
                    
                        return Ruian.RETURN_CODE.SUCCESS;
                    }
                    catch (SqlException)
                    {
                        // Only SqlExceptions raised outside RunScripts reach here, because
                        // RunScripts handles its own and returns false.
                        return Ruian.RETURN_CODE.ERROR_DATABASE;
                    }
                    catch (Exception)
                    {
                        return Ruian.RETURN_CODE.ERROR;
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
            }
            catch
            {
                // Reached when the Scripts folder cannot be listed, for example because it does
                // not exist.
                return Ruian.RETURN_CODE.ERROR;
            }
        }

        /// <summary>
        /// Runs a post-import SQL script inside one transaction. The script comes from the given
        /// path or, when that is null or empty, from RUIAN_MSSQL_POST.sql in the module's Scripts
        /// folder. Any SQL error rolls the whole script back and yields ERROR_SCRIPT, and a missing
        /// file yields ERROR with _bError set. The transaction is committed only after every
        /// statement has run.
        /// </summary>
        public Ruian.RETURN_CODE RunPostScript(string strConnectionString, string strPostScriptFilePath)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(strConnectionString))
                {
                    try
                    {
                        connection.Open();
                        using (SqlTransaction transaction = connection.BeginTransaction())
                        {
                            try
                            {
                                string file = strPostScriptFilePath;
                                if (String.IsNullOrEmpty(file))
                                    file = Path.Combine(Utils.getModulePath(), @"Scripts\RUIAN_MSSQL_POST.sql");

                                if (File.Exists(file))
                                {
                                    // Read with the default encoding detection of
                                    // File.ReadAllText, unlike the code page 1250 used by
                                    // RunScripts.
                                    string strPostScript = File.ReadAllText(file);

                                    //Odstraneni instrukci typickych pro Oracle
                                    strPostScript = strPostScript.Replace(";/", ";");
                                    strPostScript = strPostScript.Replace("GO", ";");
                                    // The second pass catches ";/" pairs created by the GO
                                    // replacement: "GO/" first becomes ";/", and only this pass
                                    // turns it into ";".
                                    strPostScript = strPostScript.Replace(";/", ";");

                                    // Empty entries are dropped here, and the first remaining
                                    // entry decides the execution mode below.
                                    string[] commands = strPostScript.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                                    if (commands.Length > 0)
                                    {
                                        //EXECUTE_BLOCK, pokud skript obsahuje
                                        if (commands[0].ToUpper().Contains("--EXECUTE_BLOCK"))
                                        {
                                            // Reached when the first segment contains
                                            // --EXECUTE_BLOCK in any letter case. The whole
                                            // script, with the replacements above applied, goes to
                                            // the server as a single command.
                                            using (var cmd = new SqlCommand(strPostScript, connection))
                                            {
                                                // Zero removes the command timeout, so long-running
                                                // post-processing statements are not cut off.
                                                cmd.CommandTimeout = 0;
                                                cmd.Transaction = transaction;
                                                cmd.ExecuteNonQuery();
                                            }
                                        }
                                        else
                                        {
                                            foreach (var strSQL in commands)
                                            {
                                                // Same six-character threshold as RunScripts for
                                                // skipping near-empty fragments.
                                                if (strSQL.Length > 6)
                                                {
                                                    using (var cmd = new SqlCommand(strSQL, connection))
                                                    {
                                                        cmd.CommandTimeout = 0;
                                                        cmd.Transaction = transaction;
                                                        cmd.ExecuteNonQuery();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The transaction is rolled back explicitly before returning
                                    // ERROR; this is the only path in the method that returns
                                    // ERROR rather than ERROR_SCRIPT.
                                    transaction.Rollback();
                                    _bError = true;
                                    Ruian.log.WriteToLog(Properties.Resources.STR_ERR_WRITE2DB, "Neexistuje soubor skriptu.", Log.LOG_TYPE.ERROR);
                                    return Ruian.RETURN_CODE.ERROR;
                                }
                            }
                            catch (SqlException e)
                            {
                                // Logs at INFO level, rolls back and rethrows; the outer handler
                                // logs the same message again and returns ERROR_SCRIPT.
                                Ruian.log.WriteToLog(e.Message, Log.LOG_TYPE.INFO);
                                transaction.Rollback();
                                throw;
                            }
                            transaction.Commit();
                        }

                        return Ruian.RETURN_CODE.SUCCESS;
                    }
                    catch (SqlException e)
                    {
                        Ruian.log.WriteToLog(e.Message, Log.LOG_TYPE.INFO);
                        return Ruian.RETURN_CODE.ERROR_SCRIPT;
                    }
                    catch (Exception e)
                    {
                        // Non-SQL failures from inside the transaction land here without an
                        // explicit rollback; disposing the uncommitted transaction at the end of
                        // its using block discards the work.
                        Ruian.log.WriteToLog(e.Message, Log.LOG_TYPE.INFO);
                        return Ruian.RETURN_CODE.ERROR_SCRIPT;
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
            }
            catch
            {
                // Covers failures outside the inner try, such as a rejected connection string.
                // Only this path and the missing-file path set _bError.
                _bError = true;
                Ruian.log.WriteToLog(Properties.Resources.STR_ERR_WRITE2DB, "Chyba při spuštění post-skriptu.", Log.LOG_TYPE.ERROR);
                return Ruian.RETURN_CODE.ERROR_SCRIPT;
            }
        }
        #endregion

        /// <summary>
        /// Inserts features into strTableName in batches of at most TRANSACTION_MAX_QUERIES, each
        /// in its own transaction. For every batch, SetColumnValueFromFeature fills per-column
        /// value arrays, which go to ProcessSqlBulkCopy together with the number of rows kept. The
        /// method either returns true or throws: a failure rolls back the current batch, is logged,
        /// sets _bError and is rethrown, while earlier batches stay committed.
        /// </summary>
        private bool Write2Table<T>(SqlConnection connection, string strTableName, ref List<COLUMN_DEFINITION> column_definitions,
                                    List<T> features, bool bGeomFeature = true)
        {
            try
            {
                Int32 ifeaturesCount = features.Count;
                // An empty list writes nothing and begins no transaction.
                if (ifeaturesCount == 0)
                    return true;

                Int32 iProcessed = 0;

                while (ifeaturesCount > 0)
                {
                    using (var transaction = connection.BeginTransaction())
                    {
                        // Batch size for this pass: with 4500 features remaining, 2000 are
                        // processed now and 2500 are left for the next loop.
                        Int32 iProcessing = (ifeaturesCount > TRANSACTION_MAX_QUERIES) ? TRANSACTION_MAX_QUERIES : ifeaturesCount;
                        ifeaturesCount = ifeaturesCount - iProcessing;

                        try
                        {
                            using (SqlCommand command = new SqlCommand(CreateInsertSQL(strTableName, ref column_definitions), connection))
                            {
                                command.Transaction = transaction;
                                SqlParameter[] parameters = PrepareCommandParams(ref column_definitions, command);
                                // The value arrays are sized for the full batch; rows skipped
                                // below leave trailing slots unused.
                                object[] values = PrepareCommandArrays(ref column_definitions, iProcessing);

                                // i counts the rows actually kept and is the row index written
                                // into the arrays, so kept rows are packed at the front.
                                Int32 i = 0;
                                for (Int32 iIndex = 0; iIndex < iProcessing; iIndex++)
                                {
                                    // iProcessed is the offset of this batch within the full list.
                                    T xmlFeature = features[iIndex + iProcessed];
                                    if (bGeomFeature)
                                    {
                                        Microsoft.SqlServer.Types.SqlGeometry geom;
                                        // Geometry features are checked against the second column
                                        // definition, so every geometry table's column list must
                                        // put its geometry at index 1. Because && binds tighter
                                        // than ||, a row is skipped when CheckGeometry fails, or
                                        // when empty geometries are being removed and this one is
                                        // empty.
                                        if (!CheckGeometry(xmlFeature, column_definitions[1], out geom) || _bRemoveEmptyGeoms && IsEmptyGeometry(geom))
                                            continue;
                                    }

                                    COLUMN_DEFINITION columnDefinition;
                                    for (Int32 y = 0; y < column_definitions.Count; y++)
                                    {
                                        columnDefinition = column_definitions[y];
                                        // values[y] is passed by ref so that the column's array
                                        // slot for row i can be filled.
                                        SetColumnValueFromFeature(ref columnDefinition, ref values[y], xmlFeature, i);
                                    }

                                    i++;
                                } // end - cyklus pro zpracovani jedne davky objektu

                                AssignCommandValues(ref parameters, ref values);

                                // For example, a batch of 2000 with 15 rows skipped bulk-copies
                                // 1985 rows. If every row was skipped, nothing is copied or
                                // committed, and the transaction is discarded when its using block
                                // ends.
                                if (i > 0)
                                {
                                    ProcessSqlBulkCopy(strTableName, connection, transaction, ref column_definitions, ref values, i);
                                    transaction.Commit();
                                }

                                parameters = null;
                                values = null;
                            }
                            // Advances by the whole batch, skipped rows included, so the next
                            // batch starts at the correct offset.
                            iProcessed += iProcessing;
                        }
                        catch
                        {
                            // Rolls back only the current batch; batches committed in earlier
                            // passes stay in the table.
                            transaction.Rollback();
                            throw;
                        }
                    }
                }

                return true;
            }
            catch (SqlException e)
            {
                _bError = true;
                Ruian.log.WriteToLog(Properties.Resources.STR_ERR_WRITE2DB, e.Message, Log.LOG_TYPE.ERROR);
                // After logging, the exception propagates to the import method, which logs it
                // again and returns false.
                throw e;
            }
            catch (Exception e)
            {
                _bError = true;
                Ruian.log.WriteToLog(Properties.Resources.STR_ERR_WRITE2DB, e.Message, Log.LOG_TYPE.ERROR);
                throw e;
            }
        }
        #endregion

        #region TABLES

        #region RN_ADRESNI_MISTO
        /// <summary>
        /// Writes the address points from the shared parse result into a table named after this
        /// method, RN_ADRESNI_MISTO_B, so renaming the method changes the target table.
        /// </summary>
        private bool RN_ADRESNI_MISTO_B(SqlConnection connection, bool bPuvodObec)
        {
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // Column order matters: Write2Table takes the geometry from index 1, here GEOM. Each
            // definition gives a column, a type, a size, a fixed value string and, for most, a
            // source path such as "StavebniObjekt.Kod". ORIENTATION, Z, QUALITY and ZMENA_GRAFIKY
            // carry only fixed values (90, 0, 1, N). PUVOD becomes 1 for a municipality import and
            // 0 otherwise.
            List<COLUMN_DEFINITION> column_definitions = new List<COLUMN_DEFINITION>()
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, null),
                new COLUMN_DEFINITION("GEOM", COLUMN_TYPE.GEOM, 0, null, "Geometrie.DefinicniBod.AdresniBod.Point"),
                new COLUMN_DEFINITION("ORIENTATION", COLUMN_TYPE.DECIMAL, 6, "90"),
                new COLUMN_DEFINITION("Z", COLUMN_TYPE.DECIMAL, 20, "0"),
                new COLUMN_DEFINITION("QUALITY", COLUMN_TYPE.BIGINT, 10, "1"),
                new COLUMN_DEFINITION("ADRP_PSC", COLUMN_TYPE.INT, 5, null, "Psc"),
                new COLUMN_DEFINITION("CISLO_DOMOVNI", COLUMN_TYPE.SMALLINT, 4, null, "CisloDomovni"),
                new COLUMN_DEFINITION("CISLO_ORIENTACNI_HODNOTA", COLUMN_TYPE.SMALLINT, 3, null, "CisloOrientacni"),
                new COLUMN_DEFINITION("CISLO_ORIENTACNI_PISMENO", COLUMN_TYPE.CHAR, 1, null, "CisloOrientacniPismeno"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, null, "IdTransakce"),
                new COLUMN_DEFINITION("KOD", COLUMN_TYPE.INT, 9, null, "Kod"),
                new COLUMN_DEFINITION("NESPRAVNY", COLUMN_TYPE.CHAR_BOOL_A_NULL, 1, null, "Nespravny"),
                new COLUMN_DEFINITION("NZ_ID_GLOBALNI", COLUMN_TYPE.BIGINT, 18, null, "GlobalniIdNavrhuZmeny"),
                new COLUMN_DEFINITION("PLATI_OD", COLUMN_TYPE.DATE, 1, null, "PlatiOd"),
                new COLUMN_DEFINITION("STAVOBJ_KOD", COLUMN_TYPE.INT, 9, null, "StavebniObjekt.Kod"),
                new COLUMN_DEFINITION("ULICE_KOD", COLUMN_TYPE.INT, 7, null, "Ulice.Kod"),
                new COLUMN_DEFINITION("ZMENA_GRAFIKY", COLUMN_TYPE.CHAR, 1, "N"),
                new COLUMN_DEFINITION("PUVOD", COLUMN_TYPE.SMALLINT, 1, bPuvodObec ? "1" : "0")
            };

            // Taken from Ruian.ruianXML, so the XML must already be parsed before this loader
            // runs.
            var features = Ruian.ruianXML.featuresAdresniMisto;
            string strTable = MethodBase.GetCurrentMethod().Name;

            // Uses the default geometry mode, so points that fail CheckGeometry are skipped rather
            // than inserted. Because Write2Table returns true or throws, this method in practice
            // also returns true or throws.
            if (!Write2Table(connection, strTable, ref column_definitions, features))
                return false;

            return true;
        }
        #endregion
        #region RN_BONIT_DILY_PARCEL
        /// <summary>
        /// Flattens the BonitovanyDil entries of every given parcel into one list and writes them
        /// to RN_BONIT_DILY_PARCEL, again named after the method. Unlike the address loader, it
        /// takes its features from the parcely argument rather than from Ruian.ruianXML.
        /// </summary>
        private bool RN_BONIT_DILY_PARCEL(SqlConnection connection, bool bPuvodObec, List<ParcelaGMLType> parcely)
        {
            Ruian.log.WriteToLog(Properties.Resources.STR_STORING2DB, MethodBase.GetCurrentMethod().Name, Log.LOG_TYPE.INFO);

            // There is no geometry column and no PUVOD column here, so index 1 holds BPEJ_KOD and
            // Write2Table must be told this is not a geometry feature.
            List<COLUMN_DEFINITION> column_definitions = new List<COLUMN_DEFINITION>()
            {
                new COLUMN_DEFINITION("FID", COLUMN_TYPE.BIGINT, 10, null),
                new COLUMN_DEFINITION("BPEJ_KOD", COLUMN_TYPE.INT, 5, null, "BonitovanaJednotkaKod"),
                new COLUMN_DEFINITION("ID_TRANS_RUIAN", COLUMN_TYPE.BIGINT, 18, null, "IdTransakce"),
                new COLUMN_DEFINITION("PARCELA_ID", COLUMN_TYPE.BIGINT, 18, null, "ParcelaId"),
                new COLUMN_DEFINITION("RIZENI_ID", COLUMN_TYPE.BIGINT, 18, null, "RizeniId"),
                new COLUMN_DEFINITION("VYMERA", COLUMN_TYPE.INT, 5, null, "Vymera")
            };

            List<BonitovanyDilType> features = new List<BonitovanyDilType>();
            foreach (ParcelaGMLType parcela in parcely)
                foreach (BonitovanyDilType bonit in parcela.BonitovaneDily.BonitovanyDil)
                    features.Add(bonit);

            string strTable = MethodBase.GetCurrentMethod().Name;
            // With bGeomFeature false no geometry check runs, so every collected entry is written.
            if (!Write2Table(connection, strTable, ref column_definitions, features, false))
                return false;

            return true;
        }
        #endregion
        #endregion
    }
}
