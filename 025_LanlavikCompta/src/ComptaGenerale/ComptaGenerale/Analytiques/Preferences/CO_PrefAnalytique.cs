using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences
{
    /// <summary>
    /// Préférences analytiques d'un dossier : valeurs et caractère obligatoire.
    /// </summary>
    [DataContract]
    public class CO_PrefAnalytique
    {
        /// <summary> Gestion des découpes. </summary>
        [DataMember]
        public bool? GereDecoupe { get; set; }

        /// <summary> La gestion des découpes est imposée. </summary>
        [DataMember]
        public bool EstGereDecoupeObligatoire { get; set; }

        /// <summary> Affectation supérieure à 100 %. </summary>
        [DataMember]
        public bool? AffectSupCentPourCent { get; set; }

        /// <summary> L'affectation supérieure à 100 % est imposée. </summary>
        [DataMember]
        public bool EstAffectSupCentPourCentObligatoire { get; set; }

        /// <summary> Création automatique sur activité. </summary>
        [DataMember]
        public bool? CreationSurActiviteAuto { get; set; }

        /// <summary> La création automatique sur activité est imposée. </summary>
        [DataMember]
        public bool EstCreationSurActiviteAutoObligatoire { get; set; }

        /// <summary> Affichage du paramétrage automatique de saisie des quantités. </summary>
        [DataMember]
        public bool? AfficherParamAutoSaisieValeursQte { get; set; }

        /// <summary> L'affichage du paramétrage automatique est imposé. </summary>
        [DataMember]
        public bool EstAfficherParamAutoSaisieValeursQteObligatoire { get; set; }

        /// <summary> Report des affectations indirectes des groupes. </summary>
        [DataMember]
        public bool? ReportAffIndirectesGroupes { get; set; }

        /// <summary> Le report des affectations indirectes est imposé. </summary>
        [DataMember]
        public bool EstReportAffIndirectesGroupesObligatoire { get; set; }

        /// <summary> Mode de présentation du grand livre analytique. </summary>
        [DataMember]
        public ModePresentationGLAnalytique ModePresentationGLAnaId { get; set; }

        /// <summary> Le mode de présentation est imposé. </summary>
        [DataMember]
        public bool EstModePresentationGLAnaIdObligatoire { get; set; }
    }
}
