using System;
using System.Runtime.Serialization;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Classe définissant les informations générales de base des rapports de traitements
    /// Cette classe découle de RapportTraitementInfos
    /// </summary>
    [DataContract]
    public class RapportTraitementInfosBase
    {
        #region Attributs

        #region ChargementReleveBancaireFrs
        /// <summary>
        /// Identifiant unique du traitement (IdTraitement)
        /// </summary>
        [DataMember]
        public Guid? Identifiant { get; set; }

        /// <summary>
        /// l'état du traitement
        /// </summary>
        [DataMember]
        public TreatmentState Etat { get; set; }
        #endregion

        #endregion
    }
}
