/*
 * Builds the group header of the contract consultation from the radical data carried by each row.
 * Most amounts and flags are read from the Radical of the first row found, then the loop breaks,
 * so group values come from that single row and an empty group yields zero or false.
 * EcartComptabiliteContrat and CumulEcart feed IsEcart, which together with IsEcartNonJustifie
 * chooses the label, footer visibility and highlight brush; the DependOn attributes chain these
 * recalculations.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Data;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class GroupEntityViewRadicalContrat : GroupEntityViewBase
    {
        public decimal TotalComptabilite
        {
            get
            {
                // Starts at zero so a group without rows reports no accounting total.
                decimal totalLigneComptable = 0;
                foreach (var contratConsultationContratVisuelView in this.RecursiveItems)
                {
                    // The cast assumes every row is a ContratConsultationContratVisuelView and
                    // throws otherwise; only the first row's accounting cumul is kept.
                    totalLigneComptable = ((ConsultationContrats.ContratConsultationContratVisuelView)contratConsultationContratVisuelView).Radical.MontantCumulComptabilite;
                    break;
                }
                return totalLigneComptable;
            }
        }

        public decimal EcartComptabiliteCumulDesLignes
        {
            get
            {
                // Same first-row pattern as TotalComptabilite, here for the cumulated deviation of
                // the lines.
                decimal totalEcartCumulLigneComptable = 0;
                foreach (var contratConsultationContratVisuelView in this.RecursiveItems)
                {
                    totalEcartCumulLigneComptable = ((ConsultationContrats.ContratConsultationContratVisuelView)contratConsultationContratVisuelView).Radical.MontantCumulEcart;
                    break;
                }
                return totalEcartCumulLigneComptable;
            }
        }

        [DependOn("TotalComptabilite")]
        [DependOn("CumulContrat")]
        public decimal EcartComptabiliteContrat
        {
            get
            {
                // Example: accounting total 1200 minus contract cumul 1000 gives a deviation of
                // 200.
                return this.TotalComptabilite - this.CumulContrat;
            }
        }

        public decimal CumulContrat
        {
            get
            {
                decimal totalMontantContrat = 0;
                // Typing the loop variable casts each enumerated row; the first row supplies the
                // contract cumul and the break ends the loop.
                foreach (ConsultationContrats.ContratConsultationContratVisuelView item in base.RecursiveItems)
                {
                    totalMontantContrat = item.Radical.MontantCumulContrat;
                    break;
                }
                return totalMontantContrat;
            }
        }

        /// <summary>
        /// CumulEcart only forwards the first-row deviation, so the DependOn on the data total is
        /// what makes the binding refresh.
        /// </summary>
        [DependOn("DataTotal.MontantCumulEcart")]
        public decimal CumulEcart
        {
            get
            {
                // Returns the cumulated line deviation from EcartComptabiliteCumulDesLignes.
                return this.EcartComptabiliteCumulDesLignes;
            }
        }

        [DependOn("ItemsCount")]
        public string Caption
        {
            get
            {
                string str = GroupName.ToString();
                // The count is added only when the first row is not flagged IsVide, so a group
                // holding a placeholder row shows only its name.
                if (ItemsCount >= 1)
                {
                    ConsultationContrats.ContratConsultationContratVisuelView ligneContrat = null;
                    foreach (var contratConsultationContratVisuelView in this.RecursiveItems)
                    {
                        ligneContrat = (ConsultationContrats.ContratConsultationContratVisuelView)contratConsultationContratVisuelView;
                        break;
                    }
                    if (!ligneContrat.IsVide)
                        str = GroupName + " (" + ItemsCount + ")";
                }
                return str;
            }
        }

        [DependOn("IsEcart")]
        [DependOn("IsEcartNonJustifie")]
        public string LibelleEcart
        {
            get
            {
                // The deviation is formatted as an amount through ToStringMontantFormate.
                return this.CumulEcart.ToStringMontantFormate();
            }
        }

        [DependOn("IsEcartNonJustifie")]
        public string LibelleEcartNonJustifie
        {
            get
            {
                // An empty string hides the label when the group is not flagged unjustified;
                // otherwise the text comes from the module resources.
                if (!this.IsEcartNonJustifie)
                {
                    return string.Empty;
                }
                return ConsultationContratsModule.GetResource("EcartNonJustifie");
            }
        }

        [DependOn("EcartComptabiliteContrat")]
        [DependOn("CumulEcart")]
        public bool IsEcartNonJustifie
        {
            get
            {
                // False by default, so a group with no rows is never flagged unjustified.
                bool ecartNonJustifie = false;
                foreach (ConsultationContrats.ContratConsultationContratVisuelView item in base.RecursiveItems)
                {
                    ecartNonJustifie = item.Radical.EstEcartNonJustifie;
                    break;
                }
                return ecartNonJustifie;
            }
        }

        [DependOn("EcartComptabiliteContrat")]
        [DependOn("CumulEcart")]
        public bool IsEcart
        {
            get
            {
                // True when the contract deviation matches the cumulated line deviation and is
                // nonzero.
                return this.EcartComptabiliteContrat == this.CumulEcart &&
                    this.EcartComptabiliteContrat != decimal.Zero;
            }
        }

        [DependOn("IsEcartNonJustifie")]
        public Visibility VisibiliteGroupFooter
        {
            get
            {
                // The footer visibility follows the first row's AfficherLigneNonJustifie flag
                // rather than IsEcartNonJustifie, which only triggers the refresh.
                bool afficherLigneNonJusitife = false;
                foreach (ConsultationContrats.ContratConsultationContratVisuelView item in base.RecursiveItems)
                {
                    afficherLigneNonJusitife = item.Radical.AfficherLigneNonJustifie;
                    break;
                }
                // BoolToVisibility from the base class maps the flag to a Visibility value.
                return base.BoolToVisibility(afficherLigneNonJusitife);
            }
        }

        [DependOn("IsEcartNonJustifie")]
        public System.Windows.Media.Brush CouleurEcartCumul
        {
            get
            {
                // A group is highlighted when it is flagged unjustified or IsEcart is true.
                if (this.IsEcartNonJustifie || this.IsEcart)
                    return (System.Windows.Media.Brush)(System.Windows.Application.Current.FindResource("xKeyBrushForegroundConsultationEcartGroupe"));
                else
                    return System.Windows.Media.Brushes.Black;
            }
        }
    }
}
