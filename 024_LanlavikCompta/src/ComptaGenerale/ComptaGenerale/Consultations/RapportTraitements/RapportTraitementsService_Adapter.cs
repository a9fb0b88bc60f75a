/*
 * Serves IRapportTraitementsServiceDynamic_ForWCF by forwarding each operation to an inner
 * IRapportTraitementsService held by StandardServiceStubBase. This is the opposite direction of
 * RapportTraitementsServiceDynamic_ForWCF_Adapter. The two interfaces share the same signatures,
 * so arguments and results pass through without conversion. Each method brackets its work with
 * BeforeCall and AfterCall. In between, it loops over attempts, and OnExceptionCall decides after
 * each failure whether to retry, using a count of consecutive failures that is local to that call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Listes;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements
{
    /// <summary>
    /// No constructor is declared, so instances are built through the implicit default constructor,
    /// which needs a parameterless constructor on StandardServiceStubBase.
    /// </summary>
    [LanlavikCodeGenerated(7)]
    public class RapportTraitementsService_Adapter : StandardServiceStubBase<IRapportTraitementsService>, IRapportTraitementsServiceDynamic_ForWCF
    {

        #region IRapportTraitementsServiceDynamic_ForWCF Membres

        /// <summary>
        /// Returns the inner service's result object itself, so the per-type counts are exactly
        /// what the inner service computed.
        /// </summary>
        public virtual BusinessResult<Dictionary<EnumTreatmentType, int>> ChargerListeTypeTraitementAvecComptage(TypeTraitementLookupParams typeTraitementParam)
        {
            // Marks the start of the operation before any attempt. A failure here escapes without
            // AfterCall, because the try starts after it.
            this.BeforeCall("ChargerListeTypeTraitementAvecComptage");
            try
            {
                // Begin generic pattern initialization
                int currentExceptionConsecutiveRetryCount = 0;
                // End generic pattern initialization

                while (true)
                {
                    // InnerInterface is read on every attempt rather than kept in a local, so a
                    // retry uses whatever the base class returns at that moment.
                    try
                    {
                        // Calls the inner service.
                        return InnerInterface.ChargerListeTypeTraitementAvecComptage(typeTraitementParam);
                    }
                    catch (Exception e)
                    {
                        // Begin generic pattern initialization
                        if (!this.OnExceptionCall(e, currentExceptionConsecutiveRetryCount))
                        {
                            // The rethrow keeps the original exception object and stack, so the
                            // caller sees the inner failure rather than a wrapper.
                            throw;
                        }

                        // Counts failures in a row for this call only. A new call starts again at
                        // 0.
                        ++currentExceptionConsecutiveRetryCount;
                        // End generic pattern initialization
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeTypeTraitementAvecComptage");
            }
        }

        /// <summary>
        /// Returns the list of treatment types from the inner service unchanged.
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
                    try
                    {
                        // Calls the inner service.
                        return InnerInterface.ChargerListeTypeTraitement(typeTraitementParam);
                    }
                    catch (Exception e)
                    {
                        // Begin generic pattern initialization
                        if (!this.OnExceptionCall(e, currentExceptionConsecutiveRetryCount))
                        {
                            throw;
                        }

                        // Example: with two failures and then a success, OnExceptionCall is called
                        // with 0 and then 1. Both calls must return true, and the third attempt's
                        // result is returned.
                        ++currentExceptionConsecutiveRetryCount;
                        // End generic pattern initialization
                    }
                }
            }
            finally
            {
                // Runs once per call, after the last attempt, whatever its outcome.
                this.AfterCall("ChargerListeTypeTraitement");
            }
        }

        /// <summary>
        /// Loads a report by functional identifier and treatment type, passing both values through
        /// without validation.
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
                        return InnerInterface.ChargerRapportTraitementParIdFonctionnel(idFonctionnel, typeRapportTraitement);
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
                this.AfterCall("ChargerRapportTraitementParIdFonctionnel");
            }
        }

        /// <summary>
        /// Deletes reports by date, type ids, grouping and optional treatment state. A null
        /// collection or state is forwarded as is.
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
                    // On a retry the same date, collection, grouping and state are sent again,
                    // unchanged.
                    try
                    {
                        // Calls the inner service.
                        return InnerInterface.SupprimerRapportTraitementParDate(date, typesRapportsTraitementIds, grouping, treatmentState);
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
        /// Saves a report through the inner service and returns its BusinessResult untouched.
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
                        return InnerInterface.EnregistrerRapportTraitement(treatmentReport);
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
        /// Loads a report by id, treatment type and information id through the inner service.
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
                        return InnerInterface.ChargerRapportTraitementParId(rapportId, treatmentType, informationId);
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
        /// Updates a report through the inner service under the same bracketing and retry sequence.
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
                        return InnerInterface.MettreAJourRapportTraitement(rapportTraitement);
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
                // The finally also covers the return path, so AfterCall runs after the inner call
                // has produced its result and before the result reaches the caller.
                this.AfterCall("MettreAJourRapportTraitement");
            }
        }

        #endregion
    }
}
