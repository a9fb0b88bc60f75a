/*
 * Data contract describing what changed on a screen, in three groups: filtered business-class
 * relations, sorted business-class relations and validation rules. In each group, additions and
 * modifications are given as id lists only, while deletions carry the full objects.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [DataContract]
    public class InformationFormulePourModificationEcran
    {
        [DataMember]
        public IList<Guid> ListeRelationClasseMetierFiltreeIdAjouteePourEcranModifie { get; set; }
        [DataMember]
        public IList<Guid> ListeRelationClasseMetierFiltreeIdModifieePourEcranModifie { get; set; }
        [DataMember]
        public IList<RelationClasseMetierFiltree> ListeRelationClasseMetierSupprimeeFiltreePourEcranModifie { get; set; }

        [DataMember]
        public IList<Guid> ListeRelationClasseMetierTrieeIdAjouteePourEcranModifie { get; set; }
        [DataMember]
        public IList<Guid> ListeRelationClasseMetierTrieeIdModifieePourEcranModifie { get; set; }
        [DataMember]
        public IList<RelationClasseMetierTriee> ListeRelationClasseMetierSupprimeeTrieePourEcranModifie { get; set; }

        [DataMember]
        public IList<Guid> ListeRegleValidationIdAjouteePourEcranModifie { get; set; }
        [DataMember]
        public IList<Guid> ListeRegleValidationIdModifieePourEcranModifie { get; set; }
        /// <summary>
        /// Unlike the other deletion lists, deleted validation rules are held in a dictionary that
        /// maps each Guid key to a list of removed rules, so several rules can sit under one key.
        /// </summary>
        [DataMember]
        public Dictionary<Guid, IList<ParamRegleValidation>> ListeRegleValidationSupprimeePourEcranModifie { get; set; }
    }
}
