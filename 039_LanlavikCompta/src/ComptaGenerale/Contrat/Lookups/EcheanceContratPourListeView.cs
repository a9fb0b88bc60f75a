using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.MoteurComptable.Contrat;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Lookups
{
    /// <summary>
    /// View associée à l'entité EcheanceContrat pour des besoins d'affichage en liste.
    /// </summary>
    public class EcheanceContratPourListeView : EntityViewBase<EcheanceContrat>
    {
        #region Entity property

        /// <summary>
        /// Entity instance property.
        /// </summary>
        public static readonly EntityInstanceProperty<EcheanceContrat, EcheanceContratPourListeView> EcheanceContratPourListeViewInstance = new EntityInstanceProperty<EcheanceContrat, EcheanceContratPourListeView>();

        /// <summary>
        /// Id property.
        /// </summary>
        public static readonly EntityValueProperty<EcheanceContrat, EcheanceContratPourListeView, System.Guid?> IdProperty =
            new EntityValueProperty<EcheanceContrat, EcheanceContratPourListeView, System.Guid?>("Id");

        /// <summary>
        /// L'identifiant technique.
        /// </summary>
        public System.Nullable<System.Guid> Id
        {
            // Nullable so a view can exist before its entity has an identifier.
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Current EcheanceContrat's echéance property description.
        /// </summary>
        public static readonly EntityReferenceProperty<EcheanceContrat, EcheanceContratPourListeView, EcheanceContratComptable, EcheanceContratComptablePourListeView> EcheanceComptableProperty = new EntityReferenceProperty<EcheanceContrat, EcheanceContratPourListeView, EcheanceContratComptable, EcheanceContratComptablePourListeView>("EcheanceComptable");

        /// <summary>
        /// The current EcheanceContrat's echéance
        /// </summary>
        public EcheanceContratComptablePourListeView EcheanceComptable
        {
            // Read-only: the accounting instalment is reached through the reference property and
            // is not replaced from this view.
            get { return GetValue(EcheanceComptableProperty); }
        }

        #endregion
    }
}
