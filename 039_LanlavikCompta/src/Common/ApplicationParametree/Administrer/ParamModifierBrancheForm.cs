/*
 * Data-only object naming a tree, a branch, an optional version and start date, and a callback
 * receiving a boolean and a string.
 */
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.Windows;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ParamModifierBrancheForm
    {
        #region propriétés

        public Guid ArbreId { get; set; }

        public Guid BrancheId { get; set; }

        public Guid? VersionId { get; set; }

        public DateTime? DateDebutApplicationEnCours { get; set; }

        public Action<bool, string> ActionRetour { get; set; }

        #endregion
    }
}
