/*
 * Describes an operation type by code and label, optionally tied to a bank statement format id and
 * a payment type. Each property only wraps its field and is serialized under one of the letters B
 * to E.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
	using System.Runtime.Serialization;
	using Lanlavik.CFGIP.General.Reglements;
	[DataContract] 
	public class TypeOperation
	{
		#region Les propriétés universelles
        private string _code;
        private string _libelle;
        /// <summary>
        /// Nullable int, so an operation type need not be linked to any statement format.
        /// </summary>
        private int? _formatReleveBancaireId;
        /// <summary>
        /// Nullable enum, which leaves the payment type optional.
        /// </summary>
        private TypeReglement? _typeReglement;

        /// <summary>
        /// Code
        /// </summary>
        [Lanlavik.Data.Key]
        [DataMember(Name = "B")]
        public string Code
        {
			get { return _code; }
			set { _code = value; }
		}

        [DataMember(Name = "C")]
        public string Libelle
        {
			get { return _libelle; }
			set { _libelle = value; }
		}

        [DataMember(Name = "D")]
        public int? FormatReleveBancaireId
        {
			get { return _formatReleveBancaireId; }
			set { _formatReleveBancaireId = value; }
		}

        [DataMember(Name = "E")]
        public TypeReglement? TypeReglement
        {
            get { return _typeReglement; }
            set { _typeReglement = value; }
        }

        #endregion
    }
}
