/*
 * Holds a distributor's label, its flag and the client codes linked to one client id. Members are
 * serialized under their property names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// <para>Nom : Distributeur</para>
    /// <para>Libellé : Distributeur</para>
    /// <para>Description : Distributeur</para>
    /// </summary>
    [DataContract]
    public class Distributeur
    {
        [DataMember]
        public string IdClient { get; set; }

        [DataMember]
        public bool EstDistributeurLANLAVIK { get; set; }

        [DataMember]
        public string LibelleDistributeur { get; set; }

        /// <summary>
        /// Null when absent from the serialized data.
        /// </summary>
        [DataMember]
        public List<string> ListeCodeClientDistributeur { get; set; }

    } // Fin Métier Distributeur

}
