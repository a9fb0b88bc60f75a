using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data.FacturX.Basic.Enums;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Classe contenant les paramètres de la Facture X (vendeur)
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicVendeur
    {
        #region PROPRIETES


        /// <summary>
        /// Nom Legal Du Vendeur
        /// </summary>
        [DataMember]
        public string RaisonSociale { get; set; }


        /// <summary>
        /// ClientId du vendeur
        /// </summary>
        [DataMember]
        public string IdentifiantEnregistrementLegal { get; set; }


        /// <summary>
        /// Schéma ClientId du vendeur
        /// </summary>
        [DataMember]
        public IdentifiantSchemaIdentifiant? IdentifiantEnregistrementLegalSchema { get; set; }


        /// <summary>
        /// Nom commercial du vendeur (optionnel)
        /// </summary>
        [DataMember]
        public string AppelationCommerciale { get; set; }


        /// <summary>
        /// Id électronique du vendeur
        /// </summary>
        [DataMember]
        public string AdresseElectronique { get; set; }


        /// <summary>
        /// Schéma Id électronique du vendeur
        /// </summary>
        [DataMember]
        public IdentifiantSchemaAdresseElectronique? AdresseElectroniqueSchema { get; set; }


        /// <summary>
        /// Adresse du vendeur
        /// </summary>
        [DataMember]
        public FacturXParamsBasicVendeurAdresse Adresse { get; set; }


        /// <summary>
        /// Identifiant du Vendeur : IBAN, Proprietaire
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicIdentifiantVendeur> Identifiants { get; set; }


        /// <summary>
        /// Numéro d'identification en tant que redevable de TVA. Numéro Intra TVA du vendeur
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicIdentifiantTVAVendeur> IdentificationsTVA { get; set; }
        #endregion
    }
}
