using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Instance d'un arbre pour un dossier
    /// </summary>
    [DataContract, Serializable]
    public class InstanceArbre
    {
    }
}
