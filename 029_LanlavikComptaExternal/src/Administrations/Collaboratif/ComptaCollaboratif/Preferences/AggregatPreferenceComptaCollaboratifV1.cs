using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
    /// <summary>
    /// Agrégat des préférences de compta collaborative des différents niveaux (standard, étalon, dossier) au sens externe
    /// </summary>
    [DataContract]
    public class AggregatPreferenceComptaCollaboratifV1
    {
        /// <summary>
        /// Préférence du niveau standard
        /// </summary>
        [DataMember]
        public PreferenceComptaCollaboratifV1 PreferenceStandard { get; set; }

        /// <summary>
        /// Préférence du niveau étalon
        /// </summary>
        [DataMember]
        public PreferenceComptaCollaboratifV1 PreferenceEtalon { get; set; }

        /// <summary>
        /// Préférence du niveau dossier
        /// </summary>
        [DataMember]
        public PreferenceComptaCollaboratifV1 PreferenceDossier { get; set; }
    }
}
