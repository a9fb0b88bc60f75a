/*
 * Lists print qualities; EtatForme keeps one in QualiteBrouillon and one in QualiteNormale, each
 * nullable.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations
{
    /// <summary>
    /// Qualité d'impression d'une édition.
    /// </summary>
    public enum QualiteImpression
    {
        Normal,
        Brouillon,
        Noire,
        Présérigraphiée,
        Vectorielle,
        HauteDefinition,
        Professionnelle,
        Superieure
    }
}
