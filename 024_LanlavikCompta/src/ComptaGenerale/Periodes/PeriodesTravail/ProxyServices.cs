namespace Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail
{
    using System;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    /// <summary>
    /// Service propre au métier : Compta - Périodes.
    /// </summary>
    public class IPeriodesTravailService_Proxy : SingleChannelProxyBase, IPeriodesTravailService, IServiceBase
    {
        /// <summary>
        /// Every public method of this proxy follows one call shape. BeforeCall runs once, then a
        /// loop rebuilds the parameters and calls CallMethod until it returns or OnExceptionCall
        /// declines a retry, then AfterCall runs once in the finally block. Keep that shape when
        /// adding operations so the hooks stay paired per logical call, not per attempt.
        /// </summary>
        public IPeriodesTravailService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Enregistrement des périodes de travail.
        /// </summary>
        public virtual BusinessResult EnregistrerPeriodesTravail(System.Collections.Generic.List<PeriodeTravail> listePeriodeTravail)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
            // call. Moving it inside would let AfterCall run without a matching BeforeCall.
            this.BeforeCall("EnregistrerPeriodesTravail");
            try {
                // num counts the failed attempts so far and is handed to the error policy. On the
                // first failure it is 0 and on the second it is 1, so after three failures the
                // policy has seen 0, 1 and 2.
                int num = 0;
                // The loop has no exit of its own. It ends only by returning a result or by
                // rethrowing, so the number of attempts is bounded only by what OnExceptionCall
                // returns.
                for (; ; )
                {
                    try
                    {
                        // The parameter is rebuilt on each attempt but wraps the same list
                        // instance, so a retry resends whatever the list holds at that moment. The
                        // declared type is passed explicitly so a null list still goes out typed
                        // as List<PeriodeTravail>.
                        SingleChannelCallParameter _listePeriodeTravail_Parameter = new SingleChannelCallParameter(listePeriodeTravail, typeof(System.Collections.Generic.List<PeriodeTravail>), default(SingleChannelCallParameterModifier));
                        // The operation is named by a string together with the interface type, so
                        // renaming the interface method does not update it. The parameter array
                        // must follow the contract's parameter order.
                        return ((BusinessResult)(this.CallMethod(typeof(IPeriodesTravailService), "EnregistrerPeriodesTravail", new SingleChannelCallParameter[] {
                                    _listePeriodeTravail_Parameter})));
                    }
                    catch (System.Exception __exception)
                    {
                        // Any exception raised in the try reaches the policy with the current
                        // attempt count, including a failed cast of the returned object. True
                        // means try again and false means give up.
                        if (this.OnExceptionCall(__exception, num))
                        {
                            num = (num + 1);
                        }
                        else
                        {
                            // A bare throw keeps the original stack trace of the exception the
                            // policy refused to retry.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs exactly once whether the call returned on the first attempt, after retries,
                // or by rethrow, and always after the last attempt.
                this.AfterCall("EnregistrerPeriodesTravail");
            }
        }
        
        /// <summary>
        /// Charge la liste des periodes de travail d'un dossier.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<PeriodeTravail>> ChargerListePeriodeTravail(System.Guid dossierId)
        {
            // Same retry contract as EnregistrerPeriodesTravail, with dossierId as the only
            // argument.
            this.BeforeCall("ChargerListePeriodeTravail");
            try {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // Guid is a value type, so every attempt sends the dossierId received at
                        // entry, whatever the caller does meanwhile.
                        SingleChannelCallParameter _dossierId_Parameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
                        return ((BusinessResult<System.Collections.Generic.List<PeriodeTravail>>)(this.CallMethod(typeof(IPeriodesTravailService), "ChargerListePeriodeTravail", new SingleChannelCallParameter[] {
                                    _dossierId_Parameter})));
                    }
                    catch (System.Exception __exception)
                    {
                        if (this.OnExceptionCall(__exception, num))
                        {
                            num = (num + 1);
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
                this.AfterCall("ChargerListePeriodeTravail");
            }
        }
        
        /// <summary>
        /// Mise à jour des périodes à la suite de la modification de l'exercice par défaut.
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceParDefaut">Exercice par défaut du dossier.</param>
        public virtual BusinessResult MajPeriodesSuiteExerciceParDefaut(int domaineId, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice exerciceParDefaut)
        {
            // Same call shape. The three parameters are sent in the contract's order domaineId,
            // dossierId, exerciceParDefaut, and a retry resends the same exerciceParDefaut
            // reference.
            this.BeforeCall("MajPeriodesSuiteExerciceParDefaut");
            try {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        SingleChannelCallParameter _domaineId_Parameter = new SingleChannelCallParameter(domaineId, typeof(int), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter _dossierId_Parameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
                        // If exerciceParDefaut is null, the explicit type is the only thing that
                        // still describes it as an Exercice.
                        SingleChannelCallParameter _exerciceParDefaut_Parameter = new SingleChannelCallParameter(exerciceParDefaut, typeof(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice), default(SingleChannelCallParameterModifier));
                        return ((BusinessResult)(this.CallMethod(typeof(IPeriodesTravailService), "MajPeriodesSuiteExerciceParDefaut", new SingleChannelCallParameter[] {
                                    _domaineId_Parameter,
                                    _dossierId_Parameter,
                                    _exerciceParDefaut_Parameter})));
                    }
                    catch (System.Exception __exception)
                    {
                        if (this.OnExceptionCall(__exception, num))
                        {
                            num = (num + 1);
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
                this.AfterCall("MajPeriodesSuiteExerciceParDefaut");
            }
        }
        
        /// <summary>
        /// Charge la période de travail d'un dossier selon les filtres indiqués.
        /// </summary>
        public virtual BusinessResult<PeriodeTravail> ChargerPeriodeTravail(System.Guid idDossier, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypePeriodeTravail typePeriodeTravail)
        {
            // Same call shape, with the dossier identifier and the period type as filters.
            this.BeforeCall("ChargerPeriodeTravail");
            try {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        SingleChannelCallParameter _idDossier_Parameter = new SingleChannelCallParameter(idDossier, typeof(System.Guid), default(SingleChannelCallParameterModifier));
                        // The enum is boxed here; the explicit type keeps it described as
                        // TypePeriodeTravail rather than relying on the boxed value alone.
                        SingleChannelCallParameter _typePeriodeTravail_Parameter = new SingleChannelCallParameter(typePeriodeTravail, typeof(Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypePeriodeTravail), default(SingleChannelCallParameterModifier));
                        return ((BusinessResult<PeriodeTravail>)(this.CallMethod(typeof(IPeriodesTravailService), "ChargerPeriodeTravail", new SingleChannelCallParameter[] {
                                    _idDossier_Parameter,
                                    _typePeriodeTravail_Parameter})));
                    }
                    catch (System.Exception __exception)
                    {
                        if (this.OnExceptionCall(__exception, num))
                        {
                            num = (num + 1);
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
                this.AfterCall("ChargerPeriodeTravail");
            }
        }
        
        /// <summary>
        /// Mise à jour des périodes à la suite de la modification de l'harmonisation.
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="dateFinSpecifique">Date de fin spécifique si elle est renseigné, <b>null</b> sinon.</param>
        public virtual BusinessResult MajPeriodesSuiteHarmonisation(int domaineId, System.Guid dossierId, System.Nullable<DateTime> dateFinSpecifique)
        {
            // Same call shape. dateFinSpecifique is null when no specific end date is set, as the
            // summary states.
            this.BeforeCall("MajPeriodesSuiteHarmonisation");
            try {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        SingleChannelCallParameter _domaineId_Parameter = new SingleChannelCallParameter(domaineId, typeof(int), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter _dossierId_Parameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
                        // A Nullable<DateTime> with no value boxes to a null reference. Without
                        // the explicit typeof(Nullable<DateTime>), a missing dateFinSpecifique
                        // would carry no type at all.
                        SingleChannelCallParameter _dateFinSpecifique_Parameter = new SingleChannelCallParameter(dateFinSpecifique, typeof(System.Nullable<DateTime>), default(SingleChannelCallParameterModifier));
                        return ((BusinessResult)(this.CallMethod(typeof(IPeriodesTravailService), "MajPeriodesSuiteHarmonisation", new SingleChannelCallParameter[] {
                                    _domaineId_Parameter,
                                    _dossierId_Parameter,
                                    _dateFinSpecifique_Parameter})));
                    }
                    catch (System.Exception __exception)
                    {
                        if (this.OnExceptionCall(__exception, num))
                        {
                            num = (num + 1);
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
                // Pairs with the BeforeCall above through the same operation name string.
                this.AfterCall("MajPeriodesSuiteHarmonisation");
            }
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.Production
{
    using System;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    /// <summary>
    /// Services liés au poste serveur.
    /// </summary>
    public class ProductionServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IProductionServiceDynamic_ForWCF>, IProductionService, IServiceBase
    {
        /// <summary>
        /// Exposes IProductionService to callers while forwarding each call to InnerInterface,
        /// which is typed as IProductionServiceDynamic_ForWCF. The same retry loop wraps each call.
        /// The constructor arguments go straight to ServiceProxyBase.
        /// </summary>
        public ProductionServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Charge une liste d'information de demande de travaux pour chaque dossier pour avoir un
        /// état des demandes travaux en cours globales par dossier.
        /// <para/>
        /// Toutes les demandes travaux qui ont le transfert en cours sont prises en compte.
        /// <para/>
        /// La liste de résultats renvoyée associe l'identifiant du dossier au couple
        /// du nombre des demandes poste serveur et de celles en envoi reporté.
        /// </summary>
        /// <param name="codeDossiers">Liste des codes dossiers.</param>
        /// <returns>
        /// Le dictionnaire associant codes dossiers et informations des demandes en cours.
        /// </returns>
        public virtual BusinessResult<System.Collections.Generic.Dictionary<string, InformationDemandesTravaux>> ChargerDemandesTravauxEnCoursPourDossiers(System.Collections.Generic.List<string> codeDossiers)
        {
            ((ProxyBase<IProductionServiceDynamic_ForWCF>)(this)).BeforeCall("ChargerDemandesTravauxEnCoursPourDossiers");
            // BeforeCall has already run outside this try, so the AfterCall in the finally pairs
            // with it even when every attempt fails.
            try {
                // num is the count of failed attempts handed to OnExceptionCall, starting at 0.
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // The cast binds these calls to the members as declared on
                        // ProxyBase<IProductionServiceDynamic_ForWCF>, so a member hiding them in
                        // this class would not be used. InnerInterface is read again on each
                        // attempt.
                        return ((ProxyBase<IProductionServiceDynamic_ForWCF>)(this)).InnerInterface.ChargerDemandesTravauxEnCoursPourDossiers(codeDossiers);
                    }
                    catch (System.Exception __exception)
                    {
                        // The policy sees every exception from the inner call together with the
                        // attempt count. False rethrows it unchanged.
                        if (((ProxyBase<IProductionServiceDynamic_ForWCF>)(this)).OnExceptionCall(__exception, num))
                        {
                            num = (num + 1);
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
                ((ProxyBase<IProductionServiceDynamic_ForWCF>)(this)).AfterCall("ChargerDemandesTravauxEnCoursPourDossiers");
            }
        }
        
        /// <summary>
        /// Modifie l'état des demandes de travaux.
        /// <para/>
        /// Les demandes de travaux mise à jour sont celles qui respectent le filtre.
        /// <para/>
        /// Un filtre est forcément renseigné avec l'identifiant de l'entreprise.
        /// </summary>
        /// <param name="entrepriseId">Identifiant de l'entreprise - doit être renseigné.</param>
        /// <param name="filtreDebut">Date du début - peut être nulle.</param>
        /// <param name="filtreListeTypeTravaux">
        /// Types de travaux à inclure dans le filtre - peut être nulle ou
        /// contenir plusieurs types de demandes de travaux.
        /// </param>
        /// <param name="filtreListeEtatDmde">
        /// États de demandes de travaux à inclure dans le filtre - peut être nulle
        /// ou contenir plusieurs états.
        /// </param>
        /// <param name="nouvelEtatDmde">Nouvel état des demandes de travaux.</param>
        /// <param name="dateTransfert">
        /// Date du transfert pour les demandes ayant été transférées.
        /// Ce paramètre est ignoré pour les autres états.
        /// Ce paramètre peut être nul mais un horaire ne sera pas renseigné.
        /// </param>
        public virtual BusinessResult ModifierEtatDemandesTravaux(System.Guid entrepriseId, System.Nullable<DateTime> filtreDebut, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeTravaux> filtreListeTypeTravaux, System.Collections.Generic.List<EtatDemande> filtreListeEtatDmde, EtatDemande nouvelEtatDmde, System.Nullable<DateTime> dateTransfert)
        {
            ((ProxyBase<IProductionServiceDynamic_ForWCF>)(this)).BeforeCall("ModifierEtatDemandesTravaux");
            // Same shape as ChargerDemandesTravauxEnCoursPourDossiers. Hooks and policy are all
            // reached through the same base cast.
            try {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // The six arguments are passed straight through in interface order. Null
                        // filters and a null dateTransfert reach the inner call unchanged, so the
                        // null rules in the summary are applied behind this call, not here.
                        return ((ProxyBase<IProductionServiceDynamic_ForWCF>)(this)).InnerInterface.ModifierEtatDemandesTravaux(entrepriseId, filtreDebut, filtreListeTypeTravaux, filtreListeEtatDmde, nouvelEtatDmde, dateTransfert);
                    }
                    catch (System.Exception __exception)
                    {
                        if (((ProxyBase<IProductionServiceDynamic_ForWCF>)(this)).OnExceptionCall(__exception, num))
                        {
                            num = (num + 1);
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
                ((ProxyBase<IProductionServiceDynamic_ForWCF>)(this)).AfterCall("ModifierEtatDemandesTravaux");
            }
        }
        
        /// <summary>
        /// Charge la liste des demandes de travaux filtrées et limitées à une longueur.
        /// Ces demandes sont organisées et indexées par page.
        /// <para/>
        /// Seules les demandes de travaux postées et en attente de traitement sont chargées.
        /// </summary>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="filtreDebut">Date de début des demandes de travaux.</param>
        /// <param name="filtreListeTypeTravaux">Liste des types de travaux.</param>
        /// <param name="filtreListeEtatDmde">Liste des états des demandes de travaux.</param>
        /// <param name="cleCourante">
        /// Clé de demande de travaux courante pour filtrer les demandes
        /// de travaux suivantes.
        /// </param>
        /// <param name="limitePagination">Nombre maximum d'éléments par page.</param>
        /// <returns>
        /// Le résultat de la requête avec la liste des demandes de travaux liste triées par
        /// date de transfert croissante.
        /// </returns>
        public virtual PaginatedBusinessResult<CleDemandeTravail, System.Collections.Generic.List<DemandeTravail>> ChargerListeDemandeTravauxParPage(System.Guid entrepriseId, System.Nullable<DateTime> filtreDebut, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeTravaux> filtreListeTypeTravaux, System.Collections.Generic.List<EtatDemande> filtreListeEtatDmde, CleDemandeTravail cleCourante, int limitePagination)
        {
            ((ProxyBase<IProductionServiceDynamic_ForWCF>)(this)).BeforeCall("ChargerListeDemandeTravauxParPage");
            // Same retry shape. This adapter keeps no paging state between calls.
            try {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // A retry resends the same cleCourante and limitePagination, so a retried
                        // request asks for the same page rather than the next one.
                        return ((ProxyBase<IProductionServiceDynamic_ForWCF>)(this)).InnerInterface.ChargerListeDemandeTravauxParPage(entrepriseId, filtreDebut, filtreListeTypeTravaux, filtreListeEtatDmde, cleCourante, limitePagination);
                    }
                    catch (System.Exception __exception)
                    {
                        // Failures while loading a page follow the same policy as the other
                        // operations.
                        if (((ProxyBase<IProductionServiceDynamic_ForWCF>)(this)).OnExceptionCall(__exception, num))
                        {
                            num = (num + 1);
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
                ((ProxyBase<IProductionServiceDynamic_ForWCF>)(this)).AfterCall("ChargerListeDemandeTravauxParPage");
            }
        }
    }
    
    /// <summary>
    /// Adapter class for WCF Operations written in interface IProductionServiceDynamic_ForWCF
    /// </summary>
    public class ProductionService_Adapter : StandardServiceStubBase<IProductionService>, IProductionServiceDynamic_ForWCF
    {
        /// <summary>
        /// Runs in the opposite direction to ProductionServiceDynamic_ForWCF_Adapter. It implements
        /// IProductionServiceDynamic_ForWCF and forwards each call to base.InnerInterface from
        /// StandardServiceStubBase&lt;IProductionService&gt;, keeping the same retry and hook
        /// pattern. It declares no fields, and the parameterless constructor leaves all setup to
        /// the base class.
        /// </summary>
        public ProductionService_Adapter()
        {
        }
        
        /// <summary>
        /// Charge une liste d'information de demande de travaux pour chaque dossier pour avoir un
        /// état des demandes travaux en cours globales par dossier.
        /// <para/>
        /// Toutes les demandes travaux qui ont le transfert en cours sont prises en compte.
        /// <para/>
        /// La liste de résultats renvoyée associe l'identifiant du dossier au couple
        /// du nombre des demandes poste serveur et de celles en envoi reporté.
        /// </summary>
        /// <param name="codeDossiers">Liste des codes dossiers.</param>
        /// <returns>
        /// Le dictionnaire associant codes dossiers et informations des demandes en cours.
        /// </returns>
        public virtual BusinessResult<System.Collections.Generic.Dictionary<string, InformationDemandesTravaux>> ChargerDemandesTravauxEnCoursPourDossiers(System.Collections.Generic.List<string> codeDossiers)
        {
            // Hooks are called on this directly here, without the base cast used by the ForWCF
            // adapter.
            this.BeforeCall("ChargerDemandesTravauxEnCoursPourDossiers");
            try {
                // num is the count of failed attempts handed to OnExceptionCall, starting at 0.
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // base.InnerInterface is read on every attempt, so a retry uses whatever
                        // inner instance the base exposes at that time.
                        return base.InnerInterface.ChargerDemandesTravauxEnCoursPourDossiers(codeDossiers);
                    }
                    catch (System.Exception __exception)
                    {
                        // Returning false ends the loop by rethrowing the original exception.
                        if (this.OnExceptionCall(__exception, num))
                        {
                            num = (num + 1);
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
                this.AfterCall("ChargerDemandesTravauxEnCoursPourDossiers");
            }
        }
        
        /// <summary>
        /// Modifie l'état des demandes de travaux.
        /// <para/>
        /// Les demandes de travaux mise à jour sont celles qui respectent le filtre.
        /// <para/>
        /// Un filtre est forcément renseigné avec l'identifiant de l'entreprise.
        /// </summary>
        /// <param name="entrepriseId">Identifiant de l'entreprise - doit être renseigné.</param>
        /// <param name="filtreDebut">Date du début - peut être nulle.</param>
        /// <param name="filtreListeTypeTravaux">
        /// Types de travaux à inclure dans le filtre - peut être nulle ou
        /// contenir plusieurs types de demandes de travaux.
        /// </param>
        /// <param name="filtreListeEtatDmde">
        /// États de demandes de travaux à inclure dans le filtre - peut être nulle
        /// ou contenir plusieurs états.
        /// </param>
        /// <param name="nouvelEtatDmde">Nouvel état des demandes de travaux.</param>
        /// <param name="dateTransfert">
        /// Date du transfert pour les demandes ayant été transférées.
        /// Ce paramètre est ignoré pour les autres états.
        /// Ce paramètre peut être nul mais un horaire ne sera pas renseigné.
        /// </param>
        public virtual BusinessResult ModifierEtatDemandesTravaux(System.Guid entrepriseId, System.Nullable<DateTime> filtreDebut, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeTravaux> filtreListeTypeTravaux, System.Collections.Generic.List<EtatDemande> filtreListeEtatDmde, EtatDemande nouvelEtatDmde, System.Nullable<DateTime> dateTransfert)
        {
            // Same shape as ChargerDemandesTravauxEnCoursPourDossiers above.
            this.BeforeCall("ModifierEtatDemandesTravaux");
            try {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // Arguments are forwarded unchanged and in interface order. entrepriseId
                        // is the one filter the summary requires to be set, but nothing here
                        // checks it.
                        return base.InnerInterface.ModifierEtatDemandesTravaux(entrepriseId, filtreDebut, filtreListeTypeTravaux, filtreListeEtatDmde, nouvelEtatDmde, dateTransfert);
                    }
                    catch (System.Exception __exception)
                    {
                        if (this.OnExceptionCall(__exception, num))
                        {
                            num = (num + 1);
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
                this.AfterCall("ModifierEtatDemandesTravaux");
            }
        }
        
        /// <summary>
        /// Charge la liste des demandes de travaux filtrées et limitées à une longueur.
        /// Ces demandes sont organisées et indexées par page.
        /// <para/>
        /// Seules les demandes de travaux postées et en attente de traitement sont chargées.
        /// </summary>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="filtreDebut">Date de début des demandes de travaux.</param>
        /// <param name="filtreListeTypeTravaux">Liste des types de travaux.</param>
        /// <param name="filtreListeEtatDmde">Liste des états des demandes de travaux.</param>
        /// <param name="cleCourante">
        /// Clé de demande de travaux courante pour filtrer les demandes
        /// de travaux suivantes.
        /// </param>
        /// <param name="limitePagination">Nombre maximum d'éléments par page.</param>
        /// <returns>
        /// Le résultat de la requête avec la liste des demandes de travaux liste triées par
        /// date de transfert croissante.
        /// </returns>
        public virtual PaginatedBusinessResult<CleDemandeTravail, System.Collections.Generic.List<DemandeTravail>> ChargerListeDemandeTravauxParPage(System.Guid entrepriseId, System.Nullable<DateTime> filtreDebut, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeTravaux> filtreListeTypeTravaux, System.Collections.Generic.List<EtatDemande> filtreListeEtatDmde, CleDemandeTravail cleCourante, int limitePagination)
        {
            // Same shape. The page position travels only in cleCourante.
            this.BeforeCall("ChargerListeDemandeTravauxParPage");
            try {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // A retry repeats the request for the same page, since cleCourante and
                        // limitePagination are not changed between attempts.
                        return base.InnerInterface.ChargerListeDemandeTravauxParPage(entrepriseId, filtreDebut, filtreListeTypeTravaux, filtreListeEtatDmde, cleCourante, limitePagination);
                    }
                    catch (System.Exception __exception)
                    {
                        if (this.OnExceptionCall(__exception, num))
                        {
                            num = (num + 1);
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
                // Runs once per page request, whatever number of attempts it took.
                this.AfterCall("ChargerListeDemandeTravauxParPage");
            }
        }
    }
    
    /// <summary>
    /// Service proxy class for SingleChannelCaller.
    /// </summary>
    /// <remarks>
    /// This class has been automatically generated by Lanlavik.ServiceModel.Runtime.Proxies.ProxyServicesGenerator.
    /// It loads the service configuration and calls the relative method using SingleChannelCaller.CallMethod().
    /// </remarks>
    public class IProductionService_Proxy : SingleChannelProxyBase, IProductionService, IServiceBase
    {
        /// <summary>
        /// Same call shape as IPeriodesTravailService_Proxy, against the IProductionService
        /// contract.
        /// </summary>
        public IProductionService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Charge une liste d'information de demande de travaux pour chaque dossier pour avoir un
        /// état des demandes travaux en cours globales par dossier.
        /// <para/>
        /// Toutes les demandes travaux qui ont le transfert en cours sont prises en compte.
        /// <para/>
        /// La liste de résultats renvoyée associe l'identifiant du dossier au couple
        /// du nombre des demandes poste serveur et de celles en envoi reporté.
        /// </summary>
        /// <param name="codeDossiers">Liste des codes dossiers.</param>
        /// <returns>
        /// Le dictionnaire associant codes dossiers et informations des demandes en cours.
        /// </returns>
        public virtual BusinessResult<System.Collections.Generic.Dictionary<string, InformationDemandesTravaux>> ChargerDemandesTravauxEnCoursPourDossiers(System.Collections.Generic.List<string> codeDossiers)
        {
            // BeforeCall outside the try keeps AfterCall from running when BeforeCall itself
            // fails.
            this.BeforeCall("ChargerDemandesTravauxEnCoursPourDossiers");
            try {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // The declared type is passed explicitly so a null codeDossiers still goes
                        // out typed as List<string>.
                        SingleChannelCallParameter _codeDossiers_Parameter = new SingleChannelCallParameter(codeDossiers, typeof(System.Collections.Generic.List<string>), default(SingleChannelCallParameterModifier));
                        // The cast assumes CallMethod returns the dictionary result type. Any
                        // other object throws InvalidCastException inside the try and goes through
                        // the retry policy like any other failure.
                        return ((BusinessResult<System.Collections.Generic.Dictionary<string, InformationDemandesTravaux>>)(this.CallMethod(typeof(IProductionService), "ChargerDemandesTravauxEnCoursPourDossiers", new SingleChannelCallParameter[] {
                                    _codeDossiers_Parameter})));
                    }
                    catch (System.Exception __exception)
                    {
                        // num starts at 0 and grows by one per retried failure.
                        if (this.OnExceptionCall(__exception, num))
                        {
                            num = (num + 1);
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
                this.AfterCall("ChargerDemandesTravauxEnCoursPourDossiers");
            }
        }
        
        /// <summary>
        /// Modifie l'état des demandes de travaux.
        /// <para/>
        /// Les demandes de travaux mise à jour sont celles qui respectent le filtre.
        /// <para/>
        /// Un filtre est forcément renseigné avec l'identifiant de l'entreprise.
        /// </summary>
        /// <param name="entrepriseId">Identifiant de l'entreprise - doit être renseigné.</param>
        /// <param name="filtreDebut">Date du début - peut être nulle.</param>
        /// <param name="filtreListeTypeTravaux">
        /// Types de travaux à inclure dans le filtre - peut être nulle ou
        /// contenir plusieurs types de demandes de travaux.
        /// </param>
        /// <param name="filtreListeEtatDmde">
        /// États de demandes de travaux à inclure dans le filtre - peut être nulle
        /// ou contenir plusieurs états.
        /// </param>
        /// <param name="nouvelEtatDmde">Nouvel état des demandes de travaux.</param>
        /// <param name="dateTransfert">
        /// Date du transfert pour les demandes ayant été transférées.
        /// Ce paramètre est ignoré pour les autres états.
        /// Ce paramètre peut être nul mais un horaire ne sera pas renseigné.
        /// </param>
        public virtual BusinessResult ModifierEtatDemandesTravaux(System.Guid entrepriseId, System.Nullable<DateTime> filtreDebut, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeTravaux> filtreListeTypeTravaux, System.Collections.Generic.List<EtatDemande> filtreListeEtatDmde, EtatDemande nouvelEtatDmde, System.Nullable<DateTime> dateTransfert)
        {
            // Same shape. Six parameters are rebuilt on each attempt from the unchanged arguments.
            this.BeforeCall("ModifierEtatDemandesTravaux");
            try {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // Each argument is wrapped with its declared type, in the same order as
                        // the array passed to CallMethod. Both nullable dates need this because an
                        // empty Nullable<DateTime> boxes to null.
                        SingleChannelCallParameter _entrepriseId_Parameter = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter _filtreDebut_Parameter = new SingleChannelCallParameter(filtreDebut, typeof(System.Nullable<DateTime>), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter _filtreListeTypeTravaux_Parameter = new SingleChannelCallParameter(filtreListeTypeTravaux, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeTravaux>), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter _filtreListeEtatDmde_Parameter = new SingleChannelCallParameter(filtreListeEtatDmde, typeof(System.Collections.Generic.List<EtatDemande>), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter _nouvelEtatDmde_Parameter = new SingleChannelCallParameter(nouvelEtatDmde, typeof(EtatDemande), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter _dateTransfert_Parameter = new SingleChannelCallParameter(dateTransfert, typeof(System.Nullable<DateTime>), default(SingleChannelCallParameterModifier));
                        // The array order must match the contract's parameter order; a swap
                        // between the two nullable dates, or the two lists, would compile and
                        // still go out.
                        return ((BusinessResult)(this.CallMethod(typeof(IProductionService), "ModifierEtatDemandesTravaux", new SingleChannelCallParameter[] {
                                    _entrepriseId_Parameter,
                                    _filtreDebut_Parameter,
                                    _filtreListeTypeTravaux_Parameter,
                                    _filtreListeEtatDmde_Parameter,
                                    _nouvelEtatDmde_Parameter,
                                    _dateTransfert_Parameter})));
                    }
                    catch (System.Exception __exception)
                    {
                        if (this.OnExceptionCall(__exception, num))
                        {
                            num = (num + 1);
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
                this.AfterCall("ModifierEtatDemandesTravaux");
            }
        }
        
        /// <summary>
        /// Charge la liste des demandes de travaux filtrées et limitées à une longueur.
        /// Ces demandes sont organisées et indexées par page.
        /// <para/>
        /// Seules les demandes de travaux postées et en attente de traitement sont chargées.
        /// </summary>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="filtreDebut">Date de début des demandes de travaux.</param>
        /// <param name="filtreListeTypeTravaux">Liste des types de travaux.</param>
        /// <param name="filtreListeEtatDmde">Liste des états des demandes de travaux.</param>
        /// <param name="cleCourante">
        /// Clé de demande de travaux courante pour filtrer les demandes
        /// de travaux suivantes.
        /// </param>
        /// <param name="limitePagination">Nombre maximum d'éléments par page.</param>
        /// <returns>
        /// Le résultat de la requête avec la liste des demandes de travaux liste triées par
        /// date de transfert croissante.
        /// </returns>
        public virtual PaginatedBusinessResult<CleDemandeTravail, System.Collections.Generic.List<DemandeTravail>> ChargerListeDemandeTravauxParPage(System.Guid entrepriseId, System.Nullable<DateTime> filtreDebut, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeTravaux> filtreListeTypeTravaux, System.Collections.Generic.List<EtatDemande> filtreListeEtatDmde, CleDemandeTravail cleCourante, int limitePagination)
        {
            // Same shape. This proxy keeps no paging state between calls.
            this.BeforeCall("ChargerListeDemandeTravauxParPage");
            try {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        SingleChannelCallParameter _entrepriseId_Parameter = new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter _filtreDebut_Parameter = new SingleChannelCallParameter(filtreDebut, typeof(System.Nullable<DateTime>), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter _filtreListeTypeTravaux_Parameter = new SingleChannelCallParameter(filtreListeTypeTravaux, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeTravaux>), default(SingleChannelCallParameterModifier));
                        SingleChannelCallParameter _filtreListeEtatDmde_Parameter = new SingleChannelCallParameter(filtreListeEtatDmde, typeof(System.Collections.Generic.List<EtatDemande>), default(SingleChannelCallParameterModifier));
                        // A null cleCourante still goes out typed as CleDemandeTravail.
                        SingleChannelCallParameter _cleCourante_Parameter = new SingleChannelCallParameter(cleCourante, typeof(CleDemandeTravail), default(SingleChannelCallParameterModifier));
                        // limitePagination is sent as given. No range check happens here, so zero
                        // or negative values reach the service unchanged.
                        SingleChannelCallParameter _limitePagination_Parameter = new SingleChannelCallParameter(limitePagination, typeof(int), default(SingleChannelCallParameterModifier));
                        // Each retry sends the same key and limit, so it requests the same page
                        // again.
                        return ((PaginatedBusinessResult<CleDemandeTravail, System.Collections.Generic.List<DemandeTravail>>)(this.CallMethod(typeof(IProductionService), "ChargerListeDemandeTravauxParPage", new SingleChannelCallParameter[] {
                                    _entrepriseId_Parameter,
                                    _filtreDebut_Parameter,
                                    _filtreListeTypeTravaux_Parameter,
                                    _filtreListeEtatDmde_Parameter,
                                    _cleCourante_Parameter,
                                    _limitePagination_Parameter})));
                    }
                    catch (System.Exception __exception)
                    {
                        if (this.OnExceptionCall(__exception, num))
                        {
                            num = (num + 1);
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
                this.AfterCall("ChargerListeDemandeTravauxParPage");
            }
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    using System;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    /// <summary>
    /// Service pour les demandes de mouvements de stock appro, destiné à être hébergé dans CO.ComptaGenerale.Consolidation.
    /// </summary>
    public class MouvementStockApproServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IMouvementStockApproServiceDynamic_ForWCF>, IMouvementStockApproService, IServiceBase
    {
        /// <summary>
        /// Exposes IMouvementStockApproService while forwarding to InnerInterface, which is typed
        /// as IMouvementStockApproServiceDynamic_ForWCF. The same retry and hook pattern as the
        /// production adapter applies.
        /// </summary>
        public MouvementStockApproServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Charge la liste des demandes de mouvements de stock appro.<br />
        /// Si la liste des identifiants MouvementStockAppro est renseignée alors on filtre les mouvements
        /// de stock appro correspondant.<br />
        /// Pas de test exhaustif d'existence en base de données.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="listeMouvementId">Liste des identifiant des demandes de mouvements de stock appro.</param>
        /// <returns>La liste des mouvements de stock appro.</returns>
        public virtual BusinessResult<System.Collections.Generic.List<MouvementStockAppro>> ChargerListeMouvementStockAppro(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeMouvementId)
        {
            ((ProxyBase<IMouvementStockApproServiceDynamic_ForWCF>)(this)).BeforeCall("ChargerListeMouvementStockAppro");
            // BeforeCall ran before this try, so AfterCall in the finally pairs with it on success
            // and on rethrow.
            try {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // listeMouvementId is forwarded unchanged. Per the summary, when it is
                        // filled it restricts the result to those identifiers.
                        return ((ProxyBase<IMouvementStockApproServiceDynamic_ForWCF>)(this)).InnerInterface.ChargerListeMouvementStockAppro(dossierId, listeMouvementId);
                    }
                    catch (System.Exception __exception)
                    {
                        // The policy decides from the exception and the attempt count. False
                        // rethrows the exception as is.
                        if (((ProxyBase<IMouvementStockApproServiceDynamic_ForWCF>)(this)).OnExceptionCall(__exception, num))
                        {
                            num = (num + 1);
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
                ((ProxyBase<IMouvementStockApproServiceDynamic_ForWCF>)(this)).AfterCall("ChargerListeMouvementStockAppro");
            }
        }
    }
    
    /// <summary>
    /// Adapter class for WCF Operations written in interface IMouvementStockApproServiceDynamic_ForWCF
    /// </summary>
    public class MouvementStockApproService_Adapter : StandardServiceStubBase<IMouvementStockApproService>, IMouvementStockApproServiceDynamic_ForWCF
    {
        /// <summary>
        /// Runs in the opposite direction to MouvementStockApproServiceDynamic_ForWCF_Adapter. It
        /// implements the ForWCF interface and forwards to base.InnerInterface, an
        /// IMouvementStockApproService. It declares no fields.
        /// </summary>
        public MouvementStockApproService_Adapter()
        {
        }
        
        /// <summary>
        /// Charge la liste des demandes de mouvements de stock appro.<br />
        /// Si la liste des identifiants MouvementStockAppro est renseignée alors on filtre les mouvements
        /// de stock appro correspondant.<br />
        /// Pas de test exhaustif d'existence en base de données.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="listeMouvementId">Liste des identifiant des demandes de mouvements de stock appro.</param>
        /// <returns>La liste des mouvements de stock appro.</returns>
        public virtual BusinessResult<System.Collections.Generic.List<MouvementStockAppro>> ChargerListeMouvementStockAppro(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeMouvementId)
        {
            this.BeforeCall("ChargerListeMouvementStockAppro");
            try {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // base.InnerInterface is read on every attempt, and the two arguments are
                        // passed through unchanged.
                        return base.InnerInterface.ChargerListeMouvementStockAppro(dossierId, listeMouvementId);
                    }
                    catch (System.Exception __exception)
                    {
                        // num is 0 on the first failure and grows by one for each retried failure.
                        if (this.OnExceptionCall(__exception, num))
                        {
                            num = (num + 1);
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
                this.AfterCall("ChargerListeMouvementStockAppro");
            }
        }
    }
    
    /// <summary>
    /// Service proxy class for SingleChannelCaller.
    /// </summary>
    /// <remarks>
    /// This class has been automatically generated by Lanlavik.ServiceModel.Runtime.Proxies.ProxyServicesGenerator.
    /// It loads the service configuration and calls the relative method using SingleChannelCaller.CallMethod().
    /// </remarks>
    public class IMouvementStockApproService_Proxy : SingleChannelProxyBase, IMouvementStockApproService, IServiceBase
    {
        /// <summary>
        /// Same call shape as the other SingleChannelProxyBase proxies, against
        /// IMouvementStockApproService.
        /// </summary>
        public IMouvementStockApproService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Charge la liste des demandes de mouvements de stock appro.<br />
        /// Si la liste des identifiants MouvementStockAppro est renseignée alors on filtre les mouvements
        /// de stock appro correspondant.<br />
        /// Pas de test exhaustif d'existence en base de données.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="listeMouvementId">Liste des identifiant des demandes de mouvements de stock appro.</param>
        /// <returns>La liste des mouvements de stock appro.</returns>
        public virtual BusinessResult<System.Collections.Generic.List<MouvementStockAppro>> ChargerListeMouvementStockAppro(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeMouvementId)
        {
            this.BeforeCall("ChargerListeMouvementStockAppro");
            try {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        SingleChannelCallParameter _dossierId_Parameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), default(SingleChannelCallParameterModifier));
                        // The declared type lets a null listeMouvementId still go out typed as
                        // List<Guid>.
                        SingleChannelCallParameter _listeMouvementId_Parameter = new SingleChannelCallParameter(listeMouvementId, typeof(System.Collections.Generic.List<System.Guid>), default(SingleChannelCallParameterModifier));
                        // Parameter order must match the contract: dossierId first, then
                        // listeMouvementId.
                        return ((BusinessResult<System.Collections.Generic.List<MouvementStockAppro>>)(this.CallMethod(typeof(IMouvementStockApproService), "ChargerListeMouvementStockAppro", new SingleChannelCallParameter[] {
                                    _dossierId_Parameter,
                                    _listeMouvementId_Parameter})));
                    }
                    catch (System.Exception __exception)
                    {
                        if (this.OnExceptionCall(__exception, num))
                        {
                            num = (num + 1);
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
                // Runs once per logical call, after the last attempt.
                this.AfterCall("ChargerListeMouvementStockAppro");
            }
        }
    }
}
