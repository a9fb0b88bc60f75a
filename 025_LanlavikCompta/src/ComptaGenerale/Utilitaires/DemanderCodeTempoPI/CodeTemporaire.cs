/*
 * Data contract for a temporary code and its validity in minutes. The duration is unsigned, so it
 * cannot be negative, and zero is allowed.
 */
namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.DemanderCodeTempoPI
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Data.Transfer;

    [DataContract]
    public class CodeTemporaire
    {
        #region Propriétés

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public uint DureeValiditeEnMinutes { get; set; }
        #endregion
    }
}
