/*
 * Works out which command-line action the application was started for. The general
 * LigneCommandeHelper decides first. Only when it answers Inconnue are the batch parameters from
 * LigneCommandeParametres.Default and the raw flags examined.
 */
using Lanlavik.Compta.Common.Configurations;
using System.Runtime.Versioning;

namespace Lanlavik.Compta.Common
{
    public static class LigneCommandeUIHelper
    {
        /// <summary>
        /// Retourne le type d'action demandé en ligne de commande
        /// </summary>
        public static TypeActionLigneCommande DonneTypeActionDemandee()
        {
            TypeActionLigneCommande typeActionLigneCommande = LigneCommandeHelper.DonneTypeActionDemandee();

            if (typeActionLigneCommande == TypeActionLigneCommande.Inconnue)
            {
                typeActionLigneCommande = DonneTypeActionDemandeeTraitementLot();
            }

            return typeActionLigneCommande;
        }

        /// <summary>
        /// Tests the batch options in a fixed order and returns the first match, so with both
        /// MoulinetteAuto and Tache set the result is MoulinetteAuto. GroupeTache needs both its
        /// file and its task; with only one of them, the check falls through to the next option.
        /// </summary>
        public static TypeActionLigneCommande DonneTypeActionDemandeeTraitementLot()
        {
            TypeActionLigneCommande typeActionLigneCommande;

            if (!string.IsNullOrEmpty(LigneCommandeParametres.Default.Batch.GroupeTache.Fichier) &&
                 !string.IsNullOrEmpty(LigneCommandeParametres.Default.Batch.GroupeTache.Tache))
            {
                typeActionLigneCommande = TypeActionLigneCommande.GroupeTache;
            }
            else
            if (!string.IsNullOrEmpty(LigneCommandeParametres.Default.Batch.MoulinetteAuto))
            {
                typeActionLigneCommande = TypeActionLigneCommande.MoulinetteAuto;
            }
            else
            if (LigneCommandeParametres.Default.Batch.SauvegardeAuto == true)
            {
                typeActionLigneCommande = TypeActionLigneCommande.SauvegardeAuto;
            }
            else
            if (!string.IsNullOrEmpty(LigneCommandeParametres.Default.Batch.Tache))
            {
                typeActionLigneCommande = TypeActionLigneCommande.Tache;
            }
            else
            if (!string.IsNullOrEmpty(Lanlavik.CommandLineHelper.GetValueFlag(CstLigneCommandeTraitementLot.SAUVEGARDEAUTOMATIQUE, string.Empty)))
            {
                typeActionLigneCommande = TypeActionLigneCommande.SauvegardeLotDossiers;
            }
            else
            if (!string.IsNullOrEmpty(Lanlavik.CommandLineHelper.GetValueFlag(CstLigneCommandeTraitementLot.MIGRATIONGEF, string.Empty)))
            {
                typeActionLigneCommande = TypeActionLigneCommande.MigrationGEF;
            }
            else
            if (!string.IsNullOrEmpty(Lanlavik.CommandLineHelper.GetValueFlag(CstLigneCommandeTraitementLot.STAT, string.Empty)))
            {
                typeActionLigneCommande = TypeActionLigneCommande.ExportStatsEcritures;
            }
            else
            {
                // Inconnue is returned when nothing matched, and DonneTypeActionDemandee then
                // passes it on unchanged.
                typeActionLigneCommande = TypeActionLigneCommande.Inconnue;
            }

            return typeActionLigneCommande;
        }
    }
}
