using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data.FacturX.Extended.Enums;

namespace Lanlavik.Data.FacturX.Extended
{
    /// <summary>
    /// Classe contenant les paramètres de la Facture X (propriétés génériques)
    /// </summary>
    [DataContract]
    public class FacturXParamsExtended
    {
        #region PROPRIETES


        /// <summary>
        /// En-tête d'échanges inter-entreprise : numéro de facture unique attribué par le vendeur
        /// </summary>
        [DataMember]
        public string NumeroFacture { get; set; }


        /// <summary>
        /// En-tête d'échanges inter-entreprise : date d’émission de la facture
        /// </summary>
        [DataMember]
        public DateTime? DateEmissionFacture { get; set; }


        /// <summary>
        /// En-tête d'échanges inter-entreprise : type de la facture. Peut être une facture, une facture rectificative, un avoir, etc.
        /// </summary>
        [DataMember]
        public TypesFacture? TypeFacture { get; set; }


        /// <summary>
        /// En-tête d'échanges inter-entreprise (Optionnel) : Référence à la commande d’achat.
        /// Elle doit correspondre à la référence émise par l’acheteur dans sa commande.
        /// </summary>
        [DataMember]
        public string IdentifiantBonCommande { get; set; }


        /// <summary>
        /// (Optionnel) InformationsVendeur
        /// </summary>
        [DataMember]
        public FacturXParamsExtendedVendeur InformationsVendeur { get; set; }


        /// <summary>
        /// (Optionnel) InformationsAcheteur
        /// </summary>
        [DataMember]
        public FacturXParamsExtendedAcheteur InformationsAcheteur { get; set; }


        /// <summary>
        /// En-tête d'échanges inter-entreprise (Optionnel) : Identifie la facture sous forme de bien, service ou sous-traitance.
        /// </summary>
        [DataMember]
        public IdentifiantTypeProcessusMetier? IdentifiantTypeProcessusMetier { get; set; }


        /// <summary>
        /// En-tête d'échanges inter-entreprise (Optionnel) : correspond au niveau de détail souhaité dans la facture électronique.
        /// Note : la valeur saisie dans le champs IdentifiantTypeProcessusMetier est prioritaire. Par exemple, 
        /// il ne peut pas y avoir une facture IdentifiantTypeProcessusMetier.DepotFactureBien avec IdentifiantSpecification.Minimum.
        /// </summary>
        [DataMember]
        public IdentificationSpecification? IdentifiantSpecification { get; set; }


        /// <summary>
        /// En-tête d'info sur les notes textuelles (NotesDeFacture)
        /// </summary>
        [DataMember]
        public IList<FacturXParamsExtendedNoteFacture> NotesDeFacture { get; set; }


        /// <summary>
        /// En-tête d'info sur les lignes de facture (Lignes)
        /// </summary>
        [DataMember]
        public IList<FacturXParamsExtendedLigne> Lignes { get; set; }


        /// <summary>
        /// (Optionnel) Identifiant du contrat auquel la facture peut être rattaché
        /// </summary>
        [DataMember]
        public string IdentificationContrat { get; set; }


        /// <summary>
        /// (Optionnel) InformationsLivraison
        /// </summary>
        [DataMember]
        public FacturXParamsExtendedLivraison InformationsLivraison { get; set; }


        /// <summary>
        /// (Optionnel) Prelevement
        /// </summary>
        [DataMember]
        public FacturXParamsExtendedPrelevement Prelevement { get; set; }


        /// <summary>
        /// (Optionnel) RepresentantFiscal
        /// </summary>
        [DataMember]
        public FacturXParamsExtendedRepresentantFiscal RepresentantFiscal { get; set; }
        #endregion
    }
}
