namespace Lanlavik.Compta.ComptaGenerale.Echanges.TableauxDeBord
{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Entitié IndicateurFormuleComptable, contient des informations sur la formule comptable.
    /// </summary>
    /// <remarks></remarks>
    [DataContract(Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public class IndicateurFormuleComptableMigration : IExtensibleDataObject
    {
        /// <summary>
        /// Gets or sets les données non reconnues lors de la désérialisation.
        /// </summary>
        /// <remarks></remarks>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// Gets or sets the valeur du champ UID.
        /// </summary>
        /// <value>ID technique unique de la formule.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true)]
        public System.Int32 UID { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Operation.
        /// </summary>
        /// <value>Indique si la formule doit être ajoutée ou soustraite au montant du solde.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=1)]
        public EnumOperationCalculFormule Operation { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Fonction.
        /// </summary>
        /// <value>Type de calcul du montant associé au critère.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=2)]
        public EnumFonctionCalculFormule Fonction { get; set; }
        
        /// <summary>
        /// Gets or sets the valeur du champ Solde.
        /// </summary>
        /// <value>Type de solde associé au critère.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=3)]
        public EnumSoldeCalculFormule Solde { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ TechniqueSupprime.
        /// </summary>
        /// <value>Indique si la formule a déjà été supprimée.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=4)] 
        public System.Boolean TechniqueSupprime { get; set; }
        
        /// <summary>
        /// Gets or sets the valeur du champ CompteDebut.
        /// </summary>
        /// <value>Compte de début du critère.</value>
        /// <remarks></remarks>
        [DataMember(EmitDefaultValue=false, Order=5)]
        public System.String CompteDebut { get; set; }
        
        /// <summary>
        /// Gets or sets the valeur du champ CompteFin.
        /// </summary>
        /// <value>Compte de fin du critère.</value>
        /// <remarks></remarks>
        [DataMember(EmitDefaultValue=false, Order=6)]
        public System.String CompteFin { get; set; }
    }
}
