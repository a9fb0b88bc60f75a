using Lanlavik.Compta.External.ComptaGenerale.Ecritures;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe d'une écriture liée à un mouvement
    /// </summary>
    public class EcritureComptable : IEcritureComptableV1
    {
        #region Properties

        /// <summary>
        /// Id de l'écriture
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
        /// Le type de document 
        /// </summary>
        public string TypeDocument { get; set; }
        /// <summary>
        /// Le code du jounral
        /// </summary>
        public string Journal { get; set; }
        /// <summary>
        /// Le compte de contre partie
        /// </summary>
        public string CompteContrepartie { get; set; }
        /// <summary>
        /// Le code du collaborateur création
        /// </summary>
        public string CollaCreation { get; set; }
        /// <summary>
        /// La date de création de l'écriture
        /// </summary>
        public DateTime DateCreation { get; set; }
        /// <summary>
        /// La date de dernière modification
        /// </summary>
        public DateTime? DateDerniereModif { get; set; }
        /// <summary>
        /// La date de pièce 
        /// </summary>
        public DateTime DatePiece { get; set; }
        /// <summary>
        /// La date de la facture
        /// </summary>
        public DateTime? DateFacture { get; set; }
        /// <summary>
        /// Est-ce que cette écriture à déjà été exportée
        /// </summary>
        public bool EstExporte { get; set; }
        /// <summary>
        /// Le Libellé de l'écriture
        /// </summary>
        public string Libelle { get; set; }
        /// <summary>
        /// La montant contre partie
        /// </summary>
        public decimal? MontantContrepartie { get; set; }
        /// <summary>
        /// Le Sens du montant contre partie
        /// </summary>
        public SensMontantV1? SensMontantContrepartie { get; set; }
        /// <summary>
        /// Le numéro de pièce
        /// </summary>
        public string NoPiece { get; set; }
        /// <summary>
        /// Le numéro de la facture
        /// </summary>
        public string NoFacture { get; set; }
        /// <summary>
        /// Le site
        /// </summary>
        public string Site { get; set; }
        /// <summary>
        /// La date de validation de l'écriture
        /// </summary>
        public DateTime DtValidation { get; set; }
        /// <summary>
        /// Est-ce que l'écriture comptable est modifiable
        /// </summary>
        public bool EstModifiable { get; set; }
        /// <summary>
        /// La liste des mouvements
        /// </summary>
        public IEnumerable<IMouvementComptableV1> Mouvements
        {
            // Exposes Items through the IMouvementComptableV1 interface without copying. It
            // returns null when Items is null, and changes to Items show up here.
            get { return Items; }
        }
        /// <summary>
        /// Enumère les mouvement pour les entrer
        /// </summary>
        public List<MouvementComptable> Items { get; set; }
        #endregion Properties
    }
}
