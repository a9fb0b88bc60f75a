using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Représente l'ensemble des informations pour un modèle d'écritures étalon.
    /// </summary>
    [DataContract]
    public class EcritureModeleEtalon
    {
        /// <summary>
        /// Objet vide.
        /// </summary>
        public EcritureModeleEtalon() { }

        #region Proprietes

        /// <summary>
        /// Id du ModeleEcritureDescription étalon.
        /// </summary>
        [Key]
        [DataMember]
        public Guid ModeleEcritureDescEtalonId { get; set; }

        /// <summary>
        /// Id du dossier étalon.
        /// </summary>
        [DataMember]
        public Guid DossierEtalonId { get; set; }

        /// <summary>
        /// Id de l'exercice étalon.
        /// </summary>
        [DataMember]
        public Guid ExerciceEtalonId { get; set; }

        /// <summary>
        /// Libelle du dossier étalon.
        /// </summary>
        [DataMember]
        public string DossierEtalonLibelle { get; set; }

        /// <summary>
        /// Domaine du ModeleEcritureDescription étalon.
        /// </summary>
        [DataMember]
        public int DomaineEtalonId { get; set; }

        /// <summary>
        /// Code du ModeleEcritureDescription étalon.
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Libelle du ModeleEcritureDescription étalon.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Catégorie du modèle d'écriture étalon.
        /// </summary>
        [DataMember]
        public string Categorie { get; set; }

        /// <summary>
        /// Indique s'il existe une écriture liée au ModeleEcritureDescription étalon.
        /// </summary>
        [DataMember]
        public bool DisposeEcritureLiee { get; set; }

        /// <summary>
        /// Code journal de l’écriture liée.
        /// </summary>
        [DataMember]
        public string CodeJournalEcritureLiee { get; set; }

        /// <summary>
        /// Date de prochaine écheance du ModeleEcritureDescription étalon.
        /// </summary>
        [DataMember]
        public DateTime? ProchaineEcheance { get; set; }

        #endregion
    }
}
