using System.Globalization;
using Lanlavik.Data;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Description de l'entité entière d'une vue : les événements de son cycle de vie, levés par la
    /// vue (les méthodes « Internal » retournent vrai quand un gestionnaire a traité l'événement).
    /// </summary>
    public interface IEntityInstanceProperty
    {
        /// <summary>
        /// Avant la suppression ; retourne faux pour l'empêcher.
        /// </summary>
        bool OnPreviewDelete(object view);

        /// <summary>
        /// Avant la suppression ; retourne vrai si l'événement a été traité.
        /// </summary>
        bool OnPreviewDeleteInternal(object view);

        /// <summary>
        /// Après la suppression.
        /// </summary>
        void OnDelete(object view);

        /// <summary>
        /// Après la suppression ; retourne vrai si l'événement a été traité.
        /// </summary>
        bool OnDeleteInternal(object view);

        /// <summary>
        /// Avant l'édition ; retourne faux pour l'empêcher.
        /// </summary>
        bool OnPreviewEdit(object view);

        /// <summary>
        /// Avant l'édition ; retourne vrai si l'événement a été traité.
        /// </summary>
        bool OnPreviewEditInternal(object view);

        /// <summary>
        /// Au début de l'édition.
        /// </summary>
        void OnEdit(object view);

        /// <summary>
        /// Au début de l'édition ; retourne vrai si l'événement a été traité.
        /// </summary>
        bool OnEditInternal(object view);

        /// <summary>
        /// À l'initialisation de la vue.
        /// </summary>
        void OnInitialized(object view);

        /// <summary>
        /// À l'initialisation de la vue ; retourne vrai si l'événement a été traité.
        /// </summary>
        bool OnInitializedInternal(object view);

        /// <summary>
        /// Donne les valeurs par défaut de l'entité et indique si la vue est enregistrable.
        /// </summary>
        void SetDefaultValues(object view, object entity, out bool viewIsRecordable);

        /// <summary>
        /// Donne les valeurs par défaut de l'entité ; retourne vrai si l'événement a été traité.
        /// </summary>
        bool SetDefaultValuesInternal(object view, object entity, out bool viewIsRecordable);

        /// <summary>
        /// Valide la vue.
        /// </summary>
        ValidationViewResult OnValidating(object view, bool isChildInError, CultureInfo cultureInfo);

        /// <summary>
        /// Valide la vue ; indique si l'événement a été traité.
        /// </summary>
        ValidationViewResult OnValidatingInternal(object view, bool isChildInError, CultureInfo cultureInfo, out bool handled);

        /// <summary>
        /// Après la validation.
        /// </summary>
        void OnValidated(object view);

        /// <summary>
        /// Après la notification du changement des propriétés de la vue.
        /// </summary>
        void OnRaisePropertiesChanged(object view);
    }
}
