using Lanlavik.Data.Transfer;
using Lanlavik.Executable.Enumeration;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// NotifiableBase specifique a la migration BDD pour la gestion de la barre de chargement
    /// </summary>
    public class NotifiableMigrationBddAvecBarreDeChargement : NotifiableMigrationBdd
    {

        /// <summary>
        /// Barre de chargement
        /// </summary>
        public Wait BarreDeChargement { get; set; }

        /// <summary>
        /// Compteur de la boucle de chargement de la barre de chargement
        /// </summary>
        public int CompteurBoucle { get; set; }

        /// <summary>
        /// Gérer l'évènement levé quand l'état d'avancement d'une opération a changé.
        /// </summary>
        public override void OnProgress(int percentage, EtatTraitement etat, string detail)
        {
            if (BarreDeChargement != null)
            {
                // The bar wraps back to position 1 once it reaches 49, so a long migration keeps
                // cycling instead of filling up.
                if (BarreDeChargement.Position == 49)
                {
                    // A counter still at 0 becomes 1 first, so the first wrap shows pass 2.
                    if (CompteurBoucle == 0)
                        CompteurBoucle = 1;

                    BarreDeChargement.Position = 1;
                    CompteurBoucle += 1;
                    // The status text shows the pass number, for example 2 after the first wrap
                    // and 3 after the second.
                    BarreDeChargement.Status = ApplicationResources.Instance.GetString("CFGIP.Common.Moulinette.TitreMiseAJourBaseNumInc", CompteurBoucle);
                }

                // Every notification moves the bar by one step, whatever the percentage passed in.
                BarreDeChargement.ProgressOne();
            }
        }
    }
}
