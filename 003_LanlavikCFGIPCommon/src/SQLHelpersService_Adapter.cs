/*
 * Implements the ISQLHelpersServiceDynamic_ForWCF contract by forwarding each operation to an
 * ISQLHelpersService that StandardServiceStubBase exposes as InnerInterface. This is the reverse
 * of SQLHelpersServiceDynamic_ForWCF_Adapter. Every method brackets the inner call with BeforeCall
 * and AfterCall, the latter in a finally block. A failed inner call is retried for as long as
 * OnExceptionCall, given the exception and the count of prior failures, returns true. Results come
 * back exactly as the inner service returns them.
 */
namespace Lanlavik.CFGIP.Common
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;

    public class SQLHelpersService_Adapter: StandardServiceStubBase<ISQLHelpersService>, ISQLHelpersServiceDynamic_ForWCF
    {
        /// <summary>
        /// Sets nothing: the inner service is not passed in here and comes only from the base
        /// class.
        /// </summary>
        public SQLHelpersService_Adapter()
        {
        }

        public virtual BusinessResult<bool> InstanceEnCoursEstUnServeurSQLDedie()
        {
            // This is outside the try, so a failure in BeforeCall leaves AfterCall uncalled.
            this.BeforeCall("InstanceEnCoursEstUnServeurSQLDedie");
            try
            {
                // num starts at 0 and grows by one per failed attempt. For example, a call that
                // fails twice and then succeeds shows OnExceptionCall the values 0 and 1 and runs
                // the inner method three times.
                int num = 0;
                while (true)
                {
                    try
                    {
                        // Each attempt calls the inner service afresh. An exception from it goes
                        // to the catch below, while a returned BusinessResult ends the loop
                        // whatever it holds.
                        return this.InnerInterface.InstanceEnCoursEstUnServeurSQLDedie();
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            // When OnExceptionCall returns false, the original exception
                            // propagates, and the finally then runs AfterCall.
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                // Runs once for every call that passed BeforeCall, however many attempts the loop
                // made.
                this.AfterCall("InstanceEnCoursEstUnServeurSQLDedie");
            }
        }

        public virtual BusinessResult<bool> InstanceEnCoursEstUnSQLExpress()
        {
            this.BeforeCall("InstanceEnCoursEstUnSQLExpress");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.InstanceEnCoursEstUnSQLExpress();
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                this.AfterCall("InstanceEnCoursEstUnSQLExpress");
            }
        }

        public virtual BusinessResult<string> DonneDefaultDBConnectionStringWithoutUser()
        {
            this.BeforeCall("DonneDefaultDBConnectionStringWithoutUser");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonneDefaultDBConnectionStringWithoutUser();
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonneDefaultDBConnectionStringWithoutUser");
            }
        }

        public virtual BusinessResult<string> DonneInstanceSqlAUtiliser()
        {
            this.BeforeCall("DonneInstanceSqlAUtiliser");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonneInstanceSqlAUtiliser();
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonneInstanceSqlAUtiliser");
            }
        }

        public virtual BusinessResult<string> DonnerNomBaseCommune()
        {
            this.BeforeCall("DonnerNomBaseCommune");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonnerNomBaseCommune();
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerNomBaseCommune");
            }
        }

        public virtual BusinessResult SupprimeFichierSurServerSQL(string nomFichier)
        {
            this.BeforeCall("SupprimeFichierSurServerSQL");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The file name is forwarded unchanged on each attempt, so a retry repeats
                        // the same request with the same argument.
                        return this.InnerInterface.SupprimeFichierSurServerSQL(nomFichier);
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimeFichierSurServerSQL");
            }
        }
    }
}
