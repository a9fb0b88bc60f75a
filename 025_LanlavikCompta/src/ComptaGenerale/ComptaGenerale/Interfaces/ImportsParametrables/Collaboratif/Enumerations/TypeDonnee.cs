/*
 * Names the data types of import columns, each numbered by its position from 0 to 13.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// Enumération TypeDonnee (valeurs nommées par le code).
    /// </summary>
    public enum TypeDonnee
    {
        /// <summary>
        /// The number in a name is not its value: Numeric_5 is 0, Annee_0 is 1 and Date_2 is 5.
        /// </summary>
        Numeric_5,
        Annee_0,
        Jour_3,
        Mois_4,
        Boolean_1,
        Date_2,
        TexteEnrichiDonneeCle,
        ALPHA,
        /// <summary>
        /// DATE (8) is distinct from Date_2 (5).
        /// </summary>
        DATE,
        Double,
        Montant,
        Quantite,
        String_6,
        TexteEnrichiDonneeCalculee
    }
}
