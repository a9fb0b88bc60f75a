namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
	using System.Linq;
	using Lanlavik.Data;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.Internal;

	/// <summary>
	/// View for UI entity <see cref="SaisieCompteTiersAssocieUI"/>
	/// </summary>
	public class SaisieCompteTiersAssocieUIView : EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteTiersAssocieUI>
	{
		/// <summary>
		/// Property descriptor for the entity view of entity type <see cref="SaisieCompteTiersAssocieUI"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		// ReSharper disable once InconsistentNaming
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteTiersAssocieUI, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteTiersAssocieUIView> SaisieCompteTiersAssocieUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteTiersAssocieUI, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteTiersAssocieUIView>();

		/// <summary>
		/// Property descriptor for the <see cref="ListeCompteTiersAssocie"/> property.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteTiersAssocieUI, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteTiersAssocieUIView, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteTiersAssocie, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteTiersAssocieView> ListeCompteTiersAssocieProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteTiersAssocieUI, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteTiersAssocieUIView, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteTiersAssocie, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteTiersAssocieView>("ListeCompteTiersAssocie");

		/// <summary>
		/// Property descriptor for the <see cref="IntervalleCompteTiersAssocie"/> property.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteTiersAssocieUI, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteTiersAssocieUIView, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.IntervalleCompteView> IntervalleCompteTiersAssocieProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteTiersAssocieUI, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteTiersAssocieUIView, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.IntervalleCompteView>("IntervalleCompteTiersAssocie");

		/// <summary>
		/// Method to load new SaisieCompteTiersAssocieUI object
		/// </summary>
		public static void ChargerSaisieCompteTiersAssocieUI(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieParametragePCCompteUIView parentView, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte compte)
		{
			var uI = new global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteTiersAssocieUI();
			var resultListeCompteTiersAssocie = Lanlavik.ServiceModel.ServiceProviderHelper<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteTiersAssocieService>.Instance.ChargerListeCompteTiersAssocie(compte);
			if (parentView.CheckBusinessResult(resultListeCompteTiersAssocie))
			{
				uI.ListeCompteTiersAssocie = resultListeCompteTiersAssocie.Value;
			}

			var resultIntervalleCompteTiersAssocie = Lanlavik.ServiceModel.ServiceProviderHelper<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteTiersAssocieService>.Instance.ChargerIntervalleCompteTiersAssocie(compte);
			if (parentView.CheckBusinessResult(resultIntervalleCompteTiersAssocie))
			{
				uI.IntervalleCompteTiersAssocie = resultIntervalleCompteTiersAssocie.Value;
			}

			parentView.SetValueWithoutEdit(SaisieParametragePCCompteUIView.SaisieCompteTiersAssocieUIProperty, uI);
		}

		/// <summary>
		/// Gets the value of the property <see cref="ListeCompteTiersAssocie"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteTiersAssocieView> ListeCompteTiersAssocie
		{
			get
			{
				return this.GetValue(ListeCompteTiersAssocieProperty);
			}
		}

		/// <summary>
		/// Gets the value of the property <see cref="IntervalleCompteTiersAssocie"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.IntervalleCompteView IntervalleCompteTiersAssocie
		{
			get
			{
				return this.GetValue(IntervalleCompteTiersAssocieProperty);
			}
		}

		/// <summary>
		/// Method to save data related to <see cref="ListeCompteTiersAssocie"/>
		/// </summary>
		public void EnregistrerListeCompteTiersAssocie()
		{
			var resultAdd = ListeCompteTiersAssocieProperty.GetAddedItems(this.ListeCompteTiersAssocie);
			var resultChanged = ListeCompteTiersAssocieProperty.GetModifiedItems(this.ListeCompteTiersAssocie);
			var resultAddChanged = new System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteTiersAssocie>();
			resultAddChanged.AddRange(resultAdd);
			resultAddChanged.AddRange(resultChanged);
			if (resultAddChanged.IsNotNullOrEmpty())
			{
				var result = Lanlavik.ServiceModel.ServiceProviderHelper<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteTiersAssocieService>.Instance.EnregistrerListeCompteTiersAssocie(resultAddChanged.ToList());
				this.CheckBusinessResult(result);
			}

			var resultRemoved = ListeCompteTiersAssocieProperty.GetRemovedItems(this.ListeCompteTiersAssocie);
			if (resultRemoved.IsNotNullOrEmpty())
			{
				var dossierId = resultRemoved.First().DossierId;
				var result = Lanlavik.ServiceModel.ServiceProviderHelper<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteTiersAssocieService>.Instance.SupprimerListeCompteTiersAssocie(dossierId, resultRemoved.Select(o => o.Id).ToList());
				this.CheckBusinessResult(result);
			}
		}
	}
}
