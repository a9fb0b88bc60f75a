/*
 * Exposes the loan entry view's option flags, forced payment amount, schedule and rate lists, its
 * two account subviews, and its reference dates as typed properties. Each property reads and
 * writes its value through GetValue and SetValue with a static property descriptor of this view.
 * The list and account properties have getters only, so callers work on the contents of the
 * returned list or subview and cannot replace it. CptGeneralVisuelView relies on CptBanque and
 * CptAttente when its account lookup opens.
 */
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt
{
    public partial class EmpruntSaisieVisuelView : EntityViewBase<EmpruntSaisieVisuel>, IGedInterop, IEmpruntVisaExercice
    {
        /// <summary>
        /// Each Gestion flag is a plain boolean stored on the view, with no logic of its own in
        /// this accessor.
        /// </summary>
        public bool GestionDiffere
        {
            get { return GetValue(GestionDiffereProperty); }
            set { SetValue(GestionDiffereProperty, value); }
        }

        public bool GestionPaliers
        {
            get { return GetValue(GestionPaliersProperty); }
            set { SetValue(GestionPaliersProperty, value); }
        }

        public bool GestionDeblocagesCapital
        {
            get { return GetValue(GestionDeblocagesCapitalProperty); }
            set { SetValue(GestionDeblocagesCapitalProperty, value); }
        }

        public bool GestionInteretsMultiples
        {
            get { return GetValue(GestionInteretsMultiplesProperty); }
            set { SetValue(GestionInteretsMultiplesProperty, value); }
        }

        public bool GestionDetailsInterets
        {
            get { return GetValue(GestionDetailsInteretsProperty); }
            set { SetValue(GestionDetailsInteretsProperty, value); }
        }

        public bool GestionAssurances
        {
            get { return GetValue(GestionAssurancesProperty); }
            set { SetValue(GestionAssurancesProperty, value); }
        }

        public bool GestionAutresFrais
        {
            get { return GetValue(GestionAutresFraisProperty); }
            set { SetValue(GestionAutresFraisProperty, value); }
        }

        public bool GestionEngagements
        {
            get { return GetValue(GestionEngagementsProperty); }
            set { SetValue(GestionEngagementsProperty, value); }
        }

        public decimal? MontantVersementForce
        {
            get { return GetValue(MontantVersementForceProperty); }
            set { SetValue(MontantVersementForceProperty, value); }
        }

        /// <summary>
        /// Getter only: rows are added to or removed from the returned list, and the list itself
        /// cannot be swapped out through this property.
        /// </summary>
        public ListView<EcheanceSaisieVisuelView> Echeancier
        {
            get { return GetValue(EcheancierProperty); }
        }

        public ListView<TauxEtenduSaisieVisuelView> TauxAssurances
        {
            get { return GetValue(TauxAssurancesProperty); }
        }

        public ListView<PalierSaisieVisuelView> Paliers
        {
            get { return GetValue(PaliersProperty); }
        }

        public ListView<TauxSaisieVisuelView> TauxInterets
        {
            get { return GetValue(TauxInteretsProperty); }
        }

        public ListView<DeblocageCapitalSaisieVisuelView> DeblocagesCapital
        {
            get { return GetValue(DeblocagesCapitalProperty); }
        }

        public ListView<TauxEtenduSaisieVisuelView> TauxAutresFrais
        {
            get { return GetValue(TauxAutresFraisProperty); }
        }

        /// <summary>
        /// CptGeneralVisuelView compares its own instance to this subview with ReferenceEquals. On
        /// a match, its lookup is filtered to the interval CodeInterv_125_ComptesDAttente.
        /// </summary>
        public CptGeneralVisuelView CptAttente
        {
            get { return GetValue(CptAttenteProperty); }
        }

        /// <summary>
        /// On a reference match with this subview, the account lookup is filtered to the intervals
        /// CodeInterv_27_ComptesDeBanque and CodeInterv_121_ComptesPrivesModuleEmprunt. Any other
        /// CptGeneralVisuelView under this parent gets an empty interval list.
        /// </summary>
        public CptGeneralVisuelView CptBanque
        {
            get { return GetValue(CptBanqueProperty); }
        }

        public EnumTypeTauxEmprunt TypeTaux
        {
            get { return GetValue(TypeTauxProperty); }
            set { SetValue(TypeTauxProperty, value); }
        }

        /// <summary>
        /// These dates are nullable, so code that reads them must handle the case where no date has
        /// been set.
        /// </summary>
        public System.DateTime? DateReferenceVisaEmprunt
        {
            get { return GetValue(DateReferenceVisaEmpruntProperty); }
            set { SetValue(DateReferenceVisaEmpruntProperty, value); }
        }

        public System.DateTime? DateReferenceVisaModuleEmprunt
        {
            get { return GetValue(DateReferenceVisaModuleEmpruntProperty); }
            set { SetValue(DateReferenceVisaModuleEmpruntProperty, value); }
        }

        public System.DateTime? DateFinDernierExerciceClos
        {
            get { return GetValue(DateFinDernierExerciceClosProperty); }
            set { SetValue(DateFinDernierExerciceClosProperty, value); }
        }
    }
}
