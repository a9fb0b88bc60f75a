using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Paramètres du contrôle d'un code TVA (appel interop).
    /// </summary>
    [DataContract]
    public class CtrlTVAInteropParamV1
    {
        /// <summary>
        /// Code de la société (dossier).
        /// </summary>
        [DataMember]
        public string Socie { get; set; }

        /// <summary>
        /// Code de l'exercice (0 : exercice de travail), renseigné en retour.
        /// </summary>
        [DataMember]
        public int Exo { get; set; }

        /// <summary>
        /// Code TVA à contrôler.
        /// </summary>
        [DataMember]
        public string CodeTva { get; set; }

        /// <summary>
        /// Classe du compte.
        /// </summary>
        [DataMember]
        public string Classe { get; set; }

        /// <summary>
        /// Création du code TVA autorisée.
        /// </summary>
        [DataMember]
        public short CreationCodeTVA { get; set; }

        /// <summary>
        /// Contrôle de modification automatique.
        /// </summary>
        [DataMember]
        public short CtrleAutoModif { get; set; }

        /// <summary>
        /// Taille des numéros de compte.
        /// </summary>
        [DataMember]
        public short TailleNumeroCompte { get; set; }

        /// <summary>
        /// Retour du contrôle du code TVA sur la base, renseigné en retour.
        /// </summary>
        [DataMember]
        public short RetourCtrlTVABase { get; set; }
    }
}
