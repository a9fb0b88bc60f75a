using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Informations annextes  
    /// </summary>
    [DataContract]
    public class SaisieEcrituresInfosAnnexes
    {
        /// <summary>
        /// Taille du numéro de compte
        /// </summary>
        [DataMember]
        public short TailleNoCompte { get; set; }

        /// <summary>
        /// Liste des infos lettrage des mouvements
        /// </summary>
        [DataMember]
        public List<MvtInfosLettrage> ListeMvtLettrage { get; set; }

        /// <summary>
        /// Écriture modèle liée
        /// </summary>
        [DataMember]
        public Guid? ModeleEcritureLie { get; set; }

        /// <summary>
        /// Informations annexes pour la mise à jour du modèle.
        /// </summary>
        [DataMember]
        public SaisieEcrituresInfosAnnexesModele InfosAnnexesModele { get; set; }
    }
}
