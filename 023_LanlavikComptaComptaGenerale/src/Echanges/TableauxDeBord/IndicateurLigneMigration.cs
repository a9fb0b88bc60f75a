namespace Lanlavik.Compta.ComptaGenerale.Echanges.TableauxDeBord
{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Structure d'une ligne d'indicateur.
    /// </summary>
    /// <remarks></remarks>
    [DataContract(Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    [KnownType(typeof(IndicateurLigneCalculMigration))]
    [KnownType(typeof(IndicateurLigneComptableMigration))]
    [KnownType(typeof(IndicateurLigneSaisieMigration))]
    public class IndicateurLigneMigration : IExtensibleDataObject
    {
        /// <summary>
        /// Gets or sets les données non reconnues lors de la désérialisation.
        /// </summary>
        /// <remarks></remarks>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// Gets or sets the valeur du champ UID.
        /// </summary>
        /// <value>ID technique unique de la ligne.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true)]
        public System.Int32 UID { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Ordre.
        /// </summary>
        /// <value>Ordre de la ligne au sein de l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=1)]
        public System.Int32 Ordre { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Libelle.
        /// </summary>
        /// <value>Libelle de la ligne.</value>
        /// <remarks></remarks>
        [DataMember(EmitDefaultValue=false, Order=2)]
        public System.String Libelle { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Type.
        /// </summary>
        /// <value>Type de la ligne.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=3)]
        public EnumTypeLigne Type { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ IsAffichee.
        /// </summary>
        /// <value>Indique si la ligne est visible.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=4)]
        public System.Boolean IsAffichee { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Visuel.
        /// </summary>
        /// <value>Disposition de la ligne dans le visuel de l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=5)]
        public EnumVisuel Visuel { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ IsAfficheeDansGraphique.
        /// </summary>
        /// <value>Identifie si la ligne est visible dans le graphique.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=6)]
        public System.Boolean IsAfficheeDansGraphique { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ FormatAffichage.
        /// </summary>
        /// <value>Format d'affichage de la ligne dans l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=7)]
        public EnumFormatAffichage FormatAffichage { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ TechniqueSupprime.
        /// </summary>
        /// <value>
        /// Indique si la ligne a déjà été supprimée une fois. 
        /// Une ligne déjà supprimée ne doit plus être affichée dans la grille des indicateurs.
        /// </value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=8)]
        public System.Boolean TechniqueSupprime { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Code.
        /// </summary>
        /// <value>Identifiant unique de la ligne.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=9)]
        public System.Guid Code { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Couleur.
        /// </summary>
        /// <value>Couleur de la ligne.</value>
        /// <remarks></remarks>
        [DataMember(EmitDefaultValue=false, Order=10)]
        public System.String Couleur { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Cumul.
        /// </summary>
        /// <value>Type de cumul de la ligne pour les pliants.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=11)]
        public EnumTypeCumul Cumul { get; set; }
    }

    /// <summary>
    /// Structure d'une ligne de type calcul. 
    /// </summary>
    /// <remarks></remarks>
    [DataContract(Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public class IndicateurLigneCalculMigration : IndicateurLigneMigration
    {
        /// <summary>
        /// Les opérations de calcul associées à la ligne.
        /// </summary>
        /// <remarks></remarks>
        [DataMember(EmitDefaultValue=false)]
        public IndicateurOperationCalculMigration[] Operations  { get; set; }
    }

    /// <summary>
    /// Structure d'une ligne de type comptable. 
    /// </summary>
    /// <remarks></remarks>
    [DataContract(Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public class IndicateurLigneComptableMigration : IndicateurLigneMigration
    {
        /// <summary>
        /// Gets or sets the valeur du champ IsDetaillable.
        /// </summary>
        /// <value>Indique si la ligne affiche un détails. </value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true)]
        public System.Boolean IsDetaillable { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ NbLigneDetail.
        /// </summary>
        /// <value>Nombre de ligne de détail.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true)]
        public System.Nullable<System.Int32> NbLigneDetail { get; set; }

        /// <summary>
        /// Gets or sets the valeur du champ Formules.
        /// </summary>
        /// <value>Formules associées à la ligne</value>
        /// <remarks></remarks>
        [DataMember(EmitDefaultValue=false, Order=2)]
        public IndicateurFormuleComptableMigration[] Formules { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ IsExclureJournalAchat.
        /// </summary>
        /// <value>Indique si le journal est exclu des résultats de l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=3)]
        public System.Boolean IsExclureJournalAchat { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ IsExclureJournalAnalytique.
        /// </summary>
        /// <value>Indique si le journal est exclu des résultats de l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=4)]
        public System.Boolean IsExclureJournalAnalytique { get; set; }
    
            /// <summary>
        /// Gets or sets the valeur du champ IsExclureJournalStock.
        /// </summary>
        /// <value>Indique si le journal est exclu des résultats de l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=5)]
        public System.Boolean IsExclureJournalStock { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ IsExclureJournalANouveau.
        /// </summary>
        /// <value>Indique si le journal est exclu des résultats de l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=6)]
        public System.Boolean IsExclureJournalANouveau { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ IsExclureJournalOperations.
        /// </summary>
        /// <value>Indique si le journal est exclu des résultats de l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=7)]
        public System.Boolean IsExclureJournalOperations { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ IsExclureJournalTresorerie.
        /// </summary>
        /// <value>Indique si le journal est exclu des résultats de l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=8)]
        public System.Boolean IsExclureJournalTresorerie { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ IsExclureJournalExtourne.
        /// </summary>
        /// <value>Indique si le journal est exclu des résultats de l'indicateur.</value>     
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=9)]
        public System.Boolean IsExclureJournalExtourne { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ IsExclureJournalSituations.
        /// </summary>     
        /// <value>Indique si le journal est exclu des résultats de l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=10)]
        public System.Boolean IsExclureJournalSituations { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ IsExclureJournalVentes.
        /// </summary>
        /// <value>Indique si le journal est exclu des résultats de l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=11)]
        public System.Boolean IsExclureJournalVentes { get; set; }
    }

    /// <summary>
    /// Structure d'une ligne de type "saisie". 
    /// </summary>
    /// <remarks></remarks>
    [DataContract(Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public class IndicateurLigneSaisieMigration : IndicateurLigneMigration
    {
    }
}
