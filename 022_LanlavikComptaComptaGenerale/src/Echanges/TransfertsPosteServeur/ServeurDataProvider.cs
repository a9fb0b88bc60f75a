/*
 * Looks up, caches and hands out the characteristics of transfer servers, which come from services
 * exposed by a central server. Each instance creates a ServiceProvider for the central server
 * through TransfPSServiceProxy, using VersionServiceDistant, only when it is first needed and
 * keeps it in _serviceProviderCentral. The typed service properties and most loading methods then
 * reuse that provider. Results are cached by server name and by dossier code, plus one field for
 * the central server; ClearCache empties these but keeps the provider. Most lookups have a second
 * form that calls the V1 contracts with an ExternalContextV1 copied from the provider's client
 * context and converts replies through TransfertPSRules. Failures are reported as errors inside
 * BusinessResult objects, and only ObtenirService and ObtenirFournisseurServiceServeurCentral
 * catch exceptions, of two specific types.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
    using Lanlavik.Data;
    using Lanlavik.Diagnostics;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;

    /// <summary>
    /// ServeurDataProvider
    /// </summary>
    public class ServeurDataProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// Description du fournisseur de données.
        /// </summary>
        private static BusinessDataProviderDescription<ServeurDataProvider> _description = new BusinessDataProviderDescription<ServeurDataProvider>(ObjectScope.Application);

        /// <summary>
        /// Verrou protégeant les caractéristiques du serveur central.
        /// </summary>
        private readonly object _verrouServeurCentral = new object();

        /// <summary>
        /// Storage for the ServiceProvider object referencing the Centralized user service.
        /// </summary>
        private ServiceProvider _serviceProviderCentral;

        /// <summary>
        /// Storage for the service to get a reference of the transfertTraitement service.
        /// </summary>
        private ITransfPSService _servicesCentral;
        /// <summary>
        /// Filled on first read of ServicesCentralV1 from the central provider and kept
        /// independently of _servicesCentral, so each contract is resolved at most once per
        /// provider read.
        /// </summary>
        private ITransfPSServiceV1 _servicesCentralV1;

        /// <summary>
        /// Server characteristics by server name, filled by ObtenirCaracteristiqueServeurEtMajCache
        /// and ChargerListeServeurTransfert and read by ChargeCaracteristiquesServeur. Only
        /// successful, non-null results are added, so a failed lookup is retried against the
        /// central server on the next call.
        /// </summary>
        private Cache<string, ServeurTransfert> _infosServeurParNomServeur;

        /// <summary>
        /// stocke les caractéristiques des serveurs correspondant au code dossier:
        /// pour éviter d'appeler plusieurs fois le ws IServicesWsCO_GC.FindServeurByCodeDossier car c'est quand même long...(voir IW-10089)
        /// </summary>
        private Cache<string, CaracteristiquesServeur> _infosServeurRattachementParCodeDossier;

        /// <summary>
        /// stocke les caractéristiques du serveur central
        /// </summary>
        private ServeurTransfert _infosServeurCentral;

        /// <summary>
        /// Per-station transfer preference cache, created in the constructor and emptied by
        /// ClearCache together with the other caches.
        /// </summary>
        private Cache<string, CO_PrefTransfPS> _infosPosteCourant;

        /// <summary>
        /// Version handed to TransfPSServiceProxy each time the central provider is created.
        /// ObtenirServiceProviderSiDejaPresentEnCache compares it with a requested version.
        /// Changing it does not discard a provider that already exists.
        /// </summary>
        public string VersionServiceDistant { get; set; }

        /// <summary>
        /// Gets or sets the ServiceProvider object referencing the Centralized user service.
        /// </summary>
        public ServiceProvider ServiceProviderCentral
        {
            // Creates the provider on first read. When the proxy reports failure, the formatted
            // result is only traced and null is returned, so the field stays null and the next
            // read tries again.
            get
            {
                if (this._serviceProviderCentral == null)
                {
                    BusinessResult<ServiceProvider> br = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current, VersionServiceDistant);
                    if (br != null && br.IsSuccess)
                    {
                        this._serviceProviderCentral = br.Value;
                    }
                    else
                    {
                        Trace.Write(br.Format());
                    }

                }

                return this._serviceProviderCentral;
            }

            // Assigning a new provider leaves _servicesCentral and _servicesCentralV1 untouched,
            // so services already resolved from the previous provider keep being returned by
            // ServicesCentral and ServicesCentralV1.
            set
            {
                this._serviceProviderCentral = value;
            }
        }

        /// <summary>
        /// Gets the reference of the transfertPosteServeur service.
        /// </summary>
        public ITransfPSService ServicesCentral
        {
            // Reading ServiceProviderCentral here can itself trigger creation of the provider; the
            // service is resolved once and reused, and null is returned while no provider can be
            // obtained.
            get
            {
                if (this._servicesCentral == null && this.ServiceProviderCentral != null)
                {
                    this._servicesCentral = this.ServiceProviderCentral.GetService<ITransfPSService>();
                }

                return this._servicesCentral;
            }
        }
        /// <summary>
        /// Same lazy resolution as ServicesCentral, but for the V1 contract that takes an explicit
        /// ExternalContextV1 on each call.
        /// </summary>
        public ITransfPSServiceV1 ServicesCentralV1
        {
            get
            {
                if (this._servicesCentralV1 == null && this.ServiceProviderCentral != null)
                {
                    this._servicesCentralV1 = this.ServiceProviderCentral.GetService<ITransfPSServiceV1>();
                }

                return this._servicesCentralV1;
            }
        }

        /// <summary>
        /// One application-scoped description object is shared by every instance of this provider.
        /// </summary>
        public static BusinessDataProviderDescription<ServeurDataProvider> Description
        {
            get
            {
                return _description;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServeurDataProvider"/> class.
        /// </summary>
        public ServeurDataProvider()
            : base()
        {
            // The provider, its services and the central-server info start empty and are filled by
            // whichever method first needs the central server; the three caches are created here
            // so that later lookups can use them directly.
            this._serviceProviderCentral = null;
            this._servicesCentral = null;
            this._infosServeurParNomServeur = new Cache<string, ServeurTransfert>();
            this._infosServeurRattachementParCodeDossier = new Cache<string, CaracteristiquesServeur>();
            this._infosServeurCentral = null;
            this._infosPosteCourant = new Cache<string, CO_PrefTransfPS>();
        }

        /// <summary>
        /// Used to clear cache
        /// </summary>
        public void ClearCache()
        {
            // Each cache is cleared while holding a lock on that cache object, and the
            // central-server info under _verrouServeurCentral. The provider and resolved services
            // are kept, so lookups after a clear go back to the central server over the existing
            // connection.
            lock (this._infosServeurParNomServeur)
            {
                if (this._infosServeurParNomServeur != null)
                {
                    this._infosServeurParNomServeur.Clear();
                }
            }

            lock (this._infosServeurRattachementParCodeDossier)
            {
                if (this._infosServeurRattachementParCodeDossier != null)
                {
                    this._infosServeurRattachementParCodeDossier.Clear();
                }
            }

            // Resetting this field makes the next ChargeCaracteristiquesServeurCentral or
            // ChargeCaracteristiquesServeurCentralServiceExterne call query the central server
            // again.
            lock (this._verrouServeurCentral)
            {
                this._infosServeurCentral = null;
            }

            lock (this._infosPosteCourant)
            {
                if (this._infosPosteCourant != null)
                {
                    this._infosPosteCourant.Clear();
                }
            }
        }

        /// <summary>
        /// obtenir les caractéristiques du serveur via le serveur de rattachement porté par le dossier.
        /// </summary>
        /// <param name="nomServeur">nom communiqué dossier/ report dans le postecourant</param>
        /// <param name="estGestionErreurDemandee"> s’il faut gérer l’erreur de mauvais paramétrage du serveur</param>
        /// <param name="typeServeur">le type de serveur à obtenir </param>
        /// <param name="utiliserServiceV1"> Indique s il faut utiliser la version V1 des services transfert paramétrage posteweb pour 19.1 compatibilité 17.2 </param>
        /// <returns>les infos sur le serveur</returns>
        public BusinessResult<ServeurTransfert> ChargeCaracteristiquesServeur(string nomServeur, bool estGestionErreurDemandee, ContexteTypeServeur typeServeur, bool utiliserServiceV1 = false)
        {
            // The result object is created here and, on a cache miss, filled in place by
            // ObtenirCaracteristiqueServeurEtMajCache, so errors from provider creation and from
            // the lookup both end up in this one result.
            BusinessResult<ServeurTransfert> brServeurTransfert = new BusinessResult<ServeurTransfert>();
            // A null, empty or whitespace-only name gives an error result with Value null, without
            // touching the cache or the central server.
            if (!string.IsNullOrWhiteSpace(nomServeur))
            {
                // estGestionErreurDemandee, typeServeur and utiliserServiceV1 only matter on a
                // cache miss; a cached entry is returned as is, even one loaded earlier through
                // the other lookup path or service version.
                if (!this._infosServeurParNomServeur.ContainsByTechnicalKey(nomServeur))
                {
                    this.ObtenirCaracteristiqueServeurEtMajCache(nomServeur, estGestionErreurDemandee, typeServeur, brServeurTransfert, utiliserServiceV1);
                }
                else
                {
                    brServeurTransfert.Value = this._infosServeurParNomServeur.GetByTechnicalKey(nomServeur);
                }
            }
            else
            {
                brServeurTransfert.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ServeurAucunNom");
            }

            return brServeurTransfert;
        }

        /// <summary>
        /// Writes into the caller's brServeurTransfert instead of returning a result: first makes
        /// sure a central provider exists, then loads the server and caches it by nomServeur when
        /// the load succeeds.
        /// </summary>
        private void ObtenirCaracteristiqueServeurEtMajCache(string nomServeur, bool estGestionErreurDemandee, ContexteTypeServeur typeServeur, BusinessResult<ServeurTransfert> brServeurTransfert, bool utiliserServiceV1)
        {
            // The provider is created here rather than through ServiceProviderCentral so that the
            // proxy's errors are merged into the caller's result instead of only being traced.
            if (this._serviceProviderCentral == null)
            {
                var brProvider = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current, VersionServiceDistant);
                brServeurTransfert.Merge(brProvider);
                // A successful proxy call with a null value adds an explicit error; a failed call
                // leaves only its merged errors. In both cases _serviceProviderCentral stays null
                // and the lookup below is skipped.
                if (brProvider != null && brProvider.IsSuccess)
                {
                    if (brProvider.Value != null)
                    {
                        this._serviceProviderCentral = brProvider.Value;
                    }
                    else
                    {
                        brServeurTransfert.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
                    }
                }
            }

            if (this._serviceProviderCentral != null)
            {
                BusinessResult<ServeurTransfert> brServeurCentral;
                // Surtout pour appel dans activexeditline: fournirServeur (het code colla) est long quand le serveur est HS
                // on ne passe pas par FournirServeur (nom serveur) qui vient d'être créée RQ 9187
                if (estGestionErreurDemandee)
                {
                    brServeurCentral = this.ChargerCaracteristiquesServeur(nomServeur, null, null, typeServeur, utiliserServiceV1);
                }
                else
                {
                    brServeurCentral = this.ChargerCaracteristiquesServeurParNom(nomServeur, utiliserServiceV1);
                }

                brServeurTransfert.Merge(brServeurCentral);
                // Only a successful non-null reply is cached and copied to the caller; otherwise
                // the caller's result keeps the merged errors with Value null and nothing is
                // cached.
                if (brServeurCentral.IsSuccess && brServeurCentral.Value != null)
                {
                    this._infosServeurParNomServeur.Add(nomServeur, brServeurCentral.Value);
                    brServeurTransfert.Value = brServeurCentral.Value;
                }
            }
        }

        /// <summary>
        /// obtenir les caractéristiques du serveur via le serveur de rattachement porté par le dossier.
        /// </summary>
        /// <param name="nomServeur">nom du serveur pour cibler la recherche, s il est renseigne</param>
        /// <param name="typeServeur">le type de serveur à obtenir :dossiers ou tempo</param>
        /// <returns>les infos sur le serveur</returns>
        public BusinessResult<ServeurTransfert> ChargeCaracteristiquesServeur(string nomServeur,
                                                                              ContexteTypeServeur typeServeur)
        {
            // Passes estGestionErreurDemandee as false and keeps the default current (non-V1)
            // services, so this overload always takes the name-only path and typeServeur does not
            // change the lookup.
            return this.ChargeCaracteristiquesServeur(nomServeur, false, typeServeur);
        }

        /// <summary>
        /// Charger les paramètres d'un serveur par son nom
        /// </summary>
        /// <param name="nomServeur">Le nom du serveur</param>
        /// <param name="utiliserServiceV1"> Indique s il faut utiliser la version V1 des services transfert paramétrage posteweb pour 19.1 compatibilité 17.2 </param>
        /// <returns>Les paramètres du serveur trouvé ou <c>null</c></returns>
        private BusinessResult<ServeurTransfert> ChargerCaracteristiquesServeurParNom(string nomServeur, bool utiliserServiceV1)
        {
            // Goes through ServiceProviderCentral, which would try to create the provider if it
            // were missing. The current path asks for ITransfertsPosteServeurService, not the
            // ITransfPSService used by the full lookup.
            var br = new BusinessResult<ServeurTransfert>();
            if (!utiliserServiceV1)
            {
                var svc = this.ServiceProviderCentral.GetService<ITransfertsPosteServeurService>();
                if (svc == null)
                {
                    br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
                }
                else
                {
                    BusinessResult<ServeurTransfert> brServeur = svc.ChargerParametrageServeurTransfert(nomServeur);
                    br.Merge(brServeur);
                    if (brServeur != null && brServeur.IsSuccess && brServeur.Value != null)
                    {
                        br.Value = brServeur.Value;
                    }
                }
            }
            else
            {
                // Utilisation services V1 du serveur centrale pour compatibilité ascendant 17.2
                br = this.ChargerCaracteristiquesServeurParNomV1(nomServeur);
            }
            return br;
        }

        /// <summary>
        /// Charger les paramètres d'un serveur par son nom via utilisation services V1 du serveur centrale pour compatibilité ascendant 17.2
        /// </summary>
        /// <param name="nomServeur">Le nom du serveur</param>
        /// <returns>Les paramètres du serveur trouvé ou <c>null</c></returns>
        private BusinessResult<ServeurTransfert> ChargerCaracteristiquesServeurParNomV1(string nomServeur)
        {
            // V1 form of the name-only lookup: it resolves ITransfPSServiceV1 from the provider on
            // each call instead of reusing ServicesCentralV1.
            var br = new BusinessResult<ServeurTransfert>();
            var svc = this.ServiceProviderCentral.GetService<ITransfPSServiceV1>();
            if (svc == null)
            {
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
            }
            else
            {
                // The V1 contract receives the caller's context explicitly: a new
                // ExternalContextV1 is filled from the provider's ClientContext before each call.
                ExternalContextV1 externalContext = new ExternalContextV1();
                this.ServiceProviderCentral.ClientContext.CopyToExternalContext(externalContext);
                var brServeurV1 = svc.ChargerParametrageServeurTransfert(externalContext, nomServeur);
                // The V1 errors are merged under the ErreurObtentionServiceServeur kind, and a
                // successful reply is converted to a ServeurTransfert by TransfertPSRules, so
                // callers see the same type whichever service version answered.
                br.Merge(brServeurV1, COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur);
                if (brServeurV1 != null && brServeurV1.IsSuccess && brServeurV1.Value != null)
                {
                    br.Value = TransfertPSRules.TransformerEnServeurTransfert(brServeurV1.Value);
                }
            }
            return br;
        }

        /// <summary>
        /// Charger les paramètres d'un serveur par son nom
        /// </summary>
        /// <param name="nomServeur">Le nom du serveur</param>
        /// <param name="codeSite">Le code du site de rattachement</param>
        /// <param name="codeColla">Le code du collaborateur de rattachement</param>
        /// <param name="typeServeur">Le type de serveur</param>
        /// <param name="utiliserServiceV1"> Indique s il faut utiliser la version V1 des services transfert paramétrage posteweb pour 19.1 compatibilité 17.2 </param>
        /// <returns>Les paramètres du serveur trouvé ou <c>null</c></returns>
        private BusinessResult<ServeurTransfert> ChargerCaracteristiquesServeur(string nomServeur, string codeSite, string codeColla, ContexteTypeServeur typeServeur, bool utiliserServiceV1)
        {
            // Full lookup that sends name, site code, collaborator code and server type. It
            // resolves ITransfPSService from the provider on each call rather than through the
            // cached ServicesCentral, and passes the reply's errors and value through unchanged.
            BusinessResult<ServeurTransfert> br;
            if (!utiliserServiceV1)
            {
                br = new BusinessResult<ServeurTransfert>();
                var svc = this.ServiceProviderCentral.GetService<ITransfPSService>();
                if (svc == null)
                {
                    br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
                }
                else
                {
                    BusinessResult<ServeurTransfert> brServeur = svc.FournirCaracteristiquesServeur(nomServeur, codeSite, codeColla, typeServeur);
                    br.Merge(brServeur);
                    if (brServeur != null && brServeur.IsSuccess && brServeur.Value != null)
                    {
                        br.Value = brServeur.Value;
                    }
                }
            }
            else
            {
                // Utilisation services V1 du serveur centrale pour compatibilité ascendant 17.2
                br = this.ChargerCaracteristiquesServeurV1(nomServeur, codeSite, codeColla, typeServeur);
            }
            return br;
        }

        /// <summary>
        /// Charger les paramètres d'un serveur par son nom via utilisation services V1 du serveur centrale pour compatibilité ascendant 17.2
        /// </summary>
        /// <param name="nomServeur">Le nom du serveur</param>
        /// <param name="codeSite">Le code du site de rattachement</param>
        /// <param name="codeColla">Le code du collaborateur de rattachement</param>
        /// <param name="typeServeur">Le type de serveur</param>
        /// <returns>Les paramètres du serveur trouvé ou <c>null</c></returns>
        private BusinessResult<ServeurTransfert> ChargerCaracteristiquesServeurV1(string nomServeur, string codeSite, string codeColla, ContexteTypeServeur typeServeur)
        {
            // V1 form of the full lookup: the four criteria are packed into a
            // FournirCaracteristiquesServeurParamV1, sent with an explicit context, and the reply
            // is converted back to ServeurTransfert.
            var br = new BusinessResult<ServeurTransfert>();
            var svc = this.ServiceProviderCentral.GetService<ITransfPSServiceV1>();
            if (svc == null)
            {
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
            }
            else
            {
                ContexteTypeServeurV1 typeV1;
                // Maps the server type onto its V1 counterpart: Dossier to Dossier, Tempo to
                // Tempo, and any other value falls back to Dossier, so such a value reaches the
                // central server as a dossier-server request.
                switch(typeServeur)
                {
                    case ContexteTypeServeur.Dossier: 
                        typeV1 = ContexteTypeServeurV1.Dossier;
                        break;
                    case ContexteTypeServeur.Tempo:
                        typeV1 = ContexteTypeServeurV1.Tempo;
                        break;
                    default:
                        typeV1 = ContexteTypeServeurV1.Dossier;
                        break;
                }
                ExternalContextV1 externalContext = new ExternalContextV1();
                this.ServiceProviderCentral.ClientContext.CopyToExternalContext(externalContext);
                FournirCaracteristiquesServeurParamV1 param = new FournirCaracteristiquesServeurParamV1
                                                              {
                                                                  CodeColla = codeColla,
                                                                  CodeSite = codeSite,
                                                                  NomServeur = nomServeur,
                                                                  ContexteTypeServeur = typeV1
                                                              };
                var brServeurV1 = svc.FournirCaracteristiquesServeur(externalContext, param);
                br.Merge(brServeurV1, COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur);
                if (brServeurV1 != null && brServeurV1.IsSuccess && brServeurV1.Value != null)
                {
                    br.Value = TransfertPSRules.TransformerEnServeurTransfert(brServeurV1.Value);
                }
            }
            return br;
        }

        /// <summary>
        /// retourne les caractéristiques du serveur en fonctin du rattachement porté par le dossier
        /// </summary>
        /// <param name="codeDossier">le code dossier</param>
        /// <returns>les caractéristiques du serveur</returns>
        public BusinessResult<CaracteristiquesServeur> ChargeCaracteristiquesServeurRattachement(string codeDossier)
        {
            // A null or empty dossier code returns null instead of a result object, so callers
            // must test the returned reference before reading IsSuccess.
            if (string.IsNullOrEmpty(codeDossier))
            {
                return null;
            }
            else if (!this._infosServeurRattachementParCodeDossier.ContainsByTechnicalKey(codeDossier))
            {
                // Cache miss: br only collects errors from creating the provider. When the
                // provider is created here, ServicesCentral is checked at once so that a provider
                // lacking the contract is reported instead of being used.
                var br = new BusinessResult<CaracteristiquesServeur>();
                br.Value = null;
                if (this._serviceProviderCentral == null)
                {
                    BusinessResult<ServiceProvider> brProvider = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current, VersionServiceDistant);
                    // When the proxy fails, its errors are merged into br and the central lookup
                    // below is skipped; the provider stays null and the next call tries again.
                    if (brProvider.IsSuccess)
                    {
                        if (brProvider != null && brProvider.Value != null)
                        {
                            this._serviceProviderCentral = brProvider.Value;

                            if (this.ServicesCentral == null)
                            {
                                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
                            }
                        }
                        else
                        {
                            br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
                        }
                    }
                    else
                    {
                        br.Merge(brProvider);
                    }
                }

                // When the provider already existed, br has no errors and the call goes straight
                // to FournirEmplacementDossier for the Dossier location type.
                if (br.IsSuccess)
                {
                    BusinessResult<CaracteristiquesServeur> cc = this.ServicesCentral.FournirEmplacementDossier(
                        codeDossier,
                        TypeEmplacement.Dossier);
                    // The service's own result is returned as is, errors included; only a
                    // successful non-null value is cached under codeDossier, so a failed dossier
                    // is queried again next time.
                    if (cc != null && cc.IsSuccess && cc.Value != null)
                    {
                        this._infosServeurRattachementParCodeDossier.Add(codeDossier, cc.Value);
                    }
                    return cc;
                }
                else
                {
                    return br;
                }
            }
            else
            {
                // Cache hit: a new result wrapping the stored characteristics is returned without
                // contacting the central server.
                return new BusinessResult<CaracteristiquesServeur>() { Value = this._infosServeurRattachementParCodeDossier.GetByTechnicalKey(codeDossier) };
            }
        }

        /// <summary>
        /// méthode au chargement du paramétrage si tracking desactive ou activé, contact toujours le serveur central mm si activé pour avoir toujours le bon serveur
        /// </summary>
        /// <param name="codeCollaborateur"> pour collaborateur actif</param>
        /// <param name="codesDossier"> par codedossier</param>
        /// <returns> liste de caracteristiques serveur </returns>
        public BusinessResult<Dictionary<string, CaracteristiquesServeur>> ChargerServeurs(string codeCollaborateur, List<string> codesDossier)
        {
            // Always asks the central server and neither reads nor fills the caches. Reading
            // ServiceProviderCentral may create the provider; if that fails the reason is only
            // traced, and the result carries the generic central-service error.
            BusinessResult<Dictionary<string, CaracteristiquesServeur>> br = new BusinessResult<Dictionary<string, CaracteristiquesServeur>>();

            if (this.ServiceProviderCentral != null)
            {
                // One call returns the servers assigned to the given collaborator and dossier
                // codes, for the Dossier location type; the service's errors are merged into the
                // returned result.
                var brServeur = this.ServicesCentral.FournirServeursAffectationDossiers(codeCollaborateur, codesDossier, TypeEmplacement.Dossier);
                br.Merge(brServeur);
                // Value is set only when the service returned a dictionary. Otherwise Value stays
                // null, with any service errors merged into the result.
                if (brServeur.Value != null)
                {
                    br.Value = brServeur.Value;
                }
            }
            else
            {
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
            }

            return br;
        }

        /// <summary>
        /// méthode au chargement du paramétrage si tracking desactive ou activé,ne Contact pas le serveur central pour remonter les erreurs
        /// </summary>
        /// <param name="codeCollaborateur">pour collaborateur actif</param>
        /// <param name="codesDossier">par codedossier</param>
        /// <returns>liste de caracteristiques serveur</returns>
        public BusinessResult<Dictionary<string, CaracteristiquesServeur>> ChargerServeursServiceExterne(string codeCollaborateur, List<string> codesDossier)
        {
            // V1 form of ChargerServeurs: builds an explicit context and a
            // FournirServeursAffectationDossiersParamV1 carrying the collaborator, the dossier
            // codes and the V1 Dossier location type.
            BusinessResult<Dictionary<string, CaracteristiquesServeur>> br = new BusinessResult<Dictionary<string, CaracteristiquesServeur>>();

            if (this.ServiceProviderCentral != null)
            {
                ExternalContextV1 externalContext = new ExternalContextV1();
                this.ServiceProviderCentral.ClientContext.CopyToExternalContext(externalContext);

                var paramFournirServeursAffectationDossiers = new FournirServeursAffectationDossiersParamV1
                                                              {
                                                                  CodeCollaborateur = codeCollaborateur,
                                                                  CodesDossier = codesDossier,
                                                                  TypeEmplacement = TypeEmplacementV1.Dossier
                                                              };
                var brServeur = this.ServicesCentralV1.FournirServeursAffectationDossiers(externalContext, paramFournirServeursAffectationDossiers);
                if (brServeur.Value != null)
                {
                    // The V1 dictionary is converted to CaracteristiquesServeur values by
                    // TransfertPSRules; when the reply has no value, br keeps Value null.
                    br.Value = TransfertPSRules.TransformerEnCaracteristiquesServeur(brServeur.Value);
                }
            }
            else
            {
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
            }

            return br;
        }

        // <summary>
        // retourne les caractéristiques du serveur qui a servi pour la dernière phase d'installation
        // </summary>
        // <returns>les caractéristiques du serveur central</returns>
        public BusinessResult<ServeurTransfert> ChargeCaracteristiquesServeurCentral()
        {
            // The central-server info is cached in _infosServeurCentral after the first successful
            // load. Provider failures here are reported with the ErreurObtentionPosteCourant kind,
            // unlike the dossier lookups, which use ErreurObtentionServiceServeur.
            if (this._infosServeurCentral == null)
            {
                BusinessResult<ServeurTransfert> br = new BusinessResult<ServeurTransfert>();
                br.Value = null;
                if (this._serviceProviderCentral == null)
                {
                    BusinessResult<ServiceProvider> brProvider = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current, VersionServiceDistant);
                    if (brProvider.IsSuccess)
                    {
                        if (brProvider != null && brProvider.Value != null)
                        {
                            this._serviceProviderCentral = brProvider.Value;

                            if (this.ServicesCentral == null)
                            {
                                // The provider was just created but does not supply
                                // ITransfPSService, so the central lookup is not attempted.
                                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionPosteCourant, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosPosteCourant");
                            }
                        }
                        else
                        {
                            br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionPosteCourant, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosPosteCourant");
                        }
                    }
                    else
                    {
                        br.Merge(brProvider);
                    }
                }

                if (br.IsSuccess)
                {
                    // The service result is returned unchanged; only a successful non-null value
                    // is cached, so after a failure the field stays null and the next call asks
                    // the central server again.
                    BusinessResult<ServeurTransfert> br2 = this.ServicesCentral.FournirCaracteristiquesServeurCentral();
                    if (br2 != null && br2.IsSuccess && br2.Value != null)
                    {
                        this._infosServeurCentral = br2.Value;
                    }
                    return br2;
                }
                else
                {
                    return br;
                }
            }
            else
            {
                // Cache hit: the stored value is wrapped in a new result without contacting the
                // central server.
                return new BusinessResult<ServeurTransfert>() { Value = this._infosServeurCentral };
            }
        }

        /// <summary>
        /// retourne les caractéristiques du serveur qui a servi pour la dernière phase d'installation, méthode provisoire en attendant la version 20.0 et la méthode ChargeCaracteristiquesServeurCentral(), elle a le meme comportement sauf l'appel au service central avec utilisation du service V1
        /// </summary>
        /// <returns>les caractéristiques du serveur central</returns>
        public BusinessResult<ServeurTransfert> ChargeCaracteristiquesServeurCentralServiceExterne()
        {
            // Shares _infosServeurCentral with ChargeCaracteristiquesServeurCentral, so whichever
            // of the two fills it first supplies the value the other returns on later calls,
            // without any service call.
            if (this._infosServeurCentral == null)
            {
                BusinessResult<ServeurTransfert> br = new BusinessResult<ServeurTransfert>();
                br.Value = null;
                if (this._serviceProviderCentral == null)
                {
                    BusinessResult<ServiceProvider> brProvider = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current, VersionServiceDistant);
                    if (brProvider.IsSuccess)
                    {
                        if (brProvider.Value != null)
                        {
                            this._serviceProviderCentral = brProvider.Value;

                            // Checks the V1 contract rather than ITransfPSService, since only
                            // ServicesCentralV1 is called below.
                            if (this.ServicesCentralV1 == null)
                            {
                                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionPosteCourant, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosPosteCourant");
                            }
                        }
                        else
                        {
                            br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionPosteCourant, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosPosteCourant");
                        }
                    }
                    else
                    {
                        br.Merge(brProvider);
                    }
                }

                if (br.IsSuccess)
                {
                    // The V1 call needs the caller's context passed explicitly, copied from the
                    // existing provider's ClientContext.
                    var externalContext = new ExternalContextV1();
                    this._serviceProviderCentral.ClientContext.CopyToExternalContext(externalContext);
                    var brV1 = this.ServicesCentralV1.FournirCaracteristiquesServeurCentral(externalContext);
                    if (brV1 != null && brV1.IsSuccess && brV1.Value != null)
                    {
                        // Only a successful non-null V1 reply is converted and cached; a failed
                        // call leaves the field as it was, null on this path.
                        this._infosServeurCentral = TransfertPSRules.TransformerEnServeurTransfert(brV1.Value);
                    }

                    // A new result takes the V1 errors under the ErreurObtentionPosteCourant kind
                    // and the cached field as its value, so a failed call returns those errors
                    // with Value null.
                    var br2 = new BusinessResult<ServeurTransfert>();
                    br2.Merge(brV1, COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionPosteCourant);
                    br2.Value = this._infosServeurCentral;

                    return br2;
                }
                else
                {
                    return br;
                }
            }
            else
            {
                return new BusinessResult<ServeurTransfert>() { Value = this._infosServeurCentral };
            }
        }

        /// <summary>
        /// retourne les caractéristiques du serveur en fonction du rattachement col porté par le dossier
        /// </summary>
        /// <param name="codeCollaborateur">le code collaborateur</param>
        /// <returns> les caractéristiques du serveur</returns>
        public BusinessResult<ServeurTransfert> ChargeCaracteristiquesServeurRattachementColla(string codeCollaborateur)
        {
            // No cache is used here: each call with a non-empty collaborator code goes to the
            // central server, and a null or empty code returns null rather than a result object.
            if (string.IsNullOrEmpty(codeCollaborateur))
            {
                return null;
            }
            else
            {
                BusinessResult<ServeurTransfert> br = new BusinessResult<ServeurTransfert>();
                br.Value = null;
                if (this._serviceProviderCentral == null)
                {
                    BusinessResult<ServiceProvider> brProvider = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current, VersionServiceDistant);
                    if (brProvider.IsSuccess)
                    {
                        if (brProvider != null && brProvider.Value != null)
                        {
                            this._serviceProviderCentral = brProvider.Value;

                            if (this.ServicesCentral == null)
                            {
                                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
                            }
                        }
                        else
                        {
                            br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
                        }
                    }
                    else
                    {
                        br.Merge(brProvider);
                    }
                }

                if (br.IsSuccess)
                {
                    // Empty name and site with the Tempo type and only the collaborator code set
                    // asks the central server for that collaborator's tempo server; the service
                    // result is returned directly and is not cached.
                    return this.ServicesCentral.FournirCaracteristiquesServeur(string.Empty, string.Empty, codeCollaborateur, ContexteTypeServeur.Tempo); // pour obtenir le serveur tempo de rattachement collaborateur
                }
                else
                {
                    return br;
                }
            }
        }

        /// <summary>
        /// retourne les caractéristiques du serveur en fonction du rattachement col porté par le dossier avec utilisation du service V1 du serveur central
        /// </summary>
        /// <param name="codeCollaborateur">le code collaborateur</param>
        /// <returns> les caractéristiques du serveur</returns>
        public BusinessResult<ServeurTransfert> ChargeCaracteristiquesServeurRattachementCollaV1(string codeCollaborateur)
        {
            // V1 form of ChargeCaracteristiquesServeurRattachementColla, with the same null return
            // for an empty code and no caching.
            if (string.IsNullOrEmpty(codeCollaborateur))
            {
                return null;
            }
            else
            {
                BusinessResult<ServeurTransfert> br = new BusinessResult<ServeurTransfert>();
                br.Value = null;
                if (this._serviceProviderCentral == null)
                {
                    BusinessResult<ServiceProvider> brProvider = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current, VersionServiceDistant);
                    if (brProvider.IsSuccess)
                    {
                        if (brProvider.Value != null)
                        {
                            this._serviceProviderCentral = brProvider.Value;

                            // The freshly created provider must also supply the V1 contract,
                            // because the lookup below goes through ServicesCentralV1.
                            if (this.ServicesCentralV1 == null)
                            {
                                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
                            }
                        }
                        else
                        {
                            br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
                        }
                    }
                    else
                    {
                        br.Merge(brProvider);
                    }
                }

                if (br.IsSuccess)
                {
                    var externalContext = new ExternalContextV1();
                    this._serviceProviderCentral.ClientContext.CopyToExternalContext(externalContext);
                    // param pour obtenir le serveur tempo de rattachement collaborateur, RQ 9187
                    var paramV1 = new FournirCaracteristiquesServeurParamV1
                                  {
                                      CodeColla = codeCollaborateur,
                                      CodeSite = string.Empty,
                                      NomServeur = string.Empty,
                                      ContexteTypeServeur = ContexteTypeServeurV1.Tempo,
                                  };
                    // Sends only the collaborator code with the V1 Tempo type, matching the
                    // criteria of the non-V1 form.
                    var brV1 = this.ServicesCentralV1.FournirCaracteristiquesServeur(externalContext, paramV1);
                    BusinessResult<ServeurTransfert> brResult = new BusinessResult<ServeurTransfert>();
                    // V1 errors are merged under the ErreurObtentionServiceServeur kind, and the
                    // value is converted to ServeurTransfert only when the call succeeded with a
                    // value.
                    brResult.Merge(brV1, COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur);
                    if (brV1.IsSuccess && brV1.Value != null)
                    {
                        brResult.Value = TransfertPSRules.TransformerEnServeurTransfert(brV1.Value);
                    }

                    return brResult;
                }
                else
                {
                    return br;
                }
            }
        }

        /// <summary>
        /// Retourne le paramétrage de transfert du poste courant
        /// </summary>
        public static BusinessResult<CO_PrefTransfPS> ChargeParametrageTransfPSPosteCourant()
        {
            // Static and independent of the central server and of this instance's caches: it loads
            // two preference records keyed by Environment.MachineName from preference services
            // obtained through ServiceProviderHelper, backup preferences first, then transfer
            // preferences.
            var brCO_PrefTransfPS = new BusinessResult<CO_PrefTransfPS>();
            var nomPoste = Environment.MachineName;

            var brCO_PrefSvg = ((IPreferenceValeurTransfertsService<CO_PrefSvg>)ServiceProviderHelper<ISauvegardePrefService>.Instance).ChargerSynthesePreferenceValeur(nomPoste);
            // A failed backup-preference load stops here with those errors; a successful load with
            // no value gives the ErreurObtentionInfosPosteCourant error, so the transfer
            // preferences are only read once backup preferences exist.
            if (!brCO_PrefSvg.IsSuccess)
            {
                brCO_PrefTransfPS.Merge(brCO_PrefSvg);
                return brCO_PrefTransfPS;
            }

            if (brCO_PrefSvg.Value == null)
            {
                brCO_PrefTransfPS.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionPosteCourant, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosPosteCourant");
                return brCO_PrefTransfPS;
            }

            BusinessResult<CO_PrefTransfPS> br = ((IPreferenceValeurTransfertsService<CO_PrefTransfPS>)Lanlavik.ServiceModel.ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance).ChargerSynthesePreferenceValeur(nomPoste);

            // Success needs a non-null transfer preference whose TypePoste is set; the backup
            // preferences are then applied to it through UpdatePrefSvg before it is returned.
            if (br.IsSuccess && br.Value != null)
            {
                if (br.Value.TypePoste != null)
                {
                    br.Value.UpdatePrefSvg(brCO_PrefSvg.Value);
                    brCO_PrefTransfPS.Value = br.Value;
                    return brCO_PrefTransfPS;
                }
            }

            // A failed transfer-preference load returns its own errors. A success with no value,
            // or with TypePoste null, falls through to the generic
            // ErreurObtentionInfosPosteCourant error.
            if (!br.IsSuccess)
            {
                brCO_PrefTransfPS.Merge(br);
                return brCO_PrefTransfPS;
            }

            brCO_PrefTransfPS.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionPosteCourant, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosPosteCourant");

            return brCO_PrefTransfPS;
        }

        /// <summary>
        /// obtenir la liste des serveurs
        /// </summary>
        /// <returns>liste des serveurs servant le poste</returns>
        public BusinessResult<Dictionary<string, CaracteristiquesServeur>> ChargerListeServeurTransfert()
        {
            // Chains three steps, each only while the combined result is still successful: get the
            // central provider, resolve ITransfertsPosteServeurService from it, then load the
            // server list.
            var brServeurTransfert = new BusinessResult<Dictionary<string, CaracteristiquesServeur>>();
            var brFournisseur = this.ObtenirFournisseurServiceServeurCentral();
            brServeurTransfert.Merge(brFournisseur);
            // ObtenirFournisseurServiceServeurCentral can succeed with a null provider, so Value
            // is tested as well as IsSuccess.
            if (brServeurTransfert.IsSuccess && brFournisseur.Value != null)
            {
                var brTransfertsPosteServeurService = ObtenirService<ITransfertsPosteServeurService>(brFournisseur.Value);
                brServeurTransfert.Merge(brTransfertsPosteServeurService);
                if (brServeurTransfert.IsSuccess && brTransfertsPosteServeurService.Value != null)
                {
                    var brListeTransfert = brTransfertsPosteServeurService.Value.ChargerListeServeurTransfert();
                    brServeurTransfert.Merge(brListeTransfert);
                    // An empty or missing list leaves Value null rather than an empty dictionary.
                    if (brListeTransfert.IsSuccess && brListeTransfert.Value != null && brListeTransfert.Value.Count > 0)
                    {
                        brServeurTransfert.Value = new Dictionary<string, CaracteristiquesServeur>();
                        foreach (var serveurTransfert in brListeTransfert.Value)
                        {
                            // A server is kept only if VerifierExistenceServeur, called on
                            // ITransfPSService from ServiceProviderHelper and not from the central
                            // provider, succeeds, and if its name is not already present. For a
                            // list A, B, A with the same NomServeur twice, the dictionary holds A
                            // and B, and the first A is the one kept.
                            if (ServiceProviderHelper<ITransfPSService>.Instance.VerifierExistenceServeur(serveurTransfert).IsSuccess && !brServeurTransfert.Value.ContainsKey(serveurTransfert.NomServeur))
                            {
                                // il faut créer enregistrement de caracteristiqueserveur pour controle existence tempo sur le poste
                                brServeurTransfert.Value.Add(serveurTransfert.NomServeur, new CaracteristiquesServeur { ServeurTransfert = serveurTransfert });
                                // An existing cache entry for the same name is kept rather than
                                // replaced by the list's entry.
                                if (!this._infosServeurParNomServeur.ContainsByTechnicalKey(serveurTransfert.NomServeur))
                                {
                                    this._infosServeurParNomServeur.Add(serveurTransfert.NomServeur, serveurTransfert);
                                }
                            }
                        }
                    }
                }
            }

            return brServeurTransfert;
        }

        /// <summary>
        /// Retourne le service correspondant au fournisseur de service fournit
        /// </summary>
        /// <typeparam name="T">le type de service recherché</typeparam>
        /// <param name="fournisseur">le fournissuer de services</param>
        /// <returns>le service demandé</returns>
        public static BusinessResult<T> ObtenirService<T>(ServiceProvider fournisseur)
        {
            // Only ContractNotExistException and ExternalCommunicationException become errors
            // carrying the exception message; other exceptions propagate to the caller, and a null
            // returned by GetService gives a success with Value null.
            var br = new BusinessResult<T>();
            try
            {
                br.Value = fournisseur.GetService<T>();

            }
            catch (ContractNotExistException ex)
            {
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, ex.Message);
            }
            catch (ExternalCommunicationException ex)
            {
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, ex.Message);
            }

            return br;
        }

        /// <summary>
        /// Retourne le fournisseur de service vers le serveur central
        /// </summary>
        private BusinessResult<ServiceProvider> ObtenirFournisseurServiceServeurCentral()
        {
            // Value is always set from _serviceProviderCentral at the end, so an existing provider
            // is returned without calling the proxy.
            var br = new BusinessResult<ServiceProvider>();
            if (this._serviceProviderCentral == null)
            {
                try
                {
                    var brProvider = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current, VersionServiceDistant);
                    // When the proxy result is null or unsuccessful, no error is added and Value
                    // comes back null, which is why callers test Value as well as IsSuccess.
                    if (brProvider != null && brProvider.IsSuccess)
                    {
                        if (brProvider.Value != null)
                        {
                            this._serviceProviderCentral = brProvider.Value;
                        }
                        else
                        {
                            br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
                        }

                    }
                }
                catch (ExternalCommunicationException ex)
                {
                    // A communication failure while reaching the central server becomes an error
                    // with the exception message, and the provider stays null so that a later call
                    // tries again.
                    br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, ex.Message);
                }
            }

            br.Value = this._serviceProviderCentral;
            return br;
        }

        /// <summary>
        /// obtient le fournisseur si disponible en cache et si l'url est la même
        /// </summary>
        /// <param name="current">contexte</param>
        /// <param name="serveurDeMiseAJour">serveur cible de la mise a jour</param>
        /// <param name="versionServiceDistant">version du service cible</param>
        /// <param name="utiliserAppelExterne">Si true, appel externe utilisé (en v1)</param>
        /// <returns>fournisseur</returns>
        internal ServiceProvider ObtenirServiceProviderSiDejaPresentEnCache(ClientContext current, ServeurTransfert serveurDeMiseAJour, string versionServiceDistant, bool utiliserAppelExterne)
        {
            // Returns the existing central provider only when the requested version and the
            // central server's identity both match the target server; otherwise returns null,
            // telling the caller to create a provider of its own.
            ServiceProvider serviceProvider = null;
            if (this._serviceProviderCentral != null)
            {
                // Versions match when they are equal ignoring case, or when both are null or
                // empty. For example "V1" and "v1" match, null and "" match through the second
                // test, and null and "2" do not.
                if (Lanlavik.StringHelper.EqualsIgnoreCase(this.VersionServiceDistant, versionServiceDistant) || (string.IsNullOrEmpty(versionServiceDistant) && string.IsNullOrEmpty(this.VersionServiceDistant)))
                {
                    BusinessResult<ServeurTransfert> br;
                    // Loading the central characteristics may call the central server on first use
                    // and fill _infosServeurCentral; later calls compare against the cached value,
                    // whichever service version filled it.
                    if (!utiliserAppelExterne)
                    {
                        br = this.ChargeCaracteristiquesServeurCentral();
                    }
                    else
                    {
                        br = this.ChargeCaracteristiquesServeurCentralServiceExterne();
                    }

                    // EtiquetteBdd, LibelleServeur, NomServeur and Url must all be equal ignoring
                    // case under the current culture; one difference, or a failed or empty load,
                    // returns null. serveurDeMiseAJour is dereferenced here and must not be null.
                    if (br.IsSuccess && br.Value != null &&
                        string.Equals(serveurDeMiseAJour.EtiquetteBdd, br.Value.EtiquetteBdd, StringComparison.CurrentCultureIgnoreCase) &&
                        string.Equals(serveurDeMiseAJour.LibelleServeur, br.Value.LibelleServeur, StringComparison.CurrentCultureIgnoreCase) &&
                        string.Equals(serveurDeMiseAJour.NomServeur, br.Value.NomServeur, StringComparison.CurrentCultureIgnoreCase) &&
                        string.Equals(serveurDeMiseAJour.Url, br.Value.Url, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return this._serviceProviderCentral;
                    }
                }
            }
            return serviceProvider;
        }

    }
}
