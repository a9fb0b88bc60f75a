using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups
{
    /// <summary>
    /// Modèle de l'Entité représentant la clé primaire des échéances des emprunts.
    /// </summary>
    public class ComplementsEcheanceEmpruntLookupView
        : EntityViewBase<ComplementsEcheanceEmprunt>
    {
        #region Champs statiques

        /// <summary>
        /// Instance de ComplementsEcheanceEmprunt du UIAdapteur
        /// </summary>
        public static readonly EntityInstanceProperty<ComplementsEcheanceEmprunt, ComplementsEcheanceEmpruntLookupView> ComplementsEcheanceEmpruntViewInstance
            = new EntityInstanceProperty<ComplementsEcheanceEmprunt, ComplementsEcheanceEmpruntLookupView>();

        /// <summary>
        /// PropertyInfo indiquant si la propriété DateEcheance de l'UIAdapteur
        /// </summary>
        public static readonly EntityValueProperty<ComplementsEcheanceEmprunt, ComplementsEcheanceEmpruntLookupView, DateTime?> DateEcheanceProperty
            = new EntityValueProperty<ComplementsEcheanceEmprunt, ComplementsEcheanceEmpruntLookupView, DateTime?>("DateEcheance");

        /// <summary>
        /// PropertyInfo indiquant si la propriété Statut de l'UIAdapteur
        /// </summary>
        public static readonly EntityValueProperty<ComplementsEcheanceEmprunt, ComplementsEcheanceEmpruntLookupView, EnumStatutEcheanceEmprunt> StatutProperty
            = new EntityValueProperty<ComplementsEcheanceEmprunt, ComplementsEcheanceEmpruntLookupView, EnumStatutEcheanceEmprunt>("Statut");

        #endregion

        #region Propriétés

        /// <summary>
        /// Propriétés des ComplementsEcheanceEmprunt
        /// </summary>
        public DateTime? DateEcheance
        {
            // The value is read through DateEcheanceProperty rather than a field, so the base view
            // resolves it against the wrapped ComplementsEcheanceEmprunt entity.
            get { return GetValue(DateEcheanceProperty); }
            set { SetValue(DateEcheanceProperty, value); }
        }

        /// <summary>
        /// The status is not nullable, unlike the due date, so an entity without a set status still
        /// yields the enum default.
        /// </summary>
        public EnumStatutEcheanceEmprunt Statut
        {
            // The status is read through StatutProperty, the same descriptor bound by name to the
            // entity member "Statut".
            get { return GetValue(StatutProperty); }
            set { SetValue(StatutProperty, value); }
        }

        #endregion
    }
}
