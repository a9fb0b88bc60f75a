using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Paquets de transfert d'un même dossier, du plus récent au plus ancien.
    /// </summary>
    public class PaquetTransfertCollection : List<PaquetTransfert>
    {
    }
}
