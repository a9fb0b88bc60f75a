/*
 * Describes a button action: its name and parameter string, the target screens, an instance path
 * and the EnumActionBouton value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIPamlAction
    /// </summary>
    public class UIPamlAction
    {
        public string Nom { get; set; }

        public string Parametre { get; set; }

        public List<ParamEcran> ListeEcran { get; set; }

        public string CheminInstance { get; set; }

        /// <summary>
        /// NomAction holds an enum value, while the text name is kept in Nom.
        /// </summary>
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumActionBouton NomAction { get; set; }
    }
}
