using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Réponse de la réception d'un dossier : le dossier en flux.
    /// </summary>
    [MessageContract]
    public class RetourReceptionDossierStream : StreamResponse
    {
    }
}
