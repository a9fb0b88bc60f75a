using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Définition commune des échanges : le dossier échangé et ses exercices.
    /// </summary>
    [DataContract(Namespace = "")]
    public class DefinitionEchangeBase
    {
        /// <summary>
        /// Identifiant du dossier échangé.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Code du dossier échangé.
        /// </summary>
        [DataMember]
        public string CodeDossier { get; set; }

        /// <summary>
        /// Libellé du dossier échangé.
        /// </summary>
        [DataMember]
        public string LibelleDossier { get; set; }

        /// <summary>
        /// Domaine du dossier.
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Premier exercice échangé.
        /// </summary>
        [DataMember]
        public Guid Exercice1Id { get; set; }

        /// <summary>
        /// Second exercice échangé, s'il y en a un.
        /// </summary>
        [DataMember]
        public Guid? Exercice2Id { get; set; }

        /// <summary>
        /// Longueur des numéros de compte du dossier.
        /// </summary>
        [DataMember]
        public short TailleNumeroCompte { get; set; }

        /// <summary>
        /// Le dossier est un dossier étalon.
        /// </summary>
        [DataMember]
        public bool EstDossierEtalon { get; set; }

        /// <summary>
        /// Le dossier est l'étalon standard.
        /// </summary>
        [DataMember]
        public bool EstDossierEtalonStandard { get; set; }

        /// <summary>
        /// Une erreur critique a bloqué le traitement de l'échange.
        /// </summary>
        [DataMember]
        public bool ErreurCritiqueBloquantTraitement { get; set; }
    }
}
