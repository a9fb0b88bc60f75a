/*
 * One line of a parametrage check. It holds the element to version with its id, change number and
 * type, and the version id. It also holds a deletion flag, the login and change date, the
 * validation state, a label, the content type and an error description.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIVerificationParametrage
    /// </summary>
    public class UIVerificationParametrage
    {
        public Guid ElementAVersionnerId { get; set; }

        public System.Nullable<System.Int64> ElementAVersionnerNumeroModification { get; set; }

        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement TypeElement { get; set; }

        public Guid VersionId { get; set; }

        /// <summary>
        /// EstSuppression, DateModification and EtatValidation are nullable, so any of them may be
        /// missing from a line.
        /// </summary>
        public System.Nullable<System.Boolean> EstSuppression { get; set; }

        public System.String LoginUtilisateur { get; set; }

        public System.Nullable<DateTime> DateModification { get; set; }

        public System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEtatValidation> EtatValidation { get; set; }

        public System.String Libelle { get; set; }

        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumPackageElement TypeContenuVersion { get; set; }

        /// <summary>
        /// DescriptifErreur is a free string, and nothing in this type links it to EtatValidation.
        /// </summary>
        public System.String DescriptifErreur { get; set; }
    }
}
