/*
 * Lists dossier kinds; Dossier is 0, so an unset TypeDossier reads as Dossier.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Type de dossier.
    /// </summary>
    public enum TypeDossier
    {
        Dossier,
        Etude,
        Facturation,
        EtalonPropriete,
        DIRECT_REEL_NORMAL,
        DIRECT_REEL_SIMPLIF
    }
}
