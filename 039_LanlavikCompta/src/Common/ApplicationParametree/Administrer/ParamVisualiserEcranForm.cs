/*
 * Holds a screen identifier and an optional version identifier; property access only.
 */
using Lanlavik.Windows;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ParamVisualiserEcranForm
    {
        #region Propriétés

        public Guid EcranId { get; set; }

        public Guid? VersionId { get; set; }

        #endregion
    }
}
