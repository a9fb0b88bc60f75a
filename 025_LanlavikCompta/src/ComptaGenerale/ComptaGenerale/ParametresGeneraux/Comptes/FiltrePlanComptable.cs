using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Les différents filtres possibles sur le plan comptable
    /// </summary>
    [DataContract]
    public class FiltrePlanComptable
    {
        #region Propriétés

        /// <summary>
        /// Indique si on recherche des comptes acceptant un code TVA
        /// </summary>
        [DataMember]
        public bool AccepteCodeTVA { get; set; }

        /// <summary>
        /// Compte de début
        /// </summary>
        [DataMember]
        public Guid? CompteDebutId { get; set; }

        /// <summary>
        /// Compte de Fin
        /// </summary>
        [DataMember]
        public Guid? CompteFinId { get; set; }

        /// <summary>
        /// Indique si on veut récupérer les comptes auxiliaires
        /// </summary>
        [DataMember]
        public bool ComptesAuxiliaires { get; set; }

        /// <summary>
        /// Clé primaire du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Pour exclure le compte du de TVA du dossier
        /// </summary>
        [DataMember]
        public bool ExclureCompteTVA { get; set; }

        /// <summary>
        /// Clé primaire de l'Exercice
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Indique si on recherche uniquement les comptes mouvementés
        /// </summary>
        [DataMember]
        public bool Mouvementes { get; set; }

        /// <summary>
        /// Indicates whether centralising accounts are wanted. Like the other flags here, it is
        /// false when not sent, so a caller must set it explicitly.
        /// </summary>
        [DataMember]
        public bool ComptesCentralisateurs { get; set; }

        #endregion Propriétés
    }
}
