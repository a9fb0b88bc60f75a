/*
 * Implements ISQLHelpersService on the client side by forwarding each operation to InnerInterface.
 * ServiceProxyBase is specialised here to ISQLHelpersServiceDynamic_ForWCF and is built from an
 * endpoint configuration name and a WCF configuration file. SQLHelpersService_Adapter implements
 * that inner contract in the opposite direction, over an ISQLHelpersService. Each method calls
 * BeforeCall, then tries the inner call in a loop where OnExceptionCall sees the exception and the
 * number of failed attempts and chooses retry or rethrow. AfterCall runs in a finally block.
 * Results are returned as the inner call gives them, with no cast.
 */
namespace Lanlavik.CFGIP.Common
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;

    public class SQLHelpersServiceDynamic_ForWCF_Adapter: ServiceProxyBase<ISQLHelpersServiceDynamic_ForWCF>, ISQLHelpersService, IServiceBase
    {
        /// <summary>
        /// Both configuration strings go to the base unchanged; this class keeps no fields.
        /// </summary>
        public SQLHelpersServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
            base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        public virtual BusinessResult<bool> InstanceEnCoursEstUnServeurSQLDedie()
        {
            // This is called before the try, so an exception here skips AfterCall.
            this.BeforeCall("InstanceEnCoursEstUnServeurSQLDedie");
            try
            {
                // num is the attempt counter given to OnExceptionCall, 0 for the first failure.
                // Nothing in this loop caps it; retries stop only when OnExceptionCall returns
                // false or a call succeeds.
                int num = 0;
                while (true)
                {
                    try
                    {
                        // InnerInterface is read again on every attempt, so a retry goes through
                        // whatever object the property returns at that moment.
                        return this.InnerInterface.InstanceEnCoursEstUnServeurSQLDedie();
                    }
                    catch (Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            // Rethrows the original exception unchanged; AfterCall still runs from
                            // the finally.
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                // Runs once per call, after the successful attempt or the final rethrow.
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
                        // nomFichier is passed through without a null or empty check, and the same
                        // value is reused on each retry.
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
