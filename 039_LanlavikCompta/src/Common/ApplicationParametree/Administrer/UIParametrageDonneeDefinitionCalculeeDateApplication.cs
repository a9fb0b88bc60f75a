/*
 * Wraps one calculated-data DonneeCalculeeParametrage with the data type, format string and
 * application-date type used to present it. UIParametrageDonneeDefinitionSaisieDateApplication has
 * the same shape for input data.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIParametrageDonneeDefinitionCalculeeDateApplication
    /// </summary>
    public class UIParametrageDonneeDefinitionCalculeeDateApplication
    {
        public Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeCalculeeParametrage DonneeCalculeeParametrage { get; set; }

        /// <summary>
        /// TypeDonnee and TypeDateApplication are non-nullable enums, so when they are never set
        /// they take the enum's zero value.
        /// </summary>
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee TypeDonnee { get; set; }

        public string Format { get; set; }

        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication TypeDateApplication { get; set; }
    }
}
