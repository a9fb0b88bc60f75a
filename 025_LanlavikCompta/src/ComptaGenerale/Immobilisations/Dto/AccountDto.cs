namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.Dto
{
    /// <summary>
    /// Correspond à un  compte dans le plan de comptes OH
    /// </summary>
    public class AccountDto
    {
        /// <summary>
        /// numéro de compte (3-14 caractères alphanumériques)
        /// </summary>
        public string AccountNumber
        {
            // Number expected to be 3 to 14 alphanumeric characters; this class does not check it.
            get; set;
        }

        /// <summary>
        /// libellé longé (0-25)
        /// </summary>
        public string Label
        {
            // Label expected to be 0 to 25 characters; the length is not enforced here.
            get; set;
        }
    }
}
