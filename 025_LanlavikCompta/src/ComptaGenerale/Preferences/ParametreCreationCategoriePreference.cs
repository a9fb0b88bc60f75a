/*
 * Holds two independent boolean flags and nothing else; both default to false.
 */
namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    public class ParametreCreationCategoriePreference
    {
        public bool EstHorsEntreprise { get; set; }

        public bool EstLicenceEtatFinancierActive { get; set; }
    }
}
