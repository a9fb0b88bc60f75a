using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Enumerations;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations
{
    /// <summary>
    /// Formulaire EDI
    /// </summary>
    [DataContract]
    public class DeclarationFormulaireEDI
    {
        /// <summary>
        /// Code
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
    }
}
