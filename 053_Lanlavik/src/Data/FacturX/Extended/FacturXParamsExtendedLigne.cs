/*
 * One invoice line as a data contract. It groups separate child contracts for the article, price,
 * exchanged quantity, line settlement and a prior-invoice reference, plus a list of line notes.
 * Each child may be null on its own, so code reading a line has to check each one before using it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedLigne
    {
        #region Properties

        [DataMember]
        public string IdentifiantLigne { get; set; }

        [DataMember]
        public FacturXParamsExtendedInformationsArticle InformationsArticle { get; set; }

        [DataMember]
        public FacturXParamsExtendedInformationsPrix InformationsPrix { get; set; }

        [DataMember]
        public FacturXParamsExtendedQuantiteEchangee QuantiteEchangee { get; set; }

        [DataMember]
        public FacturXParamsExtendedReglementCommercial ReglementCommercial { get; set; }

        [DataMember]
        public IList<FacturXParamsExtendedNoteLigneFacture> NotesLigneFacture { get; set; }

        [DataMember]
        public FacturXParamsExtendedReferenceFactureAnterieure ReferenceFactureAnterieure { get; set; }

        #endregion

    }
}
