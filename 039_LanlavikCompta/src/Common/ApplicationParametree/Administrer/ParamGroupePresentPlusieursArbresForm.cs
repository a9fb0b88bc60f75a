/*
 * Plain settings holder: a branch identifier and name, plus a callback taking a boolean.
 */
using Lanlavik.Windows;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ParamGroupePresentPlusieursArbresForm
    {
        #region propriétés

        public Guid BrancheId { get; set; }

        public string NomBranche { get; set; }

        public Action<bool> ActionValidation { get; set; }

        #endregion
    }
}
