/*
 * Tells whether an import file's fields are delimited or fixed width.
 */
namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations
{
    public enum IpaStructureFichierV1
    {
        Delimite = 0,
        LargeurFixe = 1
    }
}
