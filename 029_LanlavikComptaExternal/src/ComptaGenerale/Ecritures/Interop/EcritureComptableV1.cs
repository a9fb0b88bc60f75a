using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.Interop
{
    /// <summary>
    /// Ecriture comptable reçue du monde natif, remise à la génération d'écriture
    /// </summary>
    public class EcritureComptableV1 : IEcritureComptableV1
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public EcritureComptableV1()
        {
            ListeMouvements = new List<IMouvementComptableV1>();
        }

        /// <summary>
        /// Identifiant de l'écriture
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Code de l'exercice
        /// </summary>
        public int CodeExercice { get; set; }

        /// <summary>
        /// Provenance de l'écriture
        /// </summary>
        public int Provenance { get; set; }

        /// <summary>
        /// Code du journal
        /// </summary>
        public string Journal { get; set; }

        /// <summary>
        /// Compte de contrepartie
        /// </summary>
        public string CompteContrepartie { get; set; }

        /// <summary>
        /// Code du collaborateur de création
        /// </summary>
        public string CollaCreation { get; set; }

        /// <summary>
        /// Date de pièce
        /// </summary>
        public DateTime DatePiece { get; set; }

        /// <summary>
        /// Date de la facture
        /// </summary>
        public DateTime? DateFacture { get; set; }

        /// <summary>
        /// Libellé de l'écriture
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Numéro de pièce
        /// </summary>
        public string NoPiece { get; set; }

        /// <summary>
        /// Numéro de la facture
        /// </summary>
        public string NoFacture { get; set; }

        /// <summary>
        /// Site
        /// </summary>
        public string Site { get; set; }

        /// <summary>
        /// L'écriture est modifiable
        /// </summary>
        public bool EstModifiable { get; set; }

        /// <summary>
        /// Mouvements de l'écriture
        /// </summary>
        public List<IMouvementComptableV1> ListeMouvements { get; set; }

        /// <summary>
        /// Mouvements de l'écriture
        /// </summary>
        public IEnumerable<IMouvementComptableV1> Mouvements
        {
            get { return ListeMouvements; }
        }
    }
}
