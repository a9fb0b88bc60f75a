/*
 * Wraps a RadicalConsultationVisuel entity for display, exposing its code, label, simulation flag
 * and list of cumul amounts per situation, and adds computed values for the radical's row. Stored
 * values go through static descriptors, read with GetValue and written with SetValue. Computed
 * properties combine that list, the selected index IndexSituationCourante, and the loans and
 * totals of the owning ConsultationEmpruntModule. DependOn attributes tie each computed property
 * to the properties it is built from. Changing IndexSituationCourante changes which list entry
 * CumulMontant returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Collections;
using System.Windows.Media;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Reporting;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Runtime;
using System.Globalization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
    /// <summary>
    /// Implémente la couche View pour Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.VM.Entités.RadicalConsultationVisuel
    /// </summary> 
    public class RadicalConsultationVisuelView : EntityViewBase<RadicalConsultationVisuel>
    {
        /// <summary>
        /// Each descriptor below is named by a string equal to the property it backs.
        /// IndexSituationCourante and IndicateurMAJMontantCapitalPrevu use ViewValueProperty, where
        /// the rest use EntityValueProperty or EntityListProperty.
        /// </summary>
        public static readonly EntityInstanceProperty<RadicalConsultationVisuel, RadicalConsultationVisuelView> RadicalConsultationVisuelViewInstance =
            new EntityInstanceProperty<RadicalConsultationVisuel, RadicalConsultationVisuelView>();
        public static readonly EntityValueProperty<RadicalConsultationVisuel, RadicalConsultationVisuelView, string> CodeProperty =
            new EntityValueProperty<RadicalConsultationVisuel, RadicalConsultationVisuelView, string>("Code");
        public static readonly EntityValueProperty<RadicalConsultationVisuel, RadicalConsultationVisuelView, string> LibelleProperty =
            new EntityValueProperty<RadicalConsultationVisuel, RadicalConsultationVisuelView, string>("Libelle");
        public static readonly EntityValueProperty<RadicalConsultationVisuel, RadicalConsultationVisuelView, bool> SimulationProperty =
            new EntityValueProperty<RadicalConsultationVisuel, RadicalConsultationVisuelView, bool>("Simulation");
        public static readonly EntityListProperty<RadicalConsultationVisuel, RadicalConsultationVisuelView, CumulMontantConsultationVisuel, CumulMontantConsultationVisuelView> CumulMontantParSituationProperty =
            new EntityListProperty<RadicalConsultationVisuel, RadicalConsultationVisuelView, CumulMontantConsultationVisuel, CumulMontantConsultationVisuelView>("CumulMontantParSituation");
        public static readonly ViewValueProperty<RadicalConsultationVisuel, RadicalConsultationVisuelView, int> IndexSituationCouranteProperty =
            new ViewValueProperty<RadicalConsultationVisuel, RadicalConsultationVisuelView, int>("IndexSituationCourante");
        public static readonly ViewValueProperty<RadicalConsultationVisuel, RadicalConsultationVisuelView, bool> IndicateurMAJMontantCapitalPrevuProperty =
            new ViewValueProperty<RadicalConsultationVisuel, RadicalConsultationVisuelView, bool>("IndicateurMAJMontantCapitalPrevu");
        
        
        public string Code
        {
            get { return this.GetValue(CodeProperty); }
            set { this.SetValue(CodeProperty, value); }
        }
        
        
        public string Libelle
        {
            get { return this.GetValue(LibelleProperty); }
            set { this.SetValue(LibelleProperty, value); }
        }
        
        
        public bool Simulation
        {
            get { return this.GetValue(SimulationProperty); }
            set { this.SetValue(SimulationProperty, value); }
        }

        /// <summary>
        /// Read-only list taken from its descriptor. It is indexed both by IndexSituationCourante
        /// and at the fixed position 2 further down.
        /// </summary>
        public ListView<CumulMontantConsultationVisuelView> CumulMontantParSituation
        {
            get { return this.GetValue(CumulMontantParSituationProperty); }
        }

        /// <summary>
        /// Code et libellé du radical
        /// </summary>
        [DependOn("NombreEmpruntRegroupes")]
        public string CodeLibelle
        {
            // Joins code and label with three spaces and appends the grouped-loan count in
            // parentheses, formatted with the current culture; for example Code "A1", Libelle "B"
            // and a count of 3 give "A1   B (3)".
            get
            {
                return Code + "   " + Libelle + " (" + NombreEmpruntRegroupes.ToString(CultureInfo.CurrentCulture) + ")";
            }
        }

        /// <summary>
        /// Backing field kept directly rather than through SetValue, unlike the descriptor-backed
        /// properties of this class.
        /// </summary>
        private int _nombreEmpruntRegroupes;
        /// <summary>
        /// Nombre d'emprunts regroupés
        /// </summary>
        public int NombreEmpruntRegroupes
        {
            get { return _nombreEmpruntRegroupes; }
            set { _nombreEmpruntRegroupes = value; }
        }

        /// <summary>
        /// Index dans la liste CumulMontantParSituation de la situation courante.
        /// </summary>
        public int IndexSituationCourante
        {
            get { return this.GetValue(IndexSituationCouranteProperty); }
            set { this.SetValue(IndexSituationCouranteProperty, value); }
        }

        /// <summary>
        /// Montants de cumul du radical pour la situation courante.
        /// </summary>
        [DependOn("IndexSituationCourante")]
        public CumulMontantConsultationVisuelView CumulMontant
        {
            // No bounds check here, so IndexSituationCourante must be a valid position in
            // CumulMontantParSituation whenever this is read.
            get
            {
                return CumulMontantParSituation[IndexSituationCourante];
            }
        }

        /// <summary>
        /// Le montant du capital sur la comptabilité du radical, pour la situation Réalisé
        /// </summary>
        public decimal? CalculRegroupement_MontantCapitalComptabilite
        {
            // Always reads the third entry of the list, whatever IndexSituationCourante holds, so
            // the list must have at least three entries.
            get
            {
                return CumulMontantParSituation[2].CumulComptabilite;
            }
        }
        
        /// <summary>
        /// Le message du tooltip de la colonne moteur comptable.
        /// </summary>
        public string TitreCumulMontantEnComptabilite
        {
            get
            {
                // The two resource texts are joined by a newline, so the tooltip shows them on two
                // lines.
                return ConsultationEmpruntModule.GetResource("ColonneNomCourt_MontantEmprunt") + "\n" + ConsultationEmpruntModule.GetResource("ColonneNomCourt_MontantModuleCompta");
            }
        }

        /// <summary>
        /// La différence entre le capital du compte et le capital des emprunts présents dans le module.
        /// </summary>
        [DependOn("CalculRegroupement_MontantCapitalComptabilite")]
        [DependOn("CalculRegroupement_MontantCapitalPrevu")]
        public decimal? CalculRegroupement_MontantCapitalEcart
        {
            // GetValueOrDefault turns a missing amount into 0, so the result is never null. For
            // example, an accounting capital of 1000 against no planned total gives 1000, and 1000
            // against 900 gives 100.
            get
            {
                return CalculRegroupement_MontantCapitalComptabilite.GetValueOrDefault() - this.CalculRegroupement_MontantCapitalPrevu.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Le montant du capital des emprunts présents dans le module.
        /// </summary>
        [DependOn("IndicateurMAJMontantCapitalPrevu")]
        public decimal? CalculRegroupement_MontantCapitalPrevu
        {
            // The as cast gives null if Module is not a ConsultationEmpruntModule, and the member
            // access then throws. The total of the MontantCapitalPrevu column is looked up with
            // this radical's Code as key.
            get
            {
                return (this.Module as ConsultationEmpruntModule).Emprunts.DataTotal.GetTotal<decimal?>("MontantCapitalPrevu", this.Code);
            }
        }

        /// <summary>
        /// Its value is not read by this class; it serves only as the DependOn source that
        /// CalculRegroupement_MontantCapitalPrevu is tied to.
        /// </summary>
        public bool IndicateurMAJMontantCapitalPrevu
        {
            get { return this.GetValue(IndicateurMAJMontantCapitalPrevuProperty); }
            set { this.SetValue(IndicateurMAJMontantCapitalPrevuProperty, value); }
        }

        /// <summary>
        /// Retourne la brosse pour la colonne MontantCapitalEcart
        /// </summary>
        public SolidColorBrush MontantCapitalEcartBrush
        {
            get
            {
                // Black only when the difference is exactly zero. Since the difference is never
                // null, 1000 minus 1000 gives black and 1000 minus 900 gives red.
                return (CalculRegroupement_MontantCapitalEcart == 0) ? Brushes.Black : Brushes.Red;
            }
        }

        /// <summary>
        /// Retourne la valeur Vrai si toutes les échéances des emprunts du radical sélectionné sont remboursées. False, sinon.
        /// </summary>
        public bool EcheancesToutesRemboursees
        {
            get
            {
                // Loans are matched to this radical by ordinal string equality between
                // RadicalCompte and Code.
                IEnumerable<EmpruntConsultationVisuelView> empruntsRadical = (this.Module as ConsultationEmpruntModule).Emprunts.Where(emp => String.Equals(emp.RadicalCompte, Code));
                IEnumerable<EmpruntConsultationVisuelView> empruntsRadicalAvecEcheancesToutesRemboursees = empruntsRadical.Where(emp => String.Equals(emp.RadicalCompte, Code) && emp.EcheancesToutesRemboursees);
                // True when every matched loan has all instalments repaid. A radical with no
                // matching loan compares 0 with 0 and so also returns true.
                return empruntsRadical.Count() == empruntsRadicalAvecEcheancesToutesRemboursees.Count();
            }
        }

        /// <summary>
        /// Retourne la somme des versements constants des emprunts du radical sélectionné
        /// </summary>
        public decimal? CumulDetailRegroupement_VersementConstant
        {
            get
            {
                decimal montantVersementConstant = new decimal();
                return montantVersementConstant;
            }
        }
    }
}
