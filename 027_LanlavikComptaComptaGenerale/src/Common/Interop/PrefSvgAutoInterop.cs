using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop
{
    /// <summary>
    /// Préférence des sauvegarde automatique pour le behavior en interop
    /// </summary>
    [DataContract(Namespace = "")]
    public class PrefSvgAutoInterop
    {
        /// <summary>
        ///  REpertoire local ou déjà sauvegarder les archives
        /// </summary>
        [DataMember(Order = 0)]
        public string SvgRepertoireLocal { get; set; }
        /// <summary>
        /// Oui / Non  créer un sous répertoire automatiquement
        /// </summary>
        [DataMember(Order = 1)]
        public int SvgSousRepertoire { get; set; }
        /// <summary>
        /// Cette propriété est utilisée pour créer les sous-répertoires et nommer les fichiers dans l'archive.
        /// Le format de données est le suivant : "\ExerciceCompteRendu\TypeExerciceCompteRendu\ExerciceDemandeur\TypeExerciceDemandeur"
        /// Exemple : "\2016[N]\C[C]\2015[P]\B[B]"
        /// </summary>
        [DataMember(Order = 2)]
        public string SvgDossiers { get; set; }
        /// <summary>
        /// Destinataires rapport Batch
        /// </summary>
        [DataMember(Order = 3)]
        public string DestinatairesRapportBatch { get; set; }
        /// <summary>
        /// Archive de dossiers avec les documents associes
        /// </summary>
        [DataMember(Order = 4)]
        public bool SvgDocumentsAssocies { get; set; }
        /// <summary>
        /// Archive des dossiers modifiés depuis derniere sauvegarde
        /// </summary>
        [DataMember(Order = 5)]
        public bool SvgDossiersModifiesDepuisDerniere { get; set; }
    }
}
