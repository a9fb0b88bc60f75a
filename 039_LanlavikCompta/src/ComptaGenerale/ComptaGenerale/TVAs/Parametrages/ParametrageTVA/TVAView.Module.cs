using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using UIContext = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVA
{
	
	
	public class TVAView : Lanlavik.Windows.Data.EntityViewBase<TVA>
    {
		public static readonly Lanlavik.Windows.Data.PropertyDescription.ViewValueProperty<TVA, TVAView, TVAExoView> tvaExoViewCouranteProperty = new Lanlavik.Windows.Data.PropertyDescription.ViewValueProperty<TVA, TVAView, TVAExoView>("tvaExoViewCourante");
		public static readonly Lanlavik.Windows.Data.PropertyDescription.ViewValueProperty<TVA, TVAView, System.Nullable<bool>> EstFaitGenerateurDifferentProperty = new Lanlavik.Windows.Data.PropertyDescription.ViewValueProperty<TVA, TVAView, System.Nullable<bool>>("EstFaitGenerateurDifferent");
		public static readonly Lanlavik.Windows.Data.PropertyDescription.ViewValueProperty<TVA, TVAView, System.Nullable<decimal>> TauxActifProperty = new Lanlavik.Windows.Data.PropertyDescription.ViewValueProperty<TVA, TVAView, System.Nullable<decimal>>("TauxActif");
		
		private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA _preferencesTVA;
		
		#region Property descriptions
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<TVA, TVAView> TVAViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<TVA, TVAView>();
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, string>("Code");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, System.Guid>("DossierId");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.FaitGenerateurTVA>> FaitGenerateurTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.FaitGenerateurTVA>>("FaitGenerateurTVA");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ClasseTVA> ClasseTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ClasseTVA>("ClasseTVA");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, System.Guid>("Id");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, string>("Libelle");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA> TypeCodeTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA>("TypeCodeTVA");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, System.Nullable<System.DateTime>> DateDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, System.Nullable<System.DateTime>>("DateDebut");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, System.Nullable<System.DateTime>> DateFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, System.Nullable<System.DateTime>>("DateFin");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, System.Nullable<System.Guid>> TVAAutoLiquidationIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, System.Nullable<System.Guid>>("TVAAutoLiquidationId");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, System.Nullable<bool>> EstProrataProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TVA, TVAView, System.Nullable<bool>>("EstProrata");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<TVA, TVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView> TypeOperationTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<TVA, TVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView>("TypeOperationTVA");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<TVA, TVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeTauxTVA, TypeTauxTVAView> TypeTauxTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<TVA, TVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeTauxTVA, TypeTauxTVAView>("TypeTauxTVA");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<TVA, TVAView, TVAExo, TVAExoView> ListeTvaExoProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<TVA, TVAView, TVAExo, TVAExoView>("ListeTvaExo");
		#endregion



		static TVAView()
        {
            CodeProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
            CodeProperty.MaxLength = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.TVARules.CodeLongueurMaximale;
            CodeProperty.FilterChar = ParametrageTVARules.CaracteresAlphaNumeriques;
            LibelleProperty.MaxLength = 30;
            LibelleProperty.FilterChar = ParametrageTVARules.CaracteresAutorisesLibelle;

            TVAViewInstance.SetDefaultValues += TVAViewInstance_SetDefaultValues;
        }

        public TVAView()
        {
            TVAViewInstance.Validating += TVAViewInstance_Validating;
            CodeProperty.Changing += CodeProperty_Changing;
            TypeTauxTVAView.CodeProperty.Changing += CodeTypeTauxProperty_Changing;
            TVAExoView.CompteIdProperty.Changing += CompteIdProperty_Changing;
            TVAExoView.CompteIdProperty.Changed += CompteIdProperty_Changed;
            TypeCodeTVAProperty.Changing += TypeCodeTVAProperty_Changing;
            FaitGenerateurTVAProperty.Changing += FaitGenerateurTVAProperty_Changing;
            FaitGenerateurTVAProperty.Changed += FaitGenerateurTVAProperty_Changed;
            TVAExoView.TauxLibreProperty.Changing += TauxLibreProperty_Changing;
            TypeOperationTVAView.CodeProperty.Changed += TypeOperationTVACodeProperty_Changed;

			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.CodeTVAAutoLiquidationLookupModule.LookupEvents[TVAAutoLiquidationIdProperty].Initialize += TVAView_CodeTVAAutoLiquidationLookupModule_Initialize;
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.TypeTauxTVALookupModule.LookupEvents[TypeTauxTVAView.CodeProperty].Initialize += TVAView_TypeTauxTVALookupModule_Initialize;
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.TypeOperationTVALookupModule.LookupEvents[TypeOperationTVAView.CodeProperty].Initialize += TVAView_TypeOperationTVALookupModule_Initialize;
        }

        private FournisseurDonneesParametrageTVA DonneesParametrageTVADataProvider
        {
            get
            {
                return this.Module.InstanceFor<FournisseurDonneesParametrageTVA>(FournisseurDonneesParametrageTVA.DefaultDescription);
            }
        }

        /// <summary>
        /// DataProvider du dossier
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierDataProvider DossierDataProvider
        {
            get
            {
                return this.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierDataProvider>(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierDataProvider.Description);
            }
        }

        /// <summary>
        /// DataProvider du parametrage TVA.
        /// </summary>
        public TVADataProvider TVADataProvider
        {
            get
            {
                return this.Module.InstanceFor<TVADataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVADataProvider.Description);
            }
        }

        /// <summary>
        /// DataProvider du parametrage du compte
        /// </summary>
        protected Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider CompteProvider
        {
            get
            {
                return this.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider.Description);
            }
        }

        /// <summary>
        /// DataProvider du type opération TVA.
        /// </summary>
        protected Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVADataProvider TypeOperationTVAProvider
        {
            get
            {
                return this.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVADataProvider>(Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVADataProvider.Description);
            }
        }

        /// <summary>
        /// DataProvider de la nature opération TVA.
        /// </summary>
        protected Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.NatureOperationTVADataProvider NatureOperationTVAProvider
        {
            get
            {
                return this.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.NatureOperationTVADataProvider>(Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.NatureOperationTVADataProvider.Description);
            }
        }

        /// <summary>
        /// DataProvider de l'exercice
        /// </summary>
        protected Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider ExerciceProvider
        {
            get
            {
                return this.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider.Description);
            }
        }

        /// <summary>
        /// DataProvider des déclarations TVA.
        /// </summary>
        protected Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVADataProvider DeclarationTVAProvider
        {
            get
            {
                return this.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVADataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVADataProvider.Description);
            }
        }

        /// <summary>
        /// DataProvider du type taux TVA.
        /// </summary>
        protected Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeTauxTVADataProvider TypeTauxTVAProvider
        {
            get
            {
                return this.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeTauxTVADataProvider>(Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeTauxTVADataProvider.Description);
            }
        }

        #region Gestion du lookup TVA AutoLiquidation

        private void TVAView_CodeTVAAutoLiquidationLookupModule_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.CodeTVAAutoLiquidationLookupParams> e)
        {
            e.Params.DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.IdEntreprise;
            e.Params.TVAId = this.Id;
            e.Params.CodeTypeOperationTVA = this.TypeOperationTVA.Code;
        }
        #endregion

        #region Gestion du lookup des taux TVA
        private void TVAView_TypeTauxTVALookupModule_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.TypeTauxTVALookupParams> e)
        {

            e.Params.DateFinValiditeTVA = DateFin;
            e.Params.DateDebutPremierExerciceOuvert = ExerciceProvider.ChargerPremierExerciceOuvert(UIContext.DefaultContext.IdEntreprise).Value.DtDeb;
            e.Params.CodeTerritoireTVA = this.TypeOperationTVA.CodeTerritoireTVA;
        }
        #endregion

        #region Gestion du lookup TypeOpérationTVA
        /// <summary>
        /// Méthode qui permet d'initialiser lors du chargement du lookup TypeOpérationTVA
        /// avec la date du jour.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TVAView_TypeOperationTVALookupModule_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.TypeOperationTVALookupParams> e)
        {
            var brListeDeclarationTVA = DeclarationTVAProvider.ChargerDeclarationsEntreprise(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.IdEntreprise);
            if (this.CheckBusinessResult(brListeDeclarationTVA))
            {
                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA declarationTVAEncours = null;
                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA declarationTVARecente = null;

                //si on a plusieurs déclarations, on filtre sur la plus récente
                if (brListeDeclarationTVA.Value != null && brListeDeclarationTVA.Value.Count > 0)
                {
                    brListeDeclarationTVA.Value =
                        brListeDeclarationTVA.Value.OrderByDescending(decl => decl.DateDeclaration).ToList();
                    declarationTVAEncours = brListeDeclarationTVA.Value.FirstOrDefault();
                    declarationTVARecente = brListeDeclarationTVA.Value.FirstOrDefault(declTva =>
                        declTva.EtatDecl == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatDeclarationTVA.Cloturee);
                }

                e.Params.DateEntreeApplication = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DateJour;
                if (declarationTVARecente != null)
                    e.Params.DateDerniereDeclarationTVACloturee = declarationTVARecente.DateDeclaration;
                if (declarationTVAEncours != null)
                    e.Params.DateDerniereDeclarationTVA = declarationTVAEncours.DateDeclaration;
            }
        }
        #endregion

        /// <summary>
        /// Méthode qui positionne les valeurs par défaut lors de la création d'une entité avant d'appeler la view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private static void TVAViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<TVA, TVAView> e)
        {
            e.NewEntity.Id = Guid.NewGuid();

            // on en déduit l'exercice pour l'exo TVA
            var tvaExo = new TVAExo();
            tvaExo.TVAId = e.NewEntity.Id;
            tvaExo.ExerciceId = e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            
            e.NewEntity.ListeTvaExo = new List<TVAExo>{ tvaExo };
            e.NewEntity.TypeOperationTVA = new Administrations.ParametragesStandards.TVAs.TypeOperationTVA();
            e.NewEntity.TypeTauxTVA = new Administrations.ParametragesStandards.TVAs.TypeTauxTVA();
            e.NewEntity.FaitGenerateurTVA = ComptaGenerale.TVAs.Enumerations.FaitGenerateurTVA.NonDefini;
            e.NewEntity.DossierId = UIContext.DefaultContext.IdEntreprise;
        }

        #region Changing

        /// <summary>
        /// Contrôle de la création d'une nouvelle TVA
        /// => TVA étalon = création possible
        /// => TVA non étalon = interdit (si l'autorisation est à  false) 
        /// </summary>
        private void CodeProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<TVA, TVAView, string> e)
        {
            BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> brDossier =
                this.DossierDataProvider.ChargerDossierCourant(UIContext.DefaultContext.IdEntreprise);
            e.BusinessResult.Merge(brDossier);

            if (brDossier.IsSuccess && brDossier.Value.AutorisationsEtalon != null && !brDossier.Value.AutorisationsEtalon.AutoriseCreationCodeTva)
            {
                BusinessResult<TVAEtalon> brTVAEtalon = this.TVADataProvider.ObtenirTVAEtalon(
                    UIContext.DefaultContext.IdEntreprise, e.ProposedValue);
                e.BusinessResult.Merge(brTVAEtalon);

                if (brTVAEtalon.IsSuccess && brTVAEtalon.Value is null)
                {
                    e.BusinessResult.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.ParametrageTVA.ErreurNouvelleTVAInterdite, "ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.ErreurNouvelleTVAInterdite");
                    e.Handled = true;
                    return;
                }
            }
        }

		private void CodeTypeTauxProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Administrations.ParametragesStandards.TVAs.TypeTauxTVA, TypeTauxTVAView, string> e)
        {
            if (!string.IsNullOrEmpty(e.ProposedValue) && tvaExoViewCourante.TauxLibre != null)
            {
				string messageDebut = $"{GetResource("SupressionTauxActifConfirmMessageDebut")} {tvaExoViewCourante.TauxLibre.ArrondirMontant((int)Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant)} {GetResource("SupressionTauxActifConfirmMessageFin")}";
                if (DialogBox.ShowMessage(messageDebut,
                        MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    e.CancelValue = true;
                    return;
                }
				tvaExoViewCourante.BeginEdit();
				tvaExoViewCourante.TauxLibre = null;
                string codeTypeTauxAvant = e.EntityView.UpdatingEntity.Code;

                if (!IsAdding)
                {
                    e.CancelValue = ViderTypeTauxCpt(codeTypeTauxAvant);
                }
            }
        }

        private void TypeCodeTVAProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<TVA, TVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA> e)
        {
            if (!e.EntityView.IsAdding)
            {
                if (DialogBox.ShowMessage(GetResource("ModificationTypeTVAConfirmMessage"),
                        MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    e.CancelValue = true;
                    return;
                }

                //on supprime le code du type d'opération TVA
				if (!string.IsNullOrEmpty(e.EntityView.TypeOperationTVA.Code))
				{
					e.EntityView.TypeOperationTVA.SetValueWithoutEdit(TypeOperationTVAView.CodeProperty, null);
				}
            }
        }

        /// <summary>
        /// Contrôle de la modification d'un compte sur le code TVA
        /// </summary>
        private void CompteIdProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<TVAExo, TVAExoView,Guid> e)
        {
            Guid IdentifiantExercice = Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            var brExercice = ExerciceProvider.ChargerExercice(UIContext.GetContext(Module).DossierId, IdentifiantExercice);
            e.BusinessResult.Merge(brExercice);
            if (!brExercice.IsSuccess)
            {
                return;
            }

            if (brExercice.Value.EtatExerciceId != Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice.Ouvert)
            {
                //on ne peut pas changer le compte avec un exercice ouvert sur le code TVA
                DialogBox.Warning(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.ModificationCompteSurExerciceOuvert"));
                e.CancelValue = true;
                return;
            }

            var brEstCodeModifiable = ServiceProviderHelper<ITVAService>.Instance.EstModifiableCodeTVA(Entity, IdentifiantExercice);
            e.BusinessResult.Merge(brEstCodeModifiable);
            if (!e.BusinessResult.IsSuccess)
            {
                return;
            }

            if (!brEstCodeModifiable.Value)
            {
                DialogBox.Warning(GetResource("ModificationCompteImpossibleMessage"));
                e.CancelValue = true;
                return;
            }

            var brCompteInterval = ParametrageTVARules.EstCompteDansIntervalleTVA(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.GetContext(Module).DossierId, IdentifiantExercice, e.ProposedValue, DonneesParametrageTVADataProvider);
            e.BusinessResult.Merge(brCompteInterval);
        }


        /// <summary>
        /// Contrôle de la modification de la propriété "FaitGenerateurTVA" sur la Tva.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FaitGenerateurTVAProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<TVA, TVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.FaitGenerateurTVA?> e)
        {
            var uiPrmTVA = e.EntityView.ParentView as CodeTVAUIView;

            bool OK = false;
            var brListeDeclarations = DeclarationTVAProvider.ChargerDeclarationsEntrepriseTVACode(
                UIContext.DefaultContext.IdEntreprise);
            if (brListeDeclarations.IsSuccess)
            {
                ComptaGenerale.TVAs.DeclarationTVA declarationActive = ParametrageTVARules.DeclarationTVAOuverteAvecEncaissement(this.Id, brListeDeclarations.Value);

                if (declarationActive != null && declarationActive.Id != Guid.Empty)
                {
                    if ((uiPrmTVA == null) || (!uiPrmTVA.EstUpdateFaitGenerateurEnMasse) || (!uiPrmTVA.EstReponseSupprCalculOui.HasValue))
                    {
                        OK = DialogBox.ShowMessage(GetResource("RecalculTVANonEncaissee"), MessageBoxButton.YesNo) ==
                             MessageBoxResult.Yes;
                        if (uiPrmTVA != null)
                            uiPrmTVA.EstReponseSupprCalculOui = OK;
                    }
                    else
                    {
                        OK = uiPrmTVA.EstReponseSupprCalculOui.Value;
                    }

                    if (OK)
                    {
                        brListeDeclarations.Merge(ServiceProviderHelper<ComptaGenerale.TVAs.ICalculDeclarationTVAService>
                            .Instance.SupprimerCalculDeclarationTVA(UIContext.DefaultContext.IdEntreprise,
                                declarationActive.Id));
                    }
                    else
                    {
                        e.CancelValue = true;
                    }
                }
            }

            if (!this.CheckBusinessResult(brListeDeclarations))
                e.CancelValue = true;

        }

        /// <summary>
        /// Contrôle de la modification du taux libre sur l'exercice courant
        /// </summary>
        private void TauxLibreProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<TVAExo, TVAExoView, decimal?> e)
        {
            var brExercice = ExerciceProvider.ChargerExercice(UIContext.GetContext(Module).DossierId, Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut);
            e.BusinessResult.Merge(brExercice);
            if (!brExercice.IsSuccess)
            {
                return;
            }

            if (brExercice.Value.EtatExerciceId != Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice.Ouvert)
            {
                DialogBox.Warning(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.ModificationTauxLibreSurExerciceOuvert"));
                e.CancelValue = true;
                return;
            }

            if (e.ProposedValue.HasValue)
            {
                var brTaux = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.TVARules.VerifierTaux(e.ProposedValue.Value);
                e.BusinessResult.Merge(brTaux);
                if (brTaux.IsSuccess && !string.IsNullOrEmpty(UpdatingEntity.TypeTauxTVA.Code))
                {
                    // le type taux est vidé si l'utilisateur confirme la saisie d'un taux libre
                    if (DialogBox.ShowMessage(GetResource("ModificationTauxLibreTVAConfirmMessageDebut") + " " + UpdatingEntity.TypeTauxTVA.Libelle + " " + GetResource("ModificationTauxLibreTVAConfirmMessageFin"),
                            MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        TypeTauxTVA.BeginEdit();
                        TypeTauxTVA.Code = null;
                        return;
                    }
                    e.CancelValue = true;
                }
            }
        }
        #endregion

        #region Changed
        /// <summary>
        /// Méthode qui met à jour la TVA lors de la modification du type d'opération TVA
        /// </summary>
        private void TypeOperationTVACodeProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, string> e)
        {
            var brTypeOpTVA = TypeOperationTVAProvider.DonneTypeOperationTVAParCode(TypeOperationTVA.Code);
            e.EntityView.CheckBusinessResult(brTypeOpTVA);
            if (brTypeOpTVA.Value != null && !brTypeOpTVA.Value.NecessiteCodeAutoLiquidation)
            {
                TVAAutoLiquidationId = null;
            }
            FaitGenerateurTVA = ParametrageTVARules.EvaluationLienFaitGenerateur(FaitGenerateurTVA);

            // le type taux doit appartenir au territoire du type d'opération TVA
            var brListeTypeTaux = TypeTauxTVAProvider.ChargerListeTypeTauxTVA();
            if (e.EntityView.CheckBusinessResult(brListeTypeTaux) && brListeTypeTaux.Value != null)
            {
                var listeTypeTauxTerritoire = brListeTypeTaux.Value.Where(x => brTypeOpTVA.Value != null && string.Equals(x.TerritoireTVACode, brTypeOpTVA.Value.CodeTerritoireTVA)).ToList();
                if (TypeTauxTVA != null && !string.IsNullOrEmpty(TypeTauxTVA.Code) && listeTypeTauxTerritoire.FirstOrDefault(x => string.Equals(x.Code, TypeTauxTVA.Code)) == null)
                {
                    TypeTauxTVA.SetValues(new Administrations.ParametragesStandards.TVAs.TypeTauxTVA(), false);
                    ViderTypeTauxCpt(TypeTauxTVA.Code);
                }
            }

            string libelleCpt = string.Empty;
            string libelleTypeOpTVA = string.Empty;

            if (TypeOperationTVA != null && !string.IsNullOrEmpty(TypeOperationTVA.Code))
            {
                libelleTypeOpTVA = TypeOperationTVAProvider.DonneTypeOperationTVAParCode(TypeOperationTVA.Code).Value.Libelle;
            }

            if (tvaExoViewCourante != null && tvaExoViewCourante.CompteId != Guid.Empty)
            {
                libelleCpt = CompteProvider.ChargerCompteParId(UIContext.GetContext(this.Module).DossierId,
                Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut, tvaExoViewCourante.CompteId).Value.CompteInfosExercice.Libelle;
            }
            Libelle = ParametrageTVARules.RenseignerLibelleTVA(Libelle, libelleTypeOpTVA, libelleCpt);
            if (Libelle.Length > 30)
            {
                Libelle = Libelle.Substring(0, 30);
            }
        }

        /// <summary>
        /// Méthode qui met à jour le libellé de la TVA lors de la modification du compte
        /// auxilliaire
        /// </summary>
        private void CompteIdProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<TVAExo, TVAExoView,Guid> e)
        {
            string libelleCpt = "";
            string libelleTypeOpTVA = "";

            // maj du libelle de la TVA
            //charger le libelle du type op TVA
            if (!string.IsNullOrEmpty(this.TypeOperationTVA.Code))
            {
                libelleTypeOpTVA = TypeOperationTVAProvider.DonneTypeOperationTVAParCode(this.TypeOperationTVA.Code).Value.Libelle;
            }

            //charger le libelle du compte 
            if (this.tvaExoViewCourante != null && tvaExoViewCourante.CompteId != Guid.Empty)
            {
                libelleCpt = CompteProvider.ChargerCompteParId(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.GetContext(this.Module).DossierId,
                Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut, tvaExoViewCourante.CompteId).Value.CompteInfosExercice.Libelle;
            }
            this.Libelle = ParametrageTVARules.RenseignerLibelleTVA(this.Libelle, libelleTypeOpTVA, libelleCpt);

        }

        /// <summary>
        /// Méthode qui permet de mettre à jour la propriété EstFaitGenerateurDifferent su changement
        /// de faitGenerateurTva.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FaitGenerateurTVAProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<TVA, TVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.FaitGenerateurTVA?> e)
        {
            if (e.CurrentValue != null)
            {
                if (e.CurrentValue.Value !=
                    faitGenerateurTVACalcule)
                    EstFaitGenerateurDifferent = true;
                else
                    EstFaitGenerateurDifferent = false;
            }            
        }
        #endregion

        /// <summary>
        /// Méthode appelée lors du validating de la TVA
        /// </summary>
        private void TVAViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<TVA, TVAView> e)
        {
            //controle du parametrage TVA sur l'exercice courant
            // Without a yearly entry for the current fiscal year, only the code and label are checked.
            var tvaExoCourante = e.EntityView.tvaExoViewCourante;
            var brControleCode =
                ParametrageTVARules.ControlerTVA(e.EntityView.UpdatingEntity, tvaExoCourante == null ? null : tvaExoCourante.UpdatingEntity);
            e.BusinessResult.Merge(brControleCode);
            if (!brControleCode.IsSuccess)
                return;

            // si la date de début est supérieure à la date de fin => erreur       
            var brDateDebut = ParametrageTVARules.EstDateDebutInfDateFin(e.EntityView.UpdatingEntity.DateDebut, e.EntityView.UpdatingEntity.DateFin);
            e.BusinessResult.Merge(brDateDebut);
            if (!brControleCode.IsSuccess)
                return;

            if ((e.EntityView.TypeOperationTVA != null) && (!string.IsNullOrEmpty(e.EntityView.TypeOperationTVA.Code)))
            {
                var brTypeOperation = TypeOperationTVAProvider.DonneTypeOperationTVAParCode(e.EntityView.TypeOperationTVA.Code);
                e.BusinessResult.Merge(brTypeOperation);
                if (brTypeOperation.IsSuccess)
                {
                    this.BeginEdit();
                    UpdatingEntity.TypeOperationTVA = brTypeOperation.Value;

                    var uiPrmTVA = this.Module as ParametrageTVAModule;
                    Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA? exigibiliteDP = null;
                    if (uiPrmTVA != null)
                    {
                        exigibiliteDP = uiPrmTVA.Exigibilite;
                    }

                    // on met à jour le fait générateur sur la TVA suivant le TypeOperationTVA et le Dossier courant
                    brControleCode.Merge(DeterminerFaitGenerateurTVA(brTypeOperation.Value, exigibiliteDP));
                    return;
                }
            }
            else
            {
                EstFaitGenerateurDifferent = true;
            }

        }

        /// <summary>
        /// Permet de mettre à jour le FaitGenerateurTVA calculé
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.FaitGenerateurTVA? faitGenerateurTVACalcule { get; set; }

        /// <summary>
        /// retourne l'info bulle à afficher pour l'indicateur fait générateur.
        /// </summary>
        public string InfobulleFaitGenerateurCalcule
        {
            get
            {
                if (faitGenerateurTVACalcule != null)
                {
                    return GetResource("InfobulleFaitGenerateurCalcule") + Lanlavik.Data.EnumHelper.GetResourceId(faitGenerateurTVACalcule);
                }
                else
                {
                    return GetResource("InfobulleFaitGenerateurCalculeImpossible");
                }
            }
        }

        /// <summary>
        /// Donne la vue de la TvaExo de l'exercice encours
        /// </summary>
        public TVAExoView tvaExoViewCourante => ListeTvaExo.FirstOrDefault(exo => exo.ExerciceId == Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut);

        /// <summary>
        /// Propriété gérée dans le view model indiquant si le fait générateur est différent par rapport au calcul.
        /// </summary>
        public System.Nullable<bool> EstFaitGenerateurDifferent
        {
            get
            {
                return GetValue(EstFaitGenerateurDifferentProperty);
            }
            set
            {
                SetValue(EstFaitGenerateurDifferentProperty, value);
            }
        }
        
		/// <summary>
		/// Taux actif
		/// NB : Le taux de la TVA n'est pas forcément visible dans la grille en fonction de l'exercice sélectionné
		/// </summary>
		public System.Nullable<decimal> TauxActif
		{
			get
			{
				Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(TauxActifProperty);
				return GetValue(TauxActifProperty);
			}
			set
			{
				SetValue(TauxActifProperty, value);
			}
		}
		
		
        /// <summary>
        /// Permet de déterminer le fait générateur d'un Type Opération TVA.
        /// </summary>
        /// <returns></returns>
        public BusinessResult DeterminerFaitGenerateurTVA(Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA typeOperationTVA, Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA? exigibiliteDP)
        {
            var brGlobal = new BusinessResult();

            if (!string.IsNullOrEmpty(typeOperationTVA.CodeNatureOperationTVA))
            {
                var brNatureOperation = NatureOperationTVAProvider.DonneNatureOperationTVAParCode(typeOperationTVA.CodeNatureOperationTVA);
                brGlobal.Merge(brNatureOperation);
                var brFaitGenerateur = new BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.FaitGenerateurTVA>();
                if ((brGlobal.IsSuccess) && (brNatureOperation.Value != null) && (brNatureOperation.Value.ListNatureOperationTypeDossierFaitTVA.Count > 0))
                {
                    brFaitGenerateur =
                        ParametrageTVARules.CalculerFaitGenerateurTVAOfficiel(this.UpdatingEntity, typeOperationTVA.NecessiteCodeAutoLiquidation,
                            Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier, exigibiliteDP == Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA.Debits, brNatureOperation.Value.EstConcerneParOptDebit, brNatureOperation.Value.ListNatureOperationTypeDossierFaitTVA);

                    brGlobal.Merge(brFaitGenerateur);
                    if (brFaitGenerateur.IsSuccess && brFaitGenerateur != null)
                    {
                        brGlobal.Merge(brFaitGenerateur);
                        faitGenerateurTVACalcule = brFaitGenerateur.Value;
                        if (this.FaitGenerateurTVA == null)
                        {
                            //On met à jour l'entité avec la valeur retournée de faitGenerateurTVA                                    
                            this.BeginEdit();
                            var brFaitGenerateur2 =
                                ParametrageTVARules.CalculerFaitGenerateurTVA(this.UpdatingEntity, this.PreferencesTVA.TVAVenteEncaissement.GetValueOrDefault(), typeOperationTVA.NecessiteCodeAutoLiquidation,
                                    Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier , exigibiliteDP == Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA.Debits, brNatureOperation.Value.EstConcerneParOptDebit, brNatureOperation.Value.ListNatureOperationTypeDossierFaitTVA);
                            

                            brGlobal.Merge(brFaitGenerateur2);
                            if (brGlobal.IsSuccess)
                            {
                                this.FaitGenerateurTVA = brFaitGenerateur2.Value;
                            }
                            else
                            {
                                this.FaitGenerateurTVA = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.FaitGenerateurTVA.NonDefini;
                            }
                        }

                        EstFaitGenerateurDifferent = (this.FaitGenerateurTVA != brFaitGenerateur.Value);

                    }
                    else
                    {
                        EstFaitGenerateurDifferent = true;

                        this.BeginEdit();
                        this.FaitGenerateurTVA = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.FaitGenerateurTVA.NonDefini;
                    }
                }
                else
                {
                    EstFaitGenerateurDifferent = true;

                    this.BeginEdit();
                    this.FaitGenerateurTVA = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.FaitGenerateurTVA.NonDefini;
                    faitGenerateurTVACalcule = null;
                }

            }



            return brGlobal;

        }

        /// <summary>
        /// Propriété de l'entité CO_PrefTVA
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA PreferencesTVA
        {
            get 
            {
                if (_preferencesTVA == null)
                {
					var brGeneral = Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.TVAPrefDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.TVAPrefDataProvider.Description).ChargerSynthese(UIContext.DefaultContext.IdEntreprise);
					if (CheckBusinessResult(brGeneral))
						_preferencesTVA = brGeneral.Value;
                }

                return _preferencesTVA;
            }
        }

        /// <summary>
        /// Propriété permettant de définir l'apparence de l'indicateur sur le fait générateur
        /// Rouge si fait générateur reçu est différent de fait générateur calculé
        /// Noir si fait générateur reçu = fait générateur calculé
        /// </summary>
		[Lanlavik.Data.DependOn(nameof(EstFaitGenerateurDifferent))]
		public System.Windows.Media.SolidColorBrush ApparenceFaitGenerateur
        {
            get { return EstFaitGenerateurDifferent==true ? (System.Windows.Media.Brushes.Red) : System.Windows.Media.Brushes.Black; }
        }

        #region Méthodes d'aides internes

        public static string GetResource(string nomRessourceCourt)
        {
            return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVAForm." + nomRessourceCourt);
        }

        private BusinessResult VerifierDroitModification(string CodeTVA)
        {
            var br = ParametrageTVARules.VerifierDroitModification(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.IdEntreprise,  CodeTVA, DonneesParametrageTVADataProvider);
            return br;
        }

        /// <summary>
        /// Vider le code type taux compte auxilliaire
        /// </summary>
        /// <returns></returns>
        private bool ViderTypeTauxCpt(string codeTypeTaux)
        {
            bool codeTtcErr = false;

            var brCode = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteService>
                .Instance.ViderTypeTauxDefautCompteParamSaisieSelonTVA(this.DossierId, Id, codeTypeTaux);
            CheckBusinessResult(brCode);

            return codeTtcErr;
        }

		#endregion

        #region Gestion des droits pour le parametrage TVA

        #region Gestion des droits pour le code TVA
        /// <summary>
        /// Retourne le RightType officiel pour un nouveau parametrage TVA
        /// </summary>
        /// <returns></returns>
		[Lanlavik.Data.DependOn(nameof(IsAdding))]
		[Lanlavik.Data.DependOn(nameof(Code))]
		public Lanlavik.Rights.RightType EstTVAModifiableRightType
		{
			get
			{
				bool OK = true;
				if (!IsAdding)
				{
					OK = this.VerifierDroitModification(Code).IsSuccess;
				}
				return Lanlavik.Windows.Rights.RightTypeHelper.ReadOnlyToRightType(!OK);
			}
		}

        #endregion

        #region Gestion des droits pour le code TVA
        /// <summary>
        /// Retourne le RightType officiel pour le champ code TVA
        /// Grisé/activé en cours de modification
        /// Modifiable/non modifiable en cours de création
        /// </summary>
        /// <returns></returns>
		[Lanlavik.Data.DependOn(nameof(IsAdding))]
		public Lanlavik.Rights.RightType EstCodeModifiableRightType
		{
			get
			{
				return Lanlavik.Windows.Rights.RightTypeHelper.ReadOnlyToRightType(!IsAdding);
			}
		}
		#endregion

		#region Gestion des droits pour le Code d’auto liquidation 
		/// <summary>
		/// Retourne le RightType pour le code d'auto liquidation TVA.
		/// </summary>
		[Lanlavik.Data.DependOn(nameof(IsAdding))]
		[Lanlavik.Data.DependOn(nameof(Code))]
		[Lanlavik.Data.DependOn("TypeOperationTVA.Code")]
		public Lanlavik.Rights.RightType EstCodeAutoliquidationModifiableRightType
		{
			get
			{
				if (EstTVAModifiableRightType == Lanlavik.Rights.RightType.Update)
				{
					var brtypeOp = TypeOperationTVAProvider.DonneTypeOperationTVAParCode(TypeOperationTVA.Code);
					CheckBusinessResult(brtypeOp);

					if (brtypeOp.Value != null)
					{
						return Lanlavik.Windows.Rights.RightTypeHelper.ReadOnlyToRightType(!brtypeOp.Value.NecessiteCodeAutoLiquidation);
					}
				}
				return Lanlavik.Rights.RightType.ReadOnly;
			}
		}
		#endregion

		#region Gestion des droits taux TVA
		[Lanlavik.Data.DependOn(nameof(IsAdding))]
		[Lanlavik.Data.DependOn(nameof(Code))]
		[Lanlavik.Data.DependOn("TypeTauxTVA.Code")]
		public Lanlavik.Rights.RightType EstTauxLibreModifiableRightType
		{
			get
			{
				if (EstTVAModifiableRightType == Lanlavik.Rights.RightType.ReadOnly && TypeTauxTVA != null && !string.IsNullOrEmpty(TypeTauxTVA.Code))
				{
					return Lanlavik.Rights.RightType.ReadOnly;
				}
				else
				{
					return Lanlavik.Rights.RightType.Update;
				}

			}
		}
		#endregion

		#region Gestion des droits  boutons "Creer Nouveau Taux" et "Supprimer Taux actif" 
		/// <summary>
		/// Affichage Boutons
		/// Les boutons «Créer un nouveau taux» et «Impacter le taux actif» sont accessibles si l’exercice sélectionné 
		/// n’est pas clos ou archivé sinon le bouton doit être grisé.
		/// </summary>
		public Lanlavik.Rights.RightType AfficherBoutons
		{
			get
			{
				if (!EstExerciceClosOuArchive())
				{
					return Lanlavik.Rights.RightType.Update;
				}
				else
				{
					return Lanlavik.Rights.RightType.ReadOnly;
				}
			}
		}

        public bool EstExerciceClosOuArchive()
        {
            var brExo = this.ExerciceProvider.ChargerExercice(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.GetContext(this.Module).DossierId, Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut);
            if (this.CheckBusinessResult(brExo) && Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceRules.EstExerciceClosOuArchive(brExo.Value))
            {
                return true;
            }
            return false;
        }



        #endregion

        #endregion


        #region Properties Officielles

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get
			{
				return GetValue(CodeProperty);
			}
			set
			{
				SetValue(CodeProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId
		{
			get
			{
				return GetValue(DossierIdProperty);
			}
			set
			{
				SetValue(DossierIdProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.FaitGenerateurTVA? FaitGenerateurTVA
		{
			get
			{
				return GetValue(FaitGenerateurTVAProperty);
			}
			set
			{
				SetValue(FaitGenerateurTVAProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ClasseTVA ClasseTVA
		{
			get
			{
				return GetValue(ClasseTVAProperty);
			}
			set
			{
				SetValue(ClasseTVAProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get
			{
				return GetValue(IdProperty);
			}
			set
			{
				SetValue(IdProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return GetValue(LibelleProperty);
			}
			set
			{
				SetValue(LibelleProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA TypeCodeTVA
		{
			get
			{
				return GetValue(TypeCodeTVAProperty);
			}
			set
			{
				SetValue(TypeCodeTVAProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateDebut
		{
			get
			{
				return GetValue(DateDebutProperty);
			}
			set
			{
				SetValue(DateDebutProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateFin
		{
			get
			{
				return GetValue(DateFinProperty);
			}
			set
			{
				SetValue(DateFinProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<Guid> TVAAutoLiquidationId
		{
			get
			{
				return GetValue(TVAAutoLiquidationIdProperty);
			}
			set
			{
				SetValue(TVAAutoLiquidationIdProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstProrata
		{
			get
			{
				return GetValue(EstProrataProperty);
			}
			set
			{
				SetValue(EstProrataProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeOperationTVAView TypeOperationTVA
		{
			get
			{
				return GetValue(TypeOperationTVAProperty);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeTauxTVAView TypeTauxTVA
		{
			get
			{
				return GetValue(TypeTauxTVAProperty);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<TVAExoView> ListeTvaExo
		{
			get
			{
				return GetValue(ListeTvaExoProperty);
			}
		}

		#endregion
	}
}
