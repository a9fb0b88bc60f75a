/*
 * Data contract for a tree's settings within a perimeter and process. It covers the branch the
 * tree opens on, an optional screen, the context flags Dossier, Exercice, PeriodeDecl and
 * PeriodeTrav, coverage control, and the tree's position in a menu. Display names and
 * characteristics come in pairs, one Dom and one Std, matching the two tree lists of ParamMenu.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [DataContract]
    public class ParamArbre
    {
        [Key]
        [DataMember]
        public Guid ArbreId { get; set; }
        [DataMember]
        public Guid PerimetreId { get; set; }
        [DataMember]
        public Guid ProcessusId { get; set; }
        /// <summary>
        /// Nullable, so a tree can have no opening branch. EstBrancheOuvertureModifiable is a
        /// separate flag, and nothing here ties it to this value.
        /// </summary>
        [DataMember]
        public Guid? BrancheOuvertureId { get; set; }
        [DataMember]
        public Guid? EcranId { get; set; }
        [DataMember]
        public bool EstAffiche { get; set; }
        [DataMember]
        public bool EstBrancheOuvertureModifiable { get; set; }
        [DataMember]
        public bool EstContexteDossier { get; set; }
        [DataMember]
        public bool EstContexteExercice { get; set; }
        [DataMember]
        public bool EstContextePeriodeDecl { get; set; }
        [DataMember]
        public bool EstContextePeriodeTrav { get; set; }
        [DataMember]
        public bool EstLivre { get; set; }
        [DataMember]
        public bool EstControleCouverture { get; set; }
        /// <summary>
        /// Coverage-control data, read alongside EstControleCouverture. Nothing in this class
        /// forces the list to be empty or null when that flag is false.
        /// </summary>
        [DataMember]
        public List<ParamControleCouvertureArbre> ListeDonneeControle { get; set; }
        [DataMember]
        public int OrdreArbreDansMenu { get; set; }
        [DataMember]
        public bool EstSupprimee { get; set; }
        /// <summary>
        /// The menu content id and its perimeter id are non-nullable, so every tree instance
        /// carries a menu placement, ordered by OrdreArbreDansMenu.
        /// </summary>
        [DataMember]
        public Guid ContenuMenuId { get; set; }
        [DataMember]
        public Guid PerimetreContenuMenuId { get; set; }
        [DataMember]
        public NomAffiche NomAfficheDom { get; set; }
        [DataMember]
        public NomAffiche NomAfficheStd { get; set; }
        [DataMember]
        public ParamArbreCaracteristique ArbreCaracteristiqueStd { get; set; }
        [DataMember]
        public ParamArbreCaracteristique ArbreCaracteristiqueDom { get; set; }
    }
}
