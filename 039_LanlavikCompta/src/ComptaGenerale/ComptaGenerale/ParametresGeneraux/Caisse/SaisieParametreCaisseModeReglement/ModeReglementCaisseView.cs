using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglement
{
    public partial class ModeReglementCaisseView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse>
    {
        /// <summary>
        /// Initialisation statique : abonnement aux évènements de l'entité et de la devise à afficher.
        /// </summary>
        static ModeReglementCaisseView()
        {
            // These handlers are static and shared by every view, so they must only touch
            // e.EntityView and never instance state.
            ModeReglementCaisseViewInstance.SetDefaultValues += ModeReglementCaisseViewInstance_SetDefaultValues;
            ModeReglementCaisseViewInstance.Validating += ModeReglementCaisseViewInstance_Validating;
            DeviseAAfficherProperty.Changed += DeviseAAfficherProperty_Changed;
        }

        /// <summary>
        /// Initialisation de l'instance.
        /// </summary>
        public ModeReglementCaisseView()
        {
            // This is subscribed per instance rather than in the static constructor, because the
            // handler writes this view's own DeviseAAfficher.
            ModeReglementCaisseViewInstance.Initialized += ModeReglementCaisseViewInstance_Initialized;            
        }

        /// <summary>
        /// Evènement suite à la validation de l'entité
        /// </summary>
        /// <param name="e">Les arguments de l'évènement.</param>
        /// <param name="sender">Source de l'évènement.</param>
        private static void ModeReglementCaisseViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, ModeReglementCaisseView> e)
        {
            // Whitespace-only labels are rejected as well as null or empty ones.
            if (string.IsNullOrWhiteSpace(e.EntityView.Libelle))
                e.EntityView.CheckBusinessError(() => e.EntityView.Libelle, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglementForm.SaisieObligatoire", e.EntityView.Libelle);
            // RienDuTout counts as "no payment type chosen" and is rejected like an empty field.
            if (e.EntityView.TypeReglementId == Lanlavik.CFGIP.General.Reglements.TypeReglement.Aucun)
                e.EntityView.CheckBusinessError(() => e.EntityView.TypeReglementId, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglementForm.SaisieObligatoire", e.EntityView.TypeReglementId);
            // New entities get false in SetDefaultValues, so this can only fire on a value that
            // was cleared or loaded as null.
            if (!e.EntityView.NbReglement.HasValue)
                e.EntityView.CheckBusinessError(() => e.EntityView.NbReglement, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglementForm.SaisieObligatoire", e.EntityView.NbReglement);
            // A blank currency is not an error here. It is filled with the default currency during
            // validation, so a saved entity always carries a currency id.
            if (string.IsNullOrWhiteSpace(e.EntityView.DeviseCurrencyId))
                e.EntityView.DeviseCurrencyId = global::Lanlavik.Windows.UIContextBase<global::Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DeviseParDefautId;
        }

        /// <summary>
        /// Evènement suite à l'initialisation de l'entité.
        /// </summary>
        /// <param name="e">Les arguments de l'évènement.</param>
        /// <param name="sender">Source de l'évènement.</param>
        /// <remarks>Détermine la devise a afficher.</remarks>
        private void ModeReglementCaisseViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, ModeReglementCaisseView> e)
        {
            //Pas d'initilisation si suite à une suppression, ni pour l'entité d'une autre vue.
            if (e.Trigger == Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.Cancel || e.EntityView != this)
                return;

            // The default currency is shown as an empty field, and any other code is shown as it
            // is. The comparison ignores case, so a stored "eur" against a default of "EUR" also
            // shows as empty.
            if (System.String.Equals(e.EntityView.DeviseCurrencyId, global::Lanlavik.Windows.UIContextBase<global::Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DeviseParDefautId, StringComparison.OrdinalIgnoreCase))
                DeviseAAfficher = string.Empty;
            else
                DeviseAAfficher = e.EntityView.DeviseCurrencyId;
        }

        /// <summary>
        /// Evènement suite au changement de devise à afficher.
        /// </summary>
        /// <param name="e">Les arguments de l'évènement.</param>
        /// <param name="sender">Source de l'évènement.</param>
        /// <remarks>Affectue la devise pour la devise a afficher.</remarks>
        private static void DeviseAAfficherProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse, ModeReglementCaisseView, string> e)
        {
            // An empty or whitespace display value always means the default currency. This is the
            // reverse of the mapping in the Initialized handler, so the two must stay in step.
            if (string.IsNullOrWhiteSpace(e.CurrentValue))
            {
                e.EntityView.DeviseCurrencyId = global::Lanlavik.Windows.UIContextBase<global::Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DeviseParDefautId;
                return;
            }
            else
            {
                // Any other text is stored as the currency id unchanged, with no case
                // normalisation.
                e.EntityView.DeviseCurrencyId = e.CurrentValue;
            }
        }
    }
}
