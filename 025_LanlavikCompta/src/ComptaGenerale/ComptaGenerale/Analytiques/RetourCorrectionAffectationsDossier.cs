using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Compte rendu de la correction des affectations analytiques d'un dossier.
    /// </summary>
    [DataContract]
    public class RetourCorrectionAffectationsDossier
    {
        /// <summary> Nombre d'activités du dossier réutilisées. </summary>
        [DataMember]
        public int NbActivitesRebrancheesSurDossier { get; set; }

        /// <summary> Nombre d'activités reprises de l'étalon. </summary>
        [DataMember]
        public int NbActivitesRepriseEtalon { get; set; }

        /// <summary> Nombre d'activités créées spécifiquement. </summary>
        [DataMember]
        public int NbActivitesCreeesSpecifiquement { get; set; }

        /// <summary> Liens réparés, par nature, avec leur nombre. </summary>
        [DataMember]
        public Dictionary<string, int> ResultatIntegration { get; set; }
    }
}
