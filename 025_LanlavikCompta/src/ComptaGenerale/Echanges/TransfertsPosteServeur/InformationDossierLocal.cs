using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Dossier présent sur le poste local.
    /// </summary>
    [DataContract]
    public class InformationDossierLocal : InformationDossierBase
    {
    }
}
