namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglement
{
	public partial class ModeReglementCaisseView : Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse>
	{
		/// <summary>
		/// Instance de l'entité.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglement.ModeReglementCaisseView> ModeReglementCaisseViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, ModeReglementCaisseView>();

		/// <summary>
		/// Identifiant du domaine.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglement.ModeReglementCaisseView, int?> DomaineIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, ModeReglementCaisseView, int?>("DomaineId");

		/// <summary>
		/// Identifiant du domaine.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? DomaineId
		{
			get
			{
				return this.GetValue(DomaineIdProperty);
			}
			set
			{
				this.SetValue(DomaineIdProperty, value);
			}
		}
		
		/// <summary>
		/// Identifiant du dossier.
		/// </summary>
		/// <remarks>
		/// <para><b>Notes pour les utilisateurs d'Entity Framework :</b></para>
		/// <para>Cette propriété fait partie de la clé primaire composite de <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse"/>.</para>
		/// </remarks>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglement.ModeReglementCaisseView, global::System.Guid> DossierIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, ModeReglementCaisseView, global::System.Guid>("DossierId");

		/// <summary>
		/// Identifiant du dossier.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid DossierId
		{
			get
			{
				return this.GetValue(DossierIdProperty);
			}
			set
			{
				this.SetValue(DossierIdProperty, value);
			}
		}
		
		/// <summary>
		/// Identifiant.
		/// </summary>
		/// <remarks>
		/// <para><b>Notes pour les utilisateurs d'Entity Framework :</b></para>
		/// <para>Cette propriété représente la clé primaire de <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse"/>.</para>
		/// </remarks>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglement.ModeReglementCaisseView, global::System.Guid> IdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, ModeReglementCaisseView, global::System.Guid>("Id");

		/// <summary>
		/// Identifiant.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid Id
		{
			get
			{
				return this.GetValue(IdProperty);
			}
			set
			{
				this.SetValue(IdProperty, value);
			}
		}
		
		/// <summary>
		/// Identifiant fonctionnel indépendant du domaine et du dossier.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglement.ModeReglementCaisseView, global::System.Guid> IdFonctionnelProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, ModeReglementCaisseView, global::System.Guid>("IdFonctionnel");

		/// <summary>
		/// Identifiant fonctionnel indépendant du domaine et du dossier.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid IdFonctionnel
		{
			get
			{
				return this.GetValue(IdFonctionnelProperty);
			}
			set
			{
				this.SetValue(IdFonctionnelProperty, value);
			}
		}
		
		/// <summary>
		/// Identifiant.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglement.ModeReglementCaisseView, global::Lanlavik.CFGIP.General.Reglements.TypeReglement> TypeReglementIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, ModeReglementCaisseView, global::Lanlavik.CFGIP.General.Reglements.TypeReglement>("TypeReglementId");

		/// <summary>
		/// Identifiant.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::Lanlavik.CFGIP.General.Reglements.TypeReglement TypeReglementId
		{
			get
			{
				return this.GetValue(TypeReglementIdProperty);
			}
			set
			{
				this.SetValue(TypeReglementIdProperty, value);
			}
		}

		/// <summary>
		/// Indique si le mode de règlement est modifiable.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglement.ModeReglementCaisseView, bool?> EstModifiableProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, ModeReglementCaisseView, bool?>("EstModifiable");

		/// <summary>
		/// Indique si le mode de règlement est modifiable.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstModifiable
		{
			get
			{
				return this.GetValue(EstModifiableProperty);
			}
			set
			{
				this.SetValue(EstModifiableProperty, value);
			}
		}
		
		/// <summary>
		/// Identifiant de la devise.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglement.ModeReglementCaisseView, string> DeviseCurrencyIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, ModeReglementCaisseView, string>("DeviseCurrencyId");

		/// <summary>
		/// Identifiant de la devise.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DeviseCurrencyId
		{
			get
			{
				return this.GetValue(DeviseCurrencyIdProperty);
			}
			set
			{
				this.SetValue(DeviseCurrencyIdProperty, value);
			}
		}
		
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse>.ViewValueProperty<ModeReglementCaisseView, string> DeviseAAfficherProperty = new Lanlavik.Windows.Data.Internal.ViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse>.ViewValueProperty<ModeReglementCaisseView, string>("DeviseAAfficher", Lanlavik.Windows.Data.PropertyDescription.ViewPropertyOptions.None);

		/// <summary>
		/// Gets or sets the value of <see cref="DeviseAAfficher"/>.
		/// </summary>
		/// <seealso cref="DeviseAAfficherProperty"/>
		public string DeviseAAfficher
		{
			get
			{
				return this.GetValue(DeviseAAfficherProperty);
			}
			set
			{
				this.SetValue(DeviseAAfficherProperty, value);
			}
		}

		/// <summary>
		/// Libellé.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglement.ModeReglementCaisseView, string> LibelleProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, ModeReglementCaisseView, string>("Libelle");

		/// <summary>
		/// Libellé.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return this.GetValue(LibelleProperty);
			}
			set
			{
				this.SetValue(LibelleProperty, value);
			}
		}
		
		/// <summary>
		/// Flegle gérant l'affectation d'un numéro de réçu lors de l'enrégistrement d'un mouvement de caisse.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglement.ModeReglementCaisseView, bool?> NbReglementProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, ModeReglementCaisseView, bool?>("NbReglement");

		/// <summary>
		/// Flegle gérant l'affectation d'un numéro de réçu lors de l'enrégistrement d'un mouvement de caisse.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? NbReglement
		{
			get
			{
				return this.GetValue(NbReglementProperty);
			}
			set
			{
				this.SetValue(NbReglementProperty, value);
			}
		}
		
		/// <summary>
		/// Calcule toutes les propriétés de <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse"/> non spécifiées.
		/// </summary>
		/// <param name="sender">Le gestionnaire d'évènement.</param>
		/// <param name="e">Les arguments du gestionnaire d'évènement.</param>
		private static void ModeReglementCaisseViewInstance_SetDefaultValues(object sender, global::Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglement.ModeReglementCaisseView> e)
		{
			e.NewEntity.DomaineId = global::Lanlavik.Windows.UIContextBase<global::Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.IdDomaine;
			e.NewEntity.DossierId = global::Lanlavik.Windows.UIContextBase<global::Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
			e.NewEntity.NbReglement = false;
			e.NewEntity.Id = global::System.Guid.NewGuid();
			e.NewEntity.IdFonctionnel = global::System.Guid.NewGuid();
		}
	}
}
