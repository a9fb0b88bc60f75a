using System;
using System.Collections.Generic;
using System.ServiceModel;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Conteneur des paramètres pour la récupération des branches de programme de travail périodique
    /// </summary>
    [MessageContract]
    public class ProgTrvPerioBrancheStreamParameter
    {
        /// <summary>
        /// Récupère ou définit le niveau de contenu souhaité
        /// </summary>
        [MessageHeader]
        public NiveauContenuProgTrvPerioBranche NiveauContenu { get; set; }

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
        /// Identifiant de la branche
        /// </summary>
        [MessageHeader]
        public Guid BrancheId { get; set; }

        /// <summary>
        /// Récupère ou définit le niveau de contenu fonctionnel souhaité
        /// </summary>
        [MessageHeader]
        public NiveauContenuFeuilTrvDossier NiveauContenuFeuilTrvDossier { get; set; }

        /// <summary>
        /// Liste des branches à ajouter
        /// </summary>
        [MessageHeader]
        public List<ProgTrvPerioBranche> ListeBranchesAjoutees { get; set; }

        /// <summary>
        /// Liste des branches à modifier
        /// </summary>
        [MessageHeader]
        public List<ProgTrvPerioBranche> ListeBranchesModifiees { get; set; }

        /// <summary>
        /// Liste des branches à supprimer
        /// </summary>
        [MessageHeader]
        public List<ProgTrvPerioBranche> ListeBranchesSupprimees { get; set; }
    }
}
