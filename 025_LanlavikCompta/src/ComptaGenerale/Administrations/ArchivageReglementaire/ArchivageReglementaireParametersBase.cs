using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire
{
    /// <summary>
    /// Paramètres de la conversion en flux de l'archivage réglementaire.
    /// </summary>
    [MessageContract]
    public class ArchivageReglementaireParametersBase : ParametersBase
    {
    }
}
