using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using System;
using System.Collections.Generic;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Description des informations pour déterminer les actions à faire sur les relevés bancaires. 
    /// </summary>
    public class InfosDeterminationEchangeReleveBancaire
    {
        /// <summary>
        /// Tous les relevés bancaires en base de  donnés.
        /// </summary>
        public Dictionary<Guid, ReleveBancaire> DicoReleveBancaireEnbase { get; set; }

        /// <summary>
        /// Informations pour les liens entre les opérations et les écritures
        /// </summary>
        public Dictionary<Guid, InfosLienOperationEcriture> DicoInfoLienOperationEcriture { get; set; }

        /// <summary>
        /// Liste des relevés bancaires à ajouter
        /// </summary>
        public HashSet<Guid> SetReleveIdAAjouter { get; set; }

        /// <summary>
        /// Dictionnaire  des liens entre les relevés bancaires id et leur opération id à ajouter
        /// </summary>
        public Dictionary<Guid, HashSet<Guid>> DicoOperationAAjouter { get; set; }

        /// <summary>
        /// Dictionnaire contenant les opérations qui doivent être modifiée (date modification différente)
        /// </summary>
        public Dictionary<Guid, HashSet<Guid>> DicoOperationAModifier { get; set; }

        /// <summary>
        /// Liste des relevés bancaires à modifier
        /// </summary>
        public Dictionary<Guid, Boolean> DicoReleveBancaireAModifier { get; set; }

        /// <summary>
        /// Dictionnaire id d'écriture comptable id relevé à ajouter en base de données.
        /// </summary>
        public Dictionary<Guid, Guid> DicoOperationEcritureAAjouter { get; set; }

        /// <summary>
        ///Liste des id des écriture comptable qui doivent être supprimé en base de données
        /// </summary>
        public List<Guid> ListeEcritureIdLienASupprimer { get; set; }

        /// <summary>
        /// Indique si le message dans la fenêtre d'information a été déjà affichée pour la gestion des écritures rapproché dans 
        /// plusieurs relevés bancaires différents.
        /// </summary>
        public Boolean EstMessageDeuxEcrituresDifferentesDejaAjoute { get; set; }

        /// <summary>
        /// Message pour la fenêtre d'erreur si une écriture est rattaché à plusieurs relevés bancaires
        /// </summary>
        public StringBuilder MessageDeuxEcrituresDifferentesAvertissement { get; set; }

        /// <summary>
        /// Liste des écritures id des écritures cochées disponible pour le comptable et validée.
        /// </summary>
        public HashSet<Guid> CollectionEcritureIdDispoComptableEtValidee { get; set; }

        /// <summary>
        /// Liste des écritures id des écritures validées et disponible comptable.
        /// </summary>
        public HashSet<Guid> CollectionEcritureIdValideeEtDispoComptable { get; set; }
    }
}
