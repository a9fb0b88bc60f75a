using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Classe définissant le résultat du contrôle des opérations d'un relevé bancaire
    /// </summary>
    [DataContract]
    public class ResultatControleOperationsReleveBancaire
    {
        #region Attributs

        #region ResultatControleOperationsReleveBancaire
        /// <summary>
        /// Liste des relevés bancaires qui peuvent être enregistrés
        /// </summary>
        [DataMember]
        public List<ReleveBancaire> ListeReleveEnregistrable { get; set; }

        /// <summary>
        /// Dictionnaire des listes d’opérations du relevé bancaire rejetées avec en clef le motif du rejet de l’opération
        /// </summary>
        [DataMember]
        public Dictionary<MotifRejetOperationTampon, List<OperationReleveBancaire>> DicoMotifRejetOperations { get; set; } 
        #endregion

        #endregion
    }
}
