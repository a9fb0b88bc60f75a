namespace Lanlavik.Compta.ComptaGenerale.Echanges.TableauxDeBord
{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Entité calcul des informations de base des lignes de calcul
    /// </summary>
    /// <remarks></remarks>
    [DataContract(Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public class IndicateurOperationCalculMigration : IExtensibleDataObject
    {
        /// <summary>
        /// Gets or sets les données non reconnues lors de la désérialisation.
        /// </summary>
        /// <remarks></remarks>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// Gets or sets the valeur du champ UID.
        /// </summary>
        /// <value>ID technique unique de l'opération.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true)]
        public System.Int32 UID { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Ordre.
        /// </summary>
        /// <value>Ordre de l'opération à l'intrieur de la ligne.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=1)]
        public System.Int32 Ordre { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Operation.
        /// </summary>
        /// <value>Opération de calcul entre l'ancien résultat et l'opérande suivante.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=2)]
        public EnumOperationCalculLigne Operation { get; set; }
    
            /// <summary>
        /// Gets or sets the valeur du champ TechniqueSupprime.
        /// </summary>
        /// <value>Indique si l'opération de calcul a déjà été supprimée.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=3)]
        public System.Boolean TechniqueSupprime { get; set; }
    
            /// <summary>
        /// Gets or sets the valeur du champ Ligne.
        /// </summary>
        /// <value>Ligne utilisée comme opérande de l'opération.</value>
        /// <remarks></remarks>
        [DataMember(EmitDefaultValue=false, Order=4)]
        public IndicateurLigneMigration Ligne { get; set; }
    }
}
