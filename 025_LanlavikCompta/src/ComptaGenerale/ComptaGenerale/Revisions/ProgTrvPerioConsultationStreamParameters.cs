using System;
using System.ServiceModel;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Conteneur des paramètres pour la récupération d'un programme de travail périodique pour une consultation en streaming de la liste des commentaires de programmes de travail périodique
    /// </summary>
    [MessageContract]
    public class ProgTrvPerioConsultationStreamParameters
    {
        /// <summary>
        /// Récupère ou définit l'identifiant du dossier
        /// </summary>
        [MessageHeader]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Récupère ou définit l'identifiant de la période
        /// </summary>
        [MessageHeader]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Récupère ou définit l'étape de la revision (pour ajouter des conditions sur les cycles)
        /// </summary>
        [MessageHeader]
        public Guid? CycleIdTechnique { get; set; }

        /// <summary>
        /// Récupère ou définit si c'est le premier appel au streaming fait depuis la page de consultation
        /// </summary>
        [MessageHeader]
        public bool EstPremierCycleDemande { get; set; }
    }
}
