using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// DTO sortant de noeud donnée calculée
    /// </summary>
    [DataContract, Serializable]
    public class NoeudDonneeCalculee : NoeudDonnee
    {
    }
}
