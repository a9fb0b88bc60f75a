using System;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Contenu demandé d'une variable : sa structure, ses valeurs (combinables).
    /// </summary>
    [Flags]
    public enum ContenuVariableV1
    {
        Structure = 1,
        ListeDesValeurs = 2
    }
}
