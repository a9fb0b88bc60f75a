/*
 * Wraps a System.Version as a view and adds Numero, a formatted string built from the major, minor
 * and build parts.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Views {
    public partial class VersionView : EntityViewBase<System.Version> {
        [DependOn("Major")]
        [DependOn("Minor")]
        [DependOn("Build")]
        public string Numero {
            get {
                int? major = Major;
                int? minor = Minor;
                // System.Version reports an unset build as -1, so Version(2, 5) gives build 0 here
                // rather than -1.
                int? build = Math.Max(Build, 0);
                return VersionParametrageRules.ObtenirVersionFormatee(major, minor, build);
            }
        }
    }
}
