using System;

namespace Lanlavik.Data.Input
{
    /// <summary>
    /// Statistiques d'usage d'une action du ruban : nombre d'exécutions et date de la dernière.
    /// </summary>
    [Serializable]
    public class ActionUseData
    {
        /// <summary>
        /// Identifiant de l'action ou du taskInfo enregistré dans le ruban.
        /// </summary>
        public string Id { get; set; }

        public int NbExecuted { get; set; }

        public DateTime LastDate { get; set; }
    }
}
