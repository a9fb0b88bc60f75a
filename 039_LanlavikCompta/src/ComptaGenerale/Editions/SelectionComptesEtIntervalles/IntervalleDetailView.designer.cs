namespace Lanlavik.Compta.ComptaGenerale.Editions.SelectionComptesEtIntervalles
{
	/// <exclude />
	public  class IntervalleDetailView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> 
	{
		#region Metadata

		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail,IntervalleDetailView> IntervalleDetailViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail,IntervalleDetailView>();

		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail,IntervalleDetailView,short?> OrdreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail,IntervalleDetailView,short?>("Ordre");

		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail,IntervalleDetailView,string> CompteDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail,IntervalleDetailView,string>("CompteDebut");

		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail,IntervalleDetailView,string> CompteFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail,IntervalleDetailView,string>("CompteFin");


		static IntervalleDetailView()
		{
			CompteDebutProperty.MaxLength = (global::System.Int32)Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteRules.NumeroLongueurMaximale;
			CompteFinProperty.MaxLength = (global::System.Int32)Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteRules.NumeroLongueurMaximale;
			CompteDebutProperty.FilterChar = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteRules.CaracteresAutorisesCompte;
			CompteDebutProperty.FilterCharMode = Lanlavik.Windows.Controls.FilterCharMode.Authorized;
			CompteDebutProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
			CompteFinProperty.FilterChar = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteRules.CaracteresAutorisesCompte;
			CompteFinProperty.FilterCharMode = Lanlavik.Windows.Controls.FilterCharMode.Authorized;
			CompteFinProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
			CompteDebutProperty.Changed += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail,IntervalleDetailView,string>>(CompteDebutProperty_Changed);
			CompteFinProperty.Changed += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail,IntervalleDetailView,string>>(CompteFinProperty_Changed);
			IntervalleDetailViewInstance.Validating += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail,IntervalleDetailView>>(IntervalleDetailViewInstance_Validating);
		}

		private static void IntervalleDetailViewInstance_Validating(object sender,Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail,IntervalleDetailView> e)
		{
			if(string.IsNullOrWhiteSpace(e.EntityView.CompteDebut))
			{
				Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail intervalleDetail = e.EntityView.Entity;
				e.EntityView.CheckBusinessError(()=> intervalleDetail.CompteDebut, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrorsCodes.CompteInvalide);
			}
			if(string.IsNullOrWhiteSpace(e.EntityView.CompteFin))
			{
				Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail intervalleDetail = e.EntityView.Entity;
				e.EntityView.CheckBusinessError(()=> intervalleDetail.CompteFin, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrorsCodes.CompteInvalide);	
			}
			if(!string.IsNullOrWhiteSpace(e.EntityView.CompteDebut)
			   && !string.IsNullOrWhiteSpace(e.EntityView.CompteFin))
			{
				Lanlavik.Data.BusinessResult resultatVerifierNumeroCompteFin = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteRules.VerifierNumeroCompte(e.EntityView.CompteFin,Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierRules.TailleRadicalTiersParDefaut);
				if(e.EntityView.CheckBusinessResult(resultatVerifierNumeroCompteFin))
				{
					Lanlavik.Data.BusinessResult resultatVerifierNumeroCompteDebut = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteRules.VerifierNumeroCompte(e.EntityView.CompteDebut,Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierRules.TailleRadicalTiersParDefaut);
					if(e.EntityView.CheckBusinessResult(resultatVerifierNumeroCompteDebut))
					{	
						if(!Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteRules.EstCompteDebutInfCompteFin(e.EntityView.CompteDebut, e.EntityView.CompteFin))
						{
							Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail intervalleDetail = e.EntityView.Entity;
							e.EntityView.CheckBusinessError(()=>intervalleDetail.CompteFin, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte,"ComptaGenerale.Editions.MoteurImpression.CriteresEditionSelectionIntervallesComptesUIControl.ErreurCptFinInferieurCptDebut");	
						}
					}
				}
			}
		}

		private static void CompteFinProperty_Changed(object sender,Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail,IntervalleDetailView,string> e)
		{
			e.EntityView.CompteFin = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteRules.CompleterCompte(e.CurrentValue,Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.CaractereCompletionCompte.CaractereHaut,(global::System.Int32)Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteRules.NumeroLongueurMaximale);
		}

		private static void CompteDebutProperty_Changed(object sender,Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail,IntervalleDetailView,string> e)
		{
			e.EntityView.CompteDebut = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteRules.CompleterCompte(e.CurrentValue,Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.CaractereCompletionCompte.CaractereBas,(global::System.Int32)Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteRules.NumeroLongueurMaximale);
		}

		#endregion

		#region Public instance properties

		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public short? Ordre { get { return base.GetValue(OrdreProperty); } set { base.SetValue(OrdreProperty, value); }}

		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public string CompteDebut { get { return base.GetValue(CompteDebutProperty); } set { base.SetValue(CompteDebutProperty, value); }}

		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public string CompteFin { get { return base.GetValue(CompteFinProperty); } set { base.SetValue(CompteFinProperty, value); }}

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new instance of the IntervalleDetailView class.
		/// </summary>
		public IntervalleDetailView()
			: base()
		{
		}

		#endregion
	}
}
