using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres;
using Lanlavik.Compta.ComptaGenerale.Editions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Views;
using Lanlavik.CFGIP.General.Reglements;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Module UI permettant l'impression des réglements aux tiers.
    /// </summary>
    public class ImpressionReglementTiersModule : UIListModule<ReglementTiersLot, ReglementTiersLotView>, IContexteInitialiseur<ContexteInformationBase<ParamImpressionReglementTiersUI>>, IEditionModule
    {

        #region Constructeur

        public ImpressionReglementTiersModule()
        {
            CurrentItemsProperty.CurrentItemChange += CurrentItemsProperty_CurrentItemChange;
            CurrentItemsProperty.Created += CurrentItemsProperty_Created;
        }

        #endregion

        #region Surcharge des méthodes de UIListModule

        public override void OnInitialized()
        {
            EditionModule = InstanceFor<EditionModule>(EditionModule.Description);
            EditionModule.InitializeModuleOwner(this);
            // The print preview is modal, so the code that launched it waits until the preview
            // closes.
            EditionModule.VisualisationModale = true;
            // These subscriptions are removed in Dispose(bool).
            EditionModule.ApresLancementEdition += EditionModule_ApresLancementEdition;
            EditionModule.PreviewLancementEdition += EditionModule_PreviewLancementEdition;
        }

        #endregion

        #region Constantes privées et internes

        private const string CST_PREFIXE_RES = "ComptaGenerale.ComptaGenerale.Reglements.ImpressionReglementTiersForm.";

        #endregion

        #region Champs privés

        private ReglementTypeTiers _reglementTypeTiers;
        private Guid _dossierId;
        private TypeImpressionReglementTiers _typeImpression;
        private IdentifiantEtat _etatId;
        private Etat _etat;
        private List<EtatForme> _etatFormes;
        private bool _testUiFormProxy = false;

        #region Champs d'UIProperties

        public static readonly ViewValueProperty<ImpressionReglementTiersModule, string> TitreProperty
          = new ViewValueProperty<ImpressionReglementTiersModule, string>("Titre");

        public static readonly ViewValueProperty<ImpressionReglementTiersModule, Rights.RightType> AccesGestionDocumentsProperty
          = new ViewValueProperty<ImpressionReglementTiersModule, Rights.RightType>("AccesGestionDocuments");

        #endregion

        #endregion

        #region Propriétés

        /// <summary>
        /// Type de tiers cible du réglement (fournisseur ou client).
        /// </summary>
        public ReglementTypeTiers ReglementTypeTiers
        {
            get { return _reglementTypeTiers; }
            set { _reglementTypeTiers = value; }
        }

        /// <summary>
        /// Dossier impliqué.
        /// </summary>
        public Guid DossierId
        {
            get { return _dossierId; }
            set { _dossierId = value; }
        }

        /// <summary>
        /// Type d'impression à réaliser
        /// </summary>
        public TypeImpressionReglementTiers TypeImpression
        {
            get { return _typeImpression; }
            set { _typeImpression = value; }
        }

        /// <summary>
        /// Titre de l'impression en cours d'édition.
        /// </summary>
        public string Titre
        {
            get
            {
                switch (_typeImpression)
                {
                    case TypeImpressionReglementTiers.LettreCheque: return Lanlavik.ApplicationResources.Instance.GetString(CST_PREFIXE_RES + "TitreLettreCheque");
                    case TypeImpressionReglementTiers.Traite: return Lanlavik.ApplicationResources.Instance.GetString(CST_PREFIXE_RES + "TitreTraite");
                    case TypeImpressionReglementTiers.BilletAOrdre: return Lanlavik.ApplicationResources.Instance.GetString(CST_PREFIXE_RES + "TitreBilletAOrdre");
                    case TypeImpressionReglementTiers.CourrierAcc: return Lanlavik.ApplicationResources.Instance.GetString(CST_PREFIXE_RES + "TitreCourrierAcc");
                    case TypeImpressionReglementTiers.RecapEnTraitement: return Lanlavik.ApplicationResources.Instance.GetString(CST_PREFIXE_RES + "TitreRecap");
                    default: return string.Empty;
                }
            }
        }

        /// <summary>
        /// Droit d'accés aux réglages du lot en cours.
        /// </summary>
        public Rights.RightType AccesGestionDocuments
        {
            get
            {
                switch (TypeImpression)
                {
                    case TypeImpressionReglementTiers.LettreCheque: return Rights.RightType.Update;
                    case TypeImpressionReglementTiers.Traite: return Rights.RightType.Update;
                    case TypeImpressionReglementTiers.BilletAOrdre: return Rights.RightType.Update;
                    // Pas d'accés aux Réglages pour les courrier accompagnements et les récapitulatif.
                    case TypeImpressionReglementTiers.CourrierAcc: return Rights.RightType.ReadOnly;
                    case TypeImpressionReglementTiers.RecapEnTraitement: return Rights.RightType.ReadOnly;
                    // Any print type not listed here throws an exception, while Titre falls back
                    // to an empty string.
                    default: throw new Exceptions.EnumException(TypeImpression);
                }
            }
        }

        /// <summary>
        /// Indique si le mode test pour l'UITestFramework est actif.
        /// </summary>
        public bool TestUiFormProxy
        {
            get { return _testUiFormProxy; }
            set { _testUiFormProxy = value; }
        }
        #endregion

        #region Méthodes publiques

        #region Méthodes de IContexteInitialiseur

        /// <summary>
        /// Initialise le contexte.
        /// </summary>
        /// <param name="contexte">Contexte à transmettre.</param>
        public void InitialiserContexte(ContexteInformationBase<ParamImpressionReglementTiersUI> contexte)
        {
            BusinessResult result = new BusinessResult();

            // Pour les tests UITestFramework
            if (TestUiFormProxy)
            {
                contexte = new ContexteInformationBase<ParamImpressionReglementTiersUI>(new ParamImpressionReglementTiersUI());
                contexte.Parametre.Etat = new IdentifiantEtat();
            }

            // Mettre à jour le dossier en cours d'utilisation.
            DossierId = contexte.Parametre.DossierId;
            // Initialiser le type de tiers sur lequel sont réalisé les impressions.
            ReglementTypeTiers = contexte.Parametre.ReglementTypeTiers;
            // Initialiser le type d'impression en cours de réalisation.
            TypeImpression = contexte.Parametre.TypeImpression;
            // Récupérer l'états en cours.
            _etatId = contexte.Parametre.Etat;

            // Le chargement ne sert à rien pour CloserForme.
            if (!TestUiFormProxy)
            {
                // Charger les lots de réglement.
                result.Merge(ChargerLots());
                if (result.IsSuccess)
                {
                    // Il faut s'assurer qu'il y a au moins un enregistrement pour charger les données depuis le serveur.
                    if (CurrentItems.HasElement())
                    {
                        // The state is applied to the print module before the first lot is
                        // selected. Moving to the first lot fires the selection handler, which
                        // then sets the filters.
                        EditionModule.MettreAJourEtatMesEditions(_etatId, null, null);
                        CurrentItems.MoveCurrentToFirst();
                    }
                    else
                    {
                        EditionModule.ParametresRendu.QualiteUIControlRightType = Rights.RightType.Hidden;
                        result.AddError(COBusinessErrorKinds.DonneeObligatoire, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.AucunLotReglementTrouve"));
                    }
                }
            }
            // Errors from loading, or from an empty lot list, are shown here. In test mode the
            // result is always empty.
            CheckBusinessResult(result);
        }

        #endregion

        #region Méthodes de IDisposable
        /// <summary>
        /// Dispose les ressources gérées et non gérées du module.
        /// </summary>
        /// <param name="disposing"><b>True</b> pour disposer les ressources gérées.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribing lets the print module stop holding a reference to this module
                // through its handlers.
                EditionModule.ApresLancementEdition -= EditionModule_ApresLancementEdition;
                EditionModule.PreviewLancementEdition -= EditionModule_PreviewLancementEdition;
            }
        }

        /// <summary>
        /// Dispose les ressources gérées et non gérées du module.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion

        #endregion

        #region Module d'édition

        /// <summary>
        /// Module permettant de simplifier l'implémentation des fonctionnalités d'édition.
        /// </summary>
        public EditionModule EditionModule { get; private set; }

        /// <summary>
        /// Accesseur à la classe EtatEditionQueryDataProvider.
        /// </summary>
        public EtatEditionQueryDataProvider EtatEditionDataProvider
        {
            get { return InstanceFor<EtatEditionQueryDataProvider>(); }
        }

        /// <summary>
        /// Accesseur à la classe EtatFormeQueryDataProvider.
        /// </summary>
        public EtatFormeQueryDataProvider EtatFormesDataProvider
        {
            get { return InstanceFor<EtatFormeQueryDataProvider>(); }
        }

        /// <summary>
        /// Accesseur à la classe <see cref="ExerciceDataProvider"/>.
        /// </summary>
        public ExerciceDataProvider ExerciceDataProvider
        {
            get { return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Evénement lié à la création d'une <see cref="ListView"/>. Met à jour les propriétés du Tri.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentItemsProperty_Created(object sender, ListPropertyEventArgs<ReglementTiersLotView> e)
        {
            // The default sort is applied each time the list view is created.
            e.ListView.SortDescriptions.AddRange(ReglementTiersLotView.DonnerTris());
        }

        // ECR COM020369 : On effectue un traitement complémentaire après chaque modification de la sélection du lot.
        /// <summary>
        /// Met à jour les données de l'état des écritures diverse suivant l'élément en cours de sélection dans la liste.
        /// Evénement lié à la modification de la sélection.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<ReglementTiersLotView> e)
        {
            // A null new item, for example when the list is emptied, leaves the filters as they
            // are.
            if (e.NewCurrentItem != null)
            {
                // The handler goes through the module that owns the list view rather than this
                // instance.
                ImpressionReglementTiersModule owner = e.ListView.Module as ImpressionReglementTiersModule;
                BusinessResult<Exercice> resultDebut = owner.ExerciceDataProvider.ChargerPremierExerciceOuvert(owner.DossierId);
                if (owner.CheckBusinessResult(resultDebut))
                {
                    BusinessResult<Exercice> resultFin = owner.ExerciceDataProvider.ChargerDernierExerciceOuvert(owner.DossierId);
                    if (owner.CheckBusinessResult(resultFin))
                    {
                        // The filters are only changed when both an open first and an open last
                        // fiscal year exist. The period runs from the start of the first one to
                        // the end of the last one.
                        if (resultDebut.Value != null && resultFin.Value != null)
                        {
                            // BeginEdit and EndEdit group the four filter changes into a single
                            // update.
                            owner.EditionModule.Filtres.BeginEdit();
                            owner.EditionModule.Filtres.DateDebutN = resultDebut.Value.DtDeb;
                            owner.EditionModule.Filtres.DateFinN = resultFin.Value.DtFin;
                            owner.EditionModule.Filtres.DossierId = owner.DossierId;
                            owner.EditionModule.Filtres.DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;
                            owner.EditionModule.Filtres.EndEdit();
                        }
                    }
                }
            }
        }

        // ECR COM020369 : Méthode permettant de différencier l'I7 et l'I8.
        /// <summary>
        /// Effectue une RHA si le mode d'affichage est <see cref="TypeRenduGraphique.RendreParIwPrintDocument"/> ou <see cref="TypeRenduGraphique.RendreParFichier"/> après lancement edition.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditionModule_ApresLancementEdition(object sender, ApresLancementEditionEventArgs e)
        {
            // After rendering through a print document or to a file, the form closes itself. Other
            // rendering modes leave it open.
            if (e.TypeDeRendu == TypeRenduGraphique.RendreParIwPrintDocument || e.TypeDeRendu == TypeRenduGraphique.RendreParFichier)
            {
                UIManager.CloseCurrentForm();
            }
        }

        /// <summary>
        /// Méthode déclenchée avant le lancement de l'édition qui permet, dans certains cas,
        /// de préparer des informations à l'édition.
        /// </summary>
        /// <param name="sender">Module d'édition déclenchant l'événement.</param>
        /// <param name="e">Arguments passés au moment de l'événement.</param>
        private void EditionModule_PreviewLancementEdition(object sender, PreviewLancementEditionEventArgs e)
        {
            BusinessResult result = new BusinessResult();
            // Runs before every print; reloads the selected lot from the service by its Id.
            // Assumes a lot is selected, which InitialiserContexte ensures by moving to the first
            // item when the list is not empty.
            BusinessResult<ReglementTiersLot> resultLot = ServiceModel.ServiceProviderHelper<IReglementService>.Instance.ChargerReglementTiersLot(DossierId, CurrentItems.CurrentItem.Id, true);
            result.Merge(resultLot);
            if (result.IsSuccess)
            {
                // The parameterised data must be saved on the server before the state and forms
                // are resolved and the print starts, so the generator reads the data of the
                // selected lot.
                result.Merge(MettreAJourDonneesParametrees(resultLot.Value));
                if (result.IsSuccess)
                {
                    result.Merge(RecupererEtatEtFormes());
                }
            }
            // Setting Continue to false cancels the print; the errors are then shown by
            // CheckBusinessResult. Only on success are the form ids of the state passed to the
            // current print type.
            e.Continue = result.IsSuccess;

            if (e.Continue)
            {
                // _etatFormes is not null here: RecupererEtatEtFormes only succeeds when the form
                // list is neither null nor empty.
                EditionModule.TypeEditionCourant.ListeIdEtatForme = _etatFormes.Select(ef => ef.Id).ToList();
            }
            else
            {
                CheckBusinessResult(result);
            }
        }

        /// <summary>
        /// Méthode permettant de récupérer l'état et les formes d'editions avant le lancement de l'edition.
        /// </summary>
        /// <returns></returns>
        private BusinessResult RecupererEtatEtFormes()
        {
            BusinessResult result = new BusinessResult();
            // This call does not return a result; it sets _etat and _etatFormes, and when no
            // matching state is found it sets both to null. The checks below read these fields, so
            // they must follow the call.
            RecupereEtatEtFormesPourTypeImpression(_etatId, true);
            if (_etat != null)
            {
                if (!_etatFormes.IsNullOrEmpty())
                {
                    result.Merge(ReglementTiersUIRules.ControlerTypeDeForme(_etatFormes));
                    if (result.IsSuccess && !EditionModule.ListeTypeEdition.IsNullOrEmpty() && EditionModule.ListeTypeEdition[0].CriteresEditionBase != null)
                    {
                        // The default general-ledger criteria are set first. The lot Id is written
                        // after them, so it is the value that remains.
                        CriteresEditionRules.ObtenirCriteresGrandLivresParDefaut(EditionModule.ListeTypeEdition[0].CriteresEditionBase as CriteresEditionGrandLivre, DossierId, InstanceFor<Ecritures.FournisseurDonneesEcriture>(Ecritures.FournisseurDonneesEcriture.DefaultDescription), false);
                        // The selected lot Id is passed as text in the additional criteria, so the
                        // print is limited to this lot. This only happens when the first print
                        // type has criteria.
                        EditionModule.ListeTypeEdition[0].CriteresEditionBase.CriteresComplementaires = CurrentItems.CurrentItem.Id.ToString();
                    }
                }
                else
                {
                    result.AddError(COBusinessErrorKinds.DonneeObligatoire, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.EtatVide", _etat.Code));
                }
            }
            else
            {
                result.AddError(COBusinessErrorKinds.DonneeObligatoire, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.EtatInexistant", _etatId.Code));
            }
            return result;
        }
        /// <summary>
        /// charge les lots de réglémentsà partir du serveur.
        /// </summary>
        /// <returns></returns>
        private BusinessResult ChargerLots()
        {
            BusinessResult result = new BusinessResult();
            // The print type can have no matching payment type. In that case no payment-type
            // filter is set, and every lot of the dossier and party type is loaded.
            TypeReglement? typeReglement = ReglementTiersUIRules.DeterminerCorrespondanceTypeImpressionTypeReglement(TypeImpression);

            FiltreReglementTiersLot filtre = new FiltreReglementTiersLot();
            filtre.DossierId = DossierId;
            filtre.TypeTiersCible = ReglementTypeTiers;
            if (typeReglement.HasValue)
            {
                filtre.ListeTypeReglement = new List<TypeReglement>() { typeReglement.Value };
            }
            BusinessResult<List<ReglementTiersLot>> resultReglement = ServiceModel.ServiceProviderHelper<IReglementService>.Instance.ChargerListeReglementTiersLot(filtre);
            result.Merge(resultReglement);
            if (result.IsSuccess)
            {
                // The list is only replaced when the load succeeds. On failure the previous
                // entities are kept.
                CurrentEntities.LoadFrom(resultReglement.Value);
            }
            return result;
        }

        /// <summary>
        /// Récupère l’état（s）et les formes（s） d’édition en fonction du type d'impression 
        /// </summary>           
        /// <param name="identEtat">L'identifiant de l'etat.</param>
        /// <param name="checkConditions">Indique s'il faut vérifier les conditions d'impression de l'état.</param>         
        private void RecupereEtatEtFormesPourTypeImpression(IdentifiantEtat identEtat, bool checkConditions)
        {
            ContexteTravail context = MoteurEditionComptaRules.TransformerFiltresEditionEnContexteTravail(EditionsUIRules.FiltreEditionUIVersFiltreEdition(EditionModule.Filtres.UpdatingEntity), (ContexteTravailEdition)null);
            // The dossier and domain from the default accounting context replace the ones derived
            // from the print filters.
            context.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            context.DossierDomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;

            BusinessResult<UtiliserValeursClient> resultUtilisation = UtiliserValeursClient.Creer(context);
            if (CheckBusinessResult(resultUtilisation))
            {
                // Grâce au type d'édition on construit la query qui nous servira à retourner la bonne liste d'état.
                var queryEtat = EditionsUIRules.DeterminerEtatQuery(identEtat.TypeEtat, ClasseEcritureEtat.EcritureDiverse, context, null, checkConditions);
                BusinessResult<IEnumerable<Etat>> resultEtat = EtatEditionDataProvider.ChargerListeEtatParQuery(queryEtat, resultUtilisation.Value, true);
                if (CheckBusinessResult(resultEtat))
                {
                    // The first state that matches the identifier is kept. If there is none, the
                    // forms are cleared and the caller reports EtatInexistant.
                    _etat = resultEtat.Value.FirstOrDefault(et => EditionsRules.EstEtatCorrespondAIdentifiantEtat(et, identEtat));
                    if (_etat == null)
                    {
                        _etatFormes = null;
                        return;
                    }
                    // The form query uses the version number of the state that was found, so forms
                    // are only looked up for the version that was selected.
                    var queryEtatForme = EditionsUIRules.DeterminerEtatFormeQuery(identEtat, _etat.Version.NumeroVersion, context, null, checkConditions);
                    // A partir de l'identifiant de l'état, on récupère la liste des formes d'édition associées à cet état.
                    BusinessResult<IEnumerable<EtatForme>> resultEtatForme = EtatFormesDataProvider.ChargerListeEtatFormeParQuery(queryEtatForme, resultUtilisation.Value);
                    if (CheckBusinessResult(resultEtatForme))
                    {
                        _etatFormes = resultEtatForme.Value.ToList();
                    }
                }
            }
        }

        /// <summary>
        /// Méthode permettant de mettre à jour les données paramétrées lors de l'impression des réglements tiers.
        /// </summary>
        /// <param name="lot">Lot sélectionné (afin de récupérer son identifiant et le transmettre au générateur)</param>
        /// <returns></returns>
        private BusinessResult MettreAJourDonneesParametrees(ReglementTiersLot lot)
        {
            Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();

            //appel à la règle qui gère les données passées au générateur et les seuil critiques (valeur limite ont met en rouge)
            var donneesParametrees = DonneesParametreesReglementsTiersRules.PreparerDonneesParametrees(lot);

            result.Merge(donneesParametrees);
            if (result.IsSuccess)
            {
                //envoi des données paramétrées au nouveau générateur
                result.Merge(Lanlavik.ServiceModel.ServiceProviderHelper<IReglementService>.Instance.EnregistrerDonneesClasseMetier(DossierId, donneesParametrees.Value));
            }

            return result;
        }

        #endregion
    }
}
