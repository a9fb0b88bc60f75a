using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Emplacement d'un dossier : poste, serveur et collaborateur qui le détient.
    /// </summary>
    [DataContract]
    public class EmplacementDossier
    {
        [DataMember]
        public string CodeDossier { get; set; }

        [DataMember]
        public string NomPoste { get; set; }

        [DataMember]
        public string NomServeur { get; set; }

        [DataMember]
        public string CodeCollaborateur { get; set; }
    }
}
