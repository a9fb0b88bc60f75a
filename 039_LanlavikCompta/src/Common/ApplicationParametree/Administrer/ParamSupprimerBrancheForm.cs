/*
 * Property bag pairing a branch to process with ParamBrancheDansArbre entries and a boolean
 * callback; no logic of its own.
 */
using Lanlavik.Windows;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ParamSupprimerBrancheForm
{
        #region propriétés

        public ParamBranche ParamBrancheATraiter { get; set; }

        public List<ParamBrancheDansArbre> ListeParamBrancheDansArbre { get; set; }

        public Action<bool> ActionRetour { get; set; }

        #endregion propriétés
    }
}
