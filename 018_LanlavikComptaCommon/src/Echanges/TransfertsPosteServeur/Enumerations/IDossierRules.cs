namespace Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Règles de gestion des dossiers liées à leur état de transfert.
    /// </summary>
    public interface IDossierRules
    {
        /// <summary>
        /// Indique si le dossier est l'original (et non une copie transférée).
        /// </summary>
        /// <param name="dossier">Le dossier</param>
        /// <returns>Vrai si le dossier est l'original</returns>
        bool EstDossierOriginal(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier);
    }
}
