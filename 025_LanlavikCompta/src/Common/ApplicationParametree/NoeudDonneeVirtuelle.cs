using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Classe de noeud représentant une donnée virtuelle.
    /// </summary>
    [DataContract, Serializable]
    public class NoeudDonneeVirtuelle : NoeudDonnee
    {
    }
}
