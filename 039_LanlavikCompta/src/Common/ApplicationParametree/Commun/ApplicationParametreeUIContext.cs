using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <inheritdoc />
    /// <summary>
    /// Singleton représentant le context du logiciel Administration (Gestion ou Agricole)
    /// Le context comptable se référer à l'entité EntreeComptaUIContext
    /// </summary>
    public class ApplicationParametreeUIContext: UIContextBase<ApplicationParametreeUIContext>
    {

        #region attributs  : frozen

        private VuePerimetre   _perimetreActif;
        private VuePerimetre _perimetreDossier;
        private List<VuePerimetre> _listePerimetreAutorise;
        private List<Guid> _listePerimetreIdAutorise;
        private List<Guid> _listeDossierEtalonId;
        private Guid           _versionAdministrationId;
        private Guid           _dossierId;
        private int            _domaineId;
        private string _codeUtilisateur;
        private string _codeDossier;
        private bool _estPlanComptableAgricole;
        private bool _estDossierDeTest;
        private bool _estDossierEtalon;
        private bool _estPosteReseauLanlavik;

        /// <summary>
        /// Booléen indiquant si le contexte applicatif de l'administration comptable a déjà été initialisé une première fois sur ce poste en isolant son initialisation de celle du contexte applicatif de la saisie 
        /// Permet d'isoler les contextes notamment dans les process UI qui s'exécute après l'initialisation du contexte de la saisie 
        ///     Pb fonctionnel : dans l'assistant de création de dossier on passe bien par la saisie (historique) dossier et ensuite on navigue vers les écrans d'administration
        ///     Pb technique car sans isolation les contextes saisie et administration se polluent mutuellement et provoquent dans assistant des erreurs sur les filtres
        /// </summary>
        public static bool EstInitialise { get; private set; }

        #endregion

        #region attributs  : create

        public ApplicationParametreeUIContext()
        {
        }

        /// <summary>
        /// Builds the context for one scope and domain, merging every service failure into br
        /// instead of throwing. The caller must check br.IsSuccess before using the instance, since
        /// a failed call leaves scope lists and the version id unset.
        /// </summary>
        private ApplicationParametreeUIContext(Guid perimetreId, int domaineId, bool estDossierAgricole , bool estDossierDeTest, bool estDossierEtalon, List<Guid> listeDossierEtalonIds, BusinessResult br)
            : this()
        {
            #region Renseigner les perimetres
            BusinessResult<List<VuePerimetre>> brListePerimetre = ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.ObtenirListePerimetreAutorisePourDomaineId(domaineId);
            br.Merge(brListePerimetre);

            if (br.IsSuccess)
            {
                ListePerimetreAutorise = brListePerimetre.Value;
                // First throws if the requested scope id is not among the allowed scopes for the
                // domain, so perimetreId must come from the same domain.
                PerimetreActif = ListePerimetreAutorise.First(p => p.Id.Equals(perimetreId));
                // Drops every allowed scope whose type ranks above the active one. For example,
                // with an active type of 2, scopes of type 3 and more are removed and the active
                // scope itself stays in the list.
                ListePerimetreAutorise.RemoveAll(v => v.TypePerimetre > PerimetreActif.TypePerimetre);
                //renseigner le guid perimetre jusqu'a l'établisement
                ListePerimetreIdAutorise = ListePerimetreAutorise?.Select(p => p.Id).ToList();
            }

            #endregion Renseigner les perimetres

            #region Renseigner le context dossier

            // Copies the file and user codes from the entry context, so that context must already
            // be set for the chosen file.
            CodeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier;
            DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            CodeUtilisateur = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
            #endregion
            DomaineId = domaineId;


            EstDossierDeTest        = estDossierDeTest;
            EstPosteReseauLanlavik    = ApplicationHelper.TryIsEmployeeMachine();
            EstPlanComptableAgricole = estDossierAgricole; 
            EstDossierEtalon = estDossierEtalon;

            //Chargement liste d'Id avec l'Id du dossier en premier index
            ListeDossierEtalonId = listeDossierEtalonIds;

            //Renseigner le perimetre dossier
            if (!Lanlavik.GuidHelper.IsNullOrEmpty(DossierId))
            {
                this._perimetreDossier = new VuePerimetre()
                {
                    Id = DossierId,
                    Libelle = "Perimètre dossier",
                    Suffixe = ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageGeneraux.LibellePerimetreDossier").Trim(),
                    TypePerimetre = EnumPerimetre.CodeDossier
                };
            }

            // Sans périmètre actif ni liste des versions, l'échec reste dans br pour l'appelant.
            if (!br.IsSuccess)
            {
                return;
            }

            //Renseigner la version activé si en charge de la synchro
            BusinessResult<List<VersionParametrage>> brListeVersion =
                ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.ObtenirListeVersionActivePourPerimetre(PerimetreActif.Id);
            br.Merge(brListeVersion);

            if (!br.IsSuccess)
            {
                return;
            }

            VersionParametrage versionActive = brListeVersion.Value.FirstOrDefault(v => v.Statut == EnumStatutVersion.EnCours);

            // When no version is active, the code reuses the header with the "version en cours"
            // label for this scope, or creates a hidden one, and then adds a new active version
            // under it.
            if (versionActive == null)
            {
                // This id is used only when a new header has to be created. Otherwise it is
                // replaced by the id of the existing header.
                Guid enteteId = Guid.NewGuid();
                BusinessResult<EnteteVersionParametrage> brVersionEnCours =
                    ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.ObtenirEnteteVersionParametrageParLibelle(
                        ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageGeneraux.LibelleVersionEnCours"),
                        new List<Guid> {PerimetreActif.Id});
                br.Merge(brVersionEnCours);

                if (br.IsSuccess)
                {
                    if (brVersionEnCours.Value == null)
                    {
                        br.Merge(ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.AjouterEnteteVersionParametrage(
                            new EnteteVersionParametrage
                            {
                                Id = enteteId,
                                Libelle = ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageGeneraux.LibelleVersionEnCours"),
                                Masquer = true,
                                PerimetreId = PerimetreActif.Id
                            }));
                    }
                    else
                    {
                        enteteId = brVersionEnCours.Value.Id;
                    }

                    // Checked again so that the version is not added if creating the header
                    // failed.
                    if (br.IsSuccess)
                    {
                        versionActive = new VersionParametrage
                        {
                            Id = Guid.NewGuid(),
                            EnteteVersionParametrageId = enteteId,
                            PerimetreId = PerimetreActif.Id,
                            Statut = EnumStatutVersion.EnCours
                        };

                        br.Merge(ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.AjouterVersion(versionActive));

                    }
                }
            }
            // VersionAdministrationId stays Guid.Empty unless an active version was found or
            // created without error.
            if (br.IsSuccess && versionActive != null)
            {
                VersionAdministrationId = versionActive.Id;
            }
        }

        #endregion

        #region proprietes

        /// <summary>
        /// Retourne le périmetre actif (égal au périmetre dossier lors d'un synhcronisation non vers périmetre, le périmetre de synchro si la synchro posit en mode mise en commun )
        /// </summary>
        public VuePerimetre PerimetreActif {
            get { 
                return _perimetreActif; 
            }
            // CheckIsNotFrozen makes any change after the context is frozen fail. The list
            // properties below skip this check.
            private set {
                if (!ReferenceEquals(value, _perimetreActif))
                {
                    CheckIsNotFrozen();
                    _perimetreActif = value;
                    RaisePropertyChanged("PerimetreActif");
                }
            }
        }
        
        /// <summary>
        /// Retourn le périmetre du dossier
        /// </summary>
        public VuePerimetre PerimetreDossier
        {
            get {
                return this._perimetreDossier; 
            }
            private set {
                if (!ReferenceEquals(value, _perimetreDossier))
                {
                    this.CheckIsNotFrozen();
                    this._perimetreDossier = value;
                    this.RaisePropertyChanged("PerimetreDossier");
                }
            }
        }

        /// <summary>
        /// Retourne la liste des périmetre autorisé à actualisé du périmetre actif (permet de recalculer la liste déroulante des périmetres)
        /// La liste ne contient pas de périmetre plus loin dans la chaîne du perimetre dossier suivant.
        /// Pour les dossiers autre qu'agricole la liste sera vide, l'utilisateur ne pourra se synchroniser ailleur qu'au niveau dossier 
        /// Si on met es périmetre de synchro une copie du perimetre actif sera proposé même s'il correspond au périmmetre dossier
        /// </summary>
        public List<VuePerimetre> ListePerimetreAutorise
        {
            get { 
                return _listePerimetreAutorise; 
            }
            private set
            {
                if (!ReferenceEquals(value, _listePerimetreAutorise))
                {
                    _listePerimetreAutorise = value;
                    RaisePropertyChanged("ListePerimetreAutorise");
                }
            }
        }
        
        /// <summary>
        /// Retourne sous forme de guid la liste des périmètres autorisée à actualiser
        /// </summary>
        public List<Guid> ListePerimetreIdAutorise
        {
            get { 
                return _listePerimetreIdAutorise; 
            }
            private set
            {
                if (!ReferenceEquals(value, _listePerimetreIdAutorise))
                {
                    _listePerimetreIdAutorise = value;
                    RaisePropertyChanged("ListePerimetreIdAutorise");
                }
            }
        }
        /// <summary>
        ///  Retourne sous forme de guid la liste des DossierEtalon
        /// </summary>
        public List<Guid> ListeDossierEtalonId
        {
            get { 
                return _listeDossierEtalonId; 
            }
            private set
            {
                if (!ReferenceEquals(value, _listeDossierEtalonId))
                {
                    _listeDossierEtalonId = value;
                    RaisePropertyChanged("ListeDossierEtalonId");
                }
            }
        }

        /// <summary>
        /// Retourne l'id du périmetre actif
        /// </summary>
        public Guid PerimetreIdActif {
            get {
                // Returns Guid.Empty until a scope has been assigned.
                if (PerimetreActif == null) return Guid.Empty;
                return PerimetreActif.Id;
            }
        }

        /// <summary>
        /// Retourne le Guid de la version d'administration cad en charge de la synhcronisation dans le périmetre passé dans la propriété PerimtreActif
        /// </summary>
        public Guid VersionAdministrationId
        {
            get {
                return _versionAdministrationId; 
            }
            set {
                if (!GuidHelper.IsEqual(value, _versionAdministrationId))
                {
                    _versionAdministrationId = value;
                    RaisePropertyChanged("VersionAdministrationId");
                }
            }
        }
        
        /// <summary>
        /// Retourne le guid du Dossier sur lequel travaille au moment de la selection d'etape le Comptable Saisie
        /// </summary>
        public Guid DossierId
        {
            get {
                return _dossierId; 
            }
            set {
                if (!GuidHelper.IsEqual(value, _dossierId))
                {
                    _dossierId = value;
                    RaisePropertyChanged("DossierId");
                }
            }
        }
        
        /// <summary>
        /// Retourne le guid du Domaine connecté
        /// </summary>
        public int DomaineId
        {
            get {
                return _domaineId; 
            }
            set
            {
                if (value != _domaineId)
                {
                    _domaineId = value;
                    RaisePropertyChanged("DomaineId");
                }
            }
        }

        /// <summary>
        /// Retourne le Code de l'utilisateur connecté
        /// </summary>
        public string CodeUtilisateur
        {
            get {
                return _codeUtilisateur; 
            }
            set
            {
                if (!string.Equals(value, _codeUtilisateur))
                {
                    _codeUtilisateur = value;
                    RaisePropertyChanged("CodeUtilisateur");
                }
            }
        }
        
        /// <summary>
        /// Retourne le code du Dossier sur lequel travaille au moment de la selection d'etape le Comptable Saisie
        /// </summary>
        public string CodeDossier
        {
            get
            {
                return _codeDossier; 
            }
            set
            {
                if (!string.Equals(value, _codeDossier))
                {
                    _codeDossier = value;
                    RaisePropertyChanged("CodeDossier");
                }
            }
        }
        
        /// <summary>
        /// Retourne vrai si le dossier séléctionné est un dossier agricole
        /// </summary>
        public bool EstPlanComptableAgricole
        {
            get
            {
                return _estPlanComptableAgricole;
            }
            set
            {
                if (value != _estPlanComptableAgricole)
                {
                    _estPlanComptableAgricole = value;
                    RaisePropertyChanged("EstPlanComptableAgricole");
                }
            }
        }
        /// <summary>
        /// Retourne vrai si le dossier séléctionné est de test
        /// </summary>
        public bool EstDossierDeTest
        {
            get
            {
                return _estDossierDeTest;
            }
            private set
            {
                if (value != _estDossierDeTest)
                {
                    _estDossierDeTest = value;
                    RaisePropertyChanged("EstDossierDeTest");
                }
            }
        }
        /// <summary>
        /// Retourne vrai si le dossier séléctionné est un étalon
        /// </summary>
        public bool EstDossierEtalon
        {
            get
            {
                return this._estDossierEtalon; 
            }
            private set
            {
                if (value != _estDossierEtalon)
                {
                    this._estDossierEtalon = value;
                    this.RaisePropertyChanged("EstDossierEtalon");
                }
            }
        }
        /// <summary>
        /// Retourne si le poste de Travail est un poste réseau Lanlavik
        /// </summary>
        public bool EstPosteReseauLanlavik
        {
            get
            {
                return _estPosteReseauLanlavik;
            }
            private set
            {
                if (value != _estPosteReseauLanlavik)
                {
                    _estPosteReseauLanlavik = value;
                    RaisePropertyChanged("EstPosteReseauLanlavik");
                }
            }
        }

        /// <summary>
        /// Assignation de la source vers this
        /// </summary>
        protected override void Assign(ApplicationParametreeUIContext source)
        {
            // A null source leaves this context unchanged and EstInitialise untouched.
            if (source != null)
            {
                PerimetreActif = source.PerimetreActif;
                ListePerimetreAutorise = source.ListePerimetreAutorise;
                ListePerimetreIdAutorise = source.ListePerimetreIdAutorise;
                VersionAdministrationId = source.VersionAdministrationId;
                PerimetreDossier = source.PerimetreDossier;
                EstInitialise = true;
                DossierId = source.DossierId;
                CodeDossier = source.CodeDossier;
                DomaineId = source.DomaineId;
                CodeUtilisateur = source.CodeUtilisateur;
                EstPlanComptableAgricole = source.EstPlanComptableAgricole;
                EstDossierDeTest = source.EstDossierDeTest;
                EstPosteReseauLanlavik = source.EstPosteReseauLanlavik;
                EstDossierEtalon = source.EstDossierEtalon;
                ListeDossierEtalonId = source.ListeDossierEtalonId;

            }
        }
        #endregion proprietes

        /// <summary>
        /// Réinitialise le <see cref="ApplicationParametreeUIContext"/> pour forcer sa loading à la prochaine première utilisation.
        /// </summary>
        public static void ReinitialiserContext()
        {
            // Only clears the flag, so the next CheckContext rebuilds the context. The current
            // values stay in place until then.
            EstInitialise = false;
        }

        /// <summary>
        /// On vérifie si le context à été initialisé et si il a bien été initialisé pour le dossier demandé.
        /// </summary>
        public static bool CheckContext()
        {
            // Rebuilds the context when it was never initialised or when it was built for a
            // different company than the one in the entry context.
            if (EstInitialise == false || !GuidHelper.IsEqual(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.DossierId,
                    UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise))
            { 
                BusinessResult<bool> br = InitialisationContexteAutomatique();

                // A true value means AffecterContext swapped the context in. Any other result,
                // including success with no scope found, shows the errors and returns false.
                if (br.IsSuccess && br.Value) //hack pour sortir d'ici si on a pas trouvé tout de suite un périmètre
                    return EstInitialise;
                
                UIBusinessResultHelper.ShowViolations(br, false);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Affecte le perimetre actif si possible du contexte Administration.
        /// </summary>
        public static BusinessResult<bool> AffecterContext(Guid perimetreId)
        {
            // Value stays false unless the new context is built and accepted by TryChange.
            BusinessResult<bool> br = new BusinessResult<bool>();

            BusinessResult<Entreprise> brEntreprise = ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IEntrepriseService>.Instance.LireEntreprise(EntreeComptaUIContext.DefaultContext.IdEntreprise);
            br.Merge(brEntreprise);

            if (br.IsSuccess)
            {
                // A missing company, description or accounting information counts as neither a
                // test file nor an agricultural file.
                bool estDossierDeTest = brEntreprise.Value?.Description?.InformationsComptables?.EstDossierDeTest ?? false;
                bool estDossierAgricole = brEntreprise.Value?.Description?.InformationsComptables?.TypeDossierId == Lanlavik.CFGIP.General.Parametres.Tiers.TypeDossier.Agricole;

                #region Renseigner les context Etalons
                var listeDossierEtalonIds = new List<Guid>();
                bool estDossierEtalon = false;
                // En cas de création de dossier le dossierId reste vide.

                if (!GuidHelper.IsNullOrEmpty(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId))
                {
                    ObjectContext objectProvider = new ObjectContext(null);
                    BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> brDossier = objectProvider.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                    br.Merge(brDossier);
                    if (br.IsSuccess && brDossier.Value != null)
                    {
                        estDossierEtalon = brDossier.Value.EstEtalon;
                        // Keeps only the valid reference-file links with the sync-only role, and
                        // casts each linked id to Guid.
                        listeDossierEtalonIds = DossierEtalonRules.DonnerListeLienDossierEtalonValide(
                                brDossier.Value.ListeLienDossierEtalon, RoleEtalon.EtalonSyncPositUniquement)
                            .Select(l => (Guid) l.DossierEtalonId).ToList();
                    }
                }
                #endregion

                // The constructor merges its own failures into br, which is checked just below
                // before the context is changed.
                var managerCicle = new ApplicationParametreeUIContext(perimetreId, ClientContext.Current.DomainId, estDossierAgricole, estDossierDeTest, estDossierEtalon , listeDossierEtalonIds, br);

                //On tente de changer le contexte uniquement si pas de problème
                if (br.IsSuccess && TryChange(managerCicle))
                {
                    br.Value = true;
                }
            }
            return br;
        }

        /// <summary>
        /// Détermine le périmetre à utiliser en début d'écran de parame SI elle n'est pas déjà définit, ex un PCG n'a pas besoin de valeur
        /// </summary>
        private static BusinessResult<bool> InitialisationContexteAutomatique()
        {
            BusinessResult<bool> br = new BusinessResult<bool>();
            int? domaineId = null;
            // When the context was already initialised, the domain is taken from the current
            // active scope rather than from the client context. That scope must not be null here.
            if (EstInitialise) //Reset faux  dans certains cas(boucle pcg/ecr). On prend le dernier domaine sélectionné.
            {
                domaineId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreActif.DomaineId;
            }
            else
            {
                domaineId = ClientContext.Current.DomainId;
            }

            BusinessResult<Guid?> brPerimetreIdPourDomaine = ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.ObtenirPerimetreIdPourDomaineId(domaineId.Value);
            br.Merge(brPerimetreIdPourDomaine);

            if (br.IsSuccess)
            {
                // When no scope exists for the domain, the method returns success with Value false
                // and no error.
                if (!GuidHelper.IsNullOrEmpty(brPerimetreIdPourDomaine.Value))
                {
                    br.MergeAll(AffecterContext(brPerimetreIdPourDomaine.Value.Value));
                }
            }
            return br;
        }

        /// <summary>
        /// Retourne la liste des ID renseigné par ordre de dossier puis par etalon
        /// </summary>
        public List<Guid> ObtenirListeOrdonneeDossierEtEtalonId()
        {
            return GeneralesRules.ConcatenerItemPuisListeItem(DossierId, ListeDossierEtalonId);
        }
    }

    /// <summary>
    /// Classe de base utilisée pour les dataprovider d'éléments versionnés et PlanComptable.
    /// </summary>
    public abstract class ElementVersionneDataProvider<T, TKey> : DictionaryDataProvider<T, TKey, Guid?> where T : class
    {
    }
}
