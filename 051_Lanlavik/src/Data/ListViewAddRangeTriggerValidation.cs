namespace Lanlavik.Data
{
    /// <summary>
    /// Déclenchement de la validation lors de l'ajout d'une série d'entités dans une liste de vues.
    /// </summary>
    public enum ListViewAddRangeTriggerValidation
    {
        /// <summary>
        /// Chaque élément ajouté est validé aussitôt.
        /// </summary>
        AfterEachAddition = 0,

        /// <summary>
        /// Aucune validation.
        /// </summary>
        NoValidation = 1,

        /// <summary>
        /// Les éléments ajoutés sont validés ensemble à la fin de l'ajout.
        /// </summary>
        Validating = 2
    }
}
