/*
 * Defines the editable view over the modal account-contract entry visual, exposing a number and a
 * label through registered property descriptors. The static constructor runs once, before the type
 * is first used. It caps both fields' lengths and hooks the label checks, so every instance shares
 * the same limits and handlers. The label is checked with CompteContratRules.VerifierLibelle
 * twice: on each proposed change, and again when the whole instance validates. Any violations are
 * merged into the event's BusinessResult.
 */
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieModaleCompteContrat
{
	public class SaisieModaleCompteContratVisuelView : EntityViewBase<EntitiesVisuel.SaisieModaleCompteContratVisuel>
	{
		#region PropertyDescriptors registration
		/// <summary>
		/// Identifies the <see cref="SaisieModaleCompteContratVisuelView"/> instance property.
		/// </summary>
		public static readonly EntityInstanceProperty<EntitiesVisuel.SaisieModaleCompteContratVisuel, SaisieModaleCompteContratVisuelView> SaisieModaleCompteContratVisuelViewInstance =
			new EntityInstanceProperty<EntitiesVisuel.SaisieModaleCompteContratVisuel, SaisieModaleCompteContratVisuelView>();
		/// <summary>
		/// Identifies the <see cref="Numero"/> property.
		/// </summary>
		public static readonly EntityValueProperty<EntitiesVisuel.SaisieModaleCompteContratVisuel, SaisieModaleCompteContratVisuelView, string> NumeroProperty =
				new EntityValueProperty<EntitiesVisuel.SaisieModaleCompteContratVisuel, SaisieModaleCompteContratVisuelView, string>("Numero");
		/// <summary>
		/// Identifies the <see cref="Libelle"/> property.
		/// </summary>
		public static readonly EntityValueProperty<EntitiesVisuel.SaisieModaleCompteContratVisuel, SaisieModaleCompteContratVisuelView, string> LibelleProperty =
				new EntityValueProperty<EntitiesVisuel.SaisieModaleCompteContratVisuel, SaisieModaleCompteContratVisuelView, string>("Libelle");
		#endregion
        #region Properties
		/// <summary>Numero</summary>
		public string Numero
		{
			// Values are read and written through NumeroProperty rather than a backing field, so
			// the descriptor registered above governs this property.
			get { return this.GetValue<string>(NumeroProperty); }
			set { this.SetValue<string>(NumeroProperty, value); }
		}
		/// <summary>Libelle</summary>
		public string Libelle
		{
			get { return this.GetValue<string>(LibelleProperty); }
			set { this.SetValue<string>(LibelleProperty, value); }
		}
		#endregion
		/// <summary>
		/// Both setup steps are static and run once per application domain, so handlers are never
		/// attached twice however many views are created.
		/// </summary>
		static SaisieModaleCompteContratVisuelView()
		{
			InitialiserRulesSaisie();
			IntialiserEvenementsProperty();
		}
		private static void InitialiserRulesSaisie()
		{
			// The account-number size is read from the current dossier context and cast to int
			// once, at type initialisation.
			NumeroProperty.MaxLength = (int)ContextDossierCourantHelper.Instance.TailleNumeroCompte;
			LibelleProperty.MaxLength = CompteContratRules.LibelleLongueurMaximale;
		}
		private static void IntialiserEvenementsProperty()
		{
			LibelleProperty.Changing += LibelleProperty_Changing;
			SaisieModaleCompteContratVisuelViewInstance.Validating += SaisieModaleCompteContratVisuelViewInstance_Validating;
		}
		private static void SaisieModaleCompteContratVisuelViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<EntitiesVisuel.SaisieModaleCompteContratVisuel, SaisieModaleCompteContratVisuelView> e)
		{
			BusinessResult resultat = null;
			BusinessResult resultatLibelle = null;
			// resultatLibelle starts as null and is filled through the ref parameter by the rules
			// check.
			CompteContratRules.VerifierLibelle(e.EntityView.Libelle, ref resultatLibelle);
			// Only the label's violations are merged into the event's result and attached to
			// LibelleProperty; the number is bounded by MaxLength but
			// not checked here.
			ViewHelper.MergeViolations(e.BusinessResult, resultatLibelle, e.EntityView, LibelleProperty);
		}
		private static void LibelleProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EntitiesVisuel.SaisieModaleCompteContratVisuel, SaisieModaleCompteContratVisuelView, string> e)
		{
			SaisieModaleCompteContratVisuelView view = e.EntityView;
			BusinessResult resultat = null;
			// The proposed value is checked, not the current Libelle, so violations are reported
			// while the change is still pending.
			CompteContratRules.VerifierLibelle(e.ProposedValue, ref resultat);
			ViewHelper.MergeViolations(e.BusinessResult, resultat, view, LibelleProperty);
		}
	}
}
