using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Paramètres de chargement du paramétrage d'un état : son identifiant, la version voulue et le niveau de contenu.
    /// </summary>
    [DataContract]
    public class ParametresChargementParamEtat
    {
        [DataMember]
        public Guid PerimetreId { get; set; }

        [DataMember]
        public TypeEtat TypeEtat { get; set; }

        [DataMember]
        public string EtatCode { get; set; }

        [DataMember]
        public string NoVersion { get; set; }

        [DataMember]
        public NiveauContenuEtat NiveauChargement { get; set; }
    }
}
