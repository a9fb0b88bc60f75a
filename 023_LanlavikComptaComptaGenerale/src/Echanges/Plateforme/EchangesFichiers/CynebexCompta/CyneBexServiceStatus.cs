namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    /// <summary>
    /// Infos clisent des exceptions lancées par cynebexCompta
    /// </summary>
    /// <remarks></remarks>
    [DataContract(Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public class CyneBexServiceStatus : IExtensibleDataObject
    {
        /// <summary>
        /// Gets or sets les données non reconnues lors de la désérialisation.
        /// </summary>
        /// <remarks></remarks>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// Gets or sets the valeur du champ TypeException.
        /// </summary>
        /// <value>Code d'erreur</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true)]
        public EnumTypeCyneBexServiceStatus TypeException { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ CodeMessage.
        /// </summary>
        /// <value>Code d'erreur</value>
        /// <remarks></remarks>
        [DataMember(IsRequired=true, Order=1)]
        public System.Int32 CodeMessage { get; set; }
    

        /// <summary>
        /// Gets or sets the valeur du champ Message.
        /// </summary>
        /// <value>Message d'erreur.</value>
        /// <remarks></remarks>
        [DataMember(EmitDefaultValue=false, Order=2)]
        public System.String Message { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ Source.
        /// </summary>
        /// <value>Nom de l'source de l'exception.</value>
        /// <remarks></remarks>
        [DataMember(EmitDefaultValue=false, Order=3)]
        public System.String Source { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ TargetSite.
        /// </summary>
        /// <value>Méthode qui a lancé l'exception.</value>
        /// <remarks></remarks>
        [DataMember(EmitDefaultValue=false, Order=4)]
        public System.String TargetSite { get; set; }
    
        /// <summary>
        /// Gets or sets the valeur du champ StackTrace.
        /// </summary>
        /// <value>Stack trace de l'exception.</value>
        /// <remarks></remarks>
        [DataMember(EmitDefaultValue=false, Order=5)]
        public System.String StackTrace { get; set; }
    }  
}
