namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;


    /// <summary>
    /// Data contract with Id marked as key; the Par défaut flags are plain bools while the domain
    /// and dossier flags are nullable, so null can mean no override at that level.
    /// </summary>
    [DataContract]
    public class TableauBord
    {
        /// <summary>
        /// Obtient ou définit l'id du tableau
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Obtient ou définit l'id du périmetre (ou naissent les TBB)
        /// </summary>
        [DataMember]
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Obtient ou définit les conditions sous lae quelel le tableau doit être proposé 
        /// </summary>
        [DataMember]
        public TableauBordCondition Condition { get; set; }

        /// <summary>
        /// Obtient ou définit l'id du domaine du périmétre (pour préciser le lieu où est créé le tableau)
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Obtient ou définit le code du tableau
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Obtient ou définit le libelle du tableau
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Obtient ou définit le groupe dans lequel on classe le tableau 
        /// </summary>
        [DataMember]
        public GroupeTableauBord Groupe { get; set; }

        /// <summary>
        /// Obtient ou définit  le descriptif du tableau 
        /// </summary>
        [DataMember]
        public DescriptifTableauBord Descriptif { get; set; }

        /// <summary>
        /// Obtient ou définit la liste des indicateurs contenu dans le tableau
        /// </summary>
        [DataMember]
        public List<IndicateurTableauBord> ListeIndicateur { get; set; }

        /// <summary>
        /// Obtient ou définit si le TBB est actif par défaut
        /// </summary>
        [DataMember]
        public bool EstActifParDefaut { get; set; }

        /// <summary>
        /// Obtient ou définit si le TBB est actif dans le domaine dossier
        /// </summary>
        [DataMember]
        public bool? EstActifDomaine { get; set; }

        /// <summary>
        /// Obtient ou définit si le TBB est visualisable par défaut   
        /// </summary>
        [DataMember]
        public bool EstVisualisableParDefaut { get; set; }

        /// <summary>
        /// Obtient ou définit si il est visualisable en domaine
        /// </summary>
        [DataMember]
        public bool? EstVisualisableDomaine { get; set; }

        /// <summary>
        /// Obtienet ou définit si il est visualisable en domaine Dossier
        /// </summary>
        [DataMember]
        public bool? EstVisualisableDossier { get; set; }

        /// <summary>
        /// Obtient ou définit si l'affichage de la legende est demandé 
        /// </summary>
        [DataMember]
        public bool EstAffichageLegende { get; set; }

        /// <summary>
        /// Obtient ou définit la périodicité du tableau de bord
        /// </summary>
        [DataMember]
        public PeriodiciteTableauBord Periodicite { get; set; }

        /// <summary>
        /// Obtient ou définit si la périodicité est modifiable
        /// </summary>
        [DataMember]
        public bool EstPeriodiciteModifiable { get; set; }

        /// <summary>
        /// Obtient ou définit si on affiche les valeurs cumulées
        /// </summary>
        [DataMember]
        public bool EstValeurCumulee { get; set; }

        /// <summary>
        /// Obtient ou définit si on affiche les valeurs pour la période en 'cours'
        /// </summary>
        [DataMember]
        public bool EstValeurPeriode { get; set; }

        /// <summary>
        /// Obtient ou définit le nb d'unité de temps pour les evolutions
        /// </summary>
        [DataMember]
        public int NbPeriodeEvolution { get; set; }

        /// <summary>
        /// Obtient ou définit la vue par défaut du tableau de bord
        /// </summary>
        [DataMember]
        public VueDefautTableauBord VueDefaut { get; set; }

        /// <summary>
        /// Obtient ou définit si le tableau affiche les évolutions
        /// </summary>
        [DataMember]
        public bool EstEvolution { get; set; }

        /// <summary>
        /// Obtient ou définit le type de graphique lorsuqe l'on affiche les évolutions
        /// </summary>
        [DataMember]
        [Obsolete("Attribut non persisté")]
        public TypeGraphiqueEvolution? TypeGraphiqueEvolution { get; set; }

        /// <summary>
        /// Obtient ou définit si on affiche la repartition
        /// </summary>
        [DataMember]
        public bool EstRepartition { get; set; }

        /// <summary>
        /// Obtient ou définit le type du graphique lorsuqe l'on affiche la répartition
        /// </summary>
        [DataMember]
        public TypeGraphiqueRepartition? TypeGraphiqueRepartition { get; set; }

        /// <summary>
        /// Obtient ou définit si on affiche des comparaisons
        /// </summary>
        [DataMember]
        public bool EstComparaison { get; set; }

        /// <summary>
        /// Obtient ou définit le type graphique pour les comparaison
        /// </summary>
        [DataMember]
        public TypeGraphiqueComparaison? TypeGraphiqueComparaison { get; set; }

        /// <summary>
        /// Obtient ou définit la date de modif
        /// </summary>
        [DataMember]
        public DateTime? DtModif { get; set; }
    }
}
