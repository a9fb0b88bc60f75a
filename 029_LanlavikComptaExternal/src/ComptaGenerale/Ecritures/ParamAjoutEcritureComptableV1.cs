using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.Interop;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Paramètres de l'ajout d'écritures comptables, lus du flux de l'appel.
    /// </summary>
    [DataContract]
    public class ParamAjoutEcritureComptableV1
    {
        /// <summary>
        /// Contexte externe de l'appelant.
        /// </summary>
        [DataMember]
        public ExternalContextV1 Context { get; set; }

        /// <summary>
        /// Identifiant de l'entreprise du dossier concerné.
        /// </summary>
        [DataMember]
        public Guid EntrepriseId { get; set; }

        /// <summary>
        /// Ecritures à ajouter.
        /// </summary>
        [DataMember]
        public List<EcritureComptableV1> ListeEcrituresAAjouter { get; set; }

        /// <summary>
        /// Mode d'enregistrement des écritures.
        /// </summary>
        [DataMember]
        public ModeEnregistrementEcritureV1 ModeEnregistrement { get; set; }
    }
}
