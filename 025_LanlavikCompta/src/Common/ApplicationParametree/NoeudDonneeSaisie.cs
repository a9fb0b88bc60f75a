using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// DTO sortant de noeud donnée saisie
    /// </summary>
    [DataContract, Serializable]
    public class NoeudDonneeSaisie : NoeudDonnee
    {
    }
}
