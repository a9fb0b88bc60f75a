using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Classe définissant les paramètres de base d'un chargement de relevé bancaire
    /// </summary>
    //0000164: Faire évoluer le chargement de relevé auprès de banque afin qu’il puisse s’appuyer sur des ref paramétrages
    [DataContract]
    public class ParamBaseChargementReleveBancaireFrs
    {
        /// <summary>
        /// Supplier whose statements are downloaded. It is the base shared by all supplier load
        /// parameters.
        /// </summary>
        [DataMember]
        public TypeFournisseurReleveBancaire TypeFournisseur { get; set; }

        [DataMember]
        public string RepertoireATraiter { get; set; }

        /// <summary>
        /// When true, the run is a connection test rather than a real download.
        /// </summary>
        [DataMember]
        public bool EstTestConnexion { get; set; }

        [DataMember]
        public bool EstUrlTestCedricom { get; set; }

        /// <summary>
        /// Optional folder restriction. A null value means no single folder is targeted.
        /// </summary>
        [DataMember]
        public Guid? IdDossier { get; set; }
    }
}
