using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Classe contenant les informations d'actualisation de version DT (utilisée en service)
    /// </summary>
    [DataContract]
    public class ActualisationVersionDossierTravail
    {
        /// <summary>
        /// Recupere et definit si les conditions de recherche de la version (présence d'un livret investigation, d'un signet document, d'un signet CSDT) sont remplis
        /// </summary>
        [DataMember]
        public bool EstConditionRechercheVersions { get; set; }

        /// <summary>
        /// Recupere et definit si la version du programme de travail que possede le programme de travail périodique est obsolete
        /// </summary>
        [DataMember]
        public bool EstVersionObsolete { get; set; }

        /// <summary>
        /// Recupere et definit si on a besoin des informations du parc en plus de celles du programme de travail periodique (true : reset du parc + programme de travail) (false : programme de travail uniquement)
        /// </summary>
        [DataMember]
        public bool PossedeNouveauProgTrv { get; set; }

        /// <summary>
        /// Recupere et definit si la version du programme de travail périodique doit être modifié (passage de true à false  ou une nouvelle version de programme trouvée)
        /// </summary>
        [DataMember]
        public bool EstNouvelleVersion { get; set; }

        /// <summary>
        /// Dto du programme de travail d'un domaine
        /// </summary>
        [DataMember]
        public ProgTravailDomaine ProgTravailPeriode { get; set; }
    }
}
