using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Activité d'un dossier étalon.
    /// </summary>
    [DataContract]
    public class ActiviteEtalon
    {
        /// <summary> Identifiant de l'activité étalon. </summary>
        [DataMember]
        public Guid ActiviteEtalonId { get; set; }

        /// <summary> Identifiant de l'axe étalon. </summary>
        [DataMember]
        public Guid AxeEtalonId { get; set; }

        /// <summary> Identifiant du dossier étalon. </summary>
        [DataMember]
        public Guid DossierEtalonId { get; set; }

        /// <summary> Domaine de l'étalon. </summary>
        [DataMember]
        public int DomaineEtalonId { get; set; }

        /// <summary> Code de l'activité. </summary>
        [DataMember]
        public CodeActivite CodeActivite { get; set; }

        /// <summary> Libellé. </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary> Activité de structure. </summary>
        [DataMember]
        public bool EstStructure { get; set; }

        /// <summary> Activité affectable. </summary>
        [DataMember]
        public bool EstAffectable { get; set; }

        /// <summary> La création de sous-activités est possible. </summary>
        [DataMember]
        public bool EstCreationSousActivitePossible { get; set; }
    }
}
