using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Resultat du traitement suppression écritures interface intégrations externes
    /// </summary>
	[DataContract]
	public class SuppressionEcrituresRetourV1
    {
        /// <summary>
        /// nb écritures à supprimer dans la table T_IE_ECRITURE
        /// </summary>
        [DataMember]
        public int NbEcritureSupprimee { get; set; }
        /// <summary>
        /// nb total écritures dans la table de manière global
        /// Ce champ a été rajouter pour afficher les indicateurs écrans pour l'utilisateur
        /// </summary>
        [DataMember]
        public int NbTotalEcriture { get; set; }
        /// <summary>
        /// guid du rapport
        /// </summary>
        [DataMember]
        public Guid? RapportId { get; set; }
        /// <summary>
        /// code etat import parametrable
        /// </summary>
        [DataMember]
        public int EtatImport { get; set; }
    }
}
