/*
 * Wraps each operation of the contract consultation service in both directions of a WCF call. The
 * first adapter exposes IConsultationContratService and forwards to the
 * IConsultationContratServiceDynamic_ForWCF reached through InnerInterface of its
 * ServiceProxyBase; the second exposes the WCF-facing interface and forwards to a local
 * IConsultationContratService reached through StandardServiceStubBase. Every method follows one
 * sequence: BeforeCall with the operation name, then a loop that calls InnerInterface and breaks
 * once it returns, with OnExceptionCall deciding after each exception whether to retry or rethrow,
 * and finally AfterCall. Arguments, results and out values pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// ServiceProxy générique qui implémente 
    ///     le ServiceStub de type IConsultationContratService
    ///     le Client WCF de type IConsultationContratServiceDynamic_ForWCF
    /// </summary>
    /// <remarks>
    /// Ce proxy semi-générique repose sur un WSProxyBuilder qui lui-même loue les types 
    /// proxys en se basant sur les contrats WCF fournis.
    /// Utiliser ce proxy comme base pour votre destination de routage, comme suit: 
    /// <code>
    /// public class MyService_Adapter : ConsultationContratServiceDynamic_ForWCF_Adapter
    /// {
    ///     public MyService_Adapter(
    ///         string endpointConfigurationName, 
    ///         string wcfFileConfig, 
    ///         ClientContextBase context, 
    ///         ServiceProvider serviceProvider) 
    ///         : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }
    /// 
    ///     // si besoin d'implémenter des méthodes redéfinies
    /// }
    /// </code>
    /// </remarks>
    public class ConsultationContratServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IConsultationContratServiceDynamic_ForWCF>, IConsultationContratService
    {
        /// <summary>
        /// Hands the endpoint configuration name, the WCF configuration file, the client context
        /// and the service provider straight to ServiceProxyBase, the source of InnerInterface; the
        /// adapter declares no fields, so every method below relies only on what the base sets up
        /// here.
        /// </summary>
        public ConsultationContratServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        #region call implementations
        
        /// <summary>
        /// Forwards the check to the WCF client and returns its nullable result as is, so a null
        /// from the service reaches the caller as null rather than false. As in every method of
        /// both adapters, the string given to BeforeCall and AfterCall is the method's own name, so
        /// renaming a method means renaming both literals with it.
        /// </summary>
        public virtual System.Nullable<bool> NumeroEstDejaUtiliser(int domaineId, System.Guid dossierId, System.Guid contratId, string numero, out Lanlavik.Data.BusinessResult br)
        {
            // BeforeCall sits outside the try, so if it throws, neither the inner call nor
            // AfterCall runs; once it returns, AfterCall is guaranteed whatever happens next.
            BeforeCall("NumeroEstDejaUtiliser");
            int tryI;
            System.Nullable<bool> retour;
            try
            {
                // tryI counts the failed attempts so far, starting at zero, and is what
                // OnExceptionCall receives when deciding whether another attempt is wanted.
                tryI = 0;
                while (true)
                {
                    try
                    {
                        // The loop exits normally only through this break, after the inner call
                        // has returned, so retour and br hold the values of the attempt that
                        // returned; no cap on attempts exists here, the loop repeats for as long
                        // as OnExceptionCall returns true.
                        retour = this.InnerInterface.NumeroEstDejaUtiliser(domaineId, dossierId, contratId, numero, out br);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Example: the first attempt fails, OnExceptionCall gets tryI 0 and
                        // returns true, tryI becomes 1 and the call is reissued; the second
                        // attempt fails, OnExceptionCall gets 1 and returns false, and the bare
                        // throw rethrows that second exception with its stack trace intact.
                        if (OnExceptionCall(ex, tryI))
                            tryI++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once per call to this method, not once per attempt, and also when the final
                // exception is rethrown, so BeforeCall and AfterCall always come in pairs around
                // the whole retry sequence.
                AfterCall("NumeroEstDejaUtiliser");
            }
            // The compiler accepts this return because the only way out of the loop without an
            // exception is the break after retour is assigned.
            return retour;
        }
        
        /// <summary>
        /// Same forwarding sequence as NumeroEstDejaUtiliser; besides the list it hands back
        /// dateModifEcheancier and br, both filled by whichever inner call returned, with the five
        /// inputs passed in their declared order.
        /// </summary>
        public virtual System.Collections.Generic.List<DetailSynthese> ChargerDetailSynthese(System.Guid contratId, System.DateTime dateDebut, System.DateTime dateFin, System.Guid dossierId, System.Guid idExercice, out System.DateTime dateModifEcheancier, out Lanlavik.Data.BusinessResult br)
        {
            BeforeCall("ChargerDetailSynthese");
            int tryI;
            System.Collections.Generic.List<DetailSynthese> retour;
            try
            {
                tryI = 0;
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.ChargerDetailSynthese(contratId, dateDebut, dateFin, dossierId, idExercice, out dateModifEcheancier, out br);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, tryI))
                            tryI++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerDetailSynthese");
            }
            return retour;
        }
        
        /// <summary>
        /// Passes the inputs in the order contratId, idExercice, dateModif, dossierId, unlike
        /// ChargerListeContratAvecFiltreConsultation which starts with dossierId; an override that
        /// rebuilds this call must keep the order, because swapping two of the Guid parameters
        /// would still compile.
        /// </summary>
        public virtual System.Boolean VerifierEcheancierIntact(System.Guid contratId, System.Guid idExercice, System.DateTime dateModif, System.Guid dossierId, out Lanlavik.Data.BusinessResult br)
        {
            BeforeCall("VerifierEcheancierIntact");
            int tryI;
            System.Boolean retour;
            try
            {
                tryI = 0;
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.VerifierEcheancierIntact(contratId, idExercice, dateModif, dossierId, out br);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, tryI))
                            tryI++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("VerifierEcheancierIntact");
            }
            return retour;
        }
        
        /// <summary>
        /// Returns the contract list with four out values, cumuls, visasEntite, visaModule and br,
        /// all taken from the same inner call that returned, so a caller never gets a list from one
        /// attempt with visas from another.
        /// </summary>
        public virtual System.Collections.Generic.List<Contrat> ChargerListeContratAvecFiltreConsultation(System.Guid dossierId, System.Guid idExercice, FiltresConsultationContrat filtreConsultation, out System.Collections.Generic.List<CalculContrat> cumuls, out System.Collections.Generic.List<VisaEntite> visasEntite, out VisaModule visaModule, out Lanlavik.Data.BusinessResult br)
        {
            BeforeCall("ChargerListeContratAvecFiltreConsultation");
            int tryI;
            System.Collections.Generic.List<Contrat> retour;
            try
            {
                tryI = 0;
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.ChargerListeContratAvecFiltreConsultation(dossierId, idExercice, filtreConsultation, out cumuls, out visasEntite, out visaModule, out br);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, tryI))
                            tryI++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeContratAvecFiltreConsultation");
            }
            return retour;
        }
        
        /// <summary>
        /// Same sequence as ChargerListeContratAvecFiltreConsultation with one more out list,
        /// donneesCloture, placed between cumuls and visasEntite; all five out values come from the
        /// attempt that returned.
        /// </summary>
        public virtual System.Collections.Generic.List<Contrat> ChargerListeContratAvecFiltreConsultationPourCloture(System.Guid dossierId, System.Guid idExercice, FiltresConsultationContrat filtreConsultation, out System.Collections.Generic.List<CalculContrat> cumuls, out System.Collections.Generic.List<InfoClotureContrat> donneesCloture, out System.Collections.Generic.List<VisaEntite> visasEntite, out VisaModule visaModule, out Lanlavik.Data.BusinessResult br)
        {
            BeforeCall("ChargerListeContratAvecFiltreConsultationPourCloture");
            int tryI;
            System.Collections.Generic.List<Contrat> retour;
            try
            {
                tryI = 0;
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.ChargerListeContratAvecFiltreConsultationPourCloture(dossierId, idExercice, filtreConsultation, out cumuls, out donneesCloture, out visasEntite, out visaModule, out br);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, tryI))
                            tryI++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeContratAvecFiltreConsultationPourCloture");
            }
            return retour;
        }
        
        /// <summary>
        /// Single-contract counterpart of the list loaders: it takes idContrat first and
        /// filtreConsultation second, then dossierId and idExercice, and returns one Contrat with
        /// single cumul, donneesCloture and visaEntite values instead of lists.
        /// </summary>
        public virtual Contrat ChargerContratPourConsultation(System.Guid idContrat, FiltresConsultationContrat filtreConsultation, System.Guid dossierId, System.Guid idExercice, out CalculContrat cumul, out InfoClotureContrat donneesCloture, out VisaEntite visaEntite, out Lanlavik.Data.BusinessResult br)
        {
            BeforeCall("ChargerContratPourConsultation");
            int tryI;
            Contrat retour;
            try
            {
                tryI = 0;
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.ChargerContratPourConsultation(idContrat, filtreConsultation, dossierId, idExercice, out cumul, out donneesCloture, out visaEntite, out br);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, tryI))
                            tryI++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerContratPourConsultation");
            }
            return retour;
        }
        
        /// <summary>
        /// The nullable inputs domaineIdEtalon and etalonId go through as they are, so a null
        /// reaches the inner service unchanged; typeDossierCode is not checked here either.
        /// </summary>
        public virtual System.Collections.Generic.List<RadicalContratConsultationContrat> ChargerListeRadicauxContratConsultation(System.Guid dossierId, System.String typeDossierCode, System.Nullable<int> domaineIdEtalon, System.Nullable<System.Guid> etalonId, out Lanlavik.Data.BusinessResult br)
        {
            BeforeCall("ChargerListeRadicauxContratConsultation");
            int tryI;
            System.Collections.Generic.List<RadicalContratConsultationContrat> retour;
            try
            {
                tryI = 0;
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.ChargerListeRadicauxContratConsultation(dossierId, typeDossierCode, domaineIdEtalon, etalonId, out br);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, tryI))
                            tryI++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeRadicauxContratConsultation");
            }
            return retour;
        }
        
        /// <summary>
        /// Forwards twelve inputs and br; the exercices sequence is passed by reference, so every
        /// retry hands the inner call the same IEnumerable object.
        /// </summary>
        public virtual Contrat MettreAJourContratApresLeveeOptionOuResiliation(System.Guid dossierId, System.Guid contratId, System.Guid idExercice, EnumLeveeOptionResiliationModeMiseAJour modeMAJ, System.DateTime dateTraitement, System.Nullable<decimal> montant, System.Collections.Generic.IEnumerable<Exercice> exercices, System.Nullable<bool> gestionAssPreference, System.Nullable<bool> gestionPrestPreference, short NombreDecimalesArrondiMontant, System.Nullable<System.DateTime> dateFinDernierExerciceClos, bool estExerciceCreationOuvert, out Lanlavik.Data.BusinessResult br)
        {
            BeforeCall("MettreAJourContratApresLeveeOptionOuResiliation");
            int tryI;
            Contrat retour;
            try
            {
                tryI = 0;
                while (true)
                {
                    try
                    {
                        // Each pass through the loop reissues this update with exactly the same
                        // arguments, including dateTraitement and montant; what happens between
                        // attempts is left to OnExceptionCall.
                        retour = this.InnerInterface.MettreAJourContratApresLeveeOptionOuResiliation(dossierId, contratId, idExercice, modeMAJ, dateTraitement, montant, exercices, gestionAssPreference, gestionPrestPreference, NombreDecimalesArrondiMontant, dateFinDernierExerciceClos, estExerciceCreationOuvert, out br);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, tryI))
                            tryI++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("MettreAJourContratApresLeveeOptionOuResiliation");
            }
            return retour;
        }
        
        #endregion
    }
    
    /// <summary>
    /// IServiceStub générique propre à l'interface IConsultationContratService
    /// </summary>
    /// <remarks>
    /// Cette classe générique hérite d'une classe de base à usage lanlavik,
    /// qui implémente par défaut toutes les méthodes de IConsultationContratService,
    /// et propose le même comportement standard que ne pourrait l'avoir un ServiceHost standard.
    /// Utiliser cette classe générique comme base pour votre propre ServiceHost, comme suit :
    /// <code>
    /// public class MyService_Adapter : ConsultationContratService_Adapter
    /// {
    ///     // implémenter les méthodes redéfinies du service local
	///     public void MyMethod(string txt) { }
    /// }
    /// </code>
    /// </remarks>
    public class ConsultationContratService_Adapter : StandardServiceStubBase<IConsultationContratService>, IConsultationContratServiceDynamic_ForWCF
    {
        #region standard forwarding methods

        /// <summary>
        /// Server-side mirror of the proxy method of the same name: InnerInterface is now the local
        /// IConsultationContratService from StandardServiceStubBase and this class exposes the
        /// WCF-facing interface, so the same BeforeCall, retry and AfterCall sequence wraps the
        /// local implementation instead of a remote client.
        /// </summary>
        public virtual System.Nullable<bool> NumeroEstDejaUtiliser(int domaineId, System.Guid dossierId, System.Guid contratId, string numero, out Lanlavik.Data.BusinessResult br)
        {
            // As on the proxy side, this precedes the try, so a failure here skips AfterCall.
            BeforeCall("NumeroEstDejaUtiliser");
            int tryI;
            System.Nullable<bool> retour;
            try
            {
                tryI = 0;
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.NumeroEstDejaUtiliser(domaineId, dossierId, contratId, numero, out br);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // When OnExceptionCall returns false, the exception raised by the local
                        // implementation is rethrown unchanged to whatever called this stub
                        // method.
                        if (OnExceptionCall(ex, tryI))
                            tryI++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("NumeroEstDejaUtiliser");
            }

            return retour;
        }

        /// <summary>
        /// Forwards the synthesis request to the local service; dateModifEcheancier and br are the
        /// out values of that call and leave this method only once it has returned.
        /// </summary>
        public virtual System.Collections.Generic.List<DetailSynthese> ChargerDetailSynthese(System.Guid contratId, System.DateTime dateDebut, System.DateTime dateFin, System.Guid dossierId, System.Guid idExercice, out System.DateTime dateModifEcheancier, out Lanlavik.Data.BusinessResult br)
        {
            BeforeCall("ChargerDetailSynthese");
            int tryI;
            System.Collections.Generic.List<DetailSynthese> retour;
            try
            {
                tryI = 0;
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.ChargerDetailSynthese(contratId, dateDebut, dateFin, dossierId, idExercice, out dateModifEcheancier, out br);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, tryI))
                            tryI++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerDetailSynthese");
            }

            return retour;
        }

        /// <summary>
        /// Uses the same parameter order as the proxy side, contratId, idExercice, dateModif,
        /// dossierId, so both adapters line up with their interfaces without any reordering.
        /// </summary>
        public virtual System.Boolean VerifierEcheancierIntact(System.Guid contratId, System.Guid idExercice, System.DateTime dateModif, System.Guid dossierId, out Lanlavik.Data.BusinessResult br)
        {
            BeforeCall("VerifierEcheancierIntact");
            int tryI;
            System.Boolean retour;
            try
            {
                tryI = 0;
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.VerifierEcheancierIntact(contratId, idExercice, dateModif, dossierId, out br);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, tryI))
                            tryI++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("VerifierEcheancierIntact");
            }

            return retour;
        }

        /// <summary>
        /// cumuls, visasEntite, visaModule and br all come back from one local call; if that call
        /// throws and OnExceptionCall declines a retry, the exception propagates and the caller
        /// receives none of them.
        /// </summary>
        public virtual System.Collections.Generic.List<Contrat> ChargerListeContratAvecFiltreConsultation(System.Guid dossierId, System.Guid idExercice, FiltresConsultationContrat filtreConsultation, out System.Collections.Generic.List<CalculContrat> cumuls, out System.Collections.Generic.List<VisaEntite> visasEntite, out VisaModule visaModule, out Lanlavik.Data.BusinessResult br)
        {
            BeforeCall("ChargerListeContratAvecFiltreConsultation");
            int tryI;
            System.Collections.Generic.List<Contrat> retour;
            try
            {
                tryI = 0;
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.ChargerListeContratAvecFiltreConsultation(dossierId, idExercice, filtreConsultation, out cumuls, out visasEntite, out visaModule, out br);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, tryI))
                            tryI++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeContratAvecFiltreConsultation");
            }

            return retour;
        }

        /// <summary>
        /// Closing-oriented variant of the list loader, with donneesCloture as the extra out list;
        /// otherwise forwarded exactly like ChargerListeContratAvecFiltreConsultation.
        /// </summary>
        public virtual System.Collections.Generic.List<Contrat> ChargerListeContratAvecFiltreConsultationPourCloture(System.Guid dossierId, System.Guid idExercice, FiltresConsultationContrat filtreConsultation, out System.Collections.Generic.List<CalculContrat> cumuls, out System.Collections.Generic.List<InfoClotureContrat> donneesCloture, out System.Collections.Generic.List<VisaEntite> visasEntite, out VisaModule visaModule, out Lanlavik.Data.BusinessResult br)
        {
            BeforeCall("ChargerListeContratAvecFiltreConsultationPourCloture");
            int tryI;
            System.Collections.Generic.List<Contrat> retour;
            try
            {
                tryI = 0;
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.ChargerListeContratAvecFiltreConsultationPourCloture(dossierId, idExercice, filtreConsultation, out cumuls, out donneesCloture, out visasEntite, out visaModule, out br);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, tryI))
                            tryI++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeContratAvecFiltreConsultationPourCloture");
            }

            return retour;
        }

        /// <summary>
        /// Returns whatever single Contrat the local service produces, null included, along with
        /// cumul, donneesCloture, visaEntite and br from the same call.
        /// </summary>
        public virtual Contrat ChargerContratPourConsultation(System.Guid idContrat, FiltresConsultationContrat filtreConsultation, System.Guid dossierId, System.Guid idExercice, out CalculContrat cumul, out InfoClotureContrat donneesCloture, out VisaEntite visaEntite, out Lanlavik.Data.BusinessResult br)
        {
            BeforeCall("ChargerContratPourConsultation");
            int tryI;
            Contrat retour;
            try
            {
                tryI = 0;
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.ChargerContratPourConsultation(idContrat, filtreConsultation, dossierId, idExercice, out cumul, out donneesCloture, out visaEntite, out br);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, tryI))
                            tryI++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerContratPourConsultation");
            }

            return retour;
        }

        /// <summary>
        /// typeDossierCode, domaineIdEtalon and etalonId are handed to the local service unchanged,
        /// nulls included.
        /// </summary>
        public virtual System.Collections.Generic.List<RadicalContratConsultationContrat> ChargerListeRadicauxContratConsultation(System.Guid dossierId, System.String typeDossierCode, System.Nullable<int> domaineIdEtalon, System.Nullable<System.Guid> etalonId, out Lanlavik.Data.BusinessResult br)
        {
            BeforeCall("ChargerListeRadicauxContratConsultation");
            int tryI;
            System.Collections.Generic.List<RadicalContratConsultationContrat> retour;
            try
            {
                tryI = 0;
                while (true)
                {
                    try
                    {
                        retour = this.InnerInterface.ChargerListeRadicauxContratConsultation(dossierId, typeDossierCode, domaineIdEtalon, etalonId, out br);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, tryI))
                            tryI++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeRadicauxContratConsultation");
            }

            return retour;
        }

        /// <summary>
        /// Virtual like every method here, so a subclass of ConsultationContratService_Adapter can
        /// override it with its own logic; such an override loses the BeforeCall, retry and
        /// AfterCall wrapping unless it calls the base method.
        /// </summary>
        public virtual Contrat MettreAJourContratApresLeveeOptionOuResiliation(System.Guid dossierId, System.Guid contratId, System.Guid idExercice, EnumLeveeOptionResiliationModeMiseAJour modeMAJ, System.DateTime dateTraitement, System.Nullable<decimal> montant, System.Collections.Generic.IEnumerable<Exercice> exercices, System.Nullable<bool> gestionAssPreference, System.Nullable<bool> gestionPrestPreference, short NombreDecimalesArrondiMontant, System.Nullable<System.DateTime> dateFinDernierExerciceClos, bool estExerciceCreationOuvert, out Lanlavik.Data.BusinessResult br)
        {
            BeforeCall("MettreAJourContratApresLeveeOptionOuResiliation");
            int tryI;
            Contrat retour;
            try
            {
                tryI = 0;
                while (true)
                {
                    try
                    {
                        // The same twelve arguments, including the exercices reference and
                        // NombreDecimalesArrondiMontant, are reused unchanged on every retry.
                        retour = this.InnerInterface.MettreAJourContratApresLeveeOptionOuResiliation(dossierId, contratId, idExercice, modeMAJ, dateTraitement, montant, exercices, gestionAssPreference, gestionPrestPreference, NombreDecimalesArrondiMontant, dateFinDernierExerciceClos, estExerciceCreationOuvert, out br);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, tryI))
                            tryI++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Pairs with the BeforeCall at the top of this method and runs after the last
                // attempt, whether it returned or threw.
                AfterCall("MettreAJourContratApresLeveeOptionOuResiliation");
            }

            return retour;
        }

        #endregion

    }
}
