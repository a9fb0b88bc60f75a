using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Caractéristique d'une version d'état : la propriété (valeur d'une énumération dont TypeEnum
    /// donne le nom), sa valeur standard et sa valeur pour le domaine.
    /// </summary>
    [DataContract]
    public class ParamCaracteristiqueEtat
    {
        [DataMember]
        public object ProprieteCaracteristique { get; set; }

        [DataMember]
        public string TypeEnum { get; set; }

        [DataMember]
        public bool EstModifiablePourDomaine { get; set; }

        [DataMember]
        public object ValeurStandard { get; set; }

        [DataMember]
        public object ValeurDomaine { get; set; }

        [DataMember]
        public string TitreRegroupement { get; set; }
    }
}
