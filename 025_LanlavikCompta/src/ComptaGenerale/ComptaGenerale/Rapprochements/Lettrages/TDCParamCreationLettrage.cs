using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    /// <summary>
    /// Paramètres de création d'un lettrage depuis le tableau des dettes et créances.
    /// </summary>
    [DataContract]
    public class TDCParamCreationLettrage
    {
        /// <summary>
        /// Identifiant de l'exercice.
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Identifiant du compte lettré.
        /// </summary>
        [DataMember]
        public Guid CompteId { get; set; }

        /// <summary>
        /// Code du lettrage.
        /// </summary>
        [DataMember]
        public string CodeLettrage { get; set; }

        /// <summary>
        /// Numéro de facture.
        /// </summary>
        [DataMember]
        public string NoFacture { get; set; }
    }
}
