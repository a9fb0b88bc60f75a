using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.Echanges.Commun;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Définition commune des échanges : le dossier échangé et ses exercices ; le dossier, son domaine
    /// et ses indicateurs d'étalon sont ceux de la définition commune.
    /// </summary>
    [DataContract(Namespace = "")]
    public class DefinitionEchangeBase : Definition
    {
        /// <summary>
        /// Libellé du dossier échangé.
        /// </summary>
        [DataMember]
        public string LibelleDossier { get; set; }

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
        /// Une erreur critique a bloqué le traitement de l'échange.
        /// </summary>
        [DataMember]
        public bool ErreurCritiqueBloquantTraitement { get; set; }
    }
}
