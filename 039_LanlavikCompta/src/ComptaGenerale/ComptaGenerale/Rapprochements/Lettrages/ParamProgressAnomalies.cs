using System.Collections.Generic;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    /// <summary>
    /// Objet de Paramètre du WaitControllerAsync pour l'affichage du message durant le traitement sur les anomalies de lettrages automatiques
    /// </summary>
    public class ParamProgressAnomalies : WaitControllerParams<ParamProgressAnomalies>
    {
        /// <summary>
        /// Constructeur de la classe ParamProgressAnomalies.
        /// </summary>
        /// <param name="controller">Contrôleur de l'attente avec animation.</param>
        public ParamProgressAnomalies(WaitControllerAsync<ParamProgressAnomalies> controller) : base(controller) { }

        /// <summary>
        /// Représente l'id du dossier.
        /// </summary>
        public System.Guid DossierId { get; set; }

        /// <summary>
        /// Représente la liste des anomalies dont les mouvements sont à supprimé
        /// </summary>
        public List<System.Guid> ListeAnomalies { get; set; }
    }
}
