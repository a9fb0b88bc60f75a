using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Analytiques;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.CollecteEcriture
{
    /// <summary>
    /// Mouvement d'une écriture échangée par le service externe d'écritures
    /// </summary>
    [DataContract]
    public class MouvementV1
    {
        /// <summary>
        /// Identifiant du mouvement
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Informations de base du mouvement
        /// </summary>
        [DataMember]
        public MvtInfosBaseV1 MvtInfosBase { get; set; }

        /// <summary>
        /// Informations complémentaires du mouvement
        /// </summary>
        [DataMember]
        public MvtInfosComplementaireV1 MvtInfosComplementaire { get; set; }

        /// <summary>
        /// Informations de saisie du mouvement
        /// </summary>
        [DataMember]
        public MvtInfosSaisieV1 MvtInfosSaisie { get; set; }

        /// <summary>
        /// Informations de TVA du mouvement
        /// </summary>
        [DataMember]
        public MvtInfosTVAV1 MvtInfosTVA { get; set; }

        /// <summary>
        /// TVA des tiers du mouvement
        /// </summary>
        [DataMember]
        public List<TVATiersV1> ListeTVATiers { get; set; }

        /// <summary>
        /// Affectations analytiques du mouvement
        /// </summary>
        [DataMember]
        public List<LigneAffectationAnalytiqueV1> ListeAffectationAnalytique { get; set; }

        /// <summary>
        /// Echéances du mouvement
        /// </summary>
        [DataMember]
        public List<EcheanceMouvementV1> ListeEcheanceMouvement { get; set; }
    }
}
