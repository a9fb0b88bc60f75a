using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Entête d'un fichier d'échange WWZ à contrôler avant intégration : versions, longueur des
    /// comptes, exercices et journaux reçus.
    /// </summary>
    public interface IInfosEnteteWWZAControler
    {
        /// <summary>
        /// Version du fichier.
        /// </summary>
        string VersionFichier { get; }

        /// <summary>
        /// Version minimale attendue pour lire le fichier.
        /// </summary>
        string VersionMini { get; }

        /// <summary>
        /// Longueur des numéros de compte du fichier.
        /// </summary>
        int TailleCompte { get; }

        /// <summary>
        /// Exercices reçus.
        /// </summary>
        List<ExerciceEchangesPrest> ListeExoRecus { get; }

        /// <summary>
        /// Journaux reçus.
        /// </summary>
        List<JournalEchangesPrest> ListeJournauxRecus { get; }
    }
}
