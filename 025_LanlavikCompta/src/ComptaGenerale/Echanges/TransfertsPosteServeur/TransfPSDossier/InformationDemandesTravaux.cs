using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Demandes de travaux en attente sur un dossier, par lieu (poste, bureau, atelier).
    /// </summary>
    [DataContract]
    public class InformationDemandesTravaux
    {
        [DataMember]
        public bool DemandesTravauxPoste { get; set; }

        [DataMember]
        public bool DemandesTravauxBureau { get; set; }

        [DataMember]
        public bool DemandesTravauxAtelier { get; set; }
    }
}
