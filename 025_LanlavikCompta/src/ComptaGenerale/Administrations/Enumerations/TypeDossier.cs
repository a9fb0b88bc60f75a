namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Type de dossier.
    /// </summary>
    public enum TypeDossier
    {
        BasDossiers,
        BasModeles,
        BanqueCommune,
        Dossier,
        DossierTravail,
        EtalonPropriete,
        Etude,
        Facturation,
        Reference,
        Societe
    }
}
