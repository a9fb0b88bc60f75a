using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Répartition d'une activité, vue par les règles d'ordonnancement et de contrôle des répartitions.
    /// </summary>
    public interface IRepartitionActivite
    {
        /// <summary> Activité à répartir. </summary>
        Guid ActiviteARepartirId { get; }

        /// <summary> Code de l'activité répartie. </summary>
        CodeActivite CodeActivite { get; }

        /// <summary> Ordre de la répartition pour le report. </summary>
        int Ordre { get; set; }
    }
}
