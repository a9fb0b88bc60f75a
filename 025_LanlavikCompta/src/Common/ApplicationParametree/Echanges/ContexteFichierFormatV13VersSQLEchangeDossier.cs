using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Echanges
{
    /// <summary>
    /// Contexte de la réception d'un échange de dossier au format V13
    /// </summary>
    [DataContract, Serializable]
    public class ContexteFichierFormatV13VersSQLEchangeDossier
    {
    }
}
