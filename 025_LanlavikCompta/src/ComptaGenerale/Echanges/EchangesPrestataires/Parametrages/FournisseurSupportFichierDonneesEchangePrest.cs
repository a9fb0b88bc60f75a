/*
 * Carries the version and working directory for a file-based exchange, both given through the
 * constructor. In the shown code only that constructor assigns Version, while WorkDirectory keeps
 * a public setter and can be replaced later.
 */
using System.IO;
using System.Runtime.Serialization;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  [DataContract]
  public class FournisseurSupportFichierDonneesEchangePrest : IVersionProvider, IDirectoryProvider
  {
    [DataMember]
    public DirectoryInfo WorkDirectory { get; set; }

    [DataMember]
    public System.Version Version { get; private set; }

    public FournisseurSupportFichierDonneesEchangePrest(System.Version version, DirectoryInfo repertoire)
    {
      Version = version;
      WorkDirectory = repertoire;
    }
  }
}
