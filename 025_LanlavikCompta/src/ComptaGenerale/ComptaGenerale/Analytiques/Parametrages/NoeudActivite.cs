using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Noeud de l'arbre des activités : une activité, son parent et ses sous-activités.
    /// </summary>
    [DataContract]
    public class NoeudActivite : Activite
    {
        /// <summary> Identifiant de l'activité parente (aucune pour les activités de premier niveau). </summary>
        [DataMember]
        public Guid? ActiviteParenteId { get; set; }

        /// <summary> Indique si l'activité est un groupe d'activités. </summary>
        [DataMember]
        public bool EstGroupe { get; set; }

        /// <summary> Indique si le noeud est une sur-activité (créée pour regrouper des sous-activités). </summary>
        [DataMember]
        public bool EstSurActivite { get; set; }

        /// <summary> Sous-activités du noeud. </summary>
        [DataMember]
        public List<NoeudActivite> ListeNoeudEnfant { get; set; }
    }
}
