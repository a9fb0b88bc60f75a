/*
 * Carries an int CodeExo with the Acti and Deco strings as a data contract. Order values 1 to 3
 * fix the element sequence.
 */
using System.Runtime.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    [DataContract(Namespace = "")]
    public class CreationDepuisEtalonActiviteInterop
    {
        [DataMember(Order = 1)]
        public int CodeExo { get; set; }

        [DataMember(Order = 2)]
        public string Acti { get; set; }

        [DataMember(Order = 3)]
        public string Deco { get; set; }
    }
}
