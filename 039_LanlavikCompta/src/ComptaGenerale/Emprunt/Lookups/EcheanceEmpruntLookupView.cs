/*
 * Describes a loan instalment as a view for lookups: static descriptors name each exposed value,
 * and the instance properties read and write through GetValue and SetValue with those descriptors.
 * The plain values (identifier, domain, dossier and loan ids) are read-write, while the two nested
 * views, for complements and for the accounting instalment, are read-only.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups
{
    public class EcheanceEmpruntLookupView : EntityViewBase<EcheanceEmprunt>
    {
        /// <summary>
        /// Descriptor for the view instance itself; unlike the others it takes no name string.
        /// </summary>
        public static readonly EntityInstanceProperty<EcheanceEmprunt, EcheanceEmpruntLookupView> EcheanceEmpruntViewInstance = new EntityInstanceProperty<EcheanceEmprunt, EcheanceEmpruntLookupView>();
        /// <summary>
        /// Each value descriptor carries the name string given to its constructor, with the value
        /// type as its generic argument so a getter returns that type directly; the names are plain
        /// strings that the compiler does not check.
        /// </summary>
        public static readonly EntityValueProperty<EcheanceEmprunt, EcheanceEmpruntLookupView, System.Guid> IdProperty = new EntityValueProperty<EcheanceEmprunt, EcheanceEmpruntLookupView, System.Guid>("Id");
        public static readonly EntityValueProperty<EcheanceEmprunt, EcheanceEmpruntLookupView, int> DomaineIdProperty = new EntityValueProperty<EcheanceEmprunt, EcheanceEmpruntLookupView, int>("DomaineId");
        public static readonly EntityValueProperty<EcheanceEmprunt, EcheanceEmpruntLookupView, System.Guid> DossierIdProperty = new EntityValueProperty<EcheanceEmprunt, EcheanceEmpruntLookupView, System.Guid>("DossierId");
        public static readonly EntityValueProperty<EcheanceEmprunt, EcheanceEmpruntLookupView, System.Guid> EmpruntIdProperty = new EntityValueProperty<EcheanceEmprunt, EcheanceEmpruntLookupView, System.Guid>("EmpruntId");
        /// <summary>
        /// Reference descriptors also name the target entity and its lookup view, which is how
        /// ComplementsEcheances and EcheanceComptable return typed nested views instead of raw
        /// entities.
        /// </summary>
        public static readonly EntityReferenceProperty<EcheanceEmprunt, EcheanceEmpruntLookupView, ComplementsEcheanceEmprunt, ComplementsEcheanceEmpruntLookupView> ComplementsEcheancesProperty = new EntityReferenceProperty<EcheanceEmprunt, EcheanceEmpruntLookupView, ComplementsEcheanceEmprunt, ComplementsEcheanceEmpruntLookupView>("ComplementsEcheances");
        public static readonly EntityReferenceProperty<EcheanceEmprunt, EcheanceEmpruntLookupView, MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView> EcheanceComptableProperty =
            new EntityReferenceProperty<EcheanceEmprunt, EcheanceEmpruntLookupView, MoteurComptable.Emprunt.EcheanceEmpruntComptable, EcheanceEmpruntComptableLookupView>("EcheanceComptable");

        public Guid Id
        {
            get { return this.GetValue(IdProperty); }
            set { this.SetValue(IdProperty, value); }
        }

        public int DomaineId
        {
            get { return this.GetValue(DomaineIdProperty); }
            set { this.SetValue(DomaineIdProperty, value); }
        }

        public Guid DossierId
        {
            get { return this.GetValue(DossierIdProperty); }
            set { this.SetValue(DossierIdProperty, value); }
        }

        public Guid EmpruntId
        {
            get { return this.GetValue(EmpruntIdProperty); }
            set { this.SetValue(EmpruntIdProperty, value); }
        }

        /// <summary>
        /// No setter, so the nested view can only be read through the descriptor.
        /// </summary>
        public ComplementsEcheanceEmpruntLookupView ComplementsEcheances
        {
            get { return this.GetValue(ComplementsEcheancesProperty); }
        }

        public EcheanceEmpruntComptableLookupView EcheanceComptable
        {
            get { return this.GetValue(EcheanceComptableProperty); }
        }
    }
}
