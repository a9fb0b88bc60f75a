namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls
{
    /// <summary>
    /// Mode d'édition du contrôle des activités.
    /// </summary>
    public enum ActiviteControlEditMode
    {
        /// <summary>
        /// Explicit values keep each mode's number fixed, so adding or reordering members must not
        /// renumber the existing ones.
        /// </summary>
        Classique = 0,
        CellNotEditMode = 1,
        CellEditMode = 2,
        DynamicCellEditMode = 3
    }

    /// <summary>
    /// Mode d'utilisation du contrôle des activités.
    /// </summary>
    public enum ActiviteControlMode
    {
        /// <summary>
        /// Explicit values keep each mode's number fixed, so new modes must take unused numbers.
        /// </summary>
        Selection = 0,
        SelectionActiviteOuMasque = 1,
        SelectionIntervalle = 2,
        Affectation = 3,
        ParamActivite = 4,
        ParamActiviteGroupe = 5,
        ParamModeleQuantite = 6,
        FenetreAffectation = 7,
        CorrespondanceHarmonisation = 8
    }
}
