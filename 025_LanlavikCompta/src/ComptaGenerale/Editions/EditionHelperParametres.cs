/*
 * Carries an untyped object array of parameters inside a data contract.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    [DataContract]
    public class EditionHelperParametres
    {
        /// <summary>
        /// Table de paramétres
        /// </summary>
        [DataMember]
        public object[] Parametres { get; set; }
    }
}
