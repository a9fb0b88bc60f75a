using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Nature d'opération de TVA'.
    /// </summary>
    [DataContract]
    public class NatureOperationTVA
    {
        /// <summary>
        /// Code de la nature d'opération TVA.
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Indique si cette Nature d'Opération n'est concernée que par l'option DEBIT.
        /// </summary>
        [DataMember]
        public bool EstConcerneParOptDebit { get; set; }

        /// <summary>
        /// Etat de l'envoi de la nature d'opération.
        /// </summary>
        [DataMember]
        public bool EstEnvoye { get; set; }

        /// <summary>
        /// Libellé du code de la nature d'opération TVA.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Ordre d'instanciation de la nature d'opération TVA.
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }
        /// <summary>
        /// Liste des Types de Dossier où est disponible la nature d'opération
        /// </summary>
        [DataMember]
        public List<NatureOperationTypeDossierFaitTVA> ListNatureOperationTypeDossierFaitTVA { get; set; }
        /// <summary>
        /// Liste des TypeOpérationTVA
        /// </summary>
        [DataMember]
        public List<TypeOperationTVA> TypeOperationTVA { get; set; }
        /// <summary>
        /// TypeCodeTVA Encaissement/Décaissement
        /// </summary>
        [DataMember]
        public TypeCodeTVA TypeCodeTVA { get; set; }
    }

    /// <summary>
    /// Liste des Types de Dossier où le fait générateur est favorable pour la nature d'opération
    /// </summary>
    [DataContract]
    public class NatureOperationTypeDossierFaitTVA
    {
        /// <summary>
        /// Code pour la Nature d'Opération
        /// </summary>
        [DataMember]
        public string NatureOperationTVACode { get; set; }
        /// <summary>
        /// Fait Générateur TVA pour la Nature d'Opération
        /// </summary>
        [DataMember]
        public FaitGenerateurTVA FaitGenerateurTVA { get; set; }
        /// <summary>
        /// Type de Dossier pour la Nature d'Opération
        /// </summary>
        [DataMember]
        public TypeDossier TypeDossier { get; set; }
    }
}
