using System;
using System.Collections.Generic;
using Lanlavik.Data.FacturX.Extended.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    /// <summary>
    /// Information concernant l’acheteur.
    /// </summary>
    [DataContract]
    public class FacturXParamsExtendedAcheteur
    {
        /// <summary>
        /// Référence de l’acheteur à fournir à la demande de l’acheteur (par exemple n° de service, n°
        /// marché, n° engagement, etc.).
        /// Code valeur (F),(FX),(X) - Format (an..20) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public string Reference { get; set; }
        /// <summary>
        /// Raison sociale de l’acheteur sur une seule ligne
        /// Code valeur (F),(FX),(X) - Format (an..70) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public string RaisonSociale { get; set; }
        /// <summary>
        /// Identifiant légal SIREN de l’acheteur de la facture.
        /// Code valeur (F),(FX),(X) - Format (an..14) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public string IdentifiantEnregistrementLegal { get; set; }
        /// <summary>
        /// Schéma d’identification utilisé pour identifiant légal de l’acheteur
        /// Code valeur (F),(FX),(X) - Format (char 4) - Type de Zone : Code fonctionnel - Liste de valeurs pour IdentifiantEnregistrementLegalSchema
        /// </summary>
        [DataMember]
        public IdentifiantSchemaIdentifiant? IdentifiantEnregistrementLegalSchema { get; set; }
        /// <summary>
        /// Adresse électronique, par exemple EDI, de l’acheteur
        /// Code valeur (F),(FX),(X) - Format (an..125) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public string AdresseElectronique { get; set; }
        /// <summary>
        /// Schéma utilisé pour l’adresse électronique de l’acheteur
        /// Code valeur (F),(FX),(X) - Format (char 4) - Type de Zone : Code fonctionnel - Liste de valeurs pour AdresseElectroniqueSchema
        /// </summary>
        [DataMember]
        public IdentifiantSchemaAdresseElectronique? AdresseElectroniqueSchema { get; set; }
        /// <summary>
        /// Information concernant le numéro de TVA intracommunautaire de l’acheteur.
        /// </summary>
        [DataMember]
        public IList<FacturXParamsExtendedIdentifiantTVAAcheteur> IdentificationsTVA { get; set; }
        /// <summary>
        /// Information concernant l’adresse de l’acheteur.
        /// </summary>
        [DataMember]
        public FacturXParamsExtendedAcheteurAdresse Adresse { get; set; }
        /// <summary>
        /// Liste d'identifiants au format texte pour les différentes applications commerciales de l’acheteur de la facture.
        ///  Par exemple, le code client tel qu’attribué par une application commerciale,
        ///  le code établissement si différent d’identifiant d’établissement.
        /// </summary>
        [DataMember]
        public IList<FacturXParamsExtendedIdentifiantAcheteur> Identifiants { get; set; }
    }
}
