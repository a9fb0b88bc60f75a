using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Paramètres collaboratifs en Poste-Serveur
    /// </summary>
    [DataContract]
    public class TransPSParamCollaboratif
    {
        /// <summary>
        /// Est-ce que une base de donnée collaborative dédiée est configuré
        /// </summary>
        [DataMember]
        public bool EstBaseDediee { get; set; }

        /// <summary>
        /// Le modes d'envoi des proposition d'ouverture de dossier
        /// </summary>
        [DataMember]
        public string ModePropositionOuvertureDossier { get; set; }

        /// <summary>
        /// Le modes d'envoi des proposition de fermeture de dossier
        /// </summary>
        [DataMember]
        public string ModePropositionFermetureDossier { get; set; }

        /// <summary>
        /// Url du serveur
        /// </summary>
        [DataMember]
        public string Url { get; set; }

        /// <summary>
        /// Url de l'interface permettant de consulter le suivi des dossiers
        /// </summary>
        [DataMember]
        public string UrlInterfaceWindows { get; set; }
    }
}
