namespace Lanlavik.Compta.ComptaGenerale.Echanges.TableauxDeBord
{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Entitié DonneeSaisie, contient une référence à un indicateur, une date quel'on séparera en période et une valeur.
    /// </summary>
    /// <remarks></remarks>
    [DataContract(Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public class DonneeSaisieMigration : IExtensibleDataObject
    {
        /// <summary>
        /// Gets or sets les données non reconnues lors de la désérialisation.
        /// </summary>
        /// <remarks></remarks>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// Gets or sets the valeur du champ CodeIndicateur.
        /// </summary>
        /// <value>Code de l'indicateur.</value>
        /// <remarks></remarks>
        [DataMember(EmitDefaultValue=false)]
        public System.String CodeIndicateur { get; set; }
        
        /// <summary>
        /// Gets or sets the valeur du champ OrdreIndicateurLigne.
        /// </summary>
        /// <value>Ordre de l'indicateur ligne auquel est relié la donnée.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true)]
        public System.Int32 OrdreIndicateurLigne { get; set; }
        
        /// <summary>
        /// Gets or sets the valeur du champ Annee.
        /// </summary>
        /// <value>Année de la donnée.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=2)]
        public System.Int32 Annee { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Mois.
        /// </summary>
        /// <value>Mois de la donnée.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=3)]
        public System.Int32 Mois { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Valeur.
        /// </summary>
        /// <value>Valeur de la donnée.</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=4)]
        public System.Nullable<System.Decimal> Valeur { get; set; }
    }
}
