using System;
using Lanlavik.Data;

namespace Lanlavik.Runtime.Remoting
{
    /// <summary>
    /// Résultat métier rendu par les services distants (remoting) : il porte les violations de
    /// l'appel et se fusionne dans le <see cref="BusinessResult"/> de l'appelant.
    /// </summary>
    [Serializable]
    public class RemotingBusinessResult : BusinessResult
    {
    }
}
