namespace Lanlavik.Compta.ComptaGenerale.Echanges.TableauxDeBord
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Contient la structure des indicateurs telle que exportée depuis le TMP.
    /// </summary>
    /// <remarks></remarks>
    [DataContract(Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public class IndicateurMigration : IExtensibleDataObject
    {
        /// <summary>
        /// Gets or sets les données non reconnues lors de la désérialisation.
        /// </summary>
        /// <remarks></remarks>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// Gets or sets the valeur du champ UID.
        /// </summary>
        /// <value>ID technique unique de l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true)]
        public System.Int32 UID { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Niveau.
        /// </summary>
        /// <value>Niveau de paramétrage de l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=1)]
        public EnumNiveauParametrage Niveau { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Code.
        /// </summary>
        /// <value>Identifiant unique et permanent de l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(EmitDefaultValue=false, Order=2)]
        public System.String Code { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Libelle.
        /// </summary>
        /// <value>Libelle de l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(EmitDefaultValue=false, Order=3)]
        public System.String Libelle { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Cumule.
        /// </summary>
        /// <value>Indique si les valeurs de l'indicateurs doivent être cumulées sur la période.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=4)]
        public System.Boolean Cumule { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Active.
        /// </summary>
        /// <value>Indique si l'indicateur est actif et coli#sable par les utilisateurs.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=5)]
        public System.Boolean Active { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Consultable.
        /// </summary>
        /// <value>Indique si l'indicateur est visible dans la grille des indicateurs (lors de la consultation).</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=6)]
        public System.Boolean VisibleConsultation { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Modifiable.
        /// </summary>
        /// <value>Indique si l'indicateur est modifiable.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=7)]
        public System.Boolean Modifiable { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Commentaire.
        /// </summary>
        /// <value>Commentaire associé à l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(EmitDefaultValue=false, Order=8)]
        public System.String Commentaire { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Activite.
        /// </summary>
        /// <value>Code de l'activité de synthèse liée à l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(EmitDefaultValue=false, Order=9)]
        public System.String Activite { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ CategorieRevenu.
        /// </summary>
        /// <value>Code de la catégorie de revenu liée à l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(EmitDefaultValue=false, Order=10)]
        public System.String CategorieRevenu { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ CategorieService.
        /// </summary>
        /// <value>Code de la catégorie de service liée à l'indicateur</value>
        /// <remarks></remarks>
        [DataMember(EmitDefaultValue=false, Order=11)]
        public System.String CategorieService { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ AffichageDefaut.
        /// </summary>
        /// <value>Périodicité d'affichage par défaut de l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=12)]
        public EnumAffichage AffichageDefaut { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ AffichageNonModifiable.
        /// </summary>
        /// <value>Indique si la périodicité d'affichage de l'indicateur peut être modifiée par l'utilisateur.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=13)]
        public System.Boolean AffichageNonModifiable { get; set; }

        /// <summary>
        /// Gets or sets the valeur du champ FK_Dossier.
        /// </summary>
        /// <value>Dossier BELLATRO associé au niveau "Dossier".</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=14)]
        public System.Int32? FK_Dossier { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ NbPeriodes.
        /// </summary>
        /// <value>Nombre de périodes d'affichage de l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=15)]
        public System.Int32 NbPeriodes { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ ActionDossier.
        /// </summary>
        /// <value>Action à réaliser automatiquement sur les dossiers liés à l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=16)]
        public EnumActionDossier ActionDossier { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Categorie.
        /// </summary>
        /// <value>Catégorie d'utilisation de l'indicateur. Utilisée pour regrouper les indicateurs lors de la consultation.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=17)]
        public EnumCategorie Categorie { get; set; }
        
        /// <summary>
        /// Gets or sets the valeur du champ IndicateurLignes.
        /// </summary>
        /// <value>
        /// Collection des lignes de l'indicateur.
        /// </value>
        /// <remarks>Indéxé par le numéro séquentiel de la ligne.</remarks>
        [DataMember(EmitDefaultValue=false, Order=18)]
        public IndicateurLigneMigration[] IndicateurLignes { get; set; }
    }
}
