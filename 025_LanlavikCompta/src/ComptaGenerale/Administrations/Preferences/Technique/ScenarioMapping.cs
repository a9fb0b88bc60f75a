/*
 * Pairs a preference name with its default value, both carried as strings in the data contract.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.Technique
{
    [DataContract]
    public class ScenarioMapping
    {

        [DataMember]
        public string NomPreference { get; set; }

        [DataMember]
        public string ValeurDefautSQL { get; set; }
    }
}
