/*
 * Carries the inputs of a parametrage version activation: the version header id, the target
 * EnumStatutVersion status and the perimeter id, with a version id that may be left null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIActivationVersionParametrage
    /// </summary>
    public class UIActivationVersionParametrage
    {
        public Guid EnteteVersionParametrageId { get; set; }

        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumStatutVersion Statut { get; set; }

        public Guid PerimetreId { get; set; }

        /// <summary>
        /// This is the only member that can be null; the other three always hold a value, even if
        /// it is Guid.Empty or the enum's zero value.
        /// </summary>
        public System.Nullable<Guid> VersionParametrageId { get; set; }
    }
}
