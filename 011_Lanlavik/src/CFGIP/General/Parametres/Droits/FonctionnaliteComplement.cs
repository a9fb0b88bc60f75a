using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
    /// <summary>
    /// Informations complémentaires sur les fonctionnalités.
    /// L'utilisation de ce contrat est optionnel.
    /// </summary>
    [DataContract]
    public class FonctionnaliteComplement
    {
        /// <summary>
        /// Description complémentaire sur la fonctionnalité.
        /// </summary>
        [DataMember(Name="A")]
        public string Description { get; set; }
    }
}
