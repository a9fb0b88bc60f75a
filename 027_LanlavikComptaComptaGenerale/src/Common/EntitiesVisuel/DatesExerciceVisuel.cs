using System;

namespace Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel
{
    /// <summary>
    /// définition du dateDebut et dateFin d'un exercice
    /// </summary>
    public class DatesExerciceVisuel
    {
        /// <summary>
        /// No check here that DateDebut precedes DateFin.
        /// </summary>
        public DateTime DateDebut { get; set; }

        public DateTime DateFin { get; set; }
    }
}
