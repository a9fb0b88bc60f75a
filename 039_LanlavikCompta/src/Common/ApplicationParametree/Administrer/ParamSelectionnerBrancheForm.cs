/*
 * Carries a tree identifier and title, and an optional selected branch identifier; properties
 * only.
 */
using Lanlavik.Windows;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ParamSelectionnerBrancheForm
    {
        #region propriétés

        public Guid ArbreId { get; set; }

        public string TitreArbre { get; set; }

        public Guid? BrancheIdSelectionnee { get; set; }

        #endregion propriétés
    }
}
