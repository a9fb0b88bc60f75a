using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Param de la fonctionnalité Verrouillage des mouvements
    /// </summary>
    public class VerrouillageMouvementsUI
    {
        /// <summary>
        /// Présence de la clé primaire après l'enreg des params lu par la fonction associée
        /// </summary>
        [Key]
        public Guid ExerciceId { get; set; }
        
        /// <summary>
        /// Dossier sur lequel le verrouillage est effectué
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Spécifie si il s'agit d'un verrouillage (true) ou d'un deverrouillage (false)
        /// </summary>
        public bool EstVerrouillage { get; set; }
        
        /// <summary>
        /// Date de début du verrouillage
        /// </summary>
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Date de fin du verrouillage
        /// </summary>
        public DateTime DateFin { get; set; }

        /// <summary>
        /// Code du 1er compte visé par le verrouillage
        /// </summary>
        public string CompteDebut { get; set; }

        /// <summary>
        /// Code du dernier compte visé par le verouillage
        /// </summary>
        public string CompteFin { get; set; }

    }
}
