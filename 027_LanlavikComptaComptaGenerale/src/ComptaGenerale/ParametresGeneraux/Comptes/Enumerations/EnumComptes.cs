/*
 * Declares two two-choice enums, each with explicit values 0 and 1.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations
{
    public enum ModeCreationOuAssociation
    {
        /// <summary>
        /// Creation is 0, so an unset field of this type reads as Creation.
        /// </summary>
        Creation = 0,
        Association = 1

    }

    public enum ModeSupprimerOuDissocier
    {
        Supprimer   = 0,
        Dissocier   = 1
    }
}
