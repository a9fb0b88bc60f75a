namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.CreationLibelleAutomatique
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageLibelleReconnaissance;
    using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.CodeDom.Compiler;
    
    
    public class LibelleAutomatiqueUIView : EntityViewBase<LibelleAutomatiqueUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView> LibelleAutomatiqueUIViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, int?> DomaineIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, Guid?> DossierIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, Guid> IdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string> LibellePieceProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string> LibelleReconnaissanceProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string> CodeOperationProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string> CodeOperationSEPAProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string> CodeEtablissementProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, decimal?> MontantMiniProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, decimal?> MontantMaxiProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string> LibelleMouvementProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string> NumeroMouvementProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> AlimentationCommentaireEcritureProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string> CodeCptTresorerieProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string> CodeCptAutresJournauxProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, TypeSoldeLibAuto?> SensSaisieProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string> NumeroOperationProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstCritereReconnaissanceProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstLibelleSaisieProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, Guid?> CategorieDetecteeIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, Guid?> CategorieAlimenteeIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string> CompteEngagementProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, TypeLibelleAuto?> TypeLibelleProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string> CodeJournalProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, LibelleComplementaire, LibelleComplementaireView> LibellesComplementairesProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstLibellePieceActifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstLibReconnaissanceActifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstCodeOperationActifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstCodeOperationSEPAActifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstCodeEtablissementActifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstNumeroOperationActifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstSensSaisieActifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstMontantMiniActifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstMontantMaxiActifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstCodeCptTresorerieActifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstCodeCptAutresJournauxActifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstLibMouvementActifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstNumeroMouvementActifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstAlimentationCommentaireEcritureActifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstCategorieDetecteeIdActifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstCategorieAlimenteeIdActifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstCompteEngagementActifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstTypeLibelleActifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?> EstCodeJournalActifProperty;

        static LibelleAutomatiqueUIView()
        {
            LibelleAutomatiqueUIViewInstance = new EntityInstanceProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView>();
            DomaineIdProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, int?>("DomaineId");
            DossierIdProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, Guid?>("DossierId");
            IdProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, Guid>("Id");
            LibellePieceProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string>("LibellePiece");
            LibelleReconnaissanceProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string>("LibelleReconnaissance");
            CodeOperationProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string>("CodeOperation");
            CodeOperationSEPAProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string>("CodeOperationSEPA");
            CodeEtablissementProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string>("CodeEtablissement");
            MontantMiniProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, decimal?>("MontantMini");
            MontantMaxiProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, decimal?>("MontantMaxi");
            LibelleMouvementProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string>("LibelleMouvement");
            NumeroMouvementProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string>("NumeroMouvement");
            AlimentationCommentaireEcritureProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("AlimentationCommentaireEcriture");
            CodeCptTresorerieProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string>("CodeCptTresorerie");
            CodeCptAutresJournauxProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string>("CodeCptAutresJournaux");
            SensSaisieProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, TypeSoldeLibAuto?>("SensSaisie");
            NumeroOperationProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string>("NumeroOperation");
            EstCritereReconnaissanceProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstCritereReconnaissance");
            EstLibelleSaisieProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstLibelleSaisie");
            CategorieDetecteeIdProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, Guid?>("CategorieDetecteeId");
            CategorieAlimenteeIdProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, Guid?>("CategorieAlimenteeId");
            CompteEngagementProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string>("CompteEngagement");
            TypeLibelleProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, TypeLibelleAuto?>("TypeLibelle");
            CodeJournalProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, string>("CodeJournal");
            LibellesComplementairesProperty = new EntityListProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, LibelleComplementaire, LibelleComplementaireView>("LibellesComplementaires");
            EstLibellePieceActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstLibellePieceActif");
            EstLibReconnaissanceActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstLibReconnaissanceActif");
            EstCodeOperationActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstCodeOperationActif");
            EstCodeOperationSEPAActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstCodeOperationSEPAActif");
            EstCodeEtablissementActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstCodeEtablissementActif");
            EstNumeroOperationActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstNumeroOperationActif");
            EstSensSaisieActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstSensSaisieActif");
            EstMontantMiniActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstMontantMiniActif");
            EstMontantMaxiActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstMontantMaxiActif");
            EstCodeCptTresorerieActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstCodeCptTresorerieActif");
            EstCodeCptAutresJournauxActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstCodeCptAutresJournauxActif");
            EstLibMouvementActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstLibMouvementActif");
            EstNumeroMouvementActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstNumeroMouvementActif");
            EstAlimentationCommentaireEcritureActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstAlimentationCommentaireEcritureActif");
            EstCategorieDetecteeIdActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstCategorieDetecteeIdActif");
            EstCategorieAlimenteeIdActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstCategorieAlimenteeIdActif");
            EstCompteEngagementActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstCompteEngagementActif");
            EstTypeLibelleActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstTypeLibelleActif");
            EstCodeJournalActifProperty = new EntityValueProperty<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, bool?>("EstCodeJournalActif");

            LibellePieceProperty.MaxLength = 30;
            CodeOperationProperty.MaxLength = 3;
            CodeOperationSEPAProperty.MaxLength = 3;
            LibelleMouvementProperty.MaxLength = 30;
            NumeroMouvementProperty.MaxLength = 8;
            CodeCptAutresJournauxProperty.MaxLength = 12;
            CodeCptTresorerieProperty.MaxLength = 12;
            CompteEngagementProperty.MaxLength = 12;
            CodeJournalProperty.MaxLength = 5;
            LibelleReconnaissanceProperty.MaxLength = 80;
            NumeroOperationProperty.MaxLength = 80;
            CodeEtablissementProperty.MaxLength = 80;

            Montant.ParametrerPropertyMontant<LibelleAutomatiqueUI, LibelleAutomatiqueUIView>(MontantMiniProperty);
            Montant.ParametrerPropertyMontant<LibelleAutomatiqueUI, LibelleAutomatiqueUIView>(MontantMaxiProperty);

            CategorieAlimenteeIdProperty.Changed += CategorieAlimenteeIdProperty_Changed1;
            CategorieDetecteeIdProperty.Changed += CategorieDetecteeIdProperty_Changed1;

            LibelleAutomatiqueUIViewInstance.Initialized += LibelleAutomatiqueUIViewInstance_Initialized;
        }

        private static void CategorieDetecteeIdProperty_Changed1(object sender, UpdatablePropertyChangedEventArgs<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, Guid?> e)
        {
            if (e.CurrentValue.HasValue && !e.EntityView.CategorieAlimenteeId.HasValue)
                e.EntityView.CategorieAlimenteeId = e.CurrentValue;
        }

        private static void CategorieAlimenteeIdProperty_Changed1(object sender, UpdatablePropertyChangedEventArgs<LibelleAutomatiqueUI, LibelleAutomatiqueUIView, Guid?> e)
        {
            if (e.CurrentValue.HasValue && !e.EntityView.CategorieDetecteeId.HasValue)
                e.EntityView.CategorieDetecteeId = e.CurrentValue;
        }

        public LibelleAutomatiqueUIView()
        {
        }

        private static void LibelleAutomatiqueUIViewInstance_Initialized(object sender, Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<LibelleAutomatiqueUI, LibelleAutomatiqueUIView> e)
        {
            // Ne pas appeler de méthode métier ici puisque il y a plusieurs constructeurs
            if (e.Trigger == Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.SetValues)
                return;

            if (e.EntityView.LibellesComplementaires == null)
                e.EntityView.Entity.LibellesComplementaires = new System.Collections.Generic.List<LibelleComplementaire>();

            if (GuidHelper.IsNullOrEmpty(e.EntityView.Id))
                e.EntityView.Entity.Id = System.Guid.NewGuid();
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineId
        {
            get { return GetValue<int?>(DomaineIdProperty); }
            set { SetValue<int?>(DomaineIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? DossierId
        {
            get { return GetValue<Guid?>(DossierIdProperty); }
            set { SetValue<Guid?>(DossierIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibellePiece
        {
            get { return GetValue<string>(LibellePieceProperty); }
            set { SetValue<string>(LibellePieceProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleReconnaissance
        {
            get { return GetValue<string>(LibelleReconnaissanceProperty); }
            set { SetValue<string>(LibelleReconnaissanceProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeOperation
        {
            get { return GetValue<string>(CodeOperationProperty); }
            set { SetValue<string>(CodeOperationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeOperationSEPA
        {
            get { return GetValue<string>(CodeOperationSEPAProperty); }
            set { SetValue<string>(CodeOperationSEPAProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeEtablissement
        {
            get { return GetValue<string>(CodeEtablissementProperty); }
            set { SetValue<string>(CodeEtablissementProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantMini
        {
            get { return GetValue<decimal?>(MontantMiniProperty); }
            set { SetValue<decimal?>(MontantMiniProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantMaxi
        {
            get { return GetValue<decimal?>(MontantMaxiProperty); }
            set { SetValue<decimal?>(MontantMaxiProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleMouvement
        {
            get { return GetValue<string>(LibelleMouvementProperty); }
            set { SetValue<string>(LibelleMouvementProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroMouvement
        {
            get { return GetValue<string>(NumeroMouvementProperty); }
            set { SetValue<string>(NumeroMouvementProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? AlimentationCommentaireEcriture
        {
            get { return GetValue<bool?>(AlimentationCommentaireEcritureProperty); }
            set { SetValue<bool?>(AlimentationCommentaireEcritureProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeCptTresorerie
        {
            get { return GetValue<string>(CodeCptTresorerieProperty); }
            set { SetValue<string>(CodeCptTresorerieProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeCptAutresJournaux
        {
            get { return GetValue<string>(CodeCptAutresJournauxProperty); }
            set { SetValue<string>(CodeCptAutresJournauxProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeSoldeLibAuto? SensSaisie
        {
            get { return GetValue<TypeSoldeLibAuto?>(SensSaisieProperty); }
            set { SetValue<TypeSoldeLibAuto?>(SensSaisieProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroOperation
        {
            get { return GetValue<string>(NumeroOperationProperty); }
            set { SetValue<string>(NumeroOperationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstCritereReconnaissance
        {
            get { return GetValue<bool?>(EstCritereReconnaissanceProperty); }
            set { SetValue<bool?>(EstCritereReconnaissanceProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstLibelleSaisie
        {
            get { return GetValue<bool?>(EstLibelleSaisieProperty); }
            set { SetValue<bool?>(EstLibelleSaisieProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? CategorieDetecteeId
        {
            get { return GetValue<Guid?>(CategorieDetecteeIdProperty); }
            set { SetValue<Guid?>(CategorieDetecteeIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? CategorieAlimenteeId
        {
            get { return GetValue<Guid?>(CategorieAlimenteeIdProperty); }
            set { SetValue<Guid?>(CategorieAlimenteeIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CompteEngagement
        {
            get { return GetValue<string>(CompteEngagementProperty); }
            set { SetValue<string>(CompteEngagementProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeLibelleAuto? TypeLibelle
        {
            get { return GetValue<TypeLibelleAuto?>(TypeLibelleProperty); }
            set { SetValue<TypeLibelleAuto?>(TypeLibelleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeJournal
        {
            get { return GetValue<string>(CodeJournalProperty); }
            set { SetValue<string>(CodeJournalProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<LibelleComplementaireView> LibellesComplementaires
        {
            get { return GetValue<ListView<LibelleComplementaireView>>(LibellesComplementairesProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstLibellePieceActif
        {
            get { return GetValue<bool?>(EstLibellePieceActifProperty); }
            set { SetValue<bool?>(EstLibellePieceActifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstLibReconnaissanceActif
        {
            get { return GetValue<bool?>(EstLibReconnaissanceActifProperty); }
            set { SetValue<bool?>(EstLibReconnaissanceActifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstCodeOperationActif
        {
            get { return GetValue<bool?>(EstCodeOperationActifProperty); }
            set { SetValue<bool?>(EstCodeOperationActifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstCodeOperationSEPAActif
        {
            get { return GetValue<bool?>(EstCodeOperationSEPAActifProperty); }
            set { SetValue<bool?>(EstCodeOperationSEPAActifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstCodeEtablissementActif
        {
            get { return GetValue<bool?>(EstCodeEtablissementActifProperty); }
            set { SetValue<bool?>(EstCodeEtablissementActifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstNumeroOperationActif
        {
            get { return GetValue<bool?>(EstNumeroOperationActifProperty); }
            set { SetValue<bool?>(EstNumeroOperationActifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstSensSaisieActif
        {
            get { return GetValue<bool?>(EstSensSaisieActifProperty); }
            set { SetValue<bool?>(EstSensSaisieActifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstMontantMiniActif
        {
            get { return GetValue<bool?>(EstMontantMiniActifProperty); }
            set { SetValue<bool?>(EstMontantMiniActifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstMontantMaxiActif
        {
            get { return GetValue<bool?>(EstMontantMaxiActifProperty); }
            set { SetValue<bool?>(EstMontantMaxiActifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstCodeCptTresorerieActif
        {
            get { return GetValue<bool?>(EstCodeCptTresorerieActifProperty); }
            set { SetValue<bool?>(EstCodeCptTresorerieActifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstCodeCptAutresJournauxActif
        {
            get { return GetValue<bool?>(EstCodeCptAutresJournauxActifProperty); }
            set { SetValue<bool?>(EstCodeCptAutresJournauxActifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstLibMouvementActif
        {
            get { return GetValue<bool?>(EstLibMouvementActifProperty); }
            set { SetValue<bool?>(EstLibMouvementActifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstNumeroMouvementActif
        {
            get { return GetValue<bool?>(EstNumeroMouvementActifProperty); }
            set { SetValue<bool?>(EstNumeroMouvementActifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstAlimentationCommentaireEcritureActif
        {
            get { return GetValue<bool?>(EstAlimentationCommentaireEcritureActifProperty); }
            set { SetValue<bool?>(EstAlimentationCommentaireEcritureActifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstCategorieDetecteeIdActif
        {
            get { return GetValue<bool?>(EstCategorieDetecteeIdActifProperty); }
            set { SetValue<bool?>(EstCategorieDetecteeIdActifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstCategorieAlimenteeIdActif
        {
            get { return GetValue<bool?>(EstCategorieAlimenteeIdActifProperty); }
            set { SetValue<bool?>(EstCategorieAlimenteeIdActifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstCompteEngagementActif
        {
            get { return GetValue<bool?>(EstCompteEngagementActifProperty); }
            set { SetValue<bool?>(EstCompteEngagementActifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstTypeLibelleActif
        {
            get { return GetValue<bool?>(EstTypeLibelleActifProperty); }
            set { SetValue<bool?>(EstTypeLibelleActifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstCodeJournalActif
        {
            get { return GetValue<bool?>(EstCodeJournalActifProperty); }
            set { SetValue<bool?>(EstCodeJournalActifProperty, value); }
        }
    }
}
