using System;
using System.ServiceModel;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Conteneur des paramètres pour la récupération d'une liste de programme de travail périodique en streaming
    /// </summary>
    [MessageContract]
    public class ProgTrvPerioStreamParameters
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
        /// Récupère ou définit le niveau de contenu fonctionnel souhaité
        /// </summary>
        [MessageHeader]
        public NiveauContenuFeuilTrvDossier NiveauContenu { get; set; }
    }
}
