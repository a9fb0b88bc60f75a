using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Rights;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages.SaisieParametrageBellatroCollaboratifUI {
    /// <summary>
    /// Manages ParametrageBellatroCollaboratifUIView attributes.
    /// Use this file to specify your own properties, methods and events.
    /// </summary>
    public partial class ParametrageBellatroCollaboratifUIView {
		/// <summary>
		/// Is Secret component visible ?
		/// </summary>
		public static readonly ViewValueProperty<ParametrageBellatroCollaboratifUIView, bool> EstSecretSSOVisibleProperty =
			new ViewValueProperty<ParametrageBellatroCollaboratifUIView, bool>(nameof(EstSecretSSOVisible), false, ViewPropertyOptions.None);
		/// <summary>
		/// Returns access rights of GenererSynchroButton component.
		/// </summary>
		[DependOn(nameof(EstBaseDedieeUI))]
		[DependOn(nameof(UrlUI))]
		public RightType DroitBoutonSynchro
		{
			// The sync button is usable only for a dedicated database with an address; null, false
			// or an empty address all deny it.
			get
			{
				// A null EstBaseDedieeUI means the choice is not made yet, and it falls through to
				// Denied.
				if (EstBaseDedieeUI.HasValue){
					if (EstBaseDedieeUI.Value 
						&& !string.IsNullOrEmpty(UrlUI))
                        return RightType.Update;
                }
                // Re-evaluated when EstBaseDedieeUI or UrlUI changes, through the DependOn
                // attributes above.
                return RightType.Hidden;
			}
		}
		/// <summary>
		/// Is BtnGenererSecret component visible ?
		/// </summary>
		[DependOn(nameof(SecretSSO))]
		public bool EstSecretSSONonGenereVisible
		{
			// Null and empty both count as not generated, so the generate button shows until a
			// secret exists.
			get
			{
				return SecretSSO.IsNullOrEmpty();
			}
		}

		/// <summary>
		/// Is BtnEffacerSecret component visible ?
		/// </summary>
		[DependOn(nameof(SecretSSO))]
		[DependOn(nameof(EstSecretSSOVisible))]
		public bool EstSecretSSONonAfficheVisible
		{
			// The clear button shows only when a secret exists and it is not already displayed, so
			// it never appears alongside the visible secret.
			get
			{
				return !SecretSSO.IsNullOrEmpty() && !EstSecretSSOVisible;
			}
		}

		/// <summary>
		/// Is BtnShowSecret component visible ?
		/// </summary>
		public bool EstSecretSSOVisible
		{
			// Plain view state held on the view, not on the entity, defaulting to false so the
			// secret starts hidden.
			get { return GetValue(EstSecretSSOVisibleProperty); }
			set { SetValue(EstSecretSSOVisibleProperty, value); }
		}
	}
}
