/*
 * Backs the screen that splits one loan instalment into several lines. It holds the origin
 * instalment, the list of split lines, and remainders that show how much of each amount is still
 * to be distributed. Each remainder is the origin amount minus every line's amount, with each line
 * amount rounded to the current dossier's decimal count. When the framework creates a new line,
 * the handler attached in the constructor fills it with the origin date and the current
 * remainders, so adding a line proposes exactly what is left. The insurance and other-fee column
 * visibilities are combined with the loan preferences on every read.
 */
using System;
using System.Windows;

using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEclatementEcheance.EntitiesVisuel;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEclatementEcheance
{
    /// <summary>
    /// Eclatement d'une échéance
    /// </summary>
    public class EclatementEcheanceSaisieVisuelView : EntityViewBase<EclatementEcheanceSaisieVisuel>
    {
        /// <summary>
        /// Both default to Collapsed, so a column only appears once a caller sets Visible and the
        /// matching preference is on.
        /// </summary>
        private Visibility _visibiliteAssurances = Visibility.Collapsed;
        private Visibility _visibiliteAutresFrais = Visibility.Collapsed;
        /// <summary>
        /// Static, so it is shared by all instances; it records which view currently owns the
        /// SetDefaultValues subscription.
        /// </summary>
        private static WeakReference<EclatementEcheanceSaisieVisuelView> _vueAbonnee;

        public EclatementEcheanceSaisieVisuelView()
        {
            // The handler is attached to a static instance property, so only the most recent view
            // of this class stays subscribed on the same shared event.
            // The reference is weak, so a closed view is not kept alive by it.
            if (_vueAbonnee != null && _vueAbonnee.TryGetTarget(out EclatementEcheanceSaisieVisuelView vuePrecedente))
            {
                EcheancePourEclatementSaisieVisuelView.EcheanceEclatementSaisieVisuelViewInstance.SetDefaultValues -= new System.EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView>>(vuePrecedente.EcheanceEclatementSaisieVisuelViewInstance_SetDefaultValues);
            }
            // The new view is recorded before it subscribes, so the next view constructed can
            // detach this one's handler.
            _vueAbonnee = new WeakReference<EclatementEcheanceSaisieVisuelView>(this);
            EcheancePourEclatementSaisieVisuelView.EcheanceEclatementSaisieVisuelViewInstance.SetDefaultValues += new System.EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView>>(EcheanceEclatementSaisieVisuelViewInstance_SetDefaultValues);
        }

        /// <summary>
        /// Called when a new split line is created. For example, an origin capital of 1000 and one
        /// existing line of 600 give a CapitalRestant of 400, so the new line starts with 400 of
        /// capital; the other three amounts are filled the same way. Because it reads this view's
        /// remainders, it relies on this instance being the subscribed one.
        /// </summary>
        void EcheanceEclatementSaisieVisuelViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView> e)
        {
            e.NewEntity.DateOrigine = EcheanceOrigine.DateOrigine;
            e.NewEntity.MontantCapital = CapitalRestant;
            e.NewEntity.MontantAssurance = AssuranceRestant;
            e.NewEntity.MontantAutresFrais = AutresFraisRestant;
            e.NewEntity.MontantInterets = InteretsRestant;
            e.IsRecordable = true;
        }

        /// <summary>
        /// Éclatement de l'échéance d'origine
        /// </summary>
        public ListView<EcheancePourEclatementSaisieVisuelView> Eclatement
        {
            // There is no setter, so lines change through the list itself rather than by replacing
            // it.
            get { return base.GetValue(EclatementProperty); }
        }

        /// <summary>
        /// Echéance à éclater
        /// </summary>
        public EcheancePourEclatementSaisieVisuelView EcheanceOrigine
        {
            get { return GetValue(EcheanceOrigineProperty); }
        }

        public string TypeAutresFrais
        {
            get
            {
                return GetValue(TypeAutresFraisProperty);
            }
            set
            {
                SetValue(TypeAutresFraisProperty, value);
            }
        }

        public static readonly ViewValueProperty<EclatementEcheanceSaisieVisuel, EclatementEcheanceSaisieVisuelView, string> TypeAutresFraisProperty = new ViewValueProperty<EclatementEcheanceSaisieVisuel, EclatementEcheanceSaisieVisuelView, string>("TypeAutresFrais");
        public static readonly ViewValueProperty<EclatementEcheanceSaisieVisuel, EclatementEcheanceSaisieVisuelView, string> LibelleColonneAutresFraisProperty = new ViewValueProperty<EclatementEcheanceSaisieVisuel, EclatementEcheanceSaisieVisuelView, string>("LibelleColonneAutresFrais");
        public string LibelleColonneAutresFrais
        {
            get
            {
                // The localized default header is used unless TypeAutresFrais is non-empty; a null
                // or empty value keeps the default.
                string value = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEclatementEcheanceForm.EnteteAutres");
                if (!string.IsNullOrEmpty(TypeAutresFrais))
                {
                    value = TypeAutresFrais;
                }
                return value;
            }
        }
        /// <summary>
        /// The dependencies cover the origin amount, the list count and every line's capital, so
        /// adding or removing a line or editing any line's capital refreshes this remainder.
        /// </summary>
        [DependOn("EcheanceOrigine.MontantCapital")]
        [DependOn("Eclatement.Count")]
        [DependOn("Eclatement[AnyItems].MontantCapital")]
        public decimal CapitalRestant
        {
            get
            {
                // Only line amounts are rounded, never the origin amount, and with no lines the
                // result is the origin amount unchanged. For example, with 2 decimals, an origin
                // of 1000.00 and lines of 333.333 and 333.333 give 1000.00 - 333.33 - 333.33 =
                // 333.34.
                decimal value = EcheanceOrigine.MontantCapital;
                foreach (var ligne in this.Eclatement)
                {
                    // The decimal count is read from the module's ContextDossierCourant on each
                    // iteration, so a change to the dossier setting applies on the next read.
                    value -= ligne.MontantCapital.ArrondirMontant((int)((IObjectProvider)Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                }
                return value;
            }
        }

        [DependOn("EcheanceOrigine.MontantInterets")]
        [DependOn("Eclatement.Count")]
        [DependOn("Eclatement[AnyItems].MontantInterets")]
        public decimal InteretsRestant
        {
            get
            {
                // Same computation as CapitalRestant, applied to interest.
                decimal value = EcheanceOrigine.MontantInterets;
                foreach (var ligne in this.Eclatement)
                {
                    value -= ligne.MontantInterets.ArrondirMontant((int)((IObjectProvider)Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                }
                return value;
            }
        }

        [DependOn("EcheanceOrigine.MontantAssurance")]
        [DependOn("Eclatement.Count")]
        [DependOn("Eclatement[AnyItems].MontantAssurance")]
        public decimal AssuranceRestant
        {
            get
            {
                // The remainder is computed whether or not VisibiliteAssurances currently shows
                // the insurance column.
                decimal value = EcheanceOrigine.MontantAssurance;
                foreach (var ligne in this.Eclatement)
                {
                    value -= ligne.MontantAssurance.ArrondirMontant((int)((IObjectProvider)Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                }
                return value;
            }
        }

        [DependOn("EcheanceOrigine.MontantAutresFrais")]
        [DependOn("Eclatement.Count")]
        [DependOn("Eclatement[AnyItems].MontantAutresFrais")]
        public decimal AutresFraisRestant
        {
            get
            {
                decimal value = EcheanceOrigine.MontantAutresFrais;
                foreach (var ligne in this.Eclatement)
                {
                    value -= ligne.MontantAutresFrais.ArrondirMontant((int)((IObjectProvider)Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                }
                return value;
            }
        }

        /// <summary>
        /// This depends on each line's four components rather than on the lines' TotalMontants,
        /// because a line's total is derived from those components.
        /// </summary>
        [DependOn("EcheanceOrigine.TotalMontants")]
        [DependOn("Eclatement.Count")]
        [DependOn("Eclatement[AnyItems].MontantAutresFrais")]
        [DependOn("Eclatement[AnyItems].MontantAssurance")]
        [DependOn("Eclatement[AnyItems].MontantInterets")]
        [DependOn("Eclatement[AnyItems].MontantCapital")]
        public decimal TotalMontantsRestant
        {
            get
            {
                decimal value = EcheanceOrigine.TotalMontants;
                foreach (var ligne in this.Eclatement)
                {
                    // Each line's TotalMontants is rounded as a whole rather than component by
                    // component, so it is not built from the four individual remainders.
                    value -= ligne.TotalMontants.ArrondirMontant((int)((IObjectProvider)Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                }
                return value;
            }
        }

        // Définitions de propriétés
        public static readonly EntityListProperty<EclatementEcheanceSaisieVisuel, EclatementEcheanceSaisieVisuelView, EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView> EclatementProperty = new EntityListProperty<EclatementEcheanceSaisieVisuel, EclatementEcheanceSaisieVisuelView, EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView>("Eclatement");
        public static readonly EntityReferenceProperty<EclatementEcheanceSaisieVisuel, EclatementEcheanceSaisieVisuelView, EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView> EcheanceOrigineProperty = new EntityReferenceProperty<EclatementEcheanceSaisieVisuel, EclatementEcheanceSaisieVisuelView, EcheancePourEclatementSaisieVisuel, EcheancePourEclatementSaisieVisuelView>("EcheanceOrigine");

        public static readonly EntityInstanceProperty<EclatementEcheanceSaisieVisuel, EclatementEcheanceSaisieVisuelView> EclatementDUneEcheanceSaisieVisuelViewInstance = new EntityInstanceProperty<EclatementEcheanceSaisieVisuel, EclatementEcheanceSaisieVisuelView>();

        /// <summary>
        /// Visibilité des assurances
        /// </summary>
        public Visibility VisibiliteAssurances
        {
            get
            {
                // The preference is read on every get, so the stored value only takes effect while
                // GestionAss is true; otherwise the column is Collapsed whatever was set.
                return ManagerPreferenceEmprunt.Instance.EntitePreference.GestionAss.Value ? this._visibiliteAssurances : Visibility.Collapsed;
            }

            set
            {
                // The setter stores the value without checking the preference; the getter applies
                // the preference.
                this._visibiliteAssurances = value;
            }
        }
        /// <summary>
        /// Visibilité des autres frais
        /// </summary>
        public Visibility VisibiliteAutresFrais 
        {
            get 
            {
                // Same rule as VisibiliteAssurances, gated by the GestionFrais preference.
                return ManagerPreferenceEmprunt.Instance.EntitePreference.GestionFrais.Value ? this._visibiliteAutresFrais : Visibility.Collapsed;
            }

            set
            {
                this._visibiliteAutresFrais = value;
            }
        }
    }

}
