/*
 * Client-side implementation of ISQLHelpersService that sends each operation through the
 * single-channel caller held by SingleChannelProxyBase rather than running it locally. Every
 * public method follows the same steps. It calls BeforeCall with the operation name. It then
 * loops, passing the interface type, the same name and a parameter array to CallMethod, and casts
 * the returned object to the declared result type. When an attempt throws, OnExceptionCall gets
 * the exception and the number of failed attempts so far and decides between retrying and
 * rethrowing. AfterCall runs in a finally block once per public call, however many attempts were
 * made.
 */
namespace Lanlavik.CFGIP.Common
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;

    public class ISQLHelpersService_Proxy: SingleChannelProxyBase, ISQLHelpersService, IServiceBase
    {
        /// <summary>
        /// The class keeps no state of its own: the caller, service provider and client context all
        /// go to the base class, which owns the BeforeCall, CallMethod, OnExceptionCall and
        /// AfterCall members used below.
        /// </summary>
        public ISQLHelpersService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
            base(caller, serviceProvider, clientContext)
        {
        }

        public virtual BusinessResult<bool> InstanceEnCoursEstUnServeurSQLDedie()
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
            // call.
            base.BeforeCall("InstanceEnCoursEstUnServeurSQLDedie");
            try
            {
                // num counts failed attempts: OnExceptionCall sees 0 after the first failure, 1
                // after the first retry fails, and so on. The loop has no upper bound of its own,
                // so retries stop only when a call succeeds or OnExceptionCall returns false.
                int num = 0;
                while (true)
                {
                    try
                    {
                        // An operation without arguments still passes an empty parameter array.
                        // The method name is a string the compiler does not check, so it must be
                        // kept in step with the ISQLHelpersService member. The cast is inside the
                        // try, so a result of the wrong type is also routed through
                        // OnExceptionCall.
                        return (BusinessResult<bool>) base.CallMethod(typeof(ISQLHelpersService), "InstanceEnCoursEstUnServeurSQLDedie", new SingleChannelCallParameter[0]);
                    }
                    catch (Exception ex)
                    {
                        if (!base.OnExceptionCall(ex, num))
                        {
                            // A bare throw rethrows the original exception with its stack trace,
                            // and the finally still calls AfterCall.
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                // Runs once for every call that got past BeforeCall, whether it returned or threw,
                // no matter how many attempts the loop made.
                base.AfterCall("InstanceEnCoursEstUnServeurSQLDedie");
            }
        }

        public virtual BusinessResult<bool> InstanceEnCoursEstUnSQLExpress()
        {
            base.BeforeCall("InstanceEnCoursEstUnSQLExpress");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return (BusinessResult<bool>) base.CallMethod(typeof(ISQLHelpersService), "InstanceEnCoursEstUnSQLExpress", new SingleChannelCallParameter[0]);
                    }
                    catch (Exception ex)
                    {
                        if (!base.OnExceptionCall(ex, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("InstanceEnCoursEstUnSQLExpress");
            }
        }

        public virtual BusinessResult<string> DonneDefaultDBConnectionStringWithoutUser()
        {
            base.BeforeCall("DonneDefaultDBConnectionStringWithoutUser");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return (BusinessResult<string>) base.CallMethod(typeof(ISQLHelpersService), "DonneDefaultDBConnectionStringWithoutUser", new SingleChannelCallParameter[0]);
                    }
                    catch (Exception ex)
                    {
                        if (!base.OnExceptionCall(ex, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("DonneDefaultDBConnectionStringWithoutUser");
            }
        }

        public virtual BusinessResult<string> DonneInstanceSqlAUtiliser()
        {
            base.BeforeCall("DonneInstanceSqlAUtiliser");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return (BusinessResult<string>) base.CallMethod(typeof(ISQLHelpersService), "DonneInstanceSqlAUtiliser", new SingleChannelCallParameter[0]);
                    }
                    catch (Exception ex)
                    {
                        if (!base.OnExceptionCall(ex, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("DonneInstanceSqlAUtiliser");
            }
        }

        public virtual BusinessResult<string> DonnerNomBaseCommune()
        {
            base.BeforeCall("DonnerNomBaseCommune");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return (BusinessResult<string>) base.CallMethod(typeof(ISQLHelpersService), "DonnerNomBaseCommune", new SingleChannelCallParameter[0]);
                    }
                    catch (Exception ex)
                    {
                        if (!base.OnExceptionCall(ex, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("DonnerNomBaseCommune");
            }
        }

        public virtual BusinessResult SupprimeFichierSurServerSQL(string nomFichier)
        {
            SingleChannelCallParameter[] parameterArray;
            base.BeforeCall("SupprimeFichierSurServerSQL");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The array is rebuilt on every attempt from the same nomFichier. Its
                        // declared type is given explicitly as typeof(string) rather than read
                        // from the value, so a null nomFichier, which has no runtime type, still
                        // goes out described as a string.
                        parameterArray = new SingleChannelCallParameter[] { new SingleChannelCallParameter(nomFichier, typeof(string), SingleChannelCallParameterModifier.None) };
                        return (BusinessResult) base.CallMethod(typeof(ISQLHelpersService), "SupprimeFichierSurServerSQL", parameterArray);
                    }
                    catch (Exception ex)
                    {
                        if (!base.OnExceptionCall(ex, num))
                        {
                            throw;
                        }
                        num++;
                    }
                }
            }
            finally
            {
                base.AfterCall("SupprimeFichierSurServerSQL");
            }
        }
    }
}
