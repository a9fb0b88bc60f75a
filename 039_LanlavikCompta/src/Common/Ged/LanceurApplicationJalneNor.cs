/*
 * Launches an external application for the current accounting folder from a WPF control. It reads
 * the settings through a JalneNorBusinessDataProvider obtained from a new ObjectContext. If no
 * executable path is set, it warns and stops; otherwise it asks a provider from the same context
 * to launch with the default context's folder code. Failures from both steps are merged into one
 * BusinessResult and shown in a single warning.
 */
using Lanlavik.CFGIP.General.Parametres;
using Lanlavik.CFGIP.General.Parametres.Ged;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.Common.Ged
{
    [UIFormProxyOpenerCategory(UIFormProxyOpenerCategory.Ignored, "problème a la fermeture")]
    public class LanceurApplicationJalneNor : UserControl
    {
        /// <summary>
        /// ouvre JALNENOR basique
        /// </summary>
        public void OuvertureJalneNor()
        {
            // ouverture
            BusinessResult resultat = new BusinessResult();
            ObjectContext o = new ObjectContext(null);

            // on récupère le paramétrage
            BusinessResult<ParametrageGed> parametrage = o.InstanceFor<JalneNorBusinessDataProvider>(JalneNorBusinessDataProvider.Description).ObtenirParametrageGED();
            // Merging makes the checks below see this fetch's failure and the launch's failure
            // through one result.
            resultat.Merge(parametrage);
            
            if (resultat.IsSuccess)
            {
                // A null or empty path gets its own warning and returns at once, so no launch is
                // attempted and the merged warning below is skipped.
                if (string.IsNullOrEmpty(parametrage.Value.CheminExecutable))
                {
                    DialogBox.Warning("Common.Ged.Erreurs.LancementJalneNorMauvaisCheminNonRenseigne");
                    return;
                }
                else
                {
                    // on lance
                    BusinessResult resultat2;
                    // The launch outcome comes back through the out parameter and is merged so
                    // that its failure reaches the final warning.
                    o.InstanceFor<JalneNorBusinessDataProvider>(JalneNorBusinessDataProvider.Description).LancerApplication(EntreeComptaUIContext.DefaultContext.CodeDossier, out resultat2);
                    resultat.Merge(resultat2);
                }
            }

            // Reached when either the settings fetch or the launch failed; Format joins the merged
            // messages into one warning text.
            if (!resultat.IsSuccess)
            {
                DialogBox.Warning(resultat.Format());
                return;
            }

        }
    }
}
