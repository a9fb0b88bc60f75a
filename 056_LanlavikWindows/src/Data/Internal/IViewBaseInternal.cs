using Lanlavik.Data;
using Lanlavik.Data.Internal;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Partie interne d'une vue : résultats métier, violations et état d'édition partagés avec le
    /// cadre de liaison de données.
    /// </summary>
    public interface IViewBaseInternal : IOwnedBindableObjectBase
    {
        /// <summary>
        /// Entité présentée par la vue.
        /// </summary>
        object Entity { get; }

        /// <summary>
        /// Entité en cours d'édition.
        /// </summary>
        object UpdatingEntity { get; }

        /// <summary>
        /// Indique si la vue est supprimée.
        /// </summary>
        bool IsDeleted { get; }

        /// <summary>
        /// Indique si la vue a été validée.
        /// </summary>
        bool IsValidated { get; }

        /// <summary>
        /// Commence l'édition de la vue.
        /// </summary>
        void BeginEdit();

        /// <summary>
        /// Termine l'édition de la vue.
        /// </summary>
        void EndEdit();

        /// <summary>
        /// Modifications de la vue en attente d'enregistrement.
        /// </summary>
        Lanlavik.Windows.Data.PropertyDescription.UpdatesPendingState UpdatesPendingState { get; }

        /// <summary>
        /// Violations des propriétés de la vue, avec l'indication de leur affichage.
        /// </summary>
        PropertiesViolationCollection PropertiesViolations { get; }

        /// <summary>
        /// Violations portées par la vue elle-même.
        /// </summary>
        BusinessViolationCollectionBase Violations { get; }

        /// <summary>
        /// Résultat métier courant de la vue.
        /// </summary>
        BusinessResult CurrentBusinessResult { get; set; }

        /// <summary>
        /// Violations de la propriété en cours de modification avant le changement.
        /// </summary>
        BusinessViolationCollection OldCurrentPropertyViolation { get; set; }

        /// <summary>
        /// Nom de la dernière propriété dont la modification a échoué.
        /// </summary>
        string LastPropertyChangingInError { get; set; }

        /// <summary>
        /// Nom de la propriété modifiée par un composant visuel.
        /// </summary>
        string PropertyChangingByVisual { get; set; }

        /// <summary>
        /// Message des violations de la vue.
        /// </summary>
        string ViolationsErrorMessage { get; }

        /// <summary>
        /// Désactive l'erreur levée lors de la modification d'une propriété.
        /// </summary>
        bool DisablePropertyChangingError { get; set; }

        /// <summary>
        /// Force la notification des changements de propriété.
        /// </summary>
        bool ForceCanRaiseProperty { get; set; }

        /// <summary>
        /// Indique que les violations non gérées visuellement doivent être affichées.
        /// </summary>
        bool NeedDisplayViolationNotManagedVisually { get; set; }

        /// <summary>
        /// Indique si la vue est initialisée.
        /// </summary>
        bool IsInitialized { get; }

        /// <summary>
        /// Indique si la vue est en cours de validation.
        /// </summary>
        bool IsInValidate { get; }

        /// <summary>
        /// Indique si la vue peut être enregistrée.
        /// </summary>
        bool IsRecordable { get; }

        /// <summary>
        /// Indique si la vue ou ses vues enfants portent des violations de propriétés du niveau donné.
        /// </summary>
        bool HasPropertiesViolation(BusinessViolationLevel errorLevel);

        /// <summary>
        /// Indique si une propriété de la vue (ou de ses vues enfants) porte une violation, quel qu'en soit le niveau.
        /// </summary>
        bool HasPropertiesViolation();

        /// <summary>
        /// Indique si la vue ou ses vues enfants portent des violations du niveau donné.
        /// </summary>
        bool HasViolation(BusinessViolationLevel errorLevel);

        /// <summary>
        /// Indique si la vue (ou ses vues enfants) porte une violation, quel qu'en soit le niveau.
        /// </summary>
        bool HasViolation();

        /// <summary>
        /// Notifie le changement d'une propriété.
        /// </summary>
        void RaisePropertyChanged(string propertyName);

        /// <summary>
        /// Commence l'agrégation des résultats métier.
        /// </summary>
        void BeginAggregateBusinessResult();

        /// <summary>
        /// Termine l'agrégation des résultats métier.
        /// </summary>
        void EndAggregateBusinessResult();

        /// <summary>
        /// Indique si les résultats métier sont en cours d'agrégation.
        /// </summary>
        bool IsInAggregateBusinessResultMode();

        /// <summary>
        /// Efface le résultat métier courant.
        /// </summary>
        void ClearBusinessResult();

        /// <summary>
        /// Efface le résultat métier courant, en notifiant ou non le changement des propriétés.
        /// </summary>
        void ClearBusinessResult(bool needRaisePropertiesChanged);

        /// <summary>
        /// Lève le résultat métier pour affichage.
        /// </summary>
        void ThrowBusinessResultInternal(BusinessResult br);

        /// <summary>
        /// Affiche les violations qui ne sont portées par aucun composant visuel.
        /// </summary>
        void DisplayViolationNotManagedVisually();

        /// <summary>
        /// Affiche uniquement les violations qui ne sont portées par aucun composant visuel.
        /// </summary>
        void DisplayViolationNotManagedVisuallyOnly();

        /// <summary>
        /// Retourne le message des violations non gérées visuellement.
        /// </summary>
        string GetViolationNotManagedVisually(ref int countMessage, int maxMessage, ref int countViolationError, ref int countViolationWarning, ref bool hasManagedViolation);

        /// <summary>
        /// Retourne le message des violations de la vue.
        /// </summary>
        string GetViolationsErrorMessage(ref int countMessage, int maxMessage);

        /// <summary>
        /// Appelée avant la suppression de la vue ; retourne faux pour l'empêcher.
        /// </summary>
        bool BeforeDelete();

        /// <summary>
        /// Appelée après la suppression de la vue.
        /// </summary>
        void AfterDelete();

        /// <summary>
        /// Suspend la fin d'édition.
        /// </summary>
        void DisableEndEdit();

        /// <summary>
        /// Rétablit la fin d'édition.
        /// </summary>
        void EnableEndEdit();

        /// <summary>
        /// Efface l'état laissé par une annulation d'édition.
        /// </summary>
        void ClearCancelEdit();
    }
}
