/*
 * Client proxy for IRapportTraitementsMAJService that turns each interface call into a generic
 * CallMethod request instead of a typed call. Each method wraps its arguments in
 * SingleChannelCallParameter objects holding the value, its declared type and no modifier. It
 * names the target operation by the interface type plus a method-name string, then casts the
 * returned object to the expected BusinessResult type. Every request is surrounded by BeforeCall,
 * an attempt loop where OnExceptionCall decides on retries from a consecutive-failure count, and
 * AfterCall in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Lanlavik.Data;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.AutomaticProxyCodeGeneration;
using Lanlavik.ServiceModel.Runtime.Proxies;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these forwarding methods rather than into
    /// the retry loop.
    /// </summary>
    [DebuggerStepThrough]
    public class IRapportTraitementsMAJService_Proxy : SingleChannelProxyBase, IRapportTraitementsMAJService
    {
        /// <summary>
        /// Hands the SingleChannelCaller, service provider and client context unchanged to
        /// SingleChannelProxyBase; this class holds no fields of its own.
        /// </summary>
        public IRapportTraitementsMAJService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
        : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Sends the filter as the only argument and returns the reply cast to a BusinessResult
        /// holding a list of FichierTraitementMaj.
        /// </summary>
        public virtual BusinessResult<List<FichierTraitementMaj>> ChargerListeFichiersTraitementMAJ(FiltreFichierTraitementsMAJ filtre)
        {
            // Runs once before the first attempt and outside the try, so a failure here skips
            // AfterCall.
            this.BeforeCall("ChargerListeFichiersTraitementMAJ");
            try
            {
                // Begin generic pattern initialization
                int currentExceptionConsecutiveRetryCount = 0;
                // End generic pattern initialization

                while (true)
                {
                    // The parameter wrapper is built inside the attempt, so each retry wraps the
                    // same filter object afresh.
                    try
                    {
                        // Calls the inner service.
                        SingleChannelCallParameter filtreParameter = new SingleChannelCallParameter(filtre, typeof(FiltreFichierTraitementsMAJ), SingleChannelCallParameterModifier.None);
        
                        // CallMethod receives the operation only as the interface type and this
                        // name string, so renaming the interface method without changing the
                        // string puts them out of step. The cast is inside the try, so an
                        // InvalidCastException from an unexpected reply type also goes to
                        // OnExceptionCall.
                        return (BusinessResult<List<FichierTraitementMaj>>)CallMethod(typeof(IRapportTraitementsMAJService), "ChargerListeFichiersTraitementMAJ", new SingleChannelCallParameter[]{filtreParameter});
                    }
                    catch (Exception e)
                    {
                        // Begin generic pattern initialization
                        if (!this.OnExceptionCall(e, currentExceptionConsecutiveRetryCount))
                        {
                            // A bare throw keeps the original exception and its stack trace for
                            // the caller.
                            throw;
                        }

                        // The counter is 0 at the first failure and 1 at the second. Only
                        // OnExceptionCall ends the loop on failure.
                        ++currentExceptionConsecutiveRetryCount;
                        // End generic pattern initialization
                    }
                }
            }
            finally
            {
                // Runs once per call after success, after retries, or after a rethrow.
                this.AfterCall("ChargerListeFichiersTraitementMAJ");
            }
        }

        /// <summary>
        /// Sends a list of files and returns the list carried in the reply, cast to the same result
        /// type as the filtered load.
        /// </summary>
        public virtual BusinessResult<List<FichierTraitementMaj>> ChargerListeFichiersTraitementMAJParFichiers(List<FichierTraitementMaj> fichiers)
        {
            this.BeforeCall("ChargerListeFichiersTraitementMAJParFichiers");
            try
            {
                // Begin generic pattern initialization
                int currentExceptionConsecutiveRetryCount = 0;
                // End generic pattern initialization

                while (true)
                {
                    try
                    {
                        // Calls the inner service.
                        SingleChannelCallParameter fichiersParameter = new SingleChannelCallParameter(fichiers, typeof(List<FichierTraitementMaj>), SingleChannelCallParameterModifier.None);
        
                        // The single-element array carries the file list with its declared type
                        // List<FichierTraitementMaj>.
                        return (BusinessResult<List<FichierTraitementMaj>>)CallMethod(typeof(IRapportTraitementsMAJService), "ChargerListeFichiersTraitementMAJParFichiers", new SingleChannelCallParameter[]{fichiersParameter});
                    }
                    catch (Exception e)
                    {
                        // Begin generic pattern initialization
                        if (!this.OnExceptionCall(e, currentExceptionConsecutiveRetryCount))
                        {
                            throw;
                        }

                        ++currentExceptionConsecutiveRetryCount;
                        // End generic pattern initialization
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeFichiersTraitementMAJParFichiers");
            }
        }

        /// <summary>
        /// Deletes by a list of Guid identifiers, sent as one parameter typed List&lt;Guid&gt;.
        /// </summary>
        public virtual BusinessResult SupprimerListeFichiersTraitementMAJ(List<Guid> idFichiersTraitementMaj)
        {
            this.BeforeCall("SupprimerListeFichiersTraitementMAJ");
            try
            {
                // Begin generic pattern initialization
                int currentExceptionConsecutiveRetryCount = 0;
                // End generic pattern initialization

                while (true)
                {
                    try
                    {
                        // Calls the inner service.
                        SingleChannelCallParameter idFichiersTraitementMajParameter = new SingleChannelCallParameter(idFichiersTraitementMaj, typeof(List<Guid>), SingleChannelCallParameterModifier.None);
        
                        // The reply is cast to the non-generic BusinessResult because this
                        // operation returns no data.
                        return (BusinessResult)CallMethod(typeof(IRapportTraitementsMAJService), "SupprimerListeFichiersTraitementMAJ", new SingleChannelCallParameter[]{idFichiersTraitementMajParameter});
                    }
                    catch (Exception e)
                    {
                        // Begin generic pattern initialization
                        if (!this.OnExceptionCall(e, currentExceptionConsecutiveRetryCount))
                        {
                            throw;
                        }

                        ++currentExceptionConsecutiveRetryCount;
                        // End generic pattern initialization
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeFichiersTraitementMAJ");
            }
        }

        /// <summary>
        /// Saves a list of files together with a processing date and a version string, as three
        /// separate parameters.
        /// </summary>
        public virtual BusinessResult EnregistrerListeFichiersTraitementMAJ(List<FichierTraitementMaj> fichiersTraitementMaj, DateTime dateTraitement, string versionIntegration)
        {
            this.BeforeCall("EnregistrerListeFichiersTraitementMAJ");
            try
            {
                // Begin generic pattern initialization
                int currentExceptionConsecutiveRetryCount = 0;
                // End generic pattern initialization

                while (true)
                {
                    try
                    {
                        // Calls the inner service.
                        SingleChannelCallParameter fichiersTraitementMajParameter = new SingleChannelCallParameter(fichiersTraitementMaj, typeof(List<FichierTraitementMaj>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter dateTraitementParameter = new SingleChannelCallParameter(dateTraitement, typeof(DateTime), SingleChannelCallParameterModifier.None);
                        // Each parameter takes its type from typeof rather than from the value, so
                        // a null versionIntegration still carries typeof(string).
                        SingleChannelCallParameter versionIntegrationParameter = new SingleChannelCallParameter(versionIntegration, typeof(string), SingleChannelCallParameterModifier.None);
        
                        // The array order follows the method signature: files, then date, then
                        // version string.
                        return (BusinessResult)CallMethod(typeof(IRapportTraitementsMAJService), "EnregistrerListeFichiersTraitementMAJ", new SingleChannelCallParameter[]{fichiersTraitementMajParameter, dateTraitementParameter, versionIntegrationParameter});
                    }
                    catch (Exception e)
                    {
                        // Begin generic pattern initialization
                        if (!this.OnExceptionCall(e, currentExceptionConsecutiveRetryCount))
                        {
                            throw;
                        }

                        ++currentExceptionConsecutiveRetryCount;
                        // End generic pattern initialization
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeFichiersTraitementMAJ");
            }
        }

        /// <summary>
        /// Takes no arguments, yet goes through the same BeforeCall, retry and AfterCall sequence
        /// as the other operations.
        /// </summary>
        public virtual BusinessResult PurgerAnciennesVersions()
        {
            this.BeforeCall("PurgerAnciennesVersions");
            try
            {
                // Begin generic pattern initialization
                int currentExceptionConsecutiveRetryCount = 0;
                // End generic pattern initialization

                while (true)
                {
                    // An empty parameter array is sent because the operation has no arguments; the
                    // reply is cast to the non-generic BusinessResult.
                    try
                    {
                        // Calls the inner service.
                        return (BusinessResult)CallMethod(typeof(IRapportTraitementsMAJService), "PurgerAnciennesVersions", new SingleChannelCallParameter[]{});
                    }
                    catch (Exception e)
                    {
                        // Begin generic pattern initialization
                        if (!this.OnExceptionCall(e, currentExceptionConsecutiveRetryCount))
                        {
                            throw;
                        }

                        // A retry issues the same parameterless request again.
                        ++currentExceptionConsecutiveRetryCount;
                        // End generic pattern initialization
                    }
                }
            }
            finally
            {
                // Closes the operation by the same name that BeforeCall opened it with.
                this.AfterCall("PurgerAnciennesVersions");
            }
        }
    }
}
