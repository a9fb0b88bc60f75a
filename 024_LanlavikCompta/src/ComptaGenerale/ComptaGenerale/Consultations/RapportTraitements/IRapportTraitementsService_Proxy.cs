/*
 * Client-side implementation of the processing-report service. Each method packs its arguments
 * into typed call parameters, sends them through the single-channel caller given to the
 * constructor, and casts the reply to the interface's result type. Every method uses the same
 * frame. BeforeCall runs with the method name. An attempt loop follows, in which OnExceptionCall
 * decides whether to try again or rethrow, based on the exception and the number of retries so
 * far. AfterCall runs in a finally block. The class keeps no state of its own; the caller, service
 * provider and client context go straight to the base class.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements
{
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
    using Lanlavik.Progiciel.Data.Treatment;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    
    
    /// <summary>
    /// Implements IRapportTraitementsService by handing each operation to CallMethod, identified by
    /// the interface type and the method name as a string literal. The same literal is also passed
    /// to BeforeCall and AfterCall, so all three must stay in step if a method is renamed.
    /// </summary>
    public class IRapportTraitementsService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.IRapportTraitementsService
    {
        
        /// <summary>
        /// Forwards all three collaborators to the base class unchanged; nothing is validated or
        /// stored here.
        /// </summary>
        public IRapportTraitementsService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Asks the service for one int per treatment type, filtered by the lookup parameters, and
        /// returns it as a dictionary keyed by EnumTreatmentType.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType, int>> ChargerListeTypeTraitementAvecComptage(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Listes.TypeTraitementLookupParams typeTraitementParam)
        {
            // Placed before the try, so if it throws, no attempt is made and AfterCall is not
            // called.
            BeforeCall("ChargerListeTypeTraitementAvecComptage");
            // Counts retries already granted, not attempts. It is 0 on the first attempt, 1 after
            // OnExceptionCall has allowed one retry, and so on, and is never reset within a call.
            int retryCount = 0;
            try
            {
                // The loop exits only by returning a reply or by rethrowing, so the number of
                // attempts is decided entirely by OnExceptionCall.
                while (true)
                {
                    try
                    {
                        // Rebuilt on every attempt because it sits inside the loop. The type is
                        // given explicitly so it is known even when typeTraitementParam is null,
                        // and In marks the value as input only.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_typeTraitementParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeTraitementParam, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Listes.TypeTraitementLookupParams), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The cast is inside the try, so a reply of another type raises
                        // InvalidCastException, which also goes through OnExceptionCall and may be
                        // retried.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType, int>>)(CallMethod(typeof(IRapportTraitementsService), "ChargerListeTypeTraitementAvecComptage", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_typeTraitementParam})));
                    }
                    catch (Exception ex)
                    {
                        // Example: the first failure calls OnExceptionCall(ex, 0). If that returns
                        // true, retryCount becomes 1 and the loop repeats, and a second failure
                        // then calls OnExceptionCall(ex, 1).
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, rather than wrapping it.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call, after either a successful return or the final rethrow, not
                // once per attempt.
                AfterCall("ChargerListeTypeTraitementAvecComptage");
            }
        }
        
        /// <summary>
        /// Same frame and input as ChargerListeTypeTraitementAvecComptage, but the reply is a plain
        /// list of treatment types with no int attached.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType>> ChargerListeTypeTraitement(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Listes.TypeTraitementLookupParams typeTraitementParam)
        {
            BeforeCall("ChargerListeTypeTraitement");
            // A fresh counter for this call; retries granted in earlier calls do not carry over.
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_typeTraitementParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeTraitementParam, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Listes.TypeTraitementLookupParams), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType>>)(CallMethod(typeof(IRapportTraitementsService), "ChargerListeTypeTraitement", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_typeTraitementParam})));
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeTypeTraitement");
            }
        }
        
        /// <summary>
        /// Loads one TreatmentReport from a Guid and a treatment type. Both are value types, so
        /// neither argument can be null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> ChargerRapportTraitementParIdFonctionnel(System.Guid idFonctionnel, Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType typeRapportTraitement)
        {
            BeforeCall("ChargerRapportTraitementParIdFonctionnel");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_idFonctionnel = new Lanlavik.ServiceModel.SingleChannelCallParameter(idFonctionnel, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        Lanlavik.ServiceModel.SingleChannelCallParameter param_typeRapportTraitement = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeRapportTraitement, typeof(Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        // The two parameters are listed in the same order as the method's
                        // arguments.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>)(CallMethod(typeof(IRapportTraitementsService), "ChargerRapportTraitementParIdFonctionnel", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_idFonctionnel,
                                    param_typeRapportTraitement})));
                    }
                    catch (Exception ex)
                    {
                        // As in the other methods, each failed attempt is handed to
                        // OnExceptionCall together with the retries granted so far.
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ChargerRapportTraitementParIdFonctionnel");
            }
        }
        
        /// <summary>
        /// Deletion operation with four inputs. It returns the non-generic BusinessResult rather
        /// than a typed one.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerRapportTraitementParDate(System.DateTime date, System.Collections.ObjectModel.Collection<int> typesRapportsTraitementIds, string grouping, System.Nullable<Lanlavik.Progiciel.Data.Treatment.TreatmentState> treatmentState)
        {
            BeforeCall("SupprimerRapportTraitementParDate");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_date = new Lanlavik.ServiceModel.SingleChannelCallParameter(date, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        Lanlavik.ServiceModel.SingleChannelCallParameter param_typesRapportsTraitementIds = new Lanlavik.ServiceModel.SingleChannelCallParameter(typesRapportsTraitementIds, typeof(System.Collections.ObjectModel.Collection<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        // grouping is a string and may be null; its type is still sent explicitly.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_grouping = new Lanlavik.ServiceModel.SingleChannelCallParameter(grouping, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        // Declared as Nullable<TreatmentState>, so the parameter keeps its
                        // nullable type when treatmentState has no value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_treatmentState = new Lanlavik.ServiceModel.SingleChannelCallParameter(treatmentState, typeof(System.Nullable<Lanlavik.Progiciel.Data.Treatment.TreatmentState>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        // Parameter order is date, type ids, grouping, state, matching the
                        // method's signature.
                        return ((Lanlavik.Data.BusinessResult)(CallMethod(typeof(IRapportTraitementsService), "SupprimerRapportTraitementParDate", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_date,
                                    param_typesRapportsTraitementIds,
                                    param_grouping,
                                    param_treatmentState})));
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("SupprimerRapportTraitementParDate");
            }
        }
        
        /// <summary>
        /// Sends a whole TreatmentReport to the save operation. If OnExceptionCall allows a retry,
        /// the same report object is wrapped and sent again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerRapportTraitement(Lanlavik.Progiciel.Data.Treatment.TreatmentReport treatmentReport)
        {
            BeforeCall("EnregistrerRapportTraitement");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_treatmentReport = new Lanlavik.ServiceModel.SingleChannelCallParameter(treatmentReport, typeof(Lanlavik.Progiciel.Data.Treatment.TreatmentReport), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((Lanlavik.Data.BusinessResult)(CallMethod(typeof(IRapportTraitementsService), "EnregistrerRapportTraitement", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_treatmentReport})));
                    }
                    catch (Exception ex)
                    {
                        // Example: if OnExceptionCall returns false on the third failure
                        // (retryCount 2), the exception reaches the caller and no further save is
                        // attempted.
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerRapportTraitement");
            }
        }
        
        /// <summary>
        /// Loads a report from a Guid, a treatment type and a string id, sent in that order. It
        /// differs from ChargerRapportTraitementParIdFonctionnel by this extra string input.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> ChargerRapportTraitementParId(System.Guid rapportId, Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType treatmentType, string informationId)
        {
            BeforeCall("ChargerRapportTraitementParId");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_rapportId = new Lanlavik.ServiceModel.SingleChannelCallParameter(rapportId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        Lanlavik.ServiceModel.SingleChannelCallParameter param_treatmentType = new Lanlavik.ServiceModel.SingleChannelCallParameter(treatmentType, typeof(Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        Lanlavik.ServiceModel.SingleChannelCallParameter param_informationId = new Lanlavik.ServiceModel.SingleChannelCallParameter(informationId, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        // As elsewhere, the cast happens inside the try, so a mismatched reply
                        // type is treated like any other failure.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>)(CallMethod(typeof(IRapportTraitementsService), "ChargerRapportTraitementParId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_rapportId,
                                    param_treatmentType,
                                    param_informationId})));
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ChargerRapportTraitementParId");
            }
        }
        
        /// <summary>
        /// Update operation taking the same single TreatmentReport input and returning the same
        /// non-generic result as EnregistrerRapportTraitement.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourRapportTraitement(Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapportTraitement)
        {
            BeforeCall("MettreAJourRapportTraitement");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_rapportTraitement = new Lanlavik.ServiceModel.SingleChannelCallParameter(rapportTraitement, typeof(Lanlavik.Progiciel.Data.Treatment.TreatmentReport), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((Lanlavik.Data.BusinessResult)(CallMethod(typeof(IRapportTraitementsService), "MettreAJourRapportTraitement", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_rapportTraitement})));
                    }
                    catch (Exception ex)
                    {
                        // A retry re-sends the same rapportTraitement, so the update may reach the
                        // service more than once.
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Ends the BeforeCall/AfterCall pair opened at the top of the method.
                AfterCall("MettreAJourRapportTraitement");
            }
        }
    }
}
