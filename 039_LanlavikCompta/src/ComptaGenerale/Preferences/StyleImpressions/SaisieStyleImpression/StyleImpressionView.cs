using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions.SaisieStyleImpression
{
	/// <summary>
	/// Représente l'écran de style Impression
	/// </summary>
	public partial class StyleImpressionView : EntityViewBase<StyleImpression>
	{
		#region Déclaration des contrôleurs

		/// <summary>
		/// Accesseur sur la Forme du document de l'identifiant haut
		/// </summary>
		public static readonly ViewValueProperty<StyleImpressionView, IdentifiantForme> IdentifiantFormeHautProperty = new ViewValueProperty<StyleImpressionView, IdentifiantForme>("IdentifiantFormeHaut");

		/// <summary>
		/// Accesseur sur la Forme du document de l'identifiant bas
		/// </summary>
		public static readonly ViewValueProperty<StyleImpressionView, IdentifiantForme> IdentifiantFormeBasProperty = new ViewValueProperty<StyleImpressionView, IdentifiantForme>("IdentifiantFormeBas");

		#endregion

		#region Contructeur de la vue et initialisation de l'entité

		/// <summary>
		/// Constructeur de la vue StyleImpressionView
		/// </summary>
		public StyleImpressionView()
		{
			// Subscribing here makes each view copy the top and bottom shape entities when its
			// instance is initialized.
			StyleImpressionViewInstance.Initialized += StyleImpressionViewInstance_Initialized;
		}

		/// <summary>
		/// Initialisation de la vue
		/// </summary>
		/// <param name="sender">L'objet source possédant les paramètres d'initialisation de la propriété <paramref name="e"/></param>
		/// <param name="e">Informations d'initialisation de propriété</param>
		private void StyleImpressionViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<StyleImpression, StyleImpressionView> e)
		{
			#region Pas D'initialisateur

			// With SetValues the shapes are not copied from the referenced documents, so both
			// identification shapes keep whatever value they already had.
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
				return;

			#endregion

            // Forme de l'identifiant haut
            if (IdentifiantFormeHautDocument != null)
                IdentifiantFormeHaut = IdentifiantFormeHautDocument.Entity;

            // Forme de l'identifiant bas
            if (IdentifiantFormeBasDocument != null)
			    IdentifiantFormeBas = IdentifiantFormeBasDocument.Entity;
        }
		#endregion

		#region Déclaration des propriétés

		/// <summary>
		/// Représente la propriété IdentifiantFormeHaut
		/// </summary>
		public IdentifiantForme IdentifiantFormeHaut
		{
			// This value is held by the view, not read through the reference; it is set from
			// IdentifiantFormeHautDocument only when that document is not null.
			get { return GetValue(IdentifiantFormeHautProperty); }
			set { SetValue(IdentifiantFormeHautProperty, value); }
		}

		/// <summary>
		/// Représente la propriété IdentifiantFormeBas
		/// </summary>
		public IdentifiantForme IdentifiantFormeBas
		{
			// Same rule as the top shape: set from IdentifiantFormeBasDocument only when that
			// document is not null.
			get { return GetValue(IdentifiantFormeBasProperty); }
			set { SetValue(IdentifiantFormeBasProperty, value); }
		}

		#region Surcharge du message de suppression

		/// <summary>
		/// Donne le message de confirmation de suppression.
		/// </summary>
		public override string DeleteRequestMessage
		{
			get
			{
				// The style code is passed as the format argument, so the confirmation text can
				// name the style being deleted.
				var deleteRequestMess = ApplicationResources.Instance.GetString("ComptaGenerale.Preferences.StyleImpressions.StyleImpressionError.ValidationSuppression", Code);
				// A missing or whitespace-only resource text falls back to the base confirmation
				// message, so the user always sees some prompt.
				return string.IsNullOrWhiteSpace(deleteRequestMess) ? base.DeleteRequestMessage : deleteRequestMess;
			}
		}
		#endregion

		#endregion
	}
}
