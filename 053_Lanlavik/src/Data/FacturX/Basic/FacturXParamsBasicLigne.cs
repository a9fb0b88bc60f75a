using System;
using System.Collections.Generic;
using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Information concernant les lignes.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicLigne
    {
        /// <summary>
        /// Identifiant de la ligne de facture dans le document
        /// Code valeur (F),(FX),(X) - Format (n..6) - Type de Zone : Code fonctionnel
        /// </summary>
        [DataMember]
        public string IdentifiantLigne { get; set; }
        /// <summary>
        /// Détail des informations de l’article
        /// </summary>
        [DataMember]
        public FacturXParamsBasicInformationsArticle InformationsArticle { get; set; }
        /// <summary>
        /// Groupement d’informations relatives à l’information des prix appliqués.
        /// </summary>
        [DataMember]
        public FacturXParamsBasicInformationsPrix InformationsPrix { get; set; }
        /// <summary>
        /// Détail des informations de la quantité de produits facturée dans cette ligne du document.
        /// </summary>
        [DataMember]
        public FacturXParamsBasicQuantiteEchangee QuantiteEchangee { get; set; }
        /// <summary>
        /// Détail des informations de l’engagement d’achat concernant cette ligne du document.
        /// </summary>
        [DataMember]
        public FacturXParamsBasicReglementCommercial ReglementCommercial { get; set; }
        /// <summary>
        /// Informations libres sur l'échange.
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicNoteLigneFacture> NotesLigneFacture { get; set; }
        /// <summary>
        /// Groupement d’informations relatives aux factures antérieures correspondant à un paiement,
        ///  une annulation ou une facture rectificative
        /// </summary>
        [DataMember]
        public FacturXParamsBasicReferenceFactureAnterieure ReferenceFactureAnterieure { get; set; }
    }
}
