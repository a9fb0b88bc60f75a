namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Code d'activité (activité et découpe) échangé par l'interop.
    /// </summary>
    [DataContract(Namespace = "")]
    public class CodeActiviteInterop
    {
        /// <summary>
        /// Code de l'activité.
        /// </summary>
        [DataMember(Order = 0)]
        public string Acti { get; set; }

        /// <summary>
        /// Découpe de l'activité.
        /// </summary>
        [DataMember(Order = 1)]
        public string Deco { get; set; }
    }
}
