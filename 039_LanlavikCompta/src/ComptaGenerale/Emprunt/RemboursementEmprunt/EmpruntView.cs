using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.MoteurComptable.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    /// <summary>
    /// View over the Emprunt entity. Scalar values go through the typed properties and have getters
    /// and setters. Analytique, CriteresCalculEcheancier, CriteresRemboursement and Description are
    /// exposed as nested views, and Echeancier as a list of views. Those nested views and the list
    /// have only getters, so callers edit their contents rather than swapping the object behind
    /// them.
    /// </summary>
    public class EmpruntView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt>
    {
        #region Properties

        /// <summary>
        /// Propriété associé à l'instance de la vue
        /// </summary>
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView> EmpruntViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView>();
        /// <summary>
        /// Propriété associé à la donnée Id
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, System.Guid> IdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, System.Guid>("Id");

        /// <summary>
        /// Propriété associé à la donnée DomaineId
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, System.Int32> DomaineIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, System.Int32>("DomaineId");

        /// <summary>
        /// Propriété associé à la donnée DossierId
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, System.Guid> DossierIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, System.Guid>("DossierId");

        /// <summary>
        /// Propriété associé à la donnée DateModifAnalytique
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, System.DateTime> DateModifAnalytiqueProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, System.DateTime>("DateModifAnalytique");

        /// <summary>
        /// Propriété associé à la donnée DateModifEcheancier
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, System.DateTime> DateModifEcheancierProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, System.DateTime>("DateModifEcheancier");

        /// <summary>
        /// Propriété associé à la donnée DateModifCriteresEcheancier
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, System.DateTime> DateModifCriteresEcheancierProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, System.DateTime>("DateModifCriteresEcheancier");

        /// <summary>
        /// Propriété associé à la donnée DateModifDescription
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, System.DateTime> DateModifDescriptionProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, System.DateTime>("DateModifDescription");

        /// <summary>
        /// Propriété associé à la donnée Provenance
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumProvenanceEmprunt> ProvenanceProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumProvenanceEmprunt>("Provenance");

        /// <summary>
        /// Propriété associé à la donnée ExerciceId
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, System.Guid> ExerciceIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, System.Guid>("ExerciceId");

        /// <summary>
        /// Propriété associé à la référence Analytique
        /// </summary>
        public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, AnalytiqueEmprunt, AnalytiqueEmpruntView> AnalytiqueProperty = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, AnalytiqueEmprunt, AnalytiqueEmpruntView>("Analytique");

        /// <summary>
        /// Propriété associé à la référence CriteresCalculEcheancier
        /// </summary>
        public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView> CriteresCalculEcheancierProperty = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView>("CriteresCalculEcheancier");

        /// <summary>
        /// Propriété associé à la référence CriteresRemboursement
        /// </summary>
        public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, CriteresRemboursementEmprunt, CriteresRemboursementEmpruntView> CriteresRemboursementProperty = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, CriteresRemboursementEmprunt, CriteresRemboursementEmpruntView>("CriteresRemboursement");

        /// <summary>
        /// Propriété associé à la référence Description
        /// </summary>
        public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, DescriptionEmprunt, DescriptionEmpruntView> DescriptionProperty = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, DescriptionEmprunt, DescriptionEmpruntView>("Description");

        /// <summary>
        /// Propriété associé à la collection Echeancier
        /// </summary>
        public static readonly EntityListProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, EcheanceEmprunt, EcheanceEmpruntView> EcheancierProperty = new EntityListProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, EmpruntView, EcheanceEmprunt, EcheanceEmpruntView>("Echeancier");
        #endregion Properties

        #region Accessors

        /// <summary>
        /// Identifiant
        /// </summary>
        
        public System.Guid Id
        {
            // Each accessor passes its static descriptor to GetValue and SetValue. The descriptor
            // was built with the string "Id", and that string is the only visible link to the
            // entity member. If the entity member is renamed, the string must be renamed with it.
            get { return GetValue<System.Guid>(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Identifiant de domaine de données.
        /// </summary>
        
        public System.Int32 DomaineId
        {
            // DomaineId is an Int32, while the dossier and the exercice are identified by Guid.
            // Values from one kind of identifier cannot be used for the other.
            get { return GetValue<System.Int32>(DomaineIdProperty); }
            set { SetValue(DomaineIdProperty, value); }
        }

        /// <summary>
        /// Identifiant du dossier dans le Domaine.
        /// </summary>
        
        public System.Guid DossierId
        {
            get { return GetValue<System.Guid>(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        /// <summary>
        /// La date de modification de l'analytique de l'emprunt.
        /// </summary>
        
        public System.DateTime DateModifAnalytique
        {
            // The four DateModif values are plain DateTime, not nullable. An entity that was never
            // modified reads back as the DateTime default, not as null, so "not set" has to be
            // tested against that default.
            get { return GetValue<System.DateTime>(DateModifAnalytiqueProperty); }
            set { SetValue(DateModifAnalytiqueProperty, value); }
        }

        /// <summary>
        /// Date de modification de l'échéancier de l'emprunt.
        /// </summary>
        
        public System.DateTime DateModifEcheancier
        {
            // DateModifEcheancier is kept separate from DateModifCriteresEcheancier. Changing the
            // calculation criteria and changing the generated schedule are tracked as two
            // different events.
            get { return GetValue<System.DateTime>(DateModifEcheancierProperty); }
            set { SetValue(DateModifEcheancierProperty, value); }
        }

        /// <summary>
        /// Date de modification des critères de l'échéancier de l'emprunt.
        /// </summary>
        
        public System.DateTime DateModifCriteresEcheancier
        {
            get { return GetValue<System.DateTime>(DateModifCriteresEcheancierProperty); }
            set { SetValue(DateModifCriteresEcheancierProperty, value); }
        }

        /// <summary>
        /// Date de modification des description d'un emprunt.
        /// </summary>
        
        public System.DateTime DateModifDescription
        {
            get { return GetValue<System.DateTime>(DateModifDescriptionProperty); }
            set { SetValue(DateModifDescriptionProperty, value); }
        }

        /// <summary>
        /// Provenance de l'emprunt.
        /// </summary>
        
        public Lanlavik.Compta.ComptaGenerale.Emprunt.EnumProvenanceEmprunt Provenance
        {
            // Provenance is typed with the EnumProvenanceEmprunt enumeration, so only values of
            // that enum can be assigned through this view.
            get { return GetValue<Lanlavik.Compta.ComptaGenerale.Emprunt.EnumProvenanceEmprunt>(ProvenanceProperty); }
            set { SetValue(ProvenanceProperty, value); }
        }

        /// <summary>
        /// Identifiant de l'exercice de l'emprunt.
        /// </summary>
        
        public System.Guid ExerciceId
        {
            // ExerciceId attaches the loan to one exercice by Guid; nothing in this view checks it
            // against DossierId.
            get { return GetValue<System.Guid>(ExerciceIdProperty); }
            set { SetValue(ExerciceIdProperty, value); }
        }

        /// <summary>
        /// Constitue la ventilation des montants de l'emprunt sur axes analytiques.
        /// </summary>
        
        public AnalytiqueEmpruntView Analytique
        {
            // This getter returns the AnalytiqueEmpruntView that AnalytiqueProperty pairs with the
            // AnalytiqueEmprunt reference. There is no setter, so the analytic breakdown is
            // changed through the returned view.
            get { return GetValue<AnalytiqueEmpruntView>(AnalytiqueProperty); }
        }

        /// <summary>
        /// Constitue les critères de génération de l'échéancier de l'emprunt.
        /// </summary>
        
        public CriteresCalculEcheancierEmpruntView CriteresCalculEcheancier
        {
            // The schedule criteria are read-only here in the same way. Edits are made on the
            // returned CriteresCalculEcheancierEmpruntView.
            get { return GetValue<CriteresCalculEcheancierEmpruntView>(CriteresCalculEcheancierProperty); }
        }

        /// <summary>
        /// Constitue les critères régissant l'extourne ou le remboursement.
        /// À compléter si toutefois la nature de l'emprunt oblige la saisie d'un compte d'emprunt ou d'extourne.
        /// </summary>
        public CriteresRemboursementEmpruntView CriteresRemboursement
        {
            // This view is read-only from here. According to its summary it only needs filling in
            // when the loan's nature requires a loan or reversal account.
            get { return GetValue<CriteresRemboursementEmpruntView>(CriteresRemboursementProperty); }
        }

        /// <summary>
        /// Constitue une description insaisissable de l'emprunt.
        /// </summary>
        
        public DescriptionEmpruntView Description
        {
            // Description is exposed as a nested view without a setter, like the other references.
            get { return GetValue<DescriptionEmpruntView>(DescriptionProperty); }
        }

        /// <summary>
        /// The schedule is exposed through the framework's ListView of EcheanceEmpruntView, paired
        /// with the EcheanceEmprunt collection in EcheancierProperty. Items are added or removed
        /// through that list, not by replacing it.
        /// </summary>
        public Lanlavik.Windows.Data.ListView<EcheanceEmpruntView> Echeancier
        {
            get { return GetValue<Lanlavik.Windows.Data.ListView<EcheanceEmpruntView>>(EcheancierProperty); }
        }

        #endregion Accessors
    }
}
