/*
 * Lists the integration modes of a provider exchange. Values number from 0 in declaration order,
 * so Aucun is 0 and the default.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Mode d'intégration d'un échange prestataire.
    /// </summary>
    public enum ModeIntegrationEchangePrest
    {
        Aucun,
        ArretTraitementUtilisateur,
        BaseBloquee,
        EnregistrementBase,
        NonAppliquee,
        Cynebex,
        MiseAJourFichiersMaj,
        Partiel,
        Total
    }
}
