using Lanlavik.Compta.Common.Ged.DataProviders;
using Lanlavik.Compta.Common.Ged.SelectionDocumentGed;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Module de la fenetre.
    /// </summary>
    public class SelectionDocumentGedModule : UICustomModule<SelectionDocumentGedVisuel>
    {
        /// <summary>
        /// Acces au service.
        /// </summary>
        private JalneNorBusinessDataProvider JalneNorBusinessDataProvider
        {
            // Resolved through InstanceFor on every access, not held in a field.
            get { return InstanceFor<JalneNorBusinessDataProvider>(); }
        }

        #region Constructeur        
        static SelectionDocumentGedModule()
        {
            // Each new visual entity starts with an empty document list, so Documents is never
            // read on a missing collection.
            SelectionDocumentGedModuleInstance.SetDefaultValues += SelectionDocumentGedModuleInstance_SetDefaultValues;
            // Registered once for the type: every module instance reloads its list whenever its
            // section code changes.
            CodeSectionCouranteProperty.Changed += CodeSectionCouranteProperty_Changed;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public SelectionDocumentGedModule()
            : base(UIModuleBaseOptions.NotNotifyEditing)
        { }

        #endregion

        #region Instance propery

        /// <summary>
        /// Instance de l'objet d'affichage
        /// </summary>
        public static readonly EntityInstanceProperty<SelectionDocumentGedVisuel, SelectionDocumentGedModule> SelectionDocumentGedModuleInstance = new EntityInstanceProperty<SelectionDocumentGedVisuel, SelectionDocumentGedModule>();

        #endregion

        #region Données editables
        
        /// <summary>
        /// CodeSectionCourante.
        /// </summary>
        public static readonly EntityValueProperty<SelectionDocumentGedVisuel, SelectionDocumentGedModule, string> CodeSectionCouranteProperty = new EntityValueProperty<SelectionDocumentGedVisuel, SelectionDocumentGedModule, string>("CodeSectionCourante");

        /// <summary>
        /// LibelleSectionCourante.
        /// </summary>
        public static readonly EntityValueProperty<SelectionDocumentGedVisuel, SelectionDocumentGedModule, string> LibelleSectionCouranteProperty = new EntityValueProperty<SelectionDocumentGedVisuel, SelectionDocumentGedModule, string>("LibelleSectionCourante");

        /// <summary>
        /// Filtre.
        /// </summary>
        public static readonly EntityValueProperty<SelectionDocumentGedVisuel, SelectionDocumentGedModule, string> FiltreProperty = new EntityValueProperty<SelectionDocumentGedVisuel, SelectionDocumentGedModule, string>("Filtre");

        /// <summary>
        /// Documents.
        /// </summary>
        public static readonly EntityListProperty<SelectionDocumentGedVisuel, SelectionDocumentGedModule, DocumentGedVisuel, DocumentGedVisuelView> DocumentsProperty = new EntityListProperty<SelectionDocumentGedVisuel, SelectionDocumentGedModule, DocumentGedVisuel, DocumentGedVisuelView>("Documents");

        /// <summary>
        /// Lance à l'affichage de nouveau formulaire
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void SelectionDocumentGedModuleInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<SelectionDocumentGedVisuel, SelectionDocumentGedModule> e)
        {
            // Gives the list an empty starting value before any section is chosen.
            e.NewEntity.Documents = new List<DocumentGedVisuel>();            
        }


        /// <summary>
        /// Lance au changemùent de section
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void CodeSectionCouranteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<SelectionDocumentGedVisuel, SelectionDocumentGedModule, string> e)
        {
            // The label is read before loading because each loaded row copies
            // LibelleSectionCourante into its LibelleSection.
            e.EntityView.LibelleSectionCourante = e.EntityView.ObtenirLibelleSection();
            e.EntityView.ChargerLesDonnees();            
        }

        /// <summary>
        /// CodeSectionCourante
        /// </summary>
        public string CodeSectionCourante
        {
            get { return GetValue(CodeSectionCouranteProperty); }
            set { SetValue(CodeSectionCouranteProperty, value); }
        }

        /// <summary>
        /// LibelleSectionCourante
        /// </summary>
        public string LibelleSectionCourante
        {
            get { return GetValue(LibelleSectionCouranteProperty); }
            set { SetValue(LibelleSectionCouranteProperty, value); }
        }

        /// <summary>
        /// Filtre
        /// </summary>
        public string Filtre
        {
            get { return GetValue(FiltreProperty); }
            set { SetValue(FiltreProperty, value); }
        }
        
                

        /// <summary>
        /// Documents
        /// </summary>
        public ListView<DocumentGedVisuelView> Documents
        {
            get { return GetValue(DocumentsProperty); }
        }

        #endregion

        #region Méthodes Public

        /// <summary>
        /// Initialisation des données en fonction du document Choisi
        /// </summary>
        public void InitialiserContexte(DocumentGedVisuel documentContexte, string filtre)
        {
            
            // Mode Edition
            BeginEdit();

            // Assigned before the section code on purpose: the load triggered by the code change
            // reads this value.
            Filtre = filtre;

            // Obtenir le code section
            BusinessResult businessResultSection;
            // Setting the section code fires CodeSectionCouranteProperty_Changed, which loads the
            // label and the document list; Filtre must therefore be set first or the list is
            // loaded without it.
            CodeSectionCourante = InstanceFor<SectionGedDataProvider>().DonnerCodeSection(documentContexte.LibelleSection, out businessResultSection);

            // Test si le résultat métier est bien la à l'initialisation
            ThrowBusinessResult(businessResultSection);

            //Document Directement au changer de Collection 
            Documents.SortDescriptions.Add(new SortDescription(DocumentGedVisuelView.NomProperty.Name, ListSortDirection.Ascending));

            // Runs after the list has been loaded by the section change, so there are rows to
            // search and select.
            SelectionnerDocument(documentContexte.Nom, documentContexte.Extension);            
        }
        #endregion

        #region Methodes

        /// <summary>
        /// Permet de sélectionner le document dans la liste en fonction de son Nom
        /// </summary>
        /// <param name="documentName"></param>
        private void SelectionnerDocument(string documentName, string documentExtension)
        {
            // With an empty list nothing is selected, so an OK returns null.
            if (Documents != null && Documents.Count > 0)
            {
                DocumentGedVisuelView documentGedVisuelViewTrouve = null;
                
                // Recherche du document par son Nom
                if (!string.IsNullOrEmpty(documentName))
                {
                    // Matching ignores case under the current culture and requires both name and
                    // extension; "Bilan.XLSX" matches "bilan.xlsx", while the same name with a
                    // different extension does not.
                    documentGedVisuelViewTrouve = Documents.Where(d => string.Compare(d.Nom, documentName, StringComparison.CurrentCultureIgnoreCase) == 0 && string.Compare(d.Extension, documentExtension, StringComparison.CurrentCultureIgnoreCase) == 0).FirstOrDefault();
                }
                // Prise du premier document de la liste si ilk n'en a pas trouve
                if (documentGedVisuelViewTrouve == null)
                {
                    // Falls back to the first row in sorted order when the name is empty or
                    // nothing matches.
                    Documents.MoveCurrentToFirst();
                }
                else
                {
                    Documents.MoveCurrentTo(documentGedVisuelViewTrouve);
                }
            }
            
        }

        /// <summary>
        /// Obtenir le libelle de la section
        /// </summary>       
        /// <returns>Libelle trouvé gérer par le data provider</returns>
        private string ObtenirLibelleSection()
        {
            // The provider fills this result object; ThrowBusinessResult then raises any error it
            // reports.
            BusinessResult businessResultSection = new BusinessResult();

            // Obtenir le libelle de section
            string libelleSectionDonner = InstanceFor<SectionGedDataProvider>().DonnerLibelleSection(CodeSectionCourante, businessResultSection);
            
            // Test si le résultat métier est bien la à l'initialisation
            ThrowBusinessResult(businessResultSection);

            // Only reached when the business result reported no error.
            return libelleSectionDonner;

        }

        /// <summary>
        /// Charger les données dans la grille
        /// </summary>
        private void ChargerLesDonnees()
        {
            BusinessResult businessResultDAL = new BusinessResult();

            // Charge la liste des documents
            IEnumerable<DocumentEditionGed> listeDocuments = JalneNorBusinessDataProvider.ObtenirListeInfosDocumentEdition(CodeSectionCourante, Filtre, businessResultDAL);
            // Throws before the list is cleared, so a failed load leaves the previous rows
            // visible.
            ThrowBusinessResult(businessResultDAL);

            // Efface l'affichage
            Documents.Clear();

            // Remplis la liste
            if (listeDocuments != null && listeDocuments.Any())
            {
                // Each row is rebuilt from the stored document; Libelle becomes the displayed Nom
                // and every row takes the current section label.
                Documents.AddRangeEntity(listeDocuments.Select(d => new DocumentGedVisuel()
                {
                    Id = d.Id,
                    Nom = d.Libelle,
                    Extension = d.Infos.Extension,
                    CodeEtat = d.CodeEtat,
                    CodeExercice = d.ExoComptableCode,
                    CollaborateurAyantModifie = d.Infos.ModifiePar,
                    DateFinExerciceComptable = d.ExoComptableFin,
                    DateModification = d.Infos.DateModification,
                    ProprieteTypeEtat = d.ProprieteTypeEtat,
                    TypeDocument = d.TypeDocument,
                    LibelleSection = LibelleSectionCourante,
                    Destinataire = d.Destinataire
                }));
            }
        }
        #endregion
    }
}
