/*
 * Describes a dossier by its Id and Code, an Application value and the owning Entreprise. Each
 * property reads and writes its private backing field directly, with no checks. Serialized names
 * are the property names.
 */
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Classe Métier DOSSIER
    /// </summary>
    [DataContract]
    public class Dossier
    {
        /// <summary>
        /// Defaults to Guid.Empty until it is set.
        /// </summary>
        private Guid _id;
        /// <summary>
        /// Null until set; Code performs no validation.
        /// </summary>
        private string _code;
        /// <summary>
        /// The type comes from Lanlavik.CFGIP.Common and is written fully qualified.
        /// </summary>
        private Lanlavik.CFGIP.Common.Application _applications;
        /// <summary>
        /// A nested Entreprise that is serialized whole with the dossier; it is null when not
        /// loaded.
        /// </summary>
        private Entreprise _entreprise;

        /// <summary>
        /// Clé Primaire
        /// </summary>
        [Key]
        [DataMember]
        public Guid Id
        {
            // Plain pass-through to _id.
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Code
        /// </summary>
        [DataMember]
        public string Code
        {
            // Plain pass-through to _code.
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Applications
        /// </summary>
        [DataMember]
        public Lanlavik.CFGIP.Common.Application Applications
        {
            // Plain pass-through to _applications.
            get { return _applications; }
            set { _applications = value; }
        }

        /// <summary>
        /// Entreprise
        /// </summary>
        [DataMember]
        public Entreprise Entreprise
        {
            // Plain pass-through to _entreprise.
            get { return _entreprise; }
            set { _entreprise = value; }
        }
    }
}
