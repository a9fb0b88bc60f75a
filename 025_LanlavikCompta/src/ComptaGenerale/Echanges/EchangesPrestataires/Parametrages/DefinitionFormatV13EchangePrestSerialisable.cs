/*
 * Adds string-array forms of the file and generation versions to the V13 definition, both marked
 * DataMember so that data-contract serialization carries them.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  [DataContract]
  public class DefinitionFormatV13EchangePrestSerialisable : DefinitionFormatV13EchangePrest
  {
    [DataMember]
    public string[] VersionFichierSerialisable
    { get; set; }

    [DataMember]
    public string[] VersionGenerationSerialisable
    { get; set; }
  }
}
