namespace Lanlavik.Data.FacturX.Basic.Enums
{
    /// <summary>
    /// Only two schemes; plain email is the fallback when the partner platform is not recognised.
    /// </summary>
    public enum IdentifiantSchemaAdresseElectronique
    {
        /// <summary>
        /// Transaction de type TCO à utiliser si la Plateforme Partenaire n’est pas reconnue.
        /// </summary>
        Email,

        /// <summary>
        /// Transaction de type TCP
        /// </summary>
        AdresseElectronique
    }

}
