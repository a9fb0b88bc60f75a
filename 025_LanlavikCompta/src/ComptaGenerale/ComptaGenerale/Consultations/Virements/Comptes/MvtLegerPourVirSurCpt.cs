using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
    /// <summary>
    /// Ligne de mouvement pour le virement sur compte
    /// </summary>
    [DataContract()]
    public class MvtLegerPourVirSurCpt
    {
        /// <summary>
        /// Id mouvement
        /// </summary>
        [DataMember]
        public Guid IdMouvement { get; set; }

        /// <summary>
        /// Id ecriture
        /// </summary>
        [DataMember]
        public Guid IdEcriture { get; set; }

        /// <summary>
        /// Date derniere modif ecriture
        /// </summary>
        [DataMember]
        public DateTime DateDerniereModifEcri { get; set; }

        /// <summary>
        /// ClasseEcriture de l'écriture parent du mouvement
        /// </summary>
        [DataMember]
        public ClasseEcriture ClasseEcriture { get; set; }

        /// <summary>
        /// pour import (automatique et PC)
        /// </summary>
        [DataMember]
        public EcritureLegerePourVrmt EcritureLegerePourVrmt { get; set; }
    }
}
