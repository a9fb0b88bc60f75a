using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.TVAs;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Interaction logic for ImpressionJournalTVAForm.xaml
    /// </summary>
    [UIFormArbreProcess("dc1d8099-dc29-4087-a489-d1b40512df0f", "ComptaGenerale.ComptaGenerale.TVAs.ImpressionJournalTVAForm.FormTitle", "Tva_EdJnlTva", "691DF214-8532-4957-91A8-524A90D152B9")]
    public partial class ImpressionJournalTVAForm : ContexteFormBase
    {

        /// <summary>
        /// Initialiser le module utilisateur.
        /// </summary>
        private void InitializeModule()
        {
            (this as IUIForm).InternalModule = UIModuleFactory.CreateModule<ImpressionJournalTVAModule>();
        }

        /// <summary>
        /// Gets module.
        /// </summary>
        public ImpressionJournalTVAModule
            Module
        { get { return (this as IUIForm).InternalModule as ImpressionJournalTVAModule; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImpressionJournalTVAForm"/> class.
        /// </summary>
        public ImpressionJournalTVAForm()
            : base()
        {
            // Required to initialize variables
            InitializeComponent();

            // Initialiser le module utilisateur
            InitializeModule();

            //TA 3056.MAJ de l'aide en ligne 
           
            if (ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Prestataire)
            {
                x_ToolBarButtonActionAideEnLigne_1.Url = AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url");//Tva_EdJnlTva TA3056
            }
            else
            {
                x_ToolBarButtonActionAideEnLigne_1.Url = AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url_Indiv");//TA3056  ceux des sam
            }

        }

        /// <summary>
        /// Proxy (dummy method) for avoid build errors with GOLD
        /// </summary>
        /// <returns>Business result</returns>
        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult result = new BusinessResult();
            // Setting this flag makes InitialiserContexte skip all checks and the loading step, so
            // the proxy test opens the form without a declaration.
            Module.TestUiFormProxy = true;
            return result;
        }
    }

    /// <summary>
    /// Module UI pour le formulaire ImpressionJournalTVAForm.
    /// </summary>
    public class ImpressionJournalTVAModule : UIItemModule<ImpressionJournalTVAUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionJournalTVA.ImpressionJournalTVAUIView>,
                                              IContexteInitialiseur<ContexteDeclarationTVA>, IEditionModule
    {
        /// <summary>
        /// Indique si on se trouve dans le contexte du test 'UIFormProxy'
        /// </summary>
        private bool _testUiFormProxy;

        #region Composants metiers
        /// <summary>
        /// Gets EditionModule associe au formulaire.
        /// </summary>
        public EditionModule EditionModule
        {
            get { return InstanceFor<EditionModule>(EditionModule.Description); }
        }
        #endregion

        #region Constructeur
        /// <summary>
        /// NotNotifyEditing is passed to the base module options.
        /// </summary>
        public ImpressionJournalTVAModule()
            : base(Lanlavik.Windows.Data.UIModuleBaseOptions.NotNotifyEditing)
        {
        }
        #endregion

        #region Méthodes surchargées du module utilisateur
        /// <summary>
        /// Evénement appelé à l'initialisation du module.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // The edition module is tied to this owner only after base initialisation has run.
            EditionModule.InitializeModuleOwner(this);
        }
        #endregion

        /// <summary>
        /// Indique si on se trouve dans le contexte du test 'UIFormProxy'
        /// </summary>
        public bool TestUiFormProxy
        {
            get
            {
                return _testUiFormProxy;
            }
            set
            {
                _testUiFormProxy = value;
            }
        }
        
        /// <summary>
        /// Implementation de l'interface <see cref="IContexteInitialiseur"/>
        /// pour charger la declaration de TVA
        /// </summary>
        /// <param name="contexte">Contexte utilise</param>
        public void InitialiserContexte(ContexteDeclarationTVA contexte)
        {
            // Every failed check below throws ArgumentNullException naming "contexte", including
            // the empty-Guid cases, so callers cannot tell the checks apart by exception type.
            if (!TestUiFormProxy)
            {
                if (contexte == null)
                {
                    throw new ArgumentNullException("contexte", "ImpressionJournalTVAModule.InitialiserContexte");
                }

                if (contexte.Parametre == null)
                {
                    throw new ArgumentNullException("contexte", "ImpressionJournalTVAModule.InitialiserContexte");
                }

                if (contexte.Parametre.DeclarationTVAId.Equals(Guid.Empty))
                {
                    throw new ArgumentNullException("contexte", "ImpressionJournalTVAModule.InitialiserContexte");
                }

                if (contexte.Parametre.DossierId.Equals(Guid.Empty))
                {
                    throw new ArgumentNullException("contexte", "ImpressionJournalTVAModule.InitialiserContexte");
                }

                // ExerciceId must be non-empty, but loading finds the fiscal year again from the
                // declaration date; this id is only validated.
                if (contexte.Parametre.ExerciceId.Equals(Guid.Empty))
                {
                    throw new ArgumentNullException("contexte", "ImpressionJournalTVAModule.InitialiserContexte");
                }

                // Charger le journal de TVA de la declaration en parametre
                ChargerImpressionJournalTVA(contexte.Parametre.DossierId, contexte.Parametre.DeclarationTVAId);
            }
        }

        /// <summary>
        /// Gets ExerciceDataProvider de l'exercice.
        /// </summary>
        public ExerciceDataProvider ExerciceDataProvider
        {
            get { return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }

        #region Public Methods

        /// <summary>
        /// Chargement des Infos pour le journal
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="declarationId">id de la declaration</param>
        private void ChargerImpressionJournalTVA(Guid dossierId, Guid declarationId)
        {
            //On charge la declaration de tva avec le niveau d'info minimal pour compatibilité GC (Module courant en LR)
            BusinessResult<DeclarationTVA> resultatChargement =
                    ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerDeclarationTVA(
                                dossierId, declarationId, TVAsConst.NIVEAU_BASE);

            // When loading fails or returns no declaration, CurrentEntity is set to null and no
            // edition is initialised.
            if (CheckBusinessResult(resultatChargement) && resultatChargement.Value != null)
            {
                //Affectation pour le jnl à l'écran
                CurrentEntity = new ImpressionJournalTVAUI() { DeclarationTVA = resultatChargement.Value };

                FiltresEditionUI filtre = new FiltresEditionUI();
                
                //Parametres pour l'edition
                filtre.DomaineId = ClientContext.Current.DomainId;
                // The edition filter takes the dossier from the loaded declaration rather than the
                // dossierId argument.
                filtre.DossierId = resultatChargement.Value.DossierId;
                // Start and end are both the declaration date, so the edition covers a one-day
                // range, e.g. declaration dated 31/03 gives 31/03 to 31/03.
                filtre.DateDebutN = resultatChargement.Value.DateDeclaration;
                filtre.DateFinN = resultatChargement.Value.DateDeclaration;
                filtre.ClasseEcriture = Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.ClasseEcritureEtat.Toutes;
                filtre.GestionExtraComptable = false;

                //Chercher l' exercice comptable correspondant pour recuperer son id
                BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> resultatExerciceComptable =
                     ExerciceDataProvider.ChargerExerciceParDate(
                         new Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.FiltreExercice() { DossierId = resultatChargement.Value.DossierId },
                         resultatChargement.Value.DateDeclaration);

                // If no fiscal year contains the declaration date, CurrentEntity stays set but the
                // editions are not initialised.
                if (CheckBusinessResult(resultatExerciceComptable) && resultatExerciceComptable.Value != null)
                {
                    //Construire le filtre d'edition
                    CriteresEditionTVA filtreDetEdTVA = new CriteresEditionTVA();
                    filtreDetEdTVA.EstEditionDetaillee = false;
                    // Detailed edition is off and EstANouveauExclu is true; the empty ListeIdTVA
                    // is handed over as is.
                    filtreDetEdTVA.EstANouveauExclu = true;
                    filtreDetEdTVA.ExerciceDeclTVAId = resultatExerciceComptable.Value.Id;
                    filtreDetEdTVA.ListeIdTVA = new System.Collections.Generic.List<Guid>();

                    // Creer un ValeursClient.
                    /*HotFix GC IPGOS190010979*/
                    BusinessResult<UtiliserValeursClient> utilisationValeursTVAs =
                        UtiliserValeursClient.Creer(
                        DonneesParametreesTVARules.ContexteTravailTva(filtre.DomaineId, filtre.DossierId, filtre.DateFinN));
                    // Merging puts a failure to create the client values into the same result, so
                    // one check covers both the fiscal-year load and that creation.
                    resultatExerciceComptable.Merge(utilisationValeursTVAs);
                    // InitialiserEditions receives utilisationValeursTVAs.Value only after the
                    // merged check succeeds. The last argument is true only when the proxy test
                    // flag is set and the launcher asks for the test UI.
                    if (CheckBusinessResult(resultatExerciceComptable))
                    {
                        // Initialiser le module editions
                        EditionModule.InitialiserEditions(
                            Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat.ComptaGenerale_TVAs_JournalTvaUiModule,
                            filtreDetEdTVA,
                            filtre,
                            utilisationValeursTVAs.Value, (TestUiFormProxy && (this as IUILauncher).LaunchUIForTest));
                    }
                }
            }
            else
            {
                CurrentEntity = null;
            }
        }

        #endregion
    }
}
