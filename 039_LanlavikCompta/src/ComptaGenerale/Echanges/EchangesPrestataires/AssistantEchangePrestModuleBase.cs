using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.IO;
using Lanlavik.Notify;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;
using System.Globalization;
using System.IO;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Mère de tous les assistants des échanges prestataires
    /// </summary>
    public class AssistantEchangePrestModuleBase : UIItemModule<EchangesPrestUI, EchangesPrestUIView>
    {
        #region Attributs
        /// <summary>
        /// Appelant utilisé pour retrouver les personnalisations des menus/boutons activés ou non/etc...
        /// </summary>
        private TypeAppelantEchange _appelant;
        /// <summary>
        /// Identifiant de l'entité RAPPORTEXECUTE. Généré à l'initialisation de l'assistant pour les systèmes 
        /// partageant notre API.
        /// </summary>
        private Guid _identifiantRapport;
        /// <summary>
        /// Fournisseur de données des échanges
        /// </summary>
        private FournisseurDonneesEchanges _fournisseurDonneesEchanges;
        /// <summary>
        /// Notifieur lié à l'échange
        /// </summary>
        private ProgressionEchange _notifieur;
        #endregion

        #region Constructeurs
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="AssistantEchangePrestModuleBase"/>.
        /// </summary>
        public AssistantEchangePrestModuleBase()
        {

        }


        #endregion

        #region Propriétés publiques
        /// <summary>
        /// Titre de la fenêtre
        /// </summary>
        public string TitreFenetre
        {
            get { return GetValue(TitreFenetreProperty); }
            protected set { SetValue(TitreFenetreProperty, value); }
        }

        /// <summary>
        /// Récupère l'appelant de l'échange
        /// </summary>
        public TypeAppelantEchange Appelant
        {
            get { return _appelant; }
        }

        /// <summary>
        /// Récupère la visibilité du bouton d'aide en ligne
        /// </summary>
        [DependOn("Appelant")]
        public Visibility VisibiliteBoutonAideEnLigne
        {
            get
            {
                // Online help is shown only for the year change, offline CO pieces and ProRata
                // callers. Every other caller hides the button.
                if (object.Equals(Appelant, TypeAppelantEchange.ChangementExercice) ||
                    object.Equals(Appelant, TypeAppelantEchange.PiecesCOOffleLine) ||
                    object.Equals(Appelant, TypeAppelantEchange.ProRata))
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Récupère l'identifiant de l'entité RAPPORTEXECUTE
        /// </summary>
        public Guid IdentifiantRapport
        {
            get { return _identifiantRapport; }
        }

        /// <summary>
        /// Récupère le fournisseur de données des échanges
        /// </summary>
        /// <remarks>
        /// Ne pas utiliser la syntaxe FournisseurDonneesEchanges ?? InstanceFor&lt;FournisseurDonneesEchanges&gt;
        /// car on procéde à la création d'une instance au premier accés
        /// </remarks>
        protected FournisseurDonneesEchanges FournisseurDonneesEchanges
        {
            get
            {
                if (_fournisseurDonneesEchanges == null)
                {
                    // The instance is cached in the field, so every later read returns the same
                    // provider rather than asking InstanceFor again.
                    _fournisseurDonneesEchanges = InstanceFor<FournisseurDonneesEchanges>(FournisseurDonneesEchanges.DefaultDescription);
                }
                return _fournisseurDonneesEchanges;
            }
        }

        /// <summary>
        /// Récupére le notifieur lié à l'échange
        /// </summary>
        protected ProgressionEchange Notifieur
        {
            get
            {
                if (_notifieur == null)
                {
                    // Built on first access from the current Appelant and IdentifiantRapport, so
                    // AlimenterInfosObligatoire must run before the first read or the notifier is
                    // tied to an empty report ID and a default caller.
                    _notifieur = new ProgressionEchange(Echanges.EchangesRules.DonnerTypeTraitement(Appelant), IdentifiantRapport);
                }
                else if (!GuidHelper.IsEqual(_notifieur.LinkedId, IdentifiantRapport))
                {
                    // A new report ID set through AlimenterInfosObligatoire replaces the notifier,
                    // so progress is never posted under a previous report. A change of Appelant
                    // alone does not rebuild it.
                    _notifieur = new ProgressionEchange(Echanges.EchangesRules.DonnerTypeTraitement(Appelant), IdentifiantRapport);
                }

                return _notifieur;
            }
        }

        /// <summary>
        /// Récupère le WizardManager
        /// </summary>
        public WizardManager WizardManager { get; set; }

        /// <summary>
        /// Récupère le libellé des stocks utilisé sur l'écran de sélection des stocks
        /// </summary>
        public string LibelleSelectionStocks
        {
            get
            {
                if (CurrentItem != null)
                {
                    // When the second fiscal year is selected, the range runs from the start of
                    // year 1 to the end of year 2. Otherwise it covers year 1 only. The .Value
                    // calls throw if any of these dates is null.
                    if (CurrentItem.CriteresExercice.EstExercice2Selectionne.Value)
                    {
                        // The dates are formatted with the current culture's short date pattern
                        // and passed as arguments to the resource lookup. The outer Format then
                        // has no arguments and only handles the braces in that result.
                        return string.Format(CultureInfo.InvariantCulture,
                            ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.Stocks",
                            CurrentItem.CriteresExercice.DateDebutExercice1.Value.ToShortDateString(),
                            CurrentItem.CriteresExercice.DateFinExercice2.Value.ToShortDateString()));
                    }
                    return string.Format(CultureInfo.InvariantCulture,
                        ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.Stocks",
                        CurrentItem.CriteresExercice.DateDebutExercice1.Value.ToShortDateString(),
                        CurrentItem.CriteresExercice.DateFinExercice1.Value.ToShortDateString()));
                }
                // With no current item the label is empty rather than null.
                return "";
            }
        }

        /// <summary>
        /// Répetoire de travail de l'assistant d'export
        /// </summary>
        public DirectoryInfo RepertoireTravailAssistant { get; set; }

        /// <summary>
        /// Répertoire de travail de la brique
        /// </summary>
        public DirectoryInfo RepertoireTravailBrique { get; set; }

        /// <summary>
        /// Récupère ou définit le type du fichier d'échange à importer
        /// </summary>
        public TypeFichierEchangeImporte TypeFichierImporte { get; set; }

        /// <summary>
        /// Récupère ou définit le signet de l'échange
        /// </summary>
        public string SignetEchange
        {
            get { return GetValue(SignetEchangeProperty); }
            set { SetValue(SignetEchangeProperty, value); }
        }

        /// <summary>
        /// Récupère le RightType du document
        /// </summary>
        public RightType DocumentRightType
        {
            get
            {
                RightType rt = RightType.Hidden;

                // Write is granted only outside FAH mode, with a loaded item that has its
                // complementary modules, and when the current folder loads successfully and is not
                // a template (EstEtalon). Any other case, a failed load included, stays at Deny.
                if (!ApplicationHelper.EstModeFAH &&
                    CurrentItem != null &&
                    CurrentItem.ModulesComplementaires != null)
                {
                    // remonter en fonction du dossier chargé en cours
                    DossierDataProvider ddp = InstanceFor<DossierDataProvider>(DossierDataProvider.Description);
                    // This loads the folder on every read of the property, so each binding refresh
                    // costs one data access.
                    var _br = ddp.ChargerDossierCourant(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                    if (_br.IsSuccess && _br.Value != null && !_br.Value.EstEtalon)
                    {
                        rt = RightType.Update;
                    }
                }
                return rt;
            }
        }

        /// <summary>
        /// Récupère le rightType de l'approvisionnement
        /// </summary>
        [DependOn("CurrentItem.ModulesComplementaires.EstStocksCoche")]
        public RightType ApprovisionnementsRightType
        {
            get
            {
                RightType rt = RightType.ReadOnly;
                if (CurrentItem != null &&
                    CurrentItem.ModulesComplementaires != null)
                {
                    // A null EstStocksCoche counts as unchecked, so the screen stays read-only
                    // until the box holds an explicit true.
                    if (CurrentItem.ModulesComplementaires.EstStocksCoche.HasValue)
                    {
                        if (CurrentItem.ModulesComplementaires.EstStocksCoche.Value)
                        {
                            rt = RightType.Update;
                        }
                    }
                }
                return rt;
            }
        }

        /// <summary>
        /// Récupère le RightType de la liste des situations périodiques transmetteur
        /// </summary>
        [DependOn("CurrentItem.ModulesComplementaires.EstSituationsCoche")]
        public virtual RightType ListeSituationRightType
        {
            get
            {
                RightType rt = RightType.ReadOnly;
                if (CurrentItem != null &&
                    CurrentItem.ModulesComplementaires != null)
                {
                    // As with stocks, null or false leaves the periodic statements list at Read.
                    if (CurrentItem.ModulesComplementaires.EstSituationsCoche.HasValue)
                    {
                        if (CurrentItem.ModulesComplementaires.EstSituationsCoche.Value)
                        {
                            rt = RightType.Update;
                        }
                    }
                }
                return rt;
            }
        }

        /// <summary>
        /// Récupère le RightType de la DECLARATION DE TVA
        /// </summary>
        [DependOn("CurrentItem.ModulesComplementaires.EstDeclarationsTVACoche")]
        public virtual RightType ListeDeclarationsTVARightType
        {
            get
            {
                RightType rt = RightType.ReadOnly;
                if (CurrentItem != null &&
                    CurrentItem.ModulesComplementaires != null)
                {
                    // As with stocks, null or false leaves the VAT returns list at Read.
                    if (CurrentItem.ModulesComplementaires.EstDeclarationsTVACoche.HasValue)
                    {
                        if (CurrentItem.ModulesComplementaires.EstDeclarationsTVACoche.Value)
                        {
                            rt = RightType.Update;
                        }
                    }
                }

                return rt;
            }
        }

        /// <summary>
        /// Récupère le RightType de l'action sélection de certains journaux
        /// </summary>
        [DependOn("CurrentItem.CriteresSelectionFiltres.TypeSelectionJournaux")]
        public RightType SelectionCertainsJournauxRightType
        {
            get
            {
                RightType rt = RightType.ReadOnly;
                // The journal list becomes editable only when the selection type is
                // CertainsJournaux. Any other type, or missing criteria, keeps it at Read.
                if (CurrentItem != null &&
                    CurrentItem.CriteresSelectionFiltres != null &&
                    CurrentItem.CriteresSelectionFiltres.TypeSelectionJournaux == TypeSelectionJournaux.CertainsJournaux)
                {
                    rt = RightType.Update;
                }

                return rt;
            }
        }

        /// <summary>
        /// Récupère les droits sur l'accès à FAH
        /// </summary>
        public static RightType AccesFAHRightType
        {
            get
            {
                // This is the opposite of FAH mode: Write outside FAH and Deny inside it.
                if (!EstContexteFAH)
                {
                    return RightType.Update;
                }
                return RightType.Hidden;
            }
        }

        /// <summary>
        /// Récupère l'indication que l'on soit en contexte FAH
        /// </summary>
        public static bool EstContexteFAH
        {
            get { return ApplicationHelper.EstModeFAH; }
        }

        #endregion

        #region Méthode(s) publique(s)

        /// <summary>
        /// Remonte le BR dans le notifieur
        /// </summary>
        protected void RemonterBusinessResultDansNotifieur(BusinessResult br)
        {
            if (Notifieur != null)
            {
                NotificationEchangesPrest notification = new NotificationEchangesPrest();
                notification.BusinessResult = br;

                // Envoyer la notification si le rapport n'est pas vide
                if (!Lanlavik.GuidHelper.IsNullOrEmpty(IdentifiantRapport))
                {
                    Notifieur.OnNext(notification);
                }

            }
        }

        /// <summary>
        /// Remet à blanc la liste des déclarations de TVA
        /// </summary>
        protected virtual void RAZListeDeclarationTVA()
        {
            if (CurrentItem != null &&
                CurrentItem.ModulesComplementaires != null)
            {
                // BeginEdit is opened here and never closed in this method, so the caller must
                // commit or cancel the edit on ModulesComplementaires.
                CurrentItem.ModulesComplementaires.BeginEdit();
                // Unchecking the VAT module also switches ListeDeclarationsTVARightType back to
                // Read through its DependOn.
                CurrentItem.ModulesComplementaires.EstDeclarationsTVACoche = false;

                if (CurrentItem.ModulesComplementaires.ListeDeclarationTVA != null)
                {
                    CurrentItem.ModulesComplementaires.ListeDeclarationTVA.Clear();
                }
            }
        }

        #endregion

        #region Interface publique

        /// <summary>
        /// Alimente les informations nécessaires au bon lancement de l'assistant
        /// </summary>
        public void AlimenterInfosObligatoire(Guid idRapport, TypeAppelantEchange appelant)
        {
            // The report ID and the caller must both be set before Notifieur, the help button or
            // the duplicate trace are used, because each of them reads these fields.
            _identifiantRapport = idRapport;
            _appelant = appelant;
        }

        /// <summary>
        /// Exécute le contrôle préalable aux comptes bancaires.
        /// </summary>
        public BusinessResult ExecuterControlePrealableComptesBancaires()
        {
            BusinessResult br = new BusinessResult();

            // The duplicate check runs per company, taken from the default accounting context and
            // not from the wizard's current item.
            var brDoublons = ServiceProviderHelper<IEchangePrestService>.Instance.ExisteDoublonCompteBancaire(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise);
            // Merging first keeps any errors from the service call in the result, even when the
            // check itself fails.
            br.Merge(brDoublons);
            // The duplicate flag is read only when the call succeeded. A failed call adds no
            // duplicate error and writes no trace.
            if (brDoublons.IsSuccess)
            {
                if (brDoublons.Value)
                {
                    // The message ID comes from the virtual method below. In this base class it is
                    // empty, so derived wizards supply their own text.
                    br.AddError(BusinessErrorKindsCompta.Comptes.CompteInvalide, ObtenirIdMessageControlePrealableComptesBancaires());
                    // Records the caller, the label for the running mode and the current running
                    // mode, so the duplicate can be traced afterwards.
                    EchangesCollaboratifRules.AjouterTraceDoublonCompteBancaire(Appelant.ToString(), ApplicationResources.Instance.GetString("Common.Performances.Performance.ModeFonctionnementApplication"), ApplicationHelper.ModeFonctionnement.ToString());
                }
            }

            return br;
        }

        /// <summary>
        /// Donner l'identifiant du message affiché par le contrôle préalable des comptes bancaires.
        /// </summary>
        protected virtual string ObtenirIdMessageControlePrealableComptesBancaires()
        {
            // An empty ID is the default, so derived wizards override this to give the duplicate
            // account error a readable message.
            return string.Empty;
        }

        #endregion

        #region Champs en lecture seule

        /// <summary>
        /// Titre de la fenêtre
        /// </summary>
        public static readonly ViewValueProperty<AssistantEchangePrestModuleBase, string> TitreFenetreProperty = new ViewValueProperty<AssistantEchangePrestModuleBase, string>("TitreFenetre");

        /// <summary>
        /// Signet de l'échange
        /// </summary>
        public static readonly ViewValueProperty<AssistantEchangePrestModuleBase, string> SignetEchangeProperty = new ViewValueProperty<AssistantEchangePrestModuleBase, string>("SignetEchange");

        /// <summary>
        /// Commentaires
        /// </summary>        
        public static readonly WizardStepId PageCommentaires = new WizardStepId("PageCommentaires");
        #endregion
    }
}
