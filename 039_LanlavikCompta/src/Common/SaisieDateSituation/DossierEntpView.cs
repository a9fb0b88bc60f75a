/*
 * Entity view over a company folder record that exposes its folder id, domain id, a nullable
 * exercise id and a situation date through registered property descriptors. The start and end
 * dates are plain properties used only as bounds during input. A static handler checks every
 * proposed situation date against the entity and those bounds, and turns any rule violation into a
 * violation on the change.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.SaisieDateSituation
{
    public class DossierEntpView : EntityViewBase<DossierEntreprise>
    {
        public static readonly EntityInstanceProperty<DossierEntreprise, DossierEntpView> TiersEntrepriseViewInstance = new EntityInstanceProperty<DossierEntreprise, DossierEntpView>();

        /// <summary>
        /// Each value property pairs a static descriptor with a wrapper that reads and writes
        /// through GetValue/SetValue. The descriptor name given as a string must match the
        /// property's name.
        /// </summary>
        public static readonly EntityValueProperty<DossierEntreprise, DossierEntpView, System.Guid> DossierIdProperty = new EntityValueProperty<DossierEntreprise, DossierEntpView, Guid>("DossierId");

        public System.Guid DossierId
        {
            get { return GetValue(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }


        public static readonly EntityValueProperty<DossierEntreprise, DossierEntpView, int> IdDomaineProperty = new EntityValueProperty<DossierEntreprise, DossierEntpView, int>("IdDomaine");

        public int IdDomaine
        {
            get { return GetValue(IdDomaineProperty); }
            set { SetValue(IdDomaineProperty, value); }
        }


        public static readonly EntityValueProperty<DossierEntreprise, DossierEntpView, Guid?> IdExerciceOuvertPendantMoulinetteEmpruntContratProperty = new EntityValueProperty<DossierEntreprise, DossierEntpView, Guid?>("IdExerciceOuvertPendantMoulinetteEmpruntContrat");

        public System.Guid? IdExerciceOuvertPendantMoulinetteEmpruntContrat
        {
            get { return GetValue(IdExerciceOuvertPendantMoulinetteEmpruntContratProperty); }
            set { SetValue(IdExerciceOuvertPendantMoulinetteEmpruntContratProperty, value); }
        }

        
        // Nouvelle propriété d'IHM pour la saisie lors de la duplication dossier
        public DateTime DateDebut { get; set; }
        /// <summary>
        /// These two dates are plain auto-properties, so changing them triggers no Changing event
        /// or validation. They should be set before DateSituation is edited, otherwise the check
        /// receives default DateTime values.
        /// </summary>
        public DateTime DateFin { get; set; }

        public static readonly EntityValueProperty<DossierEntreprise, DossierEntpView, DateTime?> DateSituationProperty = new EntityValueProperty<DossierEntreprise, DossierEntpView, DateTime?>("DateSituation");

        public System.DateTime? DateSituation
        {
            get { return GetValue(DateSituationProperty); }
            set { SetValue(DateSituationProperty, value); }
        }


        /// <summary>
        /// The static constructor runs once per type, so the handler is attached once and applies
        /// to every instance.
        /// </summary>
        static DossierEntpView()
        {
            DateSituationProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<DossierEntreprise, DossierEntpView, System.DateTime?>>(DateSituationProperty_Changing);
        }

        /// <summary>
        /// e.ProposedValue may be null because the property is nullable. The rule receives it as it
        /// is, along with the entity and the DateDebut/DateFin bounds.
        /// </summary>
        private static void DateSituationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DossierEntreprise, DossierEntpView, DateTime?> e)
        {
            BusinessResult res = null;
            TiersEntrepriseRules.VerifierValiditeDateSituation(e.EntityView.Entity, e.EntityView.DateDebut, e.EntityView.DateFin, e.ProposedValue, out res);
            // Only violations are merged into the change's result. A clean check leaves
            // e.BusinessResult unchanged.
            if (res.HasViolations())
            {
                e.BusinessResult.Merge(res);
            }
        }
    }
}
