using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Classe UI de paramétrage des TVAs
    /// </summary>
    public class ParametrageStandardTVAUI
    {

        /// <summary>
        /// List des natures d'opération TVA
        /// </summary>
        public List<NatureOperationTVA> ListeNatureOperationTVA { get; set; }

        /// <summary>
        /// List des territoire TVA
        /// </summary>
        public List<TerritoireTVA> ListeTerritoireTVA { get; set; }

        /// <summary>
        /// List des type d'opération TVA
        /// </summary>
        public List<TypeOperationTVA> ListeTypeOperationTVA { get; set; }

        /// <summary>
        /// List des type de tax TVA
        /// </summary>
        public List<TypeTauxTVA> ListeTypeTauxTVA { get; set; }

        /// <summary>
        /// VAT forms offered in the settings screen.
        /// </summary>
        public List<FormulaireTVA> ListeFormulaireTVA { get; set; }
    }

}
