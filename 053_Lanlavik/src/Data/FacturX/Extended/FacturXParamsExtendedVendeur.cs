using System;
using System.Collections.Generic;
using Lanlavik.Data.FacturX.Extended.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    /// <summary>
    /// Ensemble d'informations relatives au vendeur.
    /// </summary>
    [DataContract]
    public class FacturXParamsExtendedVendeur
    {
        /// <summary>
        /// Raison Sociale de l'émetteur sur une seule ligne
        /// Code valeur (F),(FX),(X) - Format (an..70) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public string RaisonSociale { get; set; }
        /// <summary>
        /// Identifiant légal SIREN de l'émetteur de la facture, y compris pour les émetteurs domiciliés à
        /// l'étranger.
        /// Code valeur (F),(FX),(X) - Format (an..14) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public string IdentifiantEnregistrementLegal { get; set; }
        /// <summary>
        /// Schéma d'identification utilisé. Identifiant enregistrement légal du vendeur
        /// Code valeur (X) - Format (char 4) - Type de Zone : Code fonctionnel - Liste de valeurs pour IdentifiantEnregistrementLegalSchema
        /// </summary>
        [DataMember]
        public IdentifiantSchemaIdentifiant? IdentifiantEnregistrementLegalSchema { get; set; }
        /// <summary>
        /// Appellation commerciale de l’émetteur sur une seule ligne
        /// Code valeur (F),(FX),(X) - Format (an..70) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public string AppelationCommerciale { get; set; }
        /// <summary>
        /// Adresse électronique, par exemple EDI, de l’émetteur
        /// Code valeur (F),(FX),(X) - Format (an..125) - Type de Zone : Élémentaire à usage unique
        /// </summary>
        [DataMember]
        public string AdresseElectronique { get; set; }
        /// <summary>
        /// Schéma utilisé pour l’adresse électronique de l’émetteur
        /// Code valeur (F),(FX),(X) - Format (char 4) - Type de Zone : Code fonctionnel - Liste de valeurs pour AdresseElectroniqueSchema
        /// </summary>
        [DataMember]
        public IdentifiantSchemaAdresseElectronique? AdresseElectroniqueSchema { get; set; }
        /// <summary>
        /// Adresse de l’émetteur
        /// </summary>
        [DataMember]
        public FacturXParamsExtendedVendeurAdresse Adresse { get; set; }
        /// <summary>
        /// Liste d'identifiants au format texte pour les différentes applications commerciales de l’émetteur de la facture. Par exemple, le code client tel qu’attribué par un application commerciale, le code établissement si différent de l’identifiant d’établissement, etc.
        /// </summary>
        [DataMember]
        public IList<FacturXParamsExtendedIdentifiantVendeur> Identifiants { get; set; }
        /// <summary>
        /// Identification de l'émetteur de la facture à la TVA, le cas échéant
        /// </summary>
        [DataMember]
        public IList<FacturXParamsExtendedIdentifiantTVAVendeur> IdentificationsTVA { get; set; }
    }
}
