namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Lanlavik.Progiciel.Data.Treatment;

    /// <summary>
    /// Règles des échanges de données paramétrées (fichiers XGE).
    /// </summary>
    public static class BramerioEchangeRules
    {
        #region Constantes

        /// <summary>
        /// Masque de recherche des fichiers d'échange de données paramétrées (à préfixer du code du dossier).
        /// </summary>
        public const string MasqueXGE = "*.XGE";

        #endregion Constantes

        #region Methodes

        /// <summary>
        /// Après l'intégration d'un fichier XGE : le fichier est supprimé quand tous les traitements ont réussi ; sinon il est
        /// déplacé dans le répertoire du dossier (s'il n'y est pas déjà) pour être intégré de nouveau.
        /// </summary>
        /// <param name="fichier">Chemin du fichier intégré</param>
        /// <param name="listeRapportTraitement">Rapports des traitements de l'intégration</param>
        /// <param name="repertoireDossier">Répertoire du dossier</param>
        public static void SupprimerOuDeplacerFichierSelonListeRapportTraitement(string fichier, List<TreatmentReport> listeRapportTraitement, string repertoireDossier)
        {
            if (string.IsNullOrEmpty(fichier) || !File.Exists(fichier))
            {
                return;
            }

            bool integrationReussie = listeRapportTraitement != null
                                      && listeRapportTraitement.All(rapport => rapport == null || rapport.TreatmentState == TreatmentState.Success || rapport.TreatmentState == TreatmentState.Warning);
            if (integrationReussie)
            {
                File.Delete(fichier);
                return;
            }

            if (string.IsNullOrEmpty(repertoireDossier))
            {
                return;
            }

            string destination = Path.Combine(repertoireDossier, Path.GetFileName(fichier));
            if (string.Equals(Path.GetFullPath(destination), Path.GetFullPath(fichier), StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            if (File.Exists(destination))
            {
                File.Delete(destination);
            }

            File.Move(fichier, destination);
        }

        #endregion Methodes
    }
}
