/*
 * Advances an optional wait indicator one step and shows a formatted resource string as its
 * status.
 */
using Lanlavik;
using Lanlavik.Windows;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public static class BrameRioWaitHelper
    {
        public static void ProgressOne(Wait wait, String ressourceId, params object[] args)
        {
            // A null wait does nothing, so callers without a progress display may pass null.
            if (wait != null)
            {
                wait.ProgressOne();
                wait.Status = ApplicationResources.Instance.GetString(ressourceId, args);
            }
        }
    }
}
