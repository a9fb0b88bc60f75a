/*
 * Properties-only object naming a target menu, tree and optional branch, plus a parameterless
 * callback; it holds no validation or logic.
 */
using Lanlavik.Windows;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ParamDupliquerBrancheForm
    {
        #region propriétés

        public Guid MenuIdCible { get; set; }

        public Guid ArbreIdCible { get; set; }

        public Guid? BrancheIdCible { get; set; }

        public Action RetourSurValidation { get; set; }

        #endregion propriétés
    }
}
