/*
 * Client proxy for IConsultationTamponReleveBancaireService built on SingleChannelProxyBase. Each
 * of its five operations wraps its arguments in SingleChannelCallParameter objects with the
 * declared type and the None modifier, then calls the inherited CallMethod with the interface type
 * and operation name. The returned object is stored in retVal after a cast to the operation's
 * result type. Calls are framed by BeforeCall, a for(;;) loop that retries while OnExceptionCall
 * accepts the exception at the current attempt count, and AfterCall in finally. The class keeps no
 * fields, and its constructor hands caller, provider and context to the base.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    public class IConsultationTamponReleveBancaireService_Proxy : SingleChannelProxyBase, IConsultationTamponReleveBancaireService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Adds nothing to the base constructor; all three arguments are forwarded in the same
        /// order.
        /// </summary>
        public IConsultationTamponReleveBancaireService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Loads a page of pending statements for the filter; clePagination may be null, and its
        /// Nullable&lt;long&gt; type is stated on the wrapper.
        /// </summary>
        public virtual PaginatedBusinessResult<System.Nullable<long>, List<ReleveBancaireTamponConsultation>> ChargerListeReleveBancaireEnAttente(FiltreReleveBancaireTampon filtreReleveBancaireTampon, System.Nullable<long> clePagination)
        {
            this.BeforeCall("ChargerListeReleveBancaireEnAttente");
            try
            {
                // Retries already granted for this call; it starts at 0 and is passed to
                // OnExceptionCall with each failure.
                int i = 0;
                // Leaves only by returning retVal or by rethrowing.
                for (; ; )
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter filtreReleveBancaireTamponParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtreReleveBancaireTampon, typeof(FiltreReleveBancaireTampon), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The None modifier is given explicitly to every wrapper in this class.
                        Lanlavik.ServiceModel.SingleChannelCallParameter clePaginationParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(clePagination, typeof(System.Nullable<long>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The interface type is fully qualified, although the namespace is already
                        // imported; it names the same contract the class implements.
                        PaginatedBusinessResult<System.Nullable<long>, List<ReleveBancaireTamponConsultation>> retVal = ((PaginatedBusinessResult<System.Nullable<long>, List<ReleveBancaireTamponConsultation>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.IConsultationTamponReleveBancaireService), "ChargerListeReleveBancaireEnAttente", filtreReleveBancaireTamponParameter, clePaginationParameter)));
                        return retVal;
                    }
                    catch (Exception e)
                    {
                        // The exception and the current count decide whether another attempt is
                        // made.
                        if (this.OnExceptionCall(e, i))
                        {
                            i = (i + 1);
                            // The explicit continue starts the next attempt, which rebuilds both
                            // wrappers.
                            continue;
                        }
                        else
                        {
                            // Propagates the refused exception unchanged; the finally still runs
                            // AfterCall.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once after the final attempt of this call.
                this.AfterCall("ChargerListeReleveBancaireEnAttente");
            }
        }

        /// <summary>
        /// Same pattern with three wrapped arguments, the non-nullable account Guid first.
        /// </summary>
        public virtual PaginatedBusinessResult<System.Nullable<long>, List<ReleveBancaireOperationTamponConsultation>> ChargerListeOperationReleveBancaireTampon(System.Guid compteBancaireId, FiltreReleveBancaireTampon filtreReleveBancaireTampon, System.Nullable<long> clePagination)
        {
            this.BeforeCall("ChargerListeOperationReleveBancaireTampon");
            try
            {
                int i = 0;
                for (; ; )
                {
                    try
                    {
                        // The Guid cannot be null, so its wrapper always carries a value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter compteBancaireIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteBancaireId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter filtreReleveBancaireTamponParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtreReleveBancaireTampon, typeof(FiltreReleveBancaireTampon), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter clePaginationParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(clePagination, typeof(System.Nullable<long>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // An exception from the cast to the paginated result also goes through the
                        // retry decision, because the cast is inside the try.
                        PaginatedBusinessResult<System.Nullable<long>, List<ReleveBancaireOperationTamponConsultation>> retVal = ((PaginatedBusinessResult<System.Nullable<long>, List<ReleveBancaireOperationTamponConsultation>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.IConsultationTamponReleveBancaireService), "ChargerListeOperationReleveBancaireTampon", compteBancaireIdParameter, filtreReleveBancaireTamponParameter, clePaginationParameter)));
                        return retVal;
                    }
                    catch (Exception e)
                    {
                        // Retry decision for this operation, keyed on its own count.
                        if (this.OnExceptionCall(e, i))
                        {
                            i = (i + 1);
                            continue;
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
                this.AfterCall("ChargerListeOperationReleveBancaireTampon");
            }
        }

        /// <summary>
        /// Parameterless call: CallMethod receives only the interface type and operation name.
        /// </summary>
        public virtual BusinessResult<NombreLignesTamponOperationReleveBancaire> CompterOperationReleveBancaireTampon()
        {
            this.BeforeCall("CompterOperationReleveBancaireTampon");
            try
            {
                int i = 0;
                for (; ; )
                {
                    try
                    {
                        // The result is cast to BusinessResult of
                        // NombreLignesTamponOperationReleveBancaire.
                        BusinessResult<NombreLignesTamponOperationReleveBancaire> retVal = ((BusinessResult<NombreLignesTamponOperationReleveBancaire>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.IConsultationTamponReleveBancaireService), "CompterOperationReleveBancaireTampon")));
                        return retVal;
                    }
                    catch (Exception e)
                    {
                        // A failed count request can be retried like the other operations.
                        if (this.OnExceptionCall(e, i))
                        {
                            i = (i + 1);
                            continue;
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
                this.AfterCall("CompterOperationReleveBancaireTampon");
            }
        }

        /// <summary>
        /// The list of account identifiers and the filter are wrapped as given, with no null or
        /// emptiness check here.
        /// </summary>
        public virtual BusinessResult SupprimerListeReleveBancaireTampon(List<System.Guid> listeCompteBancaireId, FiltreReleveBancaireTampon filtre)
        {
            this.BeforeCall("SupprimerListeReleveBancaireTampon");
            try
            {
                int i = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeCompteBancaireIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCompteBancaireId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter filtreParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(FiltreReleveBancaireTampon), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The non-generic BusinessResult cast means this operation returns no
                        // payload.
                        BusinessResult retVal = ((BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.IConsultationTamponReleveBancaireService), "SupprimerListeReleveBancaireTampon", listeCompteBancaireIdParameter, filtreParameter)));
                        return retVal;
                    }
                    catch (Exception e)
                    {
                        // When approved, the next attempt resends the same list and filter.
                        if (this.OnExceptionCall(e, i))
                        {
                            i = (i + 1);
                            continue;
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
                this.AfterCall("SupprimerListeReleveBancaireTampon");
            }
        }

        /// <summary>
        /// Wraps the int domain and the DateTime reference with their exact declared types.
        /// </summary>
        public virtual BusinessResult EpurerTamponOperationReleveBancaire(int domaineId, System.DateTime dateReference)
        {
            this.BeforeCall("EpurerTamponOperationReleveBancaire");
            try
            {
                int i = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dateReferenceParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateReference, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result is cast to the non-generic BusinessResult, as in the delete
                        // operation.
                        BusinessResult retVal = ((BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.IConsultationTamponReleveBancaireService), "EpurerTamponOperationReleveBancaire", domaineIdParameter, dateReferenceParameter)));
                        return retVal;
                    }
                    catch (Exception e)
                    {
                        // A refusal here ends the purge call through the rethrow.
                        if (this.OnExceptionCall(e, i))
                        {
                            i = (i + 1);
                            continue;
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
                // Closes the BeforeCall bracket for the purge operation.
                this.AfterCall("EpurerTamponOperationReleveBancaire");
            }
        }
    }
}
