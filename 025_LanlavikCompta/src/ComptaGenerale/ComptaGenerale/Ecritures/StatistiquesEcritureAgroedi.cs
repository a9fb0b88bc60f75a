using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Statistiques des écritures AgroEdi d'un exercice d'un dossier, par libellé d'écriture.
    /// </summary>
    [DataContract]
    public class StatistiquesEcritureAgroedi
    {
        /// <summary> Code du dossier. </summary>
        [DataMember]
        public string CodeDossier { get; set; }

        /// <summary> Libellé du dossier. </summary>
        [DataMember]
        public string LibelleDossier { get; set; }

        /// <summary> Collaborateur responsable du dossier. </summary>
        [DataMember]
        public string CollaResponsable { get; set; }

        /// <summary> Date de fin de l'exercice. </summary>
        [DataMember]
        public DateTime DateFinExo { get; set; }

        /// <summary> Libellé des écritures. </summary>
        [DataMember]
        public string LibelleEcri { get; set; }

        /// <summary> Nombre d'écritures. </summary>
        [DataMember]
        public int NbEcri { get; set; }

        /// <summary> Nombre de mouvements. </summary>
        [DataMember]
        public int NbMvt { get; set; }

        /// <summary> Nombre moyen de mouvements par écriture. </summary>
        [DataMember]
        public decimal NbMvtMoyen { get; set; }
    }
}
