using System;

namespace Lanlavik.Data.Task
{
    /// <summary>
    /// Jours de la semaine d'une planification, combinables.
    /// </summary>
    [Flags]
    public enum DaysOfWeek
    {
        /// <summary>
        /// Aucun jour.
        /// </summary>
        None = 0,

        Lundi = 1,

        Mardi = 2,

        Mercredi = 4,

        Jeudi = 8,

        Vendredi = 16,

        Samedi = 32,

        Dimanche = 64
    }
}
