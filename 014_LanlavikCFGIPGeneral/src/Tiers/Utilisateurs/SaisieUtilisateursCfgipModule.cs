/*
 * Drives a grid for editing application users, from loading through saving, with subclasses
 * choosing the application, the load and save depth and several hooks. Loading runs through
 * Manager_LoadExecuted and ChargerListeEntites: users come from IUtilisateursService, and each one
 * is wrapped in a UtilisateurVisuel whose role grid is built from two lazily cached lists, the
 * possible roles and the company tree. Saving runs through Manager_SaveExecuted and Sauver, which
 * share one BusinessResult, so each later step runs only while it still reports success. Handlers
 * on shared view events reject duplicate logins, fill in new users and ask whether to save pending
 * edits when the tab changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Interop.Droits;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateursCfgip;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.Progiciel.Domain;
using Lanlavik.Progiciel.ServiceModel;
using RightType = Lanlavik.Rights.RightType;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    /// <summary>
    /// Module de saisie des Utilisateurs.
    /// </summary>
    public abstract class SaisieUtilisateursCfgipModule<TEntity, TEntityView> : UIListModule<TEntity, TEntityView>
        where TEntity : class, ISaisieUtilisateurVisuel, new()
        where TEntityView : ViewBase<TEntity>
    {
        /// <summary>
        /// Property descriptor that the EstAccessibleColConsultationRightType setter writes
        /// through.
        /// </summary>
        public static readonly ViewValueProperty<Utilisateur, UtilisateurView, RightType> EstAccessibleColConsultationRightTypeProperty
            = new ViewValueProperty<Utilisateur, UtilisateurView, RightType>("EstAccessibleColConsultationRightType ");

        /// <summary>
        /// Backing descriptor for VisibiliteChampRecherche, with Collapsed as its default, so the
        /// search field starts hidden until a binding sets it.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<TEntity>>.ViewValueProperty<SaisieUtilisateursCfgipModule<TEntity, TEntityView>, Visibility> VisibiliteChampRechercheProperty
            = new ViewBase<ListOfEntities<TEntity>>.ViewValueProperty<SaisieUtilisateursCfgipModule<TEntity, TEntityView>, Visibility>("VisibiliteChampRecherche", Visibility.Collapsed);

        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieUtilisateursCfgipModule{TEntity, TEntityView }"/>
        /// </summary>
        public SaisieUtilisateursCfgipModule()
        {
            // Load and save requests from the manager end up in the two handlers below, which hold
            // the real loading and saving logic.
            Manager.LoadExecuted += Manager_LoadExecuted;
            Manager.SaveExecuted += Manager_SaveExecuted;
                        
            // These three are static members reached through their types, so they are shared
            // events; each module instance that is constructed adds its own handler to them.
            UtilisateurVisuelView.UtilisateurVisuelViewInstance.SetDefaultValues += UtilisateurVisuelViewInstance_SetDefaultValues;
            
            // Every change to a login, in any view of that type, is checked against the logins
            // already in this module's list.
            SaisieUtilisateursCfgip.IdentificationUtilisateurView.LoginProperty.Changing += LoginProperty_Changing;
            UtilisateurVisuelView.OngletCourantProperty.Changing += OngletCourantProperty_Changing;
                               
        }
        #endregion
        
        #region Properties
        /// <summary>
        /// Donne l'identifiant de l'application associée au service.
        /// </summary>
        public abstract CFGIP.Common.Application ApplicationId { get; }
        /// <summary>
        /// Gets or sets the visibilite champ recherche.
        /// </summary>
        /// <value>La visibilité du champ de recherche dans la grille.</value>
        /// <remarks>A mettre à jour DANS LE XAML via PushBinding..</remarks>
        public Visibility VisibiliteChampRecherche
        {
            // Reads the value held through VisibiliteChampRechercheProperty, which is Collapsed
            // unless something has set it.
            get
            {
                return GetValue(VisibiliteChampRechercheProperty);
            }
            set
            {
                // Writes through the descriptor so that bindings on the property are notified.
                SetValue(VisibiliteChampRechercheProperty, value);
            }
        }

        /// <summary>
        /// Data-pvodier pour la liste des droits.
        /// </summary>
        public DroitsDataProvider DroitsDataProvider
        {
            // Resolves the rights data provider from its default description; the role list and
            // the tab rights below query it.
            get { return InstanceFor(DroitsDataProvider.DefaultDescription); }
        }

        /// <summary>
        /// Gets or sets the liste des roles possibles.
        /// </summary>
        /// <value>La liste des rôles possibles.</value>
        public List<Lanlavik.CFGIP.General.Parametres.Droits.Role> ListeRolesPossibles
        {
            // The list is read from the service on the first access and then served from
            // _listeRolesPossibles.
            get
            {
                if (_listeRolesPossibles == null)
                {
                    BusinessResult br;
                    // Only the roles of the current ApplicationId are requested.
                    IEnumerable<Lanlavik.CFGIP.General.Parametres.Droits.Role> listePossible = DroitsDataProvider.LireListeRoles(ApplicationId, out br);
                    // The service result is raised before the list is used.
                    ThrowBusinessResult(br);
                    // If the service returns null, the cache stays null and the next read calls
                    // the service again.
                    if (listePossible != null)
                    {
                        _listeRolesPossibles = listePossible.ToList();
                        // Sorts by Libelle, ignoring case and using the current UI culture, so the
                        // role columns appear in alphabetical order for the user's language.
                        _listeRolesPossibles.Sort((a, b) => String.Compare(a.Libelle, b.Libelle, true, System.Globalization.CultureInfo.CurrentUICulture));
                    }
                }
                return _listeRolesPossibles;
            }
        }

        /// <summary>
        /// Gets or sets the arbre entreprises possibles.
        /// </summary>
        /// <value>L'arbre des entreprises possibles.</value>
        public List<PresentationEntrepriseEtablissementSimple> ArbreEntreprisesPossibles
        {
            // Loaded on the first read through ChargerEntreprisesEtablissements and then cached in
            // _arbreEntreprisesPossibles.
            get
            {
                if (_arbreEntreprisesPossibles == null)
                {
                    BusinessResult<List<PresentationEntrepriseEtablissementSimple>> result = ChargerEntreprisesEtablissements();
                    CheckBusinessResult(result);
                    // When the result carries no value, nothing is cached and every later read
                    // runs the load again; callers test this property for null before they use it.
                    if (result.Value != null)
                    {
                        _arbreEntreprisesPossibles = result.Value;
                    }
                }
                return _arbreEntreprisesPossibles;
            }
        }
        /// <summary>
        /// The four application names are virtual so that a subclass can change the text used in
        /// the column labels below.
        /// </summary>
        public virtual string NomApplicationTortaLia { get { return "TortaLia"; } }
        public virtual string NomApplicationCalreLix { get { return "CalreLix"; } }
        public virtual string NomApplicationBellatroFact { get { return "BellatroFact"; } }
        public virtual string NomApplicationBellatroPaye { get { return "BellatroPaye"; } }
        /// <summary>
        /// Column label built from the shared resource text, a space and the application name; for
        /// a resource text "T" the result is "T " followed by the name.
        /// </summary>
        public string LibelleEstUtilisateurTortaLia
        {
            get { return ApplicationResources.Instance.GetString("CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateurs.ColonneEstUtilisateur") + " " + NomApplicationTortaLia; }
        }

        public string LibelleEstUtilisateurCalreLix
        {
            get { return ApplicationResources.Instance.GetString("CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateurs.ColonneEstUtilisateur") + " " + NomApplicationCalreLix; }
        }

        public string LibelleEstUtilisateurBellatroFact
        {
            get { return ApplicationResources.Instance.GetString("CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateurs.ColonneEstUtilisateur") + " " + NomApplicationBellatroFact; }
        }

        public string LibelleEstUtilisateurBellatroPaye
        {
            get { return ApplicationResources.Instance.GetString("CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateurs.ColonneEstUtilisateur") + " " + NomApplicationBellatroPaye; }
        }

        /// <summary>
        /// Dit si l'onglet Entreprises Collaborateurs est  visible.
        /// </summary>
        public virtual bool GererCollaborateurs
        {
            // Defaults to true; the value is passed to the user load and chooses which save call
            // Sauver uses.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Defaults to false; the value is copied onto each user visual when it is loaded or
        /// created.
        /// </summary>
        protected virtual bool EstGestionMotDePasseFort
        {
            get { return false; }
        }
        #endregion
        #region Initialisation

        /// <summary>
        /// Lorsque la vue est OnInitialized on charge les données.
        /// </summary>
        public override void OnInitialized()
        {
            // The base initialization runs first, so CurrentItems exists before sort descriptions
            // are added to it.
            base.OnInitialized();

            // Builds the dotted path from the view property names, giving
            // "UtilisateurVisuel.<user>.<identification>", so renamed properties do not break the
            // sort.
            string nomChampMetier = "UtilisateurVisuel." + UtilisateurVisuelView.UtilisateurProperty.Name + "." + UtilisateurView.IdentificationProperty.Name;
            // The primary sort is by login in ascending order.
            CurrentItems.SortDescriptions.Add(new SortDescription
            {
                PropertyName = nomChampMetier + "." + IdentificationUtilisateurView.LoginProperty.Name,
                Direction = ListSortDirection.Ascending
            });
            // The secondary sort is by name, which only orders users that share a login.
            CurrentItems.SortDescriptions.Add(new SortDescription
            {
                PropertyName = nomChampMetier + "." + IdentificationUtilisateurView.NomProperty.Name,
                Direction = ListSortDirection.Ascending
            });
            // Asks the manager for its default load; the LoadExecuted handler subscribed in the
            // constructor is what fills the list.
            Manager.LoadExecutedDefault(this);
        }

        /// <summary>
        /// Mise à jour du visuel d'un objet utilisateur.
        /// </summary>
        public void InitialisationVisuelUtilisateur(ContenuUtilisateur niveauChargement, Utilisateur utilisateur, UtilisateurVisuel utilisateurVisuel)
        {
            //Cas ou les roles sont chargés, on les traite (bool checks)
            if ((niveauChargement & ContenuUtilisateur.Roles) == ContenuUtilisateur.Roles && ArbreEntreprisesPossibles != null)
            {
                // Adds one row per company in the tree, whose roles are read from the user's
                // company-specific roles or, failing those, from the user's general roles.
                utilisateurVisuel.ListeEntreprisesRoles.AddRange(LectureListeRolesEntreprises(utilisateur, ArbreEntreprisesPossibles, false));
                //Cas ou les établissements sont chargés, on les traite aussi.
                if ((niveauChargement & ContenuUtilisateur.RolesEtablissement) == ContenuUtilisateur.RolesEtablissement)
                {
                    //Contient la liste de rôles des établissements
                    foreach (EntrepriseEtablissementRolesVisuel entreprise in utilisateurVisuel.ListeEntreprisesRoles)
                    {
                        // Each company row is matched back to the tree by Id to reach its
                        // establishments; a row with no match gets no establishment rows.
                        PresentationEntrepriseEtablissementSimple entrepriseSelect = ArbreEntreprisesPossibles.FirstOrDefault(entr => entr.Id == entreprise.Id);
                        if (entrepriseSelect != null)
                        {
                            // Passing true makes LectureListeRolesEntreprises look up roles in
                            // RolesEtablissement rather than RolesEntreprise.
                            entreprise.ListeEtablissementRoles.AddRange(LectureListeRolesEntreprises(utilisateur, entrepriseSelect.Etablissements, true));
                        }
                    }
                }
            }
            //On met à jour la visibilité des propriétés des onglets
            utilisateurVisuel.EstGestionMotDePasseFort = EstGestionMotDePasseFort;
        }

        /// <summary>
        /// Charger la liste des utilisateurs.
        /// </summary>
        /// <param name="br">Résultat.</param>
        /// <returns>Liste des utilisateurs.</returns>
        protected IList<TEntity> ChargerListeEntites(BusinessResult br)
        {
            //On charge la liste des services
            IList<TEntity> retour = new List<TEntity>();
            // The shared br collects the service result, so a load failure is visible to the
            // caller after this call.
            List<Utilisateur> listeUtilisateur = ChargerListeUtilisateurs(br);
            // On failure the method returns an empty list and skips the completion hook.
            if (br.IsSuccess)
            {
                // Each loaded user gets its own visual, filled at the NiveauChargementInitial
                // depth before it is wrapped in a TEntity.
                foreach (Utilisateur utilisateur in listeUtilisateur)
                {
                    UtilisateurVisuel visuelUtilisateur = new UtilisateurVisuel { Utilisateur = utilisateur };
                    //On met à jour le visuel avec les droits à chargé.
                    InitialisationVisuelUtilisateur(NiveauChargementInitial, utilisateur, visuelUtilisateur);

                    //On créer l'instance TEntity avec son visuelUtilisateur lui étant associer.
                    TEntity ent = new TEntity { UtilisateurVisuel = visuelUtilisateur };
                    // The entities keep the service order; on screen, the sort set in
                    // OnInitialized orders them.
                    retour.Add(ent);
                }
                // Hook for subclasses to add data to the built entities, reporting any problem
                // through the same br.
                ChargerComplements(retour, br);
            }
            return retour;
        }

        /// <summary>
        /// Crée la liste des entreprises sous forme de visuels.
        /// </summary>
        /// <param name="utilisateur"> L'utilisateur dont on veut lire les rôles.</param>
        /// <param name="listeEntree">
        /// La liste contenant les entreprises à lire: contient les établissements de la première liste.
        /// </param>
        /// <param name="estEtablissement">Si vrai on lit une liste d'établissements sinon les entreprises.</param>
        /// <returns>La liste de Entreprise-Rôles avec des id correspondant à des rôles de l'utilisateur passé en entrée.</returns>
        private List<EntrepriseEtablissementRolesVisuel> LectureListeRolesEntreprises(Utilisateur utilisateur, List<PresentationEntrepriseEtablissementSimple> listeEntree, bool estEtablissement)
        {
            // Builds one visual row for each entry of listeEntree, each row holding one role cell
            // per possible role.
            List<EntrepriseEtablissementRolesVisuel> retour = new List<EntrepriseEtablissementRolesVisuel>();

            //Contient la liste de rôles des Entreprises
            foreach (PresentationEntrepriseEtablissementSimple entreprise in listeEntree)
            {
                // Null means the user has no specific roles for this company or establishment,
                // which makes the general roles apply.
                RoleEntreprise entrepriseRole = null;
                // For companies the match is made in RolesEntreprise on EntrepriseTiersId.
                if (!estEtablissement)
                {
                    //On cherche la correspondance (RoleEntreprise sur l'id de l'entreprise).
                    entrepriseRole = utilisateur.RolesEntreprise.FirstOrDefault(el => el.EntrepriseTiersId == entreprise.Id);
                }
                else
                {
                    // The establishment list is created here when missing, which changes the user
                    // object so that later lookups and saves see an empty list rather than null.
                    if (utilisateur.RolesEtablissement == null)
                    {
                        utilisateur.RolesEtablissement = new List<RoleEntreprise>();
                    }
                    // For establishments the match is made in RolesEtablissement, on the same
                    // EntrepriseTiersId key.
                    entrepriseRole = utilisateur.RolesEtablissement.FirstOrDefault(el => el.EntrepriseTiersId == entreprise.Id);
                }

                //On prépare le visuel pour la grille et on affecte les informations de l'entreprise (Id,Dénomination).
                EntrepriseEtablissementRolesVisuel entrepriseRoleVisuel = new EntrepriseEtablissementRolesVisuel { Id = entreprise.Id, Denomination = DeterminerNomVisuelEntreprise(entreprise) };

                // Counts the role cells set active on this row; it decides the tri-state EstActif
                // below.
                int nbRolesActifs = 0;
                //On construit la liste de rôle en respectant la liste des rôles de l'utilisateur.
                //Si la FT n'a pas de rôle on doit les afficher égalemnet
                if (!estEtablissement)
                {
                    // Only company rows get a child list, which InitialisationVisuelUtilisateur
                    // then fills with establishment rows.
                    entrepriseRoleVisuel.ListeEtablissementRoles = new List<EntrepriseEtablissementRolesVisuel>();
                }
                // Every possible role gets a cell, even when inactive, so all rows have the same
                // columns.
                foreach (Lanlavik.CFGIP.General.Parametres.Droits.Role role in ListeRolesPossibles)
                {
                    RoleEntrepriseEtablissementVisuel roleEntreprise = new RoleEntrepriseEtablissementVisuel();
                    roleEntreprise.Id = role.Id;
                    roleEntreprise.Libelle = role.Libelle;

                    // With no specific entry, a role is active when it is one of the user's
                    // general roles.
                    if (entrepriseRole == null)
                    {
                        // Compares role Guids; the user's Roles must not be null here.
                        if (utilisateur.Roles.Any(r => r == role.Id))
                        {
                            roleEntreprise.EstActif = true;
                            nbRolesActifs++;
                        }
                        else
                        {
                            roleEntreprise.EstActif = false;
                        }
                    }
                    else
                    {
                        // With a specific entry, only that entry's roles count, and the user's
                        // general roles are ignored.
                        if (entrepriseRole.Roles.Any(r => r == role.Id))
                        {
                            roleEntreprise.EstActif = true;
                            nbRolesActifs++;
                        }
                        else
                        {
                            roleEntreprise.EstActif = false;
                        }
                    }
                    // Cells are added in the order of ListeRolesPossibles, which is sorted by
                    // label.
                    entrepriseRoleVisuel.ListeRoles.Add(roleEntreprise);
                }
                // Three states: true when the active count equals the number of the user's general
                // roles, false when it is zero, otherwise null for a partial state. Example: a
                // user with 3 general roles, whose company entry activates 2 of them, gives a
                // count of 2, which is neither 3 nor 0, so the row shows null. A user with no
                // roles gives a count of 0 that equals the total, so the first test wins and the
                // row shows true.
                entrepriseRoleVisuel.EstActif = (nbRolesActifs == utilisateur.Roles.Count) ? true : (nbRolesActifs == 0) ? false : (bool?)null;

                retour.Add(entrepriseRoleVisuel);
            }


            // The rows follow the order of listeEntree.
            return retour;
        }

        /// <summary>
        /// Determine le visuel pour une entreprise.
        /// </summary>
        private string DeterminerNomVisuelEntreprise(PresentationEntrepriseEtablissementSimple entreprise)
        {
            // Example: Code "E1" with an empty Denomination and NomCommercial "Nord" gives "E1
            // Nord"; a non-empty Denomination "Sud" gives "E1 Sud".
            if (entreprise.Denomination.IsNullOrEmpty())
            {
                return entreprise.Code + " " + entreprise.NomCommercial;
            }
            return entreprise.Code + " " + entreprise.Denomination; 
        }

        /// <summary>
        /// Flags that set which user parts are read; the role flags tested in this class decide
        /// whether role grids are built and whether company or establishment data is loaded.
        /// </summary>
        protected virtual ContenuUtilisateur ContenuUtilisateurPourChargement
        {
            get { return ContenuUtilisateur.Tout; }
        }

        /// <summary>
        /// Permet de définir le niveau de chargement du visuel utilisateur
        /// </summary>
        protected virtual ContenuUtilisateur NiveauChargementInitial
        {
            // Defaults to the load content; a subclass can override it to make the first grid load
            // lighter than the full load.
            get { return ContenuUtilisateurPourChargement; }
        }

        /// <summary>
        /// Reads the users of ApplicationId at the initial depth, including collaborators when
        /// GererCollaborateurs is true, and merges the service result into the caller's br.
        /// </summary>
        private List<Utilisateur> ChargerListeUtilisateurs(BusinessResult br)
        {
            List<Utilisateur> retour;
            BusinessResult brChargement;
            retour = ServiceProviderHelper<IUtilisateursService>.Instance.LireListeUtilisateurs(ApplicationId, NiveauChargementInitial, out brChargement, GererCollaborateurs);
            br.Merge(brChargement);
            return retour;
        }

        /// <summary>
        /// Empty by default; it is called only after a successful load.
        /// </summary>
        protected virtual void ChargerComplements(IList<TEntity> listeUtilisateurs, BusinessResult br)
        {

        }
        #endregion

        #region chagement à la demande des entreprises/établissements/roles 
        /// <summary>
        /// Charge la liste des entreprises ou la liste des étabilissements et leurs rôles.
        /// </summary>
        /// <remarks>Si la veriable ContenuUtilisateurPourChargement est inférieure à Roles on ne charge rien
        /// les traitements derrière doivent tenir compte de cette condition.</remarks>
        /// <returns>Un BusinessResult type List PresentationEntrepriseEtablissementSimple.</returns>
        protected BusinessResult<List<PresentationEntrepriseEtablissementSimple>> ChargerEntreprisesEtablissements()
        {
            // When the role tab is collapsed, the method returns this fresh result and makes no
            // service call, so with the base Collapsed visibility no company tree is loaded.
            BusinessResult<List<PresentationEntrepriseEtablissementSimple>> retour = new BusinessResult<List<PresentationEntrepriseEtablissementSimple>>();
            //On charge la colonne roles
            //Cas du l'affichage des entreprises
            //cas si l'onglet roles est affiché et que avec l'affectation des rôles on doit charger les établissements
            if (VisibiliteOngletAffectationRolesUtilisateurRolesEntreprise != Visibility.Collapsed)
            {
                // Establishments are loaded only when the load content holds every bit of
                // RolesEtablissement; otherwise the tree holds companies alone.
                if ((ContenuUtilisateurPourChargement & ContenuUtilisateur.RolesEtablissement) != ContenuUtilisateur.RolesEtablissement)
                {
                    retour = ServiceProviderHelper<IUtilisateursService>.Instance.LireListeEntreprisesSimples(ApplicationId);
                }
                else
                {
                    retour = ServiceProviderHelper<IUtilisateursService>.Instance.LireListeEntreprisesEtablissementsSimples(ApplicationId);
                }
                // The service result is checked here, before ArbreEntreprisesPossibles checks it
                // again.
                CheckBusinessResult(retour);
            }
            return retour;
        }

        #endregion

        #region Sauvegarde
        /// <summary>
        /// Flags passed to both save service calls to say which user parts are written.
        /// </summary>
        protected virtual ContenuUtilisateur ContenuUtilisateurPourSauvegarde
        {
            get { return ContenuUtilisateur.Tout; }
        }

        /// <summary>
        /// Defaults to true; when true, Sauver wraps the save between setting and removing a panne
        /// and also runs the table synchronisation.
        /// </summary>
        protected virtual bool EstSynchroCollaActive
        {
            get { return true; }
        }
               
        /// <summary>
        /// Sauvegarder les utilisateurs et les roles.
        /// </summary>
        protected void Sauver(BusinessResult br)
        {
            // The subclass check runs first; any error it adds stops the whole save.
            VerifierAvantSauvegarde(br);
            if (br.IsSuccess)
            {
                // The panne is set before anything is written, so it is in place for the whole
                // save and synchronisation.
                if (EstSynchroCollaActive)
                {
                    //poser panne avec flag systemchekc sur P_CFGIP
                    BusinessResult brPanne;
                    PoserPanne(out brPanne);
                    br.Merge(brPanne);
                }
                // Every later block tests br again, so the first failure skips all the steps that
                // follow.
                if (br.IsSuccess)
                {
                    // Added, modified and deleted entities are reduced to their Utilisateur
                    // objects; entities without a visual are left out.
                    List<Utilisateur> listeUserAjout = ExtraireListeUtilisateurs(AddedEntities);
                    List<Utilisateur> listeUserModif = ExtraireListeUtilisateurs(ModifiedEntities);
                    List<Utilisateur> listeUserSuppression = ExtraireListeUtilisateurs(DeletedEntities);

                    // On crée le dictionnaire qui va stocker les nouveaux carnets aux utilisateurs créés en masse
                    Dictionary<Guid, String> dicoCarnetNouveauxUsers = new Dictionary<Guid, string>();
                    BusinessResult brSauvegardeListeUser;
                    // With collaborators, deleted users are sent as full objects; otherwise only
                    // their Ids are sent.
                    if (GererCollaborateurs)
                    {
                        brSauvegardeListeUser = ServiceProviderHelper<IUtilisateursService>.Instance.EnregistrerUtilisateurAvecCollaborateur(listeUserAjout, listeUserModif, listeUserSuppression, ContenuUtilisateurPourSauvegarde, ApplicationId);
                    }
                    else
                    {
                        ServiceProviderHelper<IUtilisateursService>.Instance.EnregistrerListeUtilisateurs(listeUserAjout, listeUserModif, listeUserSuppression.Select(util => util.Id).ToList(), ApplicationId, ContenuUtilisateurPourSauvegarde, out brSauvegardeListeUser);
                    }
                    //si succes ajout modif
                    br.Merge(brSauvegardeListeUser);
                    if (br.IsSuccess)
                    {
                        // Passwords are sent only after the users were saved, and only to users
                        // that were added.
                        br.Merge(EnvoyerMotDePasseUtilisateurs(listeUserAjout));
                    }

                    //Sauver
                    //synchro collab
                    if (br.IsSuccess && EstSynchroCollaActive)
                    {
                        BusinessResult brSynchroColla;
                        // The sender is disposed in the finally block even when the
                        // synchronisation throws.
                        DroitsServiceInteropSender interopSender = new DroitsServiceInteropSender();
                        try
                        {
                            // Sends all three lists to the table synchronisation, whose result is
                            // merged into br.
                            interopSender.SynchroniserTableColla(listeUserAjout, listeUserModif, listeUserSuppression, dicoCarnetNouveauxUsers, out brSynchroColla);
                            br.Merge(brSynchroColla);
                        }
                        finally
                        {
                            if (interopSender != null)
                            {
                                interopSender.Dispose();
                            }
                        }
                    }
                    //FIN Synchro Colla
                    //supprimer panne avec uniquement appel global
                    if (br.IsSuccess && EstSynchroCollaActive)
                    {
                        BusinessResult brPanne;
                        // Removing the panne runs only when every step before it succeeded.
                        SupprimerPanne(out brPanne);
                        br.Merge(brPanne);
                    }

                    if (br.IsSuccess)
                    {
                        // The subclass hook runs last, after all the common steps have succeeded.
                        SauverComplements(br);
                    }
                }
            }
        }

        /// <summary>
        /// Sends a password to each user in turn and collects every result into one BusinessResult.
        /// </summary>
        private BusinessResult EnvoyerMotDePasseUtilisateurs(List<Utilisateur> utilisateurs)
        {
            BusinessResult retour = new BusinessResult();
            foreach (Utilisateur user in utilisateurs)
            {
                // An exception for one user becomes an error that names that user's login, and the
                // loop goes on with the next user.
                try
                {
                    retour.Merge(EnvoyerMotDePasseUtilisateur(user));
                }
                catch (Exception)
                {
                    retour.AddError(BusinessErrorKindsCFGIP.ErreurParamMail, ApplicationResources.Instance.GetString("CFGIP.General.Tiers.Utilisateurs.Erreurs.ErreurPendantEnvoiMail", user.Identification.Login));
                }
            }
            return retour;
        }

        private BusinessResult EnvoyerMotDePasseUtilisateur(Utilisateur utilisateur)
        {
            BusinessResult br;
            // Requests a new password for the login and email, within the current domain and
            // naming the running product.
            ServiceProviderHelper<IAuthenticationService>.Instance.SendNewPassword(ClientContext.Current.DomainId, utilisateur.Identification.Login, utilisateur.Identification.Email, Lanlavik.Progiciel.Windows.Application.Current.ApplicationProductName, out br);
            return br;
        }

        /// <summary>
        /// Empty by default; errors added to br here stop Sauver before it makes any service call.
        /// </summary>
        protected virtual void VerifierAvantSauvegarde(BusinessResult br)
        {

        }

        /// <summary>
        /// Empty by default; Sauver calls it only after a fully successful save.
        /// </summary>
        protected virtual void SauverComplements(BusinessResult br)
        {

        }
        /// <summary>
        /// Each call creates and disposes its own interop sender.
        /// </summary>
        protected virtual void PoserPanne(out BusinessResult br)
        {
            using (PanneUtilisateurServiceInteropSender sender = new PanneUtilisateurServiceInteropSender())
            {
                sender.PoserPanne(out br);
            }
        }

        /// <summary>
        /// Uses a new sender of its own, separate from the one used in PoserPanne.
        /// </summary>
        protected virtual void SupprimerPanne(out BusinessResult br)
        {
            using (PanneUtilisateurServiceInteropSender sender = new PanneUtilisateurServiceInteropSender())
            {
                sender.SupprimerPanne(out br);
            }
        }

        /// <summary>
        /// A null or empty source gives an empty list, so the save calls always receive a list.
        /// </summary>
        private List<Utilisateur> ExtraireListeUtilisateurs(IList<TEntity> listeSource)
        {
            List<Utilisateur> listeUtilisateurs = new List<Utilisateur>();
            if (listeSource != null && listeSource.Count > 0)
            {
                foreach (TEntity entity in listeSource)
                {
                    var visuel = entity.UtilisateurVisuel;
                    // Entities with no visual are skipped.
                    if (visuel != null)
                        listeUtilisateurs.Add(visuel.Utilisateur);
                }
            }
            return listeUtilisateurs;
        }

        public RightType EstUtilisateurApplicationTortaLiaRightType
        {
            get
            {
                // Read-only when the module runs for this application and hidden otherwise; the
                // three other application columns below follow the same rule with their own enum
                // values.
                if (ApplicationId == CFGIP.Common.Application.Tortalia)
                {
                    return RightType.ReadOnly;
                }
                return RightType.Hidden;
            }
        }
        public RightType EstAccessibleColConsultationRightType
        {
            get 
            {
                // The result depends only on the virtual test below, which is false by default, so
                // the column is hidden unless a subclass overrides it.
                if (EstAccessibleColConsultation())
                {
                    return RightType.Update;
                }
                return RightType.Hidden;
            }
            // Writes through EstAccessibleColConsultationRightTypeProperty.
            set { SetValue(EstAccessibleColConsultationRightTypeProperty, value); }
        }

        /// <summary>
        /// Override to return true to show the consultation column with update rights.
        /// </summary>
        protected virtual bool EstAccessibleColConsultation()
        {
            return false;
        }
        public RightType EstUtilisateurApplicationBellatroFactRightType
        {
            get
            {
                // Compares against Isafact.
                if (ApplicationId == CFGIP.Common.Application.Isafact)
                {
                    return RightType.ReadOnly;
                }
                return RightType.Hidden;
            }
        }
        public RightType EstUtilisateurApplicationCalreLixRightType
        {
            get
            {
                // Compares against CalreLix.
                if (ApplicationId == CFGIP.Common.Application.CalreLix)
                {
                    return RightType.ReadOnly;
                }
                return RightType.Hidden;
            }
        }
        public RightType EstUtilisateurApplicationBellatroPayeRightType
        {
            get
            {
                // Compares against Isapaye.
                if (ApplicationId == CFGIP.Common.Application.Isapaye)
                {
                    return RightType.ReadOnly;
                }
                return RightType.Hidden;
            }
        }

        /// <summary>
        /// The DependOn attributes make bindings read the property again when the current item's
        /// adding state changes.
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.IsAdding")]
        [DependOn("CurrentItems.CurrentItem.IsAdded")]
        public virtual RightType LoginRightType
        {
            get
            {
                // The login can be edited only on a user that is being added or has just been
                // added; existing users' logins stay read-only, and with no current item the
                // result is read-only.
                if (CurrentItems.CurrentItem != null)
                {
                    if (CurrentItems.CurrentItem.IsAdding || CurrentItems.CurrentItem.IsAdded)
                    {
                        return RightType.Update;
                    }
                }
                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Collapsed by default, which also stops ChargerEntreprisesEtablissements from loading the
        /// company tree.
        /// </summary>
        public virtual Visibility VisibiliteOngletAffectationRolesUtilisateurRolesEntreprise
        {
            get { return Visibility.Collapsed; }
        }

        /// <summary>
        /// Caches the tab right after it is first worked out.
        /// </summary>
        private RightType? _droitOngletAffectationRolesUtilisateurRolesEntreprise { get; set; }
        /// <summary>
        /// Droit pour l'affichage de l'onglet affectation des rôles et des rôles par entreprise de l'utilisateur
        /// </summary>
        public RightType DroitOngletAffectationRolesUtilisateurRolesEntreprise
        {
            get
            {
                // The value is computed once; later changes to the list or to the rights do not
                // recompute it.
                if (!_droitOngletAffectationRolesUtilisateurRolesEntreprise.HasValue)
                {
                    //Si la liste est vide, l'onglet est en lecture seule.
                    if (ZonesDetailRightType == RightType.ReadOnly)
                    {
                        // With an empty list, the tab is read-only and that result is cached.
                        _droitOngletAffectationRolesUtilisateurRolesEntreprise = RightType.ReadOnly;
                        return RightType.ReadOnly;
                    }
                    //Vérification si la gestion des droits est activé.
                    BusinessResult br = new BusinessResult();
                    // Asks whether rights management is active for ApplicationId.
                    bool gestionDroitsIsActive = DroitsDataProvider.GestionDesDroitsActivee(this.ApplicationId, out br);
                    CheckBusinessResult(br);

                    // When rights management is off, the tab is read-only.
                    if (!gestionDroitsIsActive)
                    {
                        _droitOngletAffectationRolesUtilisateurRolesEntreprise = RightType.ReadOnly;
                        return RightType.ReadOnly;
                    }

                    //Vérification de l'habilitation
                    if (br.IsSuccess)
                    {
                        // On charge la liste des fonctionnalités du user en cours
                        BusinessResult brChargementFonctionnalites = null;
                        // Reads the functionalities of the logged-in user's login for this
                        // application.
                        List<Fonctionnalite> listeEditionPermise = DroitsDataProvider.LireListeFonctionnalitesDroitsUtilisateur(this.ApplicationId, ClientContext.Current.AuthenticatedUser.Login, null, out brChargementFonctionnalites).ToList();
                        br.Merge(brChargementFonctionnalites);
                        CheckBusinessResult(br);
                        if (br.IsSuccess)
                        {
                            // 000281 :Accès au bouton Gestion des utilisateurs et à l'onglet 'Rôles par entreprise' du menu 'Paramétrage Général'
                            bool boutonPermis = listeEditionPermise.Any(r => r.Code == "000281");
                            if (boutonPermis)
                            {
                                _droitOngletAffectationRolesUtilisateurRolesEntreprise = RightType.Update;
                                return RightType.Update;
                            }
                        }
                    }
                    // Every path that does not grant Update ends here with a cached read-only
                    // right.
                    _droitOngletAffectationRolesUtilisateurRolesEntreprise = RightType.ReadOnly;
                    return RightType.ReadOnly;
                }
                else
                {
                    return _droitOngletAffectationRolesUtilisateurRolesEntreprise.Value;
                }
            }
        }

        /// <summary>
        /// Detail fields can be edited only when the list has items; DependOn makes bindings react
        /// when the list becomes empty or stops being empty.
        /// </summary>
        [DependOn("CurrentItems.IsEmpty")]
        public RightType ZonesDetailRightType
        {
            get
            {
                return (CurrentItems.IsEmpty) ? RightType.ReadOnly : RightType.Update;
            }
        }

        public virtual RightType MotDePasseRightType
        {
            get
            {
                // The reverse of LoginRightType: the password can be edited only on an existing
                // user, and with no current item it is read-only.
                return (CurrentItems.CurrentItem == null || CurrentItems.CurrentItem.IsAdding || CurrentItems.CurrentItem.IsAdded) ?
                    RightType.ReadOnly : RightType.Update;
            }
        }

        /// <summary>
        /// The four info properties below are hidden or empty by default, and subclasses override
        /// them to show a message.
        /// </summary>
        public virtual Visibility VisibilityInfoReinitialisationMotDePasse
        {
            get { return Visibility.Collapsed; }
        }

        public virtual String TexteInfoReinitialiserMotDePasse
        {
            get { return String.Empty; }
        }

        public virtual Visibility VisibilityInfoEmail
        {
            get { return Visibility.Collapsed; }
        }

        public virtual String TexteInfoEmail
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// The attribute makes bindings read the property again when the current user's object id
        /// gains or loses a value; the base returns Update in every case.
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.Utilisateur.Identification.AzureLanlavikObjectId.HasValue")]
        public virtual RightType EmailRightType
        {
            get
            {
                return RightType.Update;
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Gère l'evenement de chargement.
        /// </summary>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // A fresh result is built for each load.
            BusinessResult br = new BusinessResult();
            var listeServices = ChargerListeEntites(br);
            // Load errors are raised before the list is replaced; the list is replaced only on
            // success.
            ThrowBusinessResult(br);
            if (br.IsSuccess)
            {
                CurrentEntities.LoadFrom(listeServices);
            }
            // Selects the first row so the detail area shows a user whenever the list has any.
            if (CurrentItems.Count > 0)
            {
                CurrentItems.MoveCurrentToFirst();
            }
            // Tells the manager whether the load succeeded.
            e.Success = br.IsSuccess;
        }
        
        /// <summary>
        /// Gère l'evenement de sauvegarde.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Sauver runs its steps in order, all on this one result.
            BusinessResult br = new BusinessResult();
            Sauver(br);

            if (br.IsSuccess)
            {
                e.Success = true;
            }
            else
            {
                // On failure the collected errors are raised, and then the operation is marked as
                // failed.
                ThrowBusinessResult(br);
                e.Success = false;
            }
        }

        private void UtilisateurVisuelViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<UtilisateurVisuel, UtilisateurVisuelView> e)
        {
            // A new visual may arrive without a user; one is created with a fresh Guid, and an
            // existing user keeps its Id.
            if (e.NewEntity.Utilisateur == null)
            {
                e.NewEntity.Utilisateur = new Utilisateur {
                    Id = Guid.NewGuid() 
                };
            }

            // Identification and the collections are always replaced, so a new row never carries
            // over logins or roles.
            e.NewEntity.Utilisateur.Identification = new IdentificationUtilisateur();
            // The new user starts with only the current application.
            e.NewEntity.Utilisateur.Applications = new List<CFGIP.Common.Application> { ApplicationId };
            e.NewEntity.Utilisateur.Roles = new List<Guid>();
            e.NewEntity.Utilisateur.RolesEntreprise = new List<Parametres.Droits.RoleEntreprise>();
            e.NewEntity.Utilisateur.RolesEtablissement = new List<Parametres.Droits.RoleEntreprise>();
            e.NewEntity.EstGestionMotDePasseFort = EstGestionMotDePasseFort;
            // Builds the role grid with every cell inactive, using the same flag tests on the load
            // content as the loading path.
            InitialisationRolesEntreprise(e.NewEntity, ArbreEntreprisesPossibles, ListeRolesPossibles, (ContenuUtilisateurPourChargement & ContenuUtilisateur.Roles) == ContenuUtilisateur.Roles, (ContenuUtilisateurPourChargement & ContenuUtilisateur.RolesEtablissement) == ContenuUtilisateur.RolesEtablissement);
        }
        /// <summary>
        /// Initialisation de la structure d'une entreprise avec roles associes.
        /// </summary>
        /// <param name="utilisateurVisuel"></param>
        /// <param name="arbreEntreprisesPossibles"></param>
        /// <param name="listeRolesPossibles"></param>
        public void InitialisationRolesEntreprise(UtilisateurVisuel utilisateurVisuel, List<PresentationEntrepriseEtablissementSimple> arbreEntreprisesPossibles, List<Lanlavik.CFGIP.General.Parametres.Droits.Role> listeRolesPossibles, bool chargementEntreprises, bool chargementEtablissements)
        {
            //On charge la liste des roles entreprise de l'utilisateur en créant une ligne par entreprise connu en local.
            if (chargementEntreprises && arbreEntreprisesPossibles != null)
            {
                //Contient la liste de rôles des Entreprises.
                foreach (PresentationEntrepriseEtablissementSimple entreprise in arbreEntreprisesPossibles)
                {
                    // Each company row starts inactive and gets a child list, even when
                    // establishments are not loaded.
                    EntrepriseEtablissementRolesVisuel entrepriseRoleVisuel = new EntrepriseEtablissementRolesVisuel();
                    entrepriseRoleVisuel.Id = entreprise.Id;
                    entrepriseRoleVisuel.Denomination = DeterminerNomVisuelEntreprise(entreprise);
                    entrepriseRoleVisuel.EstActif = false;
                    entrepriseRoleVisuel.ListeEtablissementRoles = new List<EntrepriseEtablissementRolesVisuel>();

                    //On ajoute les rôles.
                    foreach (Lanlavik.CFGIP.General.Parametres.Droits.Role role in listeRolesPossibles)
                    {
                        // One inactive cell per possible role, in the same order as on loaded
                        // rows.
                        RoleEntrepriseEtablissementVisuel roleEntreprise = new RoleEntrepriseEtablissementVisuel();
                        roleEntreprise.Id = role.Id;
                        roleEntreprise.Libelle = role.Libelle;
                        roleEntreprise.EstActif = false;
                        entrepriseRoleVisuel.ListeRoles.Add(roleEntreprise);
                    }

                    // Establishment rows are nested under their company only when establishment
                    // loading is asked for.
                    if (chargementEtablissements)
                    {
                        //On ajoute les etablissements sous les entreprises.
                        foreach (PresentationEntrepriseEtablissementSimple etablissement in entreprise.Etablissements)
                        {
                            EntrepriseEtablissementRolesVisuel etablissementRoleVisuel = new EntrepriseEtablissementRolesVisuel();
                            etablissementRoleVisuel.Id = etablissement.Id;
                            // The name is built by the same rule as for companies.
                            etablissementRoleVisuel.Denomination = DeterminerNomVisuelEntreprise(etablissement);//que le parent est utilisateur ou non
                            etablissementRoleVisuel.EstActif = false;

                            // Establishments get the same set of inactive role cells.
                            foreach (Lanlavik.CFGIP.General.Parametres.Droits.Role role in listeRolesPossibles)
                            {
                                RoleEntrepriseEtablissementVisuel roleEtablissement = new RoleEntrepriseEtablissementVisuel();
                                roleEtablissement.Id = role.Id;
                                roleEtablissement.Libelle = role.Libelle;
                                roleEtablissement.EstActif = false;
                                etablissementRoleVisuel.ListeRoles.Add(roleEtablissement);
                            }

                            entrepriseRoleVisuel.ListeEtablissementRoles.Add(etablissementRoleVisuel);
                        }
                    }
                    // The company row is added only after its establishments, so it is complete
                    // when it joins the visual.
                    utilisateurVisuel.ListeEntreprisesRoles.Add(entrepriseRoleVisuel);
                }
            }
        }
        #endregion Event handlers

        #region Field(s)
        /// <summary>
        /// Gets or sets the liste des roles possibles.
        /// </summary>
        /// <value>La liste des rôles possibles.</value>
        private List<Lanlavik.CFGIP.General.Parametres.Droits.Role> _listeRolesPossibles;

        /// <summary>
        /// Gets or sets the arbre entreprises possibles.
        /// </summary>
        /// <value>L'arbre des entreprises possibles.</value>
        private List<PresentationEntrepriseEtablissementSimple> _arbreEntreprisesPossibles;
        #endregion
        /// <summary>
        /// Vérifier que le login n'existe pas déjà.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">Les events args.</param>
        private void LoginProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<IdentificationUtilisateur, SaisieUtilisateursCfgip.IdentificationUtilisateurView, string> e)
        {
            // Walks every view in the list and stops at the first login that is equal under
            // ordinal, case-sensitive comparison.
            foreach (TEntityView vue in CurrentItems)
            {
                // Each view is reached through the abstract DonnerUtilisateurVisuelView, which the
                // subclass maps to the user visual.
                if (String.Equals(DonnerUtilisateurVisuelView(vue).Utilisateur.Identification.Login, e.ProposedValue))
                {
                    // The error is attached to the Login field of the view being edited, with the
                    // proposed value as its argument.
                    e.BusinessResult.AddError(() => e.EntityView.Login, BusinessErrorKindsCFGIP.LoginDejaUtilise, ApplicationResources.Instance.GetString("CFGIP.General.Tiers.Utilisateurs.Erreurs.LoginDejaUtilise"), e.ProposedValue);
                    break;
                }
            }

        }

        /// <summary>
        /// Subclasses return the user visual view behind one of their entity views.
        /// </summary>
        protected abstract UtilisateurVisuelView DonnerUtilisateurVisuelView(TEntityView entityView);

        /// <summary>
        /// S'il y a des modifications on demande si l'utilisateur veut sauvegarder.
        /// </summary>
        private void OngletCourantProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<UtilisateurVisuel, UtilisateurVisuelView, int> e)
        {
            // The prompt applies only when roles are part of the load, because only then does the
            // role tab hold data.
            if ((ContenuUtilisateurPourChargement & ContenuUtilisateur.Roles) == ContenuUtilisateur.Roles)
            {
                // During Changing, the view still holds the tab being left, so the prompt runs
                // when the user leaves tab 1.
                if (e.EntityView.OngletCourant == 1)
                {
                    // The prompt appears only when the user has pending edits and no cancellation
                    // is already under way.
                    if (e.EntityView.Utilisateur.IsEditing || e.EntityView.Utilisateur.IsModifying)
                    {
                        if (!e.EntityView.IsCancelingEdit)
                        {
                            // Yes saves and lets the tab change; Cancel keeps the current tab; No
                            // falls through to discard the edits; any other answer does nothing.
                            switch (DialogBox.ShowApplyUpdates())
                            {
                                case MessageBoxResult.Yes:
                                    Manager.SaveExecutedDefault(e.EntityView);
                                    return;
                                case MessageBoxResult.Cancel:
                                    e.CancelValue = true;
                                    return;
                                case MessageBoxResult.No:
                                    break;
                                default:
                                    return;
                            }
                            // Reached only on No, so the pending edits are dropped before the tab
                            // changes.
                            e.EntityView.CancelEdit();
                        }
                    }
                }
            }
        }
    }
}
