/*
 * Exposes the report-of-treatments operations of IRapportTraitementsService on the client side by
 * forwarding each call to an inner IRapportTraitementsServiceDynamic_ForWCF, which InnerInterface
 * supplies from ServiceProxyBase. Every method follows the same sequence. It calls BeforeCall with
 * the operation name, then loops over attempts on the inner interface. OnExceptionCall decides
 * after each failure whether to try again, given a count of failures in a row. AfterCall runs in a
 * finally block. The retry counter is a local that starts at zero on each public call, so no retry
 * state carries from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Listes;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using System.Collections.ObjectModel;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these forwarding methods instead of
    /// stopping inside the retry loop.
    /// </summary>
    [DebuggerStepThrough]
    public class RapportTraitementsServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IRapportTraitementsServiceDynamic_ForWCF>, IRapportTraitementsService
    {
        /// <summary>
        /// Hands the endpoint configuration name, the WCF configuration file, the client context
        /// and the service provider unchanged to ServiceProxyBase. The adapter adds no setup or
        /// fields of its own.
        /// </summary>
        public RapportTraitementsServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
        : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Forwards the lookup and returns the inner BusinessResult itself, so the dictionary from
        /// treatment type to count is exactly what the inner service produced.
        /// </summary>
        public virtual BusinessResult<Dictionary<EnumTreatmentType, int>> ChargerListeTypeTraitementAvecComptage(TypeTraitementLookupParams typeTraitementParam)
        {
            // BeforeCall runs once per public call, before the first attempt, not once per retry.
            // It sits outside the try, so if it throws, AfterCall is not run.
            this.BeforeCall("ChargerListeTypeTraitementAvecComptage");
            try
            {
                // Begin generic pattern initialization
                int currentExceptionConsecutiveRetryCount = 0;
                // End generic pattern initialization

                while (true)
                {
                    // Each pass of the loop is one attempt. A successful return leaves the loop
                    // and the method at once, passing through the finally.
                    try
                    {
                        // Calls the inner service.
                        return this.InnerInterface.ChargerListeTypeTraitementAvecComptage(typeTraitementParam);
                    }
                    catch (Exception e)
                    {
                        // Begin generic pattern initialization
                        if (!this.OnExceptionCall(e, currentExceptionConsecutiveRetryCount))
                        {
                            // A bare throw rethrows the original exception with its stack trace
                            // intact, so the caller sees the inner failure itself.
                            throw;
                        }

                        // The counter is 0 when the first failure is reported, 1 for the second,
                        // and so on. The loop has no limit of its own, so OnExceptionCall alone
                        // decides when to stop.
                        ++currentExceptionConsecutiveRetryCount;
                        // End generic pattern initialization
                    }
                }
            }
            finally
            {
                // AfterCall runs once whether the call succeeded at once, succeeded after retries,
                // or ended in an exception.
                this.AfterCall("ChargerListeTypeTraitementAvecComptage");
            }
        }

        /// <summary>
        /// Same forwarding as the counting variant, but the result holds only the list of treatment
        /// types.
        /// </summary>
        public virtual BusinessResult<List<EnumTreatmentType>> ChargerListeTypeTraitement(TypeTraitementLookupParams typeTraitementParam)
        {
            this.BeforeCall("ChargerListeTypeTraitement");
            try
            {
                // Begin generic pattern initialization
                int currentExceptionConsecutiveRetryCount = 0;
                // End generic pattern initialization

                while (true)
                {
                    // Example: the first attempt fails and OnExceptionCall(e, 0) returns true, so
                    // the counter becomes 1 and this line runs again. If the second attempt also
                    // fails and OnExceptionCall(e, 1) returns false, that second exception
                    // propagates.
                    try
                    {
                        // Calls the inner service.
                        return this.InnerInterface.ChargerListeTypeTraitement(typeTraitementParam);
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
                this.AfterCall("ChargerListeTypeTraitement");
            }
        }

        /// <summary>
        /// Loads one report by its functional identifier and treatment type. Both values reach the
        /// inner service as given, with no check here.
        /// </summary>
        public virtual BusinessResult<TreatmentReport> ChargerRapportTraitementParIdFonctionnel(Guid idFonctionnel, EnumTreatmentType typeRapportTraitement)
        {
            this.BeforeCall("ChargerRapportTraitementParIdFonctionnel");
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
                        return this.InnerInterface.ChargerRapportTraitementParIdFonctionnel(idFonctionnel, typeRapportTraitement);
                    }
                    catch (Exception e)
                    {
                        // Begin generic pattern initialization
                        if (!this.OnExceptionCall(e, currentExceptionConsecutiveRetryCount))
                        {
                            throw;
                        }

                        // Incrementing after the decision means OnExceptionCall sees how many
                        // failures came before the current one.
                        ++currentExceptionConsecutiveRetryCount;
                        // End generic pattern initialization
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerRapportTraitementParIdFonctionnel");
            }
        }

        /// <summary>
        /// Deletes reports by date through the inner service. The collection of type ids, the
        /// grouping string and the nullable treatment state are passed exactly as received, so null
        /// values reach the inner service unchanged.
        /// </summary>
        public virtual BusinessResult SupprimerRapportTraitementParDate(DateTime date, Collection<int> typesRapportsTraitementIds, string grouping, TreatmentState? treatmentState)
        {
            this.BeforeCall("SupprimerRapportTraitementParDate");
            try
            {
                // Begin generic pattern initialization
                int currentExceptionConsecutiveRetryCount = 0;
                // End generic pattern initialization

                while (true)
                {
                    // A retry sends the same argument objects again, so whether repeating this
                    // delete is acceptable is left entirely to OnExceptionCall.
                    try
                    {
                        // Calls the inner service.
                        return this.InnerInterface.SupprimerRapportTraitementParDate(date, typesRapportsTraitementIds, grouping, treatmentState);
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
                this.AfterCall("SupprimerRapportTraitementParDate");
            }
        }

        /// <summary>
        /// Saves a report through the inner service and returns its BusinessResult without reading
        /// it.
        /// </summary>
        public virtual BusinessResult EnregistrerRapportTraitement(TreatmentReport treatmentReport)
        {
            this.BeforeCall("EnregistrerRapportTraitement");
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
                        return this.InnerInterface.EnregistrerRapportTraitement(treatmentReport);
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
                this.AfterCall("EnregistrerRapportTraitement");
            }
        }

        /// <summary>
        /// Loads one report by id, treatment type and information id; all three are passed on
        /// unchanged.
        /// </summary>
        public virtual BusinessResult<TreatmentReport> ChargerRapportTraitementParId(Guid rapportId, EnumTreatmentType treatmentType, string informationId)
        {
            this.BeforeCall("ChargerRapportTraitementParId");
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
                        return this.InnerInterface.ChargerRapportTraitementParId(rapportId, treatmentType, informationId);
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
                this.AfterCall("ChargerRapportTraitementParId");
            }
        }

        /// <summary>
        /// Updates a report through the inner service under the same BeforeCall, retry and
        /// AfterCall sequence as the other operations.
        /// </summary>
        public virtual BusinessResult MettreAJourRapportTraitement(TreatmentReport rapportTraitement)
        {
            this.BeforeCall("MettreAJourRapportTraitement");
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
                        return this.InnerInterface.MettreAJourRapportTraitement(rapportTraitement);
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
                // The string given to AfterCall is the same as the one given to BeforeCall, so
                // both hooks name the same operation.
                this.AfterCall("MettreAJourRapportTraitement");
            }
        }
    }
}
