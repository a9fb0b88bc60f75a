/*
 * Wraps a DocumentGedVisuel entity as a bindable view whose twelve values are each declared once
 * as a static EntityValueProperty descriptor keyed by a field name string. Every accessor pair
 * reads and writes through GetValue and SetValue with its descriptor, so the value lives behind
 * the descriptor rather than in a backing field. The selection module fills these rows from
 * DocumentEditionGed records, sorts the list by Nom, and picks the current row by matching Nom
 * plus Extension.
 */
using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.Ged.SelectionDocumentGed
{
    /// <summary>
    /// Vue d'un document visualisable avec edition des informations complémentaires
    /// </summary>
    public class DocumentGedVisuelView : EntityViewBase<DocumentGedVisuel>
    {
        #region Instances de propriétés
        /// <summary>
        /// Instance de l'objet d'affichage
        /// </summary>
        public static readonly EntityInstanceProperty<DocumentGedVisuel, DocumentGedVisuelView> DocumentGedVisuelViewInstance = new EntityInstanceProperty<DocumentGedVisuel, DocumentGedVisuelView>();
        #endregion

        #region Proprietes relatives aux entités
        /// <summary>
        /// Id
        /// </summary>
        public static readonly EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, Guid?> IdProperty = new EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, Guid?>("Id");

        /// <summary>
        /// Nom
        /// </summary>
        public static readonly EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, string> NomProperty = new EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, string>("Nom");

        /// <summary>
        /// Extension
        /// </summary>
        public static readonly EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, string> ExtensionProperty = new EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, string>("Extension");

        /// <summary>
        /// DateModification
        /// </summary>
        public static readonly EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, DateTime?> DateModificationProperty = new EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, DateTime?>("DateModification");

        /// <summary>
        /// CollaborateurAyantModifie
        /// </summary>
        public static readonly EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, string> CollaborateurAyantModifieProperty = new EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, string>("CollaborateurAyantModifie");

        /// <summary>
        /// TypeDocument
        /// </summary>
        public static readonly EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, string> TypeDocumentProperty = new EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, string>("TypeDocument");

        /// <summary>
        /// CodeEtat
        /// </summary>
        public static readonly EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, string> CodeEtatProperty = new EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, string>("CodeEtat");

        /// <summary>
        /// ProprieteTypeEtat
        /// </summary>
        public static readonly EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, string> ProprieteTypeEtatProperty = new EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, string>("ProprieteTypeEtat");

        /// <summary>
        /// CodeExercice
        /// </summary>
        public static readonly EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, string> CodeExerciceProperty = new EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, string>("CodeExercice");

        /// <summary>
        /// DateFinExerciceComptable
        /// </summary>
        public static readonly EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, DateTime?> DateFinExerciceComptableProperty = new EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, DateTime?>("DateFinExerciceComptable");

        /// <summary>
        /// LibelleSection
        /// </summary>
        public static readonly EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, string> LibelleSectionProperty = new EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, string>("LibelleSection");

        /// <summary>
        /// Destinataire externe
        /// </summary>
        public static readonly EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, string> DestinataireProperty = new EntityValueProperty<DocumentGedVisuel, DocumentGedVisuelView, string>("Destinataire");
        #endregion

        #region Accesseur
        /// <summary>
        /// Id
        /// </summary>
        public Guid? Id
        {
            // Nullable, so a row built without an identifier reads null; the selection module
            // copies it from the source record's Id.
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Nom
        /// </summary>
        public string Nom
        {
            // Holds the source record's Libelle, not a file name; the selection list is sorted
            // ascending on this descriptor's name, so it also sets the display order.
            get { return GetValue(NomProperty); }
            // Writing here changes both the sort key and the value compared when the module looks
            // for the context document.
            set { SetValue(NomProperty, value); }
        }

        /// <summary>
        /// Extension
        /// </summary>
        public string Extension
        {
            // Compared case-insensitively together with Nom to find the context document; since
            // string.Compare ranks null below an empty string, a null Extension matches only
            // another null, e.g. null against "" gives no match and the module falls back to the
            // first row.
            get { return GetValue(ExtensionProperty); }
            set { SetValue(ExtensionProperty, value); }
        }

        /// <summary>
        /// DateModification
        /// </summary>
        public DateTime? DateModification
        {
            // Copied from Infos.DateModification of the source record; being nullable, a missing
            // date reads null.
            get { return GetValue(DateModificationProperty); }
            set { SetValue(DateModificationProperty, value); }
        }

        /// <summary>
        /// CollaborateurAyantModifie
        /// </summary>
        public string CollaborateurAyantModifie
        {
            // Comes from Infos.ModifiePar of the source record.
            get { return GetValue(CollaborateurAyantModifieProperty); }
            set { SetValue(CollaborateurAyantModifieProperty, value); }
        }

        /// <summary>
        /// TypeDocument
        /// </summary>
        public string TypeDocument
        {
            // Copied straight from the record; the module does not filter on it, since the Filtre
            // string is passed to the data provider instead.
            get { return GetValue(TypeDocumentProperty); }
            set { SetValue(TypeDocumentProperty, value); }
        }

        /// <summary>
        /// CodeEtat
        /// </summary>
        public string CodeEtat
        {
            // Filled from the record's CodeEtat and kept apart from ProprieteTypeEtat; both are
            // plain strings passed through unchanged.
            get { return GetValue(CodeEtatProperty); }
            set { SetValue(CodeEtatProperty, value); }
        }

        /// <summary>
        /// ProprieteTypeEtat
        /// </summary>
        public string ProprieteTypeEtat
        {
            get { return GetValue(ProprieteTypeEtatProperty); }
            set { SetValue(ProprieteTypeEtatProperty, value); }
        }

        /// <summary>
        /// CodeExercice
        /// </summary>
        public string CodeExercice
        {
            // Taken from ExoComptableCode, paired with DateFinExerciceComptable from
            // ExoComptableFin.
            get { return GetValue(CodeExerciceProperty); }
            set { SetValue(CodeExerciceProperty, value); }
        }

        /// <summary>
        /// DateFinExerciceComptable
        /// </summary>
        public DateTime? DateFinExerciceComptable
        {
            // Nullable like DateModification; the module copies ExoComptableFin without checking
            // it against CodeExercice.
            get { return GetValue(DateFinExerciceComptableProperty); }
            set { SetValue(DateFinExerciceComptableProperty, value); }
        }

        /// <summary>
        /// LibelleSection
        /// </summary>
        public string LibelleSection
        {
            // Set on every loaded row to the module's current section label rather than read per
            // record; InitialiserContexte passes a context document's LibelleSection to
            // DonnerCodeSection, so changing this label changes which section code is looked up
            // and therefore which documents load.
            get { return GetValue(LibelleSectionProperty); }
            set { SetValue(LibelleSectionProperty, value); }
        }

        /// <summary>
        /// Destinataire externe
        /// </summary>
        public string Destinataire
        {
            // Copied unchanged from the record's Destinataire.
            get { return GetValue(DestinataireProperty); }
            set { SetValue(DestinataireProperty, value); }
        }
        #endregion
    }
}
