using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Bornes des deux exercices d'un fichier d'échange et choix de suppression des écritures du destinataire.
    /// </summary>
    public interface IInfosEnteteFichierExercice
    {
        /// <summary>
        /// Date de début du premier exercice.
        /// </summary>
        DateTime? DateDebutExercice1 { get; }

        /// <summary>
        /// Date de fin du premier exercice.
        /// </summary>
        DateTime? DateFinExercice1 { get; }

        /// <summary>
        /// Vrai si la suppression des écritures du destinataire sur le premier exercice est demandée.
        /// </summary>
        bool EstSuppressionEcrituresDestinataireExercice1Cochee { get; }

        /// <summary>
        /// Date de début du second exercice.
        /// </summary>
        DateTime? DateDebutExercice2 { get; }

        /// <summary>
        /// Date de fin du second exercice.
        /// </summary>
        DateTime? DateFinExercice2 { get; }
    }
}
