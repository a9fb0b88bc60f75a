using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// noeud abstrait permet de factoriser entre relation sur les classes métier et relation sur les nuples
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class NoeudRelationClasseOuNuple : NoeudDonnee
    {
    }
}
