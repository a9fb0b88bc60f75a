using System;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class AssistantReceptionIndivEchangePrestModule : AssistantReceptionEchangePrestModuleBase
    {
        #region Constructeur
        /// <summary>
        /// Le constructeur abonne la méthode EchangesPrestUIViewInstance_SetDefaultValues à l'évènement SetDefaultValues de la vue.
        /// </summary>
        public AssistantReceptionIndivEchangePrestModule()
        {
            // The handler is attached to the shared view instance, so default values are set for
            // every new entity that view creates from now on.
            EchangesPrestUIView.EchangesPrestUIViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<EchangesPrestUI, EchangesPrestUIView>>(EchangesPrestUIViewInstance_SetDefaultValues);
        }
        #endregion

        #region OnInitailzed
        /// <summary>
        /// OnInitialized surcharge la méthode de la class de base.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // The empty entity is added after base initialisation; its default values come from
            // the handler attached in the constructor.
            Manager.Add();
        }
        #endregion

        #region Méthodes de la class de base réimplémentées

        /// <summary>
        /// Permet d'écouter l'évènement SetDefaultValues sur la vue principale de l'instance
        /// Cette méthode appelle la méthode qui permet d'initailiser les paramètres communs
        /// au parammétrage des échanges prestataires.
        /// </summary>
        /// <param name="sender">L'objet déclenchant l'évènement</param>
        /// <param name="e">Les arguments de l'évènement SetDefautValues qui permet de définir les
        /// valeurs par défaut de l'instance saisie.</param>
        private void EchangesPrestUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<EchangesPrestUI, EchangesPrestUIView> e)
        {
            // Initialisation de tous les paramétrage susceptible d'être récupéré depuis les paramétrages du prestataire
            ReceptionEchangePrestUIRules.InitialiserVPDCommunesEchangePrestReceptionUI(e.NewEntity, ClientContext.Current.InstalledLicence.Modules);
        }

        /// <summary>
        /// Initialise la définition du format v13 dans le cas d'une réception pour un fichier WWZ.
        /// </summary>
        /// <returns>Retourne un type DefinitionFormatV13EchangePrest initialisé.</returns>
        protected override DefinitionFormatV13EchangePrest InitialiserDefinitionFormatWWZ()
        {
           // The format definition is built from the entity being edited together with the
           // journals received and the current VAT and statement selections, so those selections
           // must be final before this is called.
           return ReceptionEchangePrestUIRules.InitialiserDefinitionFormatWWZDepuisIndiv(CurrentItem.UpdatingEntity, InfosEchangeReceptionWWZ.ListeJournauxRecus, ListeDeclarationTVASelectionnee, ListeSituationsSelectionnee, this);
        }

        /// <summary>
        /// Permet de déterminer la page du wizard ouverte dans le cas d'une réception.
        /// </summary>
        /// <param name="etapeCourante">Etape courante du wizard.</param>
        /// <param name="typeFichierEchangeImport">Type de fichier d'échange importé.</param>
        /// <returns>Retourne la page qui va suivre l'étape en cours.</returns>
        protected override BusinessResult<WizardStepId> DonnerPageSuivante(WizardStepId etapeCourante, TypeFichierEchangeImporte typeFichierEchangeImport)
        {
            BusinessResult<WizardStepId> result = new BusinessResult<WizardStepId>();
            // Starting from the current step means that a complete file on an unlisted step stays
            // on that step.
            result.Value = etapeCourante;
            if (typeFichierEchangeImport == TypeFichierEchangeImporte.Complet)
            {
                //Si étape courante WPChoixFichier, on lance la page WPCommentaires
                if (etapeCourante == PageChoixFichier)
                {
                    // Each branch also sets the online help bookmark so the help matches the page
                    // about to be shown.
                    result.Value = PageCommentaires;
                    SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Indiv_Signet_recevoir_comm");
                }
                //Si étape courante WPCommentaires, on lance la page WPContenuEchange
                if (etapeCourante == PageCommentaires)
                {
                    // This test compares the incoming step, not the value just set, so one call
                    // moves forward by a single page only.
                    result.Value = PageContenuEchange;
                    SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Indiv_Signet_recevoir_contenu");
                }
                //Si étape courante WPContenuEchange, on lance la page WPTraitements
                else if (etapeCourante == PageContenuEchange)
                {
                    // The content page leads to the end page; the processing bookmark is the same
                    // one used for files that are not complete.
                    result.Value = PageFinTraitement;
                    SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Indiv_Signet_recevoir_traitement");
                }
            }
            else
            {
                // Any file that is not complete skips the comments and content pages and goes
                // straight to the end page, whatever the current step.
                result.Value = PageFinTraitement;
                SignetEchange = ApplicationResources.Instance.GetString("AideEnLigne.EP_Indiv_Signet_recevoir_traitement");
            }
            return result;
        }

        /// <summary>
        /// Permet de cocher par défaut les modules avant la venue sur la page "Choix des modules d'import.
        /// </summary>
        /// <param name="echangePrestUI">Le paramétrage utilisé pour la réception.</param>
        protected override void CocherModuleParDefaut(EchangesPrestUI echangePrestUI)
        {

            // The base class checks the default modules first, and the flags read below depend on
            // that result.
            base.CocherModuleParDefaut(echangePrestUI);
            if (EstDeclarationsTvaCoche)
            {
                // A deep copy is used so that changing the selection on the page does not alter
                // the lists received in the file.
                ListeDeclarationTVASelectionnee = CloneableManager.DeepCopy(InfosEchangeReceptionWWZ.ListeDeclTVARecues);
            }
            if (EstSituationsCoche)
            {
                // The received statements are copied the same way when statements are checked; if
                // the flag is off, the previous selection is left as it was.
                ListeSituationsSelectionnee = CloneableManager.DeepCopy(InfosEchangeReceptionWWZ.ListeSituationsRecues);
            }
        }

        /// <summary>
        /// Permet de savoir si on doit ouvrir un lookup de sélection des élements à importer sur
        /// l'étape courante
        /// </summary>
        /// <returns>Renvoi vrai si on doit ouvrir un lookup de sélection sur l'étape courante</returns>
        protected override bool EstEtapeOuvertureLookupModuleComplementaire()
        {
            // Besides the steps the base class accepts, the content page also opens the selection
            // lookup in the single-client reception.
            return base.EstEtapeOuvertureLookupModuleComplementaire() || //Module complémentaire
                WizardManager.CurrentStep.Id == PageContenuEchange;
        }

        #endregion

        #region Syntaxes XAML
        /// <summary>
        /// Indique s'il faut procéder à l'import des données relatives aux immobilisations ou non suivant le critère de déclenchement de la clôture client coché.
        /// </summary>
        [DependOn("CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche")]
        public override RightType ImmobilisationsRightType
        {
            get
            {
                // The base right is kept unless the client closing trigger is explicitly true; a
                // null or false value on the current item leaves it as the base class decides.
                RightType result = 0;
                result = base.ImmobilisationsRightType;

                if (CurrentItem != null)
                {
                    if (CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche.HasValue)
                    {
                        if (CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche.Value)
                        {
                            result = RightType.Hidden;
                        }

                    }
                }

                return result;

            }
        }
        /// <summary>
        /// Indique s'il faut procéder à l'import des données relatives aux emprunts ou non suivant le critère de déclenchement de la clôture client coché.
        /// </summary>
        [DependOn("CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche")]
        public override RightType EmpruntsRightType
        {
            get
            {
                RightType result = 0;
                result = base.EmpruntsRightType;

                if (CurrentItem != null)
                {
                    if (CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche.HasValue)
                    {
                        if (CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche.Value)
                        {
                            result = RightType.Hidden;
                        }

                    }
                }

                return result;

            }
        }
        /// <summary>
        /// Indique s'il faut procéder à l'import des données relatives aux contrats ou non suivant le critère de déclenchement de la clôture client coché.
        /// </summary>
        [DependOn("CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche")]
        public override RightType ContratsRightType
        {
            get
            {
                RightType result = 0;
                result = base.ContratsRightType;

                if (CurrentItem != null)
                {
                    if (CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche.HasValue)
                    {
                        if (CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche.Value)
                        {
                            result = RightType.Hidden;
                        }

                    }
                }

                return result;

            }
        }
        /// <summary>
        /// Indique s'il faut procéder à l'import des données relatives aux stocks ou non suivant le critère de déclenchement de la clôture client coché.
        /// </summary>
        [DependOn("CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche")]
        public override RightType StocksRightType
        {
            get
            {
                RightType result = 0;
                result = base.StocksRightType;

                if (CurrentItem != null)
                {
                    if (CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche.HasValue)
                    {
                        if (CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche.Value)
                        {
                            result = RightType.Hidden;
                        }

                    }
                }

                return result;

            }
        }
        /// <summary>
        /// Indique s'il faut procéder à l'import du paramétrage permettant de vérifier la saisie d'écritures sur les ajouts, modifications et suppressions cochés
        /// suivant le critère de déclenchement de la clôture client coché.
        /// </summary>
        [DependOn("CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche")]
        public RightType EstIntegrerEcriAjoutModifSupprCocheRightType
        {
            get
            {
                RightType result = 0;
                // Unlike the other rights, this one does not start from the base class value: it
                // is read-only by default and only goes further, to hidden.
                result = RightType.ReadOnly;

                if (CurrentItem != null)
                {
                    if (CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche.HasValue)
                    {
                        if (CurrentItem.CriteresExercice.EstDeclenchementClotureClientCoche.Value)
                        {
                            result = RightType.Hidden;
                            // Reading this property has a side effect: once the client closing is
                            // triggered, the entry-check option is forced to false, so a hidden
                            // option can never stay checked and be applied.
                            CurrentItem.EstIntegrerEcriAjoutModifSupprCoche = false;
                        }

                    }
                }

                return result;

            }
        }
        #endregion

        #region Méthodes de la class de base à réimpléméter

        /// <summary>
        /// Permet de retourner l'identifiant du message de controle préalable pour les comptes bancaires.
        /// </summary>
        /// <returns>Retourne l'identifiant du message de controle préalable pour les comptes bancaires.</returns>
        protected override string ObtenirIdMessageControlePrealableComptesBancaires()
        {
            // This message key is the single-client version of the duplicate bank account check
            // that runs before the import.
            return "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ControleDoublonCompteBancaireIndiv";
        }

        #endregion
    }
}
