namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Partie interne d'un objet éditable : début d'édition, d'ajout, et fin d'édition forcée d'un ajout.
    /// </summary>
    internal interface IEditableObjectInternal
    {
        /// <summary>
        /// Commence l'édition de l'objet.
        /// </summary>
        void BeginEdit();

        /// <summary>
        /// Commence l'édition d'un objet nouvellement ajouté.
        /// </summary>
        void BeginEditNew();

        /// <summary>
        /// Termine l'édition d'un objet en cours d'ajout.
        /// </summary>
        void ForceEndEditOnAdding();
    }
}
