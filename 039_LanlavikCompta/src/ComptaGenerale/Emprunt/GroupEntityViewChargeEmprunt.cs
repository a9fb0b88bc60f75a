/*
 * Builds the grouped row of a loan-charge consultation for one account group. It shows the entered
 * accounting amount, its difference from the group's total net charge, and a red or black brush
 * for that difference. The difference is rounded using the current file's settings, reached
 * through the module of the group's first item. The DependOn chain runs from MontantComptable and
 * DataTotal.MontantChgeNette to MontantEcart and then to the brush. A change to either amount is
 * therefore meant to refresh the difference and its colour. The group label looks the account up
 * by the group name on each read.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Windows.Media;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// GroupEntityView pour les comptes de charges Emprunt
    /// </summary>
    public class GroupEntityViewChargeEmprunt : GroupEntityViewBase<CompteChargeEmpruntConsultationVisuel>
    {
        /// <summary>
        /// Montant Comptable
        /// </summary>
        public static readonly EntityValueProperty<CompteChargeEmpruntConsultationVisuel, GroupEntityViewChargeEmprunt, decimal?> MontantComptableProperty =
            new EntityValueProperty<CompteChargeEmpruntConsultationVisuel, GroupEntityViewChargeEmprunt, decimal?>("MontantComptable");

        /// <summary>
        /// Montant Comptable.
        /// </summary>
        public decimal? MontantComptable
        {
            get
            {
                return this.GetValue(MontantComptableProperty);
            }
            set
            {
                this.SetValue(MontantComptableProperty, value);
            }
        }

        /// <summary>
        /// Montant de l'écart calculé
        /// </summary>
        [DependOn("MontantComptable")]
        [DependOn("DataTotal.MontantChgeNette")]
        public decimal MontantEcart
        {
            // Both sides go through ArrondirMontant with the same decimal count taken from
            // ContextDossierCourant before they are subtracted. The total is read for the first
            // criterion. For example, with MontantComptable 120 and a MontantChgeNette total of
            // 100, the result is 20.
            get
            {
                //Récupération du Nombre de decimales pour l'arrondi
                short nbDecimalesArrondiMontant = (Items[0] as InfoChargeClotureEmpruntView).Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant;

                return (MontantComptable.Value.ArrondirMontant(nbDecimalesArrondiMontant) - this.DataTotal.GetTotal("MontantChgeNette", Criterias[0]).Value.ArrondirMontant(nbDecimalesArrondiMontant));
            }
        }

        /// <summary>
        /// Surcharge du libellé du compte
        /// </summary>
        public string LibelleCompteRegroupement
        {
            // The account is loaded on every read, so the label follows the account's current
            // state rather than a cached copy.
            get
            {
                ConsultationEmpruntModule module = (Items[0] as InfoChargeClotureEmpruntView).Module as ConsultationEmpruntModule;
                var context = module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
                CompteDataProvider providerCompteGeneral = module.Adaptateur.ProviderCompteGeneral;
                string libelle = string.Empty;


                BusinessResult<Compte> resultCompte = providerCompteGeneral.ChargerCompteParNumero(context.DossierCourant.Id, context.ExerciceParDefaut.Id, GroupName.ToString());

                if (module.CheckBusinessResult(resultCompte))
                {
                    // The exercise-specific label is used only when the loaded account, its
                    // exercise info and a non-blank label are all present. Otherwise the code
                    // falls back to the standard account.
                    if (resultCompte.Value != null && resultCompte.Value.CompteInfosExercice != null && !string.IsNullOrWhiteSpace(resultCompte.Value.CompteInfosExercice.Libelle))
                    {
                        libelle = resultCompte.Value.CompteInfosExercice.Libelle;
                    }
                    else
                    {
                        // The fallback runs only when the first lookup passed CheckBusinessResult.
                        // If that lookup failed, the label stays empty.
                        BusinessResult<CompteEtalon> resultCompteEtalon = providerCompteGeneral.ChargerCompteEtalon(context.DossierCourant.Id, GroupName.ToString(), false, context.TailleNumeroCompte);
                        if (module.CheckBusinessResult(resultCompteEtalon) && resultCompteEtalon.Value != null)
                        {
                            libelle = resultCompteEtalon.Value.Libelle;
                        }
                    }
                }

                // With group "661100", label "Intérêts" and 3 items, this yields "661100  Intérêts
                // (3)". With no label found, the result is "661100   (3)".
                return GroupName + "  " + (libelle ?? string.Empty) + " (" + ItemsCount.ToString() + ")";
            }
        }

        /// <summary>
        /// Brush pour l'écart calculé
        /// </summary>
        [DependOn("MontantEcart")]
        public SolidColorBrush EmpruntMontantEcartBrush
        {
            get
            {
                // Any nonzero difference, positive or negative, turns the amount red.
                if (MontantEcart == decimal.Zero)
                {
                    return Brushes.Black;
                }
                else
                {
                    return Brushes.Red;
                }
            }
        }
    }
}
