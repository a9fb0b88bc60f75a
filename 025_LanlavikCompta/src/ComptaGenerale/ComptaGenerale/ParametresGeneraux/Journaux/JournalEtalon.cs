using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// Journal d'un dossier étalon.
    /// </summary>
    [DataContract]
    public class JournalEtalon
    {
        /// <summary> Identifiant du journal étalon. </summary>
        [Key]
        [DataMember]
        public Guid JournalEtalonId { get; set; }

        /// <summary> Identifiant du dossier étalon. </summary>
        [DataMember]
        public Guid DossierEtalonId { get; set; }

        /// <summary> Domaine de l'étalon. </summary>
        [DataMember]
        public int DomaineEtalonId { get; set; }

        /// <summary> Code du journal. </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary> Libellé du journal. </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary> Type de journal. </summary>
        [DataMember]
        public TypeJournal TypeJournal { get; set; }

        /// <summary> Classe du journal. </summary>
        [DataMember]
        public ClasseEcriture ClasseEcriture { get; set; }

        /// <summary> Le journal est mensuel. </summary>
        [DataMember]
        public bool EstMensuel { get; set; }
    }
}
