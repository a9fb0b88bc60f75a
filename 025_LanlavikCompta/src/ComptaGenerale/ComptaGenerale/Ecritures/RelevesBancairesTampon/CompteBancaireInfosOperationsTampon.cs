using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Classe définissant quelques informations sur les comptes bancaires correspondant à des relevés bancaires en zone tampon
    /// Cette classe a été créée afin de pouvoir gérer les relevés bancaires qui ont été rejetés côté GF client WEB.
    /// </summary>
    [DataContract]
    public class CompteBancaireInfosOperationsTampon
    {
        #region Propriétés
        /// <summary>
        /// Identifiant unique du compte bancaire dans la zone tampon
        /// In from WS = ValeurTamponStringToData
        /// Out FROM REP -> from db (long, do not exist in GF)
        /// </summary>
        [DataMember]
        public Guid? TamponCompteBancaireId { get; set; }

        /// <summary>
        /// Code de la banque
        /// In from WS = ValeurTamponStringToData
        /// Out FROM REP = from db
        /// </summary>
        [DataMember]
        public string CodeBanque { get; set; }

        /// <summary>
        /// Code du guichet
        /// In from WS = ValeurTamponStringToData
        /// Out FROM REP = from db
        /// </summary>
        [DataMember]
        public string CodeGuichet { get; set; }

        /// <summary>
        /// Numéro du compte bancaire
        /// In from WS = ValeurTamponStringToData
        /// Out FROM REP = from db
        /// </summary>
        [DataMember]
        public string NumeroCompte { get; set; }

        /// <summary>
        /// Numéro du compte comptable
        /// In from WS = ValeurTamponStringToData
        /// Out FROM REP = from db
        /// </summary>
        [DataMember]
        public string NumeroCompteComptable { get; set; }

        /// <summary>
        /// Nombre d'opérations rejetées
        /// In from WS = ValeurTamponStringToData
        /// Out FROM REP = from db
        /// </summary>
        [DataMember]
        public long NombreOperations { get; set; }

        /// <summary>
        /// Date de l'opération la plus ancienne par compte bancaire (in fact, long)
        /// In from WS = ValeurTamponStringToData
        /// Out FROM REP = from db
        /// </summary>
        [DataMember]
        public DateTime DateMiniOperation { get; set; }

        /// <summary>
        /// Date de l'opération la plus récente par compte bancaire (in fact, long)
        /// In from WS = ValeurTamponStringToData
        /// Out FROM REP = from db
        /// </summary>
        [DataMember]
        public DateTime DateMaxiOperation { get; set; }

        /// <summary>
        /// Identifiant du dossier associé au compte en zone tampon
        /// In from WS = ValeurTamponStringToData
        /// Out FROM REP = from db
        /// </summary>
        [DataMember]
        public Guid? DossierId { get; set; }

        /// <summary>
        /// Identifiant l'état des opérations en zone tampon d'un compte rejetées lors du chargement d'un relevé
        /// In from WS = NOT USED
        /// Out FROM REP = from db
        /// </summary>
        [DataMember]
        public MotifRejetOperationTampon? MotifRejet { get; set; }

        /// <summary>
        /// Provenance du compte
        /// In from WS = from cache static Provenance + Creation for unknow
        /// FROM REP = from database
        /// </summary>
        [DataMember]
        public ProvenanceReleveBancaire Provenance { get; set; }
        #endregion
    }
}
