/*
 * Describes one user of a data definition within a perimeter and plan-comptable flag. It holds the
 * user's code, label and business expression, a nullable control flag and an application period
 * with its date type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIDonneeUtilisatrice
    /// </summary>
    public class UIDonneeUtilisatrice
    {
        public Guid Id { get; set; }

        public Guid PerimetreId { get; set; }

        public bool? EstPlanComptableAgricole { get; set; }

        public Guid DonneeDefinitionId { get; set; }

        public string CodeMetier { get; set; }

        public string Libelle { get; set; }

        public string ExpressionMetier { get; set; }

        public bool? EstControleDeSaisie { get; set; }

        /// <summary>
        /// Either bound of the application period may be null. TypeDateApplication is not nullable,
        /// so when it is never set it takes the enum's zero value.
        /// </summary>
        public System.Nullable<DateTime> DateDebutApplication { get; set; }

        public System.Nullable<DateTime> DateFinApplication { get; set; }

        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication TypeDateApplication { get; set; }
    }
}
