using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Echanges.ElreNex.PublicationParametrage
{
    /// <summary>
    /// Paramètres de mise à jour de l'état des dossiers.
    /// </summary>
    [DataContract]
    public class MiseAJourEtatDossierParametersV1
    {
        /// <summary>
        /// Dossiers à activer.
        /// </summary>
        [DataMember]
        public List<Guid> ListeDossierAActiver { get; set; }

        /// <summary>
        /// Dossiers à désactiver.
        /// </summary>
        [DataMember]
        public List<Guid> ListeDossierADesactiver { get; set; }

        /// <summary>
        /// Login de l'utilisateur connecté.
        /// </summary>
        [DataMember]
        public string Login { get; set; }

        /// <summary>
        /// Nom du poste.
        /// </summary>
        [DataMember]
        public string Nom { get; set; }
    }
}
