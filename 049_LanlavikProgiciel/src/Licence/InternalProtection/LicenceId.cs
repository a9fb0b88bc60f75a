using System.Globalization;

namespace Lanlavik.Progiciel.Licence.InternalProtection
{
    /// <summary>
    /// Numéro de licence tel que l'utilisateur le lit et le saisit.
    /// </summary>
    /// <remarks>
    /// La forme codée que le produit donne à ses numéros de licence ne fait pas partie de ces sources : le
    /// numéro s'écrit ici en chiffres. Ce n'est qu'un identifiant ; il n'ouvre aucun droit, la licence
    /// elle-même vient du serveur de licences.
    /// </remarks>
    public static class LicenceId
    {
        /// <summary>
        /// Forme lisible du numéro de licence.
        /// </summary>
        public static string Encode(int licenceId)
        {
            return licenceId.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Numéro de licence de sa forme lisible.
        /// </summary>
        /// <exception cref="System.FormatException">La forme donnée n'est pas celle d'un numéro de licence.</exception>
        public static int Decode(string encodedLicenceId)
        {
            return int.Parse(encodedLicenceId.Trim(), NumberStyles.None, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Vrai si la forme donnée est celle d'un numéro de licence.
        /// </summary>
        public static bool Check(string encodedLicenceId)
        {
            int licenceId;
            return encodedLicenceId != null
                && int.TryParse(encodedLicenceId.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out licenceId)
                && licenceId > 0;
        }
    }
}
