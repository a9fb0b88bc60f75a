using System;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Contenu demandé d'un dictionnaire : sa structure, ses variables (combinables).
    /// </summary>
    [Flags]
    public enum ContenuDictionnaireV1
    {
        Structure = 1,
        ListeVariables = 2
    }
}
