/*
 * Field data types; Annee is 0 and the rest follow implicitly up to String at 6.
 */
namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations
{
    public enum IpaTypeDonneeV1
    {
        Annee = 0,
        Booleen,
        Date,
        Jour,
        Mois,
        Numérique,
        String
    }
}
