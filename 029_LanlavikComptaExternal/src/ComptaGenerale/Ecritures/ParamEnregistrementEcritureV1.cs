using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.CollecteEcriture;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Paramètre de l'enregistrement d'une écriture échangée
    /// </summary>
    [DataContract]
    public class ParamEnregistrementEcritureV1
    {
        /// <summary>
        /// Ecriture à enregistrer
        /// </summary>
        [DataMember]
        public EcritureV1 Ecriture { get; set; }

        /// <summary>
        /// L'écriture existe et est modifiée
        /// </summary>
        [DataMember]
        public bool EstEcritureEnModification { get; set; }

        /// <summary>
        /// Echéances des mouvements
        /// </summary>
        [DataMember]
        public List<EcheanceMouvementV1> ListeEcheance { get; set; }

        /// <summary>
        /// Lignes du récapitulatif de TVA
        /// </summary>
        [DataMember]
        public List<LigneRecapTVAEcritureV1> ListeLigneRecapTVA { get; set; }

        /// <summary>
        /// Identifiants des mouvements ajoutés
        /// </summary>
        [DataMember]
        public List<Guid> ListeMouvementIdAjoutes { get; set; }

        /// <summary>
        /// Identifiants des mouvements modifiés
        /// </summary>
        [DataMember]
        public List<Guid> ListeMouvementIdModifies { get; set; }
    }
}
