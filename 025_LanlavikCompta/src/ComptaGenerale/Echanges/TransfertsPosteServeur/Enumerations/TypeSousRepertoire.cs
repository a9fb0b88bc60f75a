/*
 * Backup subfolder layouts, numbered from 0 in declaration order.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Sous-répertoire de sauvegarde.
    /// </summary>
    public enum TypeSousRepertoire
    {
        /// <summary>
        /// Zero and thus the default: no subfolder unless another value is set.
        /// </summary>
        SansSousRepertoire,
        RepertoireRacine,
        DossiersSvg,
        DateDuJour,
        Jour,
        Mois,
        ParTypeDatesJmA,
        ParTypeJour,
        ParTypeMois,
        AncienneArchivePC
    }
}
