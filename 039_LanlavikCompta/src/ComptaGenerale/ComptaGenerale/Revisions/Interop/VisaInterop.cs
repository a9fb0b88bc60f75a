#region using
using System.Runtime.Serialization;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    /// <summary>
    /// Sign-off state of one user. The Order values, not the declaration order, fix the serialized
    /// sequence: EstVise, then DateVisa, then Utilisateur. DateVisa is carried as a string, so its
    /// format is set by whoever fills it.
    /// </summary>
    [DataContract(Namespace = "")]
    public class VisaInterop
    {
        /// <summary>
        /// Collaborateur/Client
        /// </summary>
        /// <value>The utilisateur.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 2)]
        public string Utilisateur { get; set; }

        /// <summary>
        /// Est Visé
        /// </summary>
        /// <value><c>true</c> if this instance is vise; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 0)]
        public bool EstVise { get; set; }

        /// <summary>
        /// Date de signature de visa
        /// </summary>
        /// <value>The date visa.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 1)]
        public string DateVisa { get; set; }
    }
}
