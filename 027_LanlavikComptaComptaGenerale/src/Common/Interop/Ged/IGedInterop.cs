using System;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged
{
    /// <summary>
    /// Élément qui peut envoyer des documents en GED : son identifiant, sa provenance, l'exercice,
    /// le visualiseur, le pré-titre des fichiers et les documents attachés.
    /// </summary>
    public interface IGedInterop
    {
        /// <summary>
        /// Identifiant de l'élément.
        /// </summary>
        Guid Identifiant { get; }

        /// <summary>
        /// Provenance GED de l'élément.
        /// </summary>
        string GEDProvenance { get; }

        /// <summary>
        /// Exercice GED de l'élément.
        /// </summary>
        int GEDExercice { get; }

        /// <summary>
        /// Identifiant du visualiseur.
        /// </summary>
        string ViewerId { get; }

        /// <summary>
        /// Pré-titre des fichiers envoyés.
        /// </summary>
        string PreTitre { get; }

        /// <summary>
        /// Documents attachés à l'élément.
        /// </summary>
        GedInteropEntityCollectionContainer Documents { get; set; }
    }
}
