/*
 * Drives an Oracle database: it resolves the spatial reference id, fills point, polygon and line
 * tables through per-table writers chosen by category bit flags, truncates tables, rectifies
 * geometry, removes duplicates, checks connections, installs or upgrades the schema from sorted
 * SQL script files and runs a post script. Each public operation opens its own OracleConnection
 * and closes it in a finally block. The import methods copy the configuration options and call
 * SetSRID before any writer runs, because the writers and Write2Table read those fields. Failures
 * are logged through Ruian.log and recorded in _bError, which the import methods read to choose
 * their result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Oracle.DataAccess.Client;
using Geo;
using RUIANLibrary.Properties;

namespace RUIANLibrary
{
    internal partial class RuianOracle : IDisposable
    {

        #region ATRIBUTY TRIDY
        //-----------------------------------------------------------------
        // ATRIBUTY TRIDY  
        //-----------------------------------------------------------------
        private decimal? _SDO_SRID = null;

        private const int DIMENSIONS = 2; // pouze 2D

        /// <summary>
        /// Batch size for Write2Table: each batch of at most this many features is bound as arrays,
        /// sent in one ExecuteNonQuery call and committed in its own transaction. For example, 250
        /// features become batches of 100, 100 and 50 rows, so a failure in the third batch rolls
        /// back only those 50 rows.
        /// </summary>
        private const int TRANSACTION_MAX_QUERIES = 100; // Max. pocet zaznamu pro jednu transakci

        //mozne parametry
        private bool _bRemoveEmptyGeoms; // vypustit "prazdne" geometrie

        /// <summary>
        /// Set to true by the catch blocks of the import, clear, rectify, duplicate, schema and
        /// script operations. ImportStat and ImportObec read it after their work to decide whether
        /// to return true.
        /// </summary>
        private bool _bError; // flag nastavi se v pripade chyby, pouziva se pro ukonceni transakci

        /// <summary>
        /// Like the empty-geometry flag, this is copied from the configuration at the start of
        /// ImportStat and ImportObec, so it holds the value from the most recent import call.
        /// </summary>
        private bool _bStopOnError; // true = pri chybe preruseni
        #endregion


        #region DISPOSE
        //-----------------------------------------------------------------
        // Public implementation of Dispose pattern callable by consumers.
        //-----------------------------------------------------------------
        public void Dispose()
        {
            // Passing true tells the shared Dispose(bool) that the call comes from user code
            // rather than the finalizer; SuppressFinalize then keeps the finalizer from running
            // for an object that has already been disposed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        //-----------------------------------------------------------------
        // finalizer
        //-----------------------------------------------------------------
        ~RuianOracle()
        {
            // The finalizer passes false. Dispose(bool) has no body, so neither path releases
            // anything; each method here owns its connections through using blocks instead.
            Dispose(false);
        }

        //-----------------------------------------------------------------
        // Protected implementation of Dispose pattern.
        //-----------------------------------------------------------------
        protected virtual void Dispose(bool disposing)
        {
        }
        #endregion


        #region SET_SRID
        //-----------------------------------------------------------------
        // Nastavi SDO_SRID z nastaveni nebo ze seznamu tabulek (pokud je v nastaveni 'auto')
        //-----------------------------------------------------------------
        private bool SetSRID(ref RuianConfiguration configuration)
        {
            // Reset first so that a value from an earlier call never carries over. If the
            // configured text is null or empty, the method ends with _SDO_SRID null and still
            // returns true.
            _SDO_SRID = null;
            if (!String.IsNullOrEmpty(configuration.SDO_SRID))
            { 
                // The comparison is case-insensitive, so "auto", "AUTO" and "Auto" all take this
                // branch, which reads the SRID from Oracle's user_sdo_geom_metadata view for the
                // table RN_KATASTRALNI_UZEMI_P over a separate connection.
                if (configuration.SDO_SRID.ToLower() == "auto")
                {
                    using (OracleConnection connection = new OracleConnection(configuration.ConnectionString))
                    {
                        try
                        {
                            connection.Open();
                            // parameters
                            string strQuery = "select * from user_sdo_geom_metadata where table_name = 'RN_KATASTRALNI_UZEMI_P'";
                            using (OracleCommand command = new OracleCommand(strQuery, connection))
                            {
                                using (OracleDataReader dr = command.ExecuteReader())
                                {
                                    decimal d;
                                    // Only the first returned row is read. If there is no row, or
                                    // the SRID value does not parse as a decimal (a DBNull turns
                                    // into an empty string, which fails TryParse), _SDO_SRID stays
                                    // null and the method still returns true.
                                    if (dr.Read())
                                    {
                                        if (Decimal.TryParse(dr["SRID"].ToString(), out d))
                                            _SDO_SRID = d;
                                    }
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            // A failed metadata lookup is logged and reported as false. _SDO_SRID
                            // stays null, and the finally block closes the connection before the
                            // return takes effect.
                            Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_GETTING_SRID, ex.Message, Log.LOG_TYPE.ERROR);
                            return false;
                        }
                        catch (Exception ex)
                        {
                            Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_GETTING_SRID, ex.Message, Log.LOG_TYPE.ERROR);
                            return false;
                        }
                        finally
                        {
                            // close the connection
                            connection.Close();
                        }
                    }
                }
                else
                {
                    // pokud neni "auto", pak se pokusim nastavit ci None z nastaveni
                    decimal d;
                    // "null" in any letter case leaves the SRID unset, as does any text that is
                    // not a number. For example, "1234" gives 1234m, while "abc" or "NULL" leave
                    // _SDO_SRID null.
                    if (configuration.SDO_SRID.ToLower() != "null" && decimal.TryParse(configuration.SDO_SRID, out d))
                        _SDO_SRID = d;
                }
            }
            // True is returned whether or not a value was set. Only an exception during the "auto"
            // lookup yields false.
            return true;
        }
        #endregion


        #region IMPORT
        //-----------------------------------------------------------------
        // nacteni statistik
        //-----------------------------------------------------------------
        public bool ImportStat(ref RuianConfiguration configuration)
        {
            // These fields must be set before any writer runs: Write2Table reads
            // _bRemoveEmptyGeoms for every geometry feature it binds.
            _bRemoveEmptyGeoms = configuration.RemoveEmptyGeoms;
            _bStopOnError = configuration.StopOnError;

            try
            {
                // SetSRID is called before this connection is opened and uses a connection of its
                // own. Its bool result does not stop the import; when the lookup fails, the
                // writers see a null _SDO_SRID.
                using (OracleConnection connection = new OracleConnection(configuration.ConnectionString))
                {
                    // nastavit SDO_SRID
                    SetSRID(ref configuration);
                    // The point pass (Body flag) runs before the polygon pass, and each pass calls
                    // its writers in the fixed order listed, passing false as the second argument.
                    // The first writer that returns false triggers a throw, which skips every
                    // remaining writer and lands in the catch blocks below.
                    try
                    {
                        // open the connection
                        connection.Open();

                        // podle nastaveni naplnit vybrane tabulky
                        if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Body) == RuianConfiguration.CategoriesBitField.Body)
                        {
                            //Stat
                            if (!RN_STAT_B(connection, false)) throw new Exception();
                            //
                            if (!RN_REGION_SOUDRZNOSTI_B(connection, false)) throw new Exception();
                            //
                            if (!RN_KRAJ_1960_B(connection, false)) throw new Exception();
                            //
                            if (!RN_VUSC_B(connection, false)) throw new Exception();
                            //
                            if (!RN_OKRES_B(connection, false)) throw new Exception();
                            //
                            if (!RN_ORP_B(connection, false)) throw new Exception();
                            //
                            if (!RN_POU_B(connection, false)) throw new Exception();
                            //
                            if (!RN_OBEC_B(connection, false)) throw new Exception();
                            //
                            if (!RN_SPRAVNI_OBVOD_B(connection, false)) throw new Exception();
                            //
                            if (!RN_MOP_B(connection, false)) throw new Exception();
                            //
                            if (!RN_MOMC_B(connection, false)) throw new Exception();
                            //
                            if (!RN_CAST_OBCE_B(connection, false)) throw new Exception();
                            //
                            if (!RN_KATASTRALNI_UZEMI_B(connection, false)) throw new Exception();
                            //
                            if (!RN_ZSJ_B(connection, false)) throw new Exception();
                        }

                        // This flag is tested independently of Body, so either pass, both passes
                        // or neither may run. When the Categories value has no Body or Polygony
                        // bit, the connection is opened and closed with no writes, and the result
                        // depends only on _bError.
                        if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Polygony) == RuianConfiguration.CategoriesBitField.Polygony)
                        {
                            //Stat
                            if (!RN_STAT_P(connection, false)) throw new Exception();
                            //
                            if (!RN_REGION_SOUDRZNOSTI_P(connection, false)) throw new Exception();
                            //
                            if (!RN_KRAJ_1960_P(connection, false)) throw new Exception();
                            //
                            if (!RN_VUSC_P(connection, false)) throw new Exception();
                            //
                            if (!RN_OKRES_P(connection, false)) throw new Exception();
                            //
                            if (!RN_ORP_P(connection, false)) throw new Exception();
                            //
                            if (!RN_POU_P(connection, false)) throw new Exception();
                            //
                            if (!RN_OBEC_P(connection, false)) throw new Exception();
                            //
                            if (!RN_SPRAVNI_OBVOD_P(connection, false)) throw new Exception();
                            //
                            if (!RN_MOP_P(connection, false)) throw new Exception();
                            //
                            if (!RN_MOMC_P(connection, false)) throw new Exception();
                            //
                            if (!RN_KATASTRALNI_UZEMI_P(connection, false)) throw new Exception();
                            //
                            if (!RN_ZSJ_P(connection, false)) throw new Exception();
                        }
                    }
                    catch (OracleException ex)
                    {
                        // OracleExceptions raised inside a writer end up here. The finally block
                        // still closes the connection after the return value is set.
                        _bError = true;
                        Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.ERROR);
                        // "Chyba při zápisu do databáze."
                        return false;
                    }
                    catch (Exception ex)
                    {
                        // The plain exceptions thrown when a writer returns false carry only the
                        // default message and no table name, so this log entry does not say which
                        // writer stopped the import.
                        _bError = true;
                        Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.ERROR);
                        // "Chyba při zápisu do databáze."
                        return false;
                    }
                    finally
                    {
                        // close the connection
                        connection.Close();
                    }
                }
            }
            catch
            {
                // Catches exceptions raised outside the inner try, such as one from the
                // OracleConnection constructor or SetSRID. It returns false without logging and
                // without setting _bError.
                return false;
            }
            // Reached only when no catch returned early. A true _bError left by an earlier call on
            // this instance also yields false here.
            if (!_bError) return true;
            else return false;
        }


        //-----------------------------------------------------------------
        // nacteni obce
        //-----------------------------------------------------------------
        public bool ImportObec(ref RuianConfiguration configuration, int iKodObce)
        {
            // The same option copy as in ImportStat, for the same reason: the writers called below
            // read these fields.
            _bRemoveEmptyGeoms = configuration.RemoveEmptyGeoms;
            _bStopOnError = configuration.StopOnError;

            // nastavit SDO_SRID
            SetSRID(ref configuration);

            // Unlike ImportStat, SRID setup runs before this outer try. Writers here receive true
            // as their second argument, whereas ImportStat passes false.
            try
            {
                using (OracleConnection connection = new OracleConnection(configuration.ConnectionString))
                {
                    try
                    {
                        // open the connection
                        connection.Open();

                        // podle nastaveni naplnit vybrane tabulky

                        if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Body) == RuianConfiguration.CategoriesBitField.Body)
                        {
                            // A writer runs only when both the geometry-kind flag (Body here) and
                            // its own category flag are set. For example, Categories = Body | Obce
                            // | Zsj calls only RN_OBEC_B and then RN_ZSJ_B.
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Obce) == RuianConfiguration.CategoriesBitField.Obce)
                            {
                                if (!RN_OBEC_B(connection, true)) throw new Exception();
                            }
                            //
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.CastiObci) == RuianConfiguration.CategoriesBitField.CastiObci)
                            {
                                if (!RN_CAST_OBCE_B(connection, true)) throw new Exception();
                            }
                            //
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.KatastralniUzemi) == RuianConfiguration.CategoriesBitField.KatastralniUzemi)
                            {
                                if (!RN_KATASTRALNI_UZEMI_B(connection, true)) throw new Exception();
                            }
                            //
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Zsj) == RuianConfiguration.CategoriesBitField.Zsj)
                            {
                                if (!RN_ZSJ_B(connection, true)) throw new Exception();
                            }
                            //
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Parcely) == RuianConfiguration.CategoriesBitField.Parcely)
                            {
                                if (!RN_PARCELA_B(connection, true)) throw new Exception();
                            }
                            //
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.StavebniObjekty) == RuianConfiguration.CategoriesBitField.StavebniObjekty)
                            {
                                if (!RN_STAVEBNI_OBJEKT_B(connection, true)) throw new Exception();
                            }
                            //
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.AdresniMista) == RuianConfiguration.CategoriesBitField.AdresniMista)
                            {
                                // The ObecOstatni flag below covers three writers at once, called
                                // in the order MOMC, MOP, SPRAVNI_OBVOD. A failure in the first
                                // skips the other two.
                                if (!RN_ADRESNI_MISTO_B(connection, true)) throw new Exception();
                            }
                            //
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.ObecOstatni) == RuianConfiguration.CategoriesBitField.ObecOstatni)
                            {
                                //
                                if (!RN_MOMC_B(connection, true)) throw new Exception();
                                //
                                if (!RN_MOP_B(connection, true)) throw new Exception();
                                //
                                if (!RN_SPRAVNI_OBVOD_B(connection, true)) throw new Exception();
                            }
                        }

                        // The polygon pass repeats the category tests. CastiObci and AdresniMista
                        // have no writer in this pass, so those flags only affect the point pass.
                        if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Polygony) == RuianConfiguration.CategoriesBitField.Polygony)
                        {
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Obce) == RuianConfiguration.CategoriesBitField.Obce)
                            {
                                // Obec
                                if (!RN_OBEC_P(connection, true)) throw new Exception();
                            }
                            //
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.KatastralniUzemi) == RuianConfiguration.CategoriesBitField.KatastralniUzemi)
                            {
                                if (!RN_KATASTRALNI_UZEMI_P(connection, true)) throw new Exception();
                            }
                            //
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Zsj) == RuianConfiguration.CategoriesBitField.Zsj)
                            {
                                if (!RN_ZSJ_P(connection, true)) throw new Exception();
                            }
                            //
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Parcely) == RuianConfiguration.CategoriesBitField.Parcely)
                            {
                                if (!RN_PARCELA_P(connection, true)) throw new Exception();
                            }
                            //
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.StavebniObjekty) == RuianConfiguration.CategoriesBitField.StavebniObjekty)
                            {
                                if (!RN_STAVEBNI_OBJEKT_P(connection, true)) throw new Exception();
                            }
                            //
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.ObecOstatni) == RuianConfiguration.CategoriesBitField.ObecOstatni)
                            {
                                //
                                if (!RN_MOMC_P(connection, true)) throw new Exception();
                                //
                                if (!RN_MOP_P(connection, true)) throw new Exception();
                                //
                                if (!RN_SPRAVNI_OBVOD_P(connection, true)) throw new Exception();
                            }
                        }

                        // The line pass runs last and covers only the Ulice category. Setting
                        // Ulice without Linie writes nothing.
                        if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Linie) == RuianConfiguration.CategoriesBitField.Linie)
                        {
                            if ((configuration.Categories & RuianConfiguration.CategoriesBitField.Ulice) == RuianConfiguration.CategoriesBitField.Ulice)
                            {
                                if (!RN_ULICE_L(connection, true)) throw new Exception();
                            }
                        }
                    }
                    catch (OracleException ex)
                    {
                        // Same handling as in ImportStat: set the error flag, log the message,
                        // return false, and close the connection in finally.
                        _bError = true;
                        Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.ERROR);
                        // "Chyba při zápisu do databáze."
                        return false;
                    }
                    catch (Exception ex)
                    {
                        _bError = true;
                        Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.ERROR);
                        // "Chyba při zápisu do databáze."
                        return false;
                    }
                    finally
                    {
                        // close the connection
                        connection.Close();
                    }
                }
            }
            catch
            {
                return false;
            }
            // As in ImportStat, a true _bError left by any earlier operation on this instance
            // makes this return false.
            if (!_bError) return true;
            else return false;
        }
        #endregion


        #region CLEAR_DB
        //-----------------------------------------------------------------
        // vymazani DB
        //-----------------------------------------------------------------
        public bool ClearDB(ref RuianConfiguration configuration)
        {
            // Empties every table in Tables, in list order. An error stops the loop at the failing
            // table, and tables truncated before it stay empty.
            try
            {
                using (OracleConnection connection = new OracleConnection(configuration.ConnectionString))
                {
                    try
                    {
                        // open the connection
                        connection.Open();

                        foreach (string tableName in Tables)
                        {
                            // command object
                            string strCommandText = "TRUNCATE TABLE " + tableName;
                            // Each table gets its own transaction. In Oracle, TRUNCATE is DDL and
                            // commits implicitly, so the Rollback in the catch does not bring back
                            // rows that were already removed.
                            using (OracleTransaction transaction = connection.BeginTransaction())
                            {
                                try
                                {
                                    using (OracleCommand command = new OracleCommand(strCommandText, connection))
                                    {
                                        command.Transaction = transaction;
                                        command.ExecuteNonQuery();
                                    }
                                    transaction.Commit();
                                }
                                catch
                                {
                                    // Rollback and rethrow hand the error to the outer
                                    // OracleException or Exception catch, which logs it and ends
                                    // the whole loop with false.
                                    transaction.Rollback();
                                    throw;
                                }
                            }
                        }
                    }
                    catch (OracleException ex)
                    {
                        _bError = true;
                        Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.ERROR);
                        // "Chyba při zápisu do databáze."
                        return false;
                    }
                    catch (Exception ex)
                    {
                        _bError = true;
                        Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.ERROR);
                        // "Chyba při zápisu do databáze."
                        return false;
                    }
                    finally
                    {
                        // close the connection
                        connection.Close();
                    }
                }
            }
            catch
            {
                // Catches failures raised outside the inner try, such as one from creating the
                // connection, and returns false without logging.
                return false;
            }
            // True means every table in Tables was truncated without an exception.
            return true;
        }
        #endregion


        #region MANIPULACE S GEOMETRII
        //-----------------------------------------------------------------
        // Rektifikace geometrie ve vsech tabulkach
        //-----------------------------------------------------------------
        public bool RectifyGeometry(ref RuianConfiguration configuration)
        {
            // Each table in Tables is passed to RectifyGeom on one open connection. Only failures
            // to open the connection, or errors outside the per-table try, return false.
            using (OracleConnection connection = new OracleConnection(configuration.ConnectionString))
            {
                try
                {
                    // open the connection
                    connection.Open();

                    foreach (string tableName in Tables)
                    {
                        // The per-table try lets one failing table be logged, with its name added
                        // to the message, while the loop goes on to the next table. _bError
                        // records that at least one failed.
                        try
                        {
                            // rektifikace
                            RectifyGeom(connection, tableName);
                        }
                        catch (OracleException ex)
                        {
                            _bError = true;
                            Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, ex.Message + " " + tableName, Log.LOG_TYPE.ERROR);
                        }
                        catch (Exception ex)
                        {
                            _bError = true;
                            Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, ex.Message + " " + tableName, Log.LOG_TYPE.ERROR);
                        }
                    }
                }
                catch (OracleException ex)
                {
                    _bError = true;
                    Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.ERROR);
                    // "Chyba při zápisu do databáze."
                    return false;
                }
                catch (Exception ex)
                {
                    _bError = true;
                    Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.ERROR);
                    // "Chyba při zápisu do databáze."
                    return false;
                }
                finally
                {
                    // close the connection
                    connection.Close();
                }
            }

            // True is returned even when some tables failed inside the loop; callers that need to
            // know must look at _bError or the log.
            return true;
        }
        #endregion


        #region MANIPULACE S DUPLICITAMI
        //-----------------------------------------------------------------
        // Odstraneni duplicit
        //-----------------------------------------------------------------
        public bool RemoveDuplicity(ref RuianConfiguration configuration)
        {
            // Calls the per-table overload RemoveDuplicity(connection, name) on a fixed list of
            // seven tables, point tables before polygon tables for each group.
            using (OracleConnection connection = new OracleConnection(configuration.ConnectionString))
            {
                try
                {
                    // open the connection
                    connection.Open();

                    // No per-table try is used here: the first exception skips every remaining
                    // table and returns false through the catches below.
                    RemoveDuplicity(connection, "RN_OBEC_B");
                    RemoveDuplicity(connection, "RN_OBEC_P");
                    RemoveDuplicity(connection, "RN_CAST_OBCE_B");
                    RemoveDuplicity(connection, "RN_ZSJ_B");
                    RemoveDuplicity(connection, "RN_ZSJ_P");
                    RemoveDuplicity(connection, "RN_KATASTRALNI_UZEMI_B");
                    RemoveDuplicity(connection, "RN_KATASTRALNI_UZEMI_P");
                }
                catch (OracleException ex)
                {
                    _bError = true;
                    Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.ERROR);
                    // "Chyba při zápisu do databáze."
                    return false;
                }
                catch (Exception ex)
                {
                    _bError = true;
                    Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.ERROR);
                    // "Chyba při zápisu do databáze."
                    return false;
                }
                finally
                {
                    // close the connection
                    connection.Close();
                }
            }

            return true;
        }
        #endregion


        #region CHECK_CONNECTION
        //-----------------------------------------------------------------
        // Ověření připojení k databázi
        //-----------------------------------------------------------------
        public bool CheckConnectionString(string strConnectionString)
        {
            // Opening the connection is the whole test. The return true inside the try still runs
            // the finally, so the connection is closed before the caller sees the result.
            try
            {
                // testuji retezec pripojeni
                using (OracleConnection connection = new OracleConnection(strConnectionString))
                {
                    try
                    {
                        // These INFO entries trace progress: the first is written once the
                        // connection object exists, the second once Open succeeds.
                        Ruian.log.WriteToLog("CheckConnectionString - OracleConnection connection = new OracleConnection OK", Log.LOG_TYPE.INFO);
                        connection.Open();
                        Ruian.log.WriteToLog("CheckConnectionString - connection.Open OK", Log.LOG_TYPE.INFO);
                        return true;
                    }
                    catch (OracleException ex)
                    {
                        // Open failures return false here, with the driver's message logged as an
                        // error.
                        Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_DATABASE_ERROR, ex.Message, Log.LOG_TYPE.ERROR);
                        return false;
                    }
                    catch (Exception ex)
                    {
                        Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_DATABASE_ERROR, ex.Message, Log.LOG_TYPE.ERROR);
                        return false;
                    }
                    finally
                    {
                        // close the connection
                        connection.Close();
                    }
                }
            }
            catch (OracleException ex)
            {
                // The outer catches handle exceptions from the OracleConnection constructor
                // itself. They log at INFO level and add the inner exception's message, or an
                // empty string when there is none.
                Ruian.log.WriteToLog("CheckConnection - KO OracleConnection. " + ex.Message + " | " + (ex.InnerException != null ? ex.InnerException.Message : String.Empty), Log.LOG_TYPE.INFO);
                return false;
            }
            catch (Exception ex)
            {
                Ruian.log.WriteToLog("CheckConnection - KO OracleConnection. " + ex.Message + " | " + (ex.InnerException != null ? ex.InnerException.Message : String.Empty), Log.LOG_TYPE.INFO);
                return false;
            }
        }

        // rozpozna existenci tab.
        private bool CheckIfTableExists(string strTableName, OracleConnection connection)
        {
            // "where 1 = 0" makes the query return no rows, so the statement succeeds exactly when
            // the table name resolves and can be read. Any exception, not only a missing table,
            // makes the method return false. The name is inserted into the SQL text as given.
            string strCommand = string.Format("select 1 from {0} where 1 = 0", strTableName);
            bool bRet = false;
            try
            {
                using (OracleCommand command = new OracleCommand(strCommand, connection))
                {
                    command.ExecuteNonQuery();
                }
                bRet = true;
            }
            catch { }
            // For example, CheckIfTableExists("RN_VERZE", connection) returns true on a schema
            // with that table and false on an empty schema.
            return bRet;
        }
        #endregion


        #region Scripts
        /// <summary>
        /// Runs every listed script inside one transaction on an already open connection. Only
        /// paths containing "ORACLE" (case-sensitive, anywhere in the full path) are executed.
        /// Because Oracle commits DDL implicitly, the final Commit and the Rollback mainly affect
        /// DML statements in the scripts.
        /// </summary>
        private bool RunScripts(ref List<String> paths, OracleConnection connection)
        {
            // An empty list returns true without starting a transaction. This is the case in
            // CreateSchema when every update has already been applied.
            if (paths.Count == 0)
            {
                return true;
            }

            using (OracleTransaction transaction = connection.BeginTransaction())
            {
                try
                {
                    foreach (String path in paths)
                    {
                        if (path.Contains("ORACLE"))
                        {
                            String cmdText = File.ReadAllText(path);
                            // Replacing ";/" with ";" drops the statement terminator before
                            // splitting, so "X;/" and "X;" both end one statement.
                            cmdText = cmdText.Replace(";/", ";");
                            // Splitting on ';' yields one fragment per statement plus any text
                            // after the last ';'. For example, "CREATE TABLE A (X NUMBER);\r\n"
                            // gives "CREATE TABLE A (X NUMBER)" and "\r\n".
                            String[] commands = cmdText.Split(';');

                            foreach (String command in commands)
                            {
                                // Fragments of six characters or fewer are skipped, which removes
                                // the line breaks and blank text between statements, such as the
                                // two-character "\r\n" above.
                                if (command.Length > 6) //Oracle command is minimally 6 characters in length: SELECT
                                {
                                    using (OracleCommand cmd = new OracleCommand(command, connection))
                                    {
                                        cmd.Transaction = transaction;
                                        cmd.ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                    }
                    // Files run in the order of the list, and a single Commit follows the last
                    // one. An OracleException in any file leaves its statements uncommitted.
                    transaction.Commit();
                }
                catch (OracleException ex)
                {
                    // Only OracleException is caught here. Other exceptions, such as a file read
                    // error, leave the method with the transaction disposed uncommitted and go to
                    // the caller's catch.
                    _bError = true;
                    Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.INFO);
                    transaction.Rollback();
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region Create Schema in Database
        /// <summary>
        /// Chooses which "*SCHEMA*.sql" update scripts to run from the Scripts folder next to the
        /// module, then runs them in sorted file-name order. File names must therefore sort in
        /// update order, for example zero-padded numbers.
        /// </summary>
        public Ruian.RETURN_CODE CreateSchema(String strConnectionString)
        {
            // Used when RN_VERZE exists but has no rows: the first script is then treated as
            // already applied.
            Int32 iPoradoveCisloVerze = 1; //Number of the first update. Schema is prepared by the number of the first update

            try
            {
                // prohledani adresare pro databazove script
                String strScriptsPath = Path.Combine(Utils.getModulePath(), "Scripts");
                // A missing Scripts folder makes GetFiles throw, which the outer catch turns into
                // ERROR without logging.
                String[] aSchemaUpdatesPaths = Directory.GetFiles(strScriptsPath, "*SCHEMA*.sql", SearchOption.TopDirectoryOnly);
                List<String> PathList = new List<String>();
                PathList.AddRange(aSchemaUpdatesPaths);
                // Sort uses the default string comparer, so the order is the culture-aware
                // alphabetical order of the full paths.
                PathList.Sort();

                // testuji retezec pripojeni
                using (OracleConnection connection = new OracleConnection(strConnectionString))
                {
                    try
                    {
                        // open the connection
                        connection.Open();
                        // The presence of TB_UFID stops the install before any script runs.
                        if (CheckIfTableExists("TB_UFID", connection))
                        {
                            return Ruian.RETURN_CODE.ERROR_TOPOBASE_SCHEMA_EXISTS;
                        }
                        else
                        {
                            // When RN_OBEC_P is missing, no scripts are removed and the whole list
                            // runs as a fresh install.
                            if (CheckIfTableExists("RN_OBEC_P", connection))
                            {
                                if (CheckIfTableExists("RN_VERZE", connection))
                                {
                                    String strCommand = "select MAX(PORADOVE_CISLO) from RN_VERZE";
                                    using (OracleCommand command = new OracleCommand(strCommand, connection))
                                    {
                                        // MAX over an empty table returns a NULL row, which
                                        // arrives as DBNull.Value and falls back to
                                        // iPoradoveCisloVerze.
                                        object oVerze = command.ExecuteScalar();
                                        decimal? dVerze = (oVerze == null || oVerze == DBNull.Value) ? (decimal?)null : Convert.ToDecimal(oVerze);
                                        if (!dVerze.HasValue)
                                            dVerze = iPoradoveCisloVerze;
                                        // The highest recorded version is the number of leading
                                        // scripts to skip. For example, five scripts with MAX = 3
                                        // run only the fourth and fifth; a value larger than the
                                        // script count makes RemoveRange throw, and that ends as
                                        // ERROR.
                                        PathList.RemoveRange(0, (int)dVerze.Value);
                                    }
                                }
                                else
                                {
                                    // Tables exist but there is no version table, so only the
                                    // first script is skipped. With no scripts found, RemoveAt(0)
                                    // throws, and that also ends as ERROR.
                                    PathList.RemoveAt(0);
                                }
                            }
                        }
                        // spusteni instalace/aktualizace
                        if (!RunScripts(ref PathList, connection))
                        {
                            // RunScripts has already logged the error and rolled back; this only
                            // maps its false result to a return code.
                            return Ruian.RETURN_CODE.ERROR;
                        }
                    }
                    catch (OracleException ex)
                    {
                        // OracleExceptions map to ERROR_DATABASE and all others to ERROR. Both are
                        // logged at INFO level and set _bError.
                        _bError = true;
                        Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.INFO);
                        return Ruian.RETURN_CODE.ERROR_DATABASE;
                    }
                    catch (Exception ex)
                    {
                        _bError = true;
                        Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.INFO);
                        return Ruian.RETURN_CODE.ERROR;
                    }
                    finally
                    {
                        // close the connection
                        connection.Close();
                    }
                    // Reached after the finally block has closed the connection, which happens
                    // only when no branch returned early.
                    return Ruian.RETURN_CODE.SUCCESS;
                }
            }
            catch
            {
                // Catches exceptions raised before the connection is opened, such as those from
                // scanning the Scripts folder, and returns ERROR without logging.
                return Ruian.RETURN_CODE.ERROR;
            }
        }
        #endregion

        #region Run Post Script in Database
        /// <summary>
        /// Runs one SQL file inside a single transaction. When no path is given,
        /// RUIAN_ORACLE_POST.sql from the module's Scripts folder is used. The file runs either as
        /// a whole or statement by statement, depending on a marker at its start.
        /// </summary>
        public Ruian.RETURN_CODE RunPostScript(String strConnectionString, String strPostScriptFilePath)
        {
            try
            {
                using (OracleConnection connection = new OracleConnection(strConnectionString))
                {
                    try
                    {
                        connection.Open();
                        using (OracleTransaction transaction = connection.BeginTransaction())
                        {
                            try
                            {
                                String strScriptFile = strPostScriptFilePath;
                                if (String.IsNullOrEmpty(strScriptFile)) 
                                    strScriptFile = Path.Combine(Utils.getModulePath(), "Scripts\\RUIAN_ORACLE_POST.sql");
                                if (File.Exists(strScriptFile))
                                {
                                    String strPostScript = File.ReadAllText(strScriptFile);
                                    // oddeleni kanonickych SQL prikazu od PL/SQL casti
                                    strPostScript = strPostScript.Replace(";/", ";");
                                    // RemoveEmptyEntries drops only zero-length pieces.
                                    // Whitespace-only fragments remain and are filtered later by
                                    // the length check.
                                    String[] commands = strPostScript.Split(new char[] {';'}, StringSplitOptions.RemoveEmptyEntries);
                                    
                                    // zjisteni zda se jedna o blok kodu nebo kanonicke SQL prikazy
                                    if (commands.Length > 0)
                                    {
                                        // blok kodu - spusteni najednou
                                        if (commands[0].ToUpper().Contains("--EXECUTE_BLOCK"))
                                        {
                                            // The marker is searched case-insensitively only in
                                            // the text before the first ';'. When it is found, the
                                            // whole script text, after the ";/" replacement, is
                                            // sent as a single command instead of being split.
                                            using (OracleCommand cmd = new OracleCommand(strPostScript, connection))
                                            {
                                                // CommandTimeout is in seconds, so 3600 allows one
                                                // hour for each command in both branches.
                                                cmd.CommandTimeout = 3600; // 1 hodina
                                                cmd.Transaction = transaction;
                                                cmd.ExecuteNonQuery();
                                            }
                                        }
                                        else
                                        {
                                            // kanonicke SQL prikazy - spusteni po prikazech
                                            foreach (String command in commands)
                                            {
                                                // Same filter as in RunScripts: fragments of six
                                                // characters or fewer, usually line breaks between
                                                // statements, are not executed.
                                                if (command.Length > 6) //Oracle command is minimally 6 characters in length: SELECT
                                                {
                                                    using (OracleCommand cmd = new OracleCommand(command, connection))
                                                    {
                                                        cmd.CommandTimeout = 3600; // 1 hodina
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
                                    // A missing script file rolls back the transaction that was
                                    // started, sets _bError and returns ERROR. Nothing in the
                                    // database has been changed at that point.
                                    transaction.Rollback();
                                    _bError = true;
                                    Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, "Neexistuje soubor skriptu.", Log.LOG_TYPE.ERROR);
                                    return Ruian.RETURN_CODE.ERROR;
                                }
                            }
                            catch (OracleException)
                            {
                                // OracleExceptions are rolled back here and rethrown to the outer
                                // catch, which maps them to ERROR_DATABASE. Other exceptions skip
                                // this catch and go to the Exception catch as ERROR, leaving the
                                // transaction uncommitted.
                                transaction.Rollback();
                                throw;
                            }
                            // nebyla-li detekovana zadna chyba aplikuji transakci
                            transaction.Commit();
                        }
                        // SUCCESS is returned only after Commit has run and the transaction has
                        // been disposed; the finally block then closes the connection.
                        return Ruian.RETURN_CODE.SUCCESS;
                    }
                    catch (OracleException ex)
                    {
                        _bError = true;
                        Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.ERROR);
                        // "Chyba při zápisu do databáze."
                        return Ruian.RETURN_CODE.ERROR_DATABASE;
                    }
                    catch (Exception ex)
                    {
                        _bError = true;
                        Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, ex.Message, Log.LOG_TYPE.ERROR);
                        // "Chyba při zápisu do databáze."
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
                // Handles failures from creating the connection, which are outside the inner try.
                // These are logged with a fixed message rather than the exception text.
                _bError = true;
                Ruian.log.WriteToLog(RUIANLibrary.Properties.Resources.STR_ERR_WRITE2DB, "Chyba při spuštění skriptu.", Log.LOG_TYPE.ERROR);
                return Ruian.RETURN_CODE.ERROR;
            }
        }
        #endregion

        #region WRITE2DB GENERIC
        //-----------------------------------------------------------------
        // PRIVATE
        // Zajistuje zapis do DB
        //-----------------------------------------------------------------
        private bool Write2Table<T>(OracleConnection connection, string strTableName, 
            ref List<COLUMN_DEFINITION> column_definitions,
            List<T> features, bool bGeomFeature = true)
        {
            // Inserts features into strTableName in batches of up to TRANSACTION_MAX_QUERIES rows,
            // using Oracle array binding with one transaction per batch. It either returns true or
            // throws; errors are rolled back for the current batch only, and earlier batches stay
            // committed.
            try
            {
                int i; // generic counter
                int iFeaturesCount = features.Count; // pocet elementu v poli featur
                // An empty list returns true without starting any transaction.
                if (iFeaturesCount == 0)
                    return true;

                // iFeaturesOffset is the index in features where the current batch starts;
                // iFeaturesCount counts the features not yet taken into a batch.
                int iFeaturesOffset = 0;
                int iInsertCounter = 0;
                 // nedokonceny posun v poli featur
                while (iFeaturesCount > 0)
                {
                    // begin the transaction
                    using (OracleTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            // Takes the smaller of the remaining count and the batch limit. For
                            // example, 250 features give batch sizes 100, 100 and 50, with
                            // iFeaturesCount going 150, 50, 0.
                            int iFeaturesToAddCount = iFeaturesCount > TRANSACTION_MAX_QUERIES ? TRANSACTION_MAX_QUERIES : iFeaturesCount;
                            iFeaturesCount -= iFeaturesToAddCount;

                            // pripravim controller a nastavim pocet radku pro jednu transakci:
                            using (OracleCommand cmdOracle = new OracleCommand(CreateInsertSQL(strTableName, ref column_definitions), connection))
                            {
                                // A new command, built from the insert SQL for this table and its
                                // column definitions, is created for every batch and bound to that
                                // batch's transaction.
                                cmdOracle.Transaction = transaction;

                                // pripravim parametry a postupne je doplnim
                                // cil je vytvorit hodnoty pro pole (listu), ktere budou jednotlive hodnoty do dotazu dosazovat.
                                // pouzite objektove promenne se vztahuji k jednomu dotazu v sade
                                // pouzite pole se vztahuji ke vsem dotazum v sade
                                OracleParameter[] oracleCommandParams = PrepareCommandParams(ref column_definitions, cmdOracle);
                                // One array per column, sized for the full batch. The parameters
                                // receive the filled part of these arrays later, in
                                // AssignCommandValues.
                                object[] oracleCommandArrays = PrepareCommandArrays(ref column_definitions, iFeaturesToAddCount);

                                // j counts the features actually bound in this batch and is their
                                // slot index in every column array. It can end lower than i when
                                // features are skipped.
                                int j = 0; // discrete counter for used features
                                // pro vsechny prvky v poli pro insert:
                                for (i = 0; i < iFeaturesToAddCount; i++)
                                {
                                    // The offset maps the batch index to the list. In the second
                                    // batch of 100, i = 0 reads features[100].
                                    T feature = features[i + iFeaturesOffset];
                                    SdoGeometry sdoGeom = null;
                                    // preskakuji prazdne geometrie pro bGeomFeature
                                    if (bGeomFeature)
                                    {
                                        // The geometry column is expected at index 1 of
                                        // column_definitions. A feature is skipped when its
                                        // geometry check fails, or when empty geometries are to be
                                        // removed and this one is empty; j then does not advance,
                                        // so no gap is left in the arrays.
                                        if (!CheckGeometry(feature, column_definitions[1], out sdoGeom) 
                                            || (_bRemoveEmptyGeoms && IsEmptyGeometry(sdoGeom)))
                                            continue;
                                    }

                                    for (int iColumn = 0; iColumn < column_definitions.Count; iColumn++)
                                    {
                                        // provedu prirazeni hodnoty do dottazu na zaklade typu a nazvu pole
                                        // prirazeni se provadi do docasneho pole = list, jehoz obsah se kopiruje do parametru
                                        // cele pole (list) se pak aplikuje na dotaz
                                        COLUMN_DEFINITION column_definition = column_definitions[iColumn];
                                        // Every column of the feature is written into slot j of
                                        // its column array; the column order matches the
                                        // parameters prepared above.
                                        SetColumnValueFromFeature(ref column_definition, ref oracleCommandArrays[iColumn], feature, j);
                                    }
                                    // For example, 100 features with 3 skipped leave j = 97, and
                                    // ArrayBindCount is set to 97 so that only the filled slots
                                    // are sent.
                                    j++;
                                }
                                // je-li j < iFeaturesToAddCount znamena, ze nebyly doplneny vsechny
                                // sloupce az do maximalni hodnoty, musi se proto provest korekce:
                                // pokud by se objevil ve sloupci null, program by vyhodil vyjimku, takze se musi zkratit
                                // i hodnota v attribut.poli (listu).
                                // pro jednorozmerna pole
                                cmdOracle.ArrayBindCount = j;
                                // vycisteni a zkraceni parametru
                                AssignCommandValues(ref oracleCommandParams, ref oracleCommandArrays);
                                // provedeni dotazu
                                if (j > 0)
                                {
                                    // A batch in which every feature was skipped executes nothing
                                    // and is not committed; its transaction is simply disposed.
                                    cmdOracle.Transaction = transaction;
                                    cmdOracle.ExecuteNonQuery();
                                    transaction.Commit();
                                    iInsertCounter += iFeaturesToAddCount;
                                }

                                // The parameters belong to this batch's command, so they are
                                // disposed here before the next batch builds new ones.
                                foreach (OracleParameter oracleCommandParam in oracleCommandParams)
                                {
                                    oracleCommandParam.Dispose();
                                }
                            }
                            // The offset advances by the full batch size even when some or all
                            // features were skipped, so the loop always moves forward and ends
                            // when iFeaturesCount reaches 0.
                            iFeaturesOffset += iFeaturesToAddCount;
                        }
                        catch (OracleException ex)
                        {
                            // zde bude rollback vznikle chyby
                            transaction.Rollback();
                             // The current batch is rolled back and the exception goes to the
                             // caller, through the outer catch. Batches committed earlier are
                             // kept.
                             throw ex;
                        }
                        catch (Exception ex)
                        {
                            // zde bude rollback vznikle chyby
                            transaction.Rollback();
                            throw ex;
                        }
                    }
                }
                // True means every batch was either committed or had no rows to insert.
                return true;
            }
            catch (OracleException ex)
            {
                // The outer catch only rethrows OracleExceptions, so all failures here reach the
                // per-table writer that called this method.
                throw ex;
            }
        }
        #endregion

    }
}
