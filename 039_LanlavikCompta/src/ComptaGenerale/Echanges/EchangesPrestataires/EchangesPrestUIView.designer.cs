#pragma warning disable

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    using System;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
    public class EchangesPrestUIView : EntityViewBase<EchangesPrestUI>
    {
        public static System.String LibelleGroupbox
        {
            get
            {
                if (EchangeManagerBase.EstVersionPrestataire == false)
                {
                    return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.DestinataireComptable");
                }
                return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.DestinataireClient");
            }
        }
        public static System.String NomApplication
        {
            get
            {
                if (Lanlavik.Compta.ComptaGenerale.Transverses.Droits.DroitsRules.EstProduitBlanc(Progiciel.Windows.Application.Current.MasterInformations.Tag))
                {
                    return Windows.UIContextBase<Compta.Common.EntreeComptaUIContext>.DefaultContext.NomApplication;
                }
                return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestForm.Tortalia");
            }
        }
        public System.String URLFichierAide
        {
            get
            {
                if (EchangeManagerBase.EstVersionPrestataire == false)
                {
                    return Lanlavik.Compta.Common.Transverses.AideEnLigneRules.ConstruireAdresseVersionnee("EP_Url_Indiv");
                }
                return Lanlavik.Compta.Common.Transverses.AideEnLigneRules.ConstruireAdresseVersionnee("EP_Url");
            }
        }
        public static Rights.RightType EstMessageConseilVisible
        {
            get;
            set;
        }
        public static System.String LibelleTitreMessageConseil
        {
            get;
            set;
        }
        public static System.String LibelleMessageConseil
        {
            get;
            set;
        }
        /// <summary>
        /// Instance de l'entity view associée à ce type
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EchangesPrestUI, EchangesPrestUIView> EchangesPrestUIViewInstance = new EntityInstanceProperty<EchangesPrestUI, EchangesPrestUIView>();
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'EstPfdActive'
        /// ('PFD Active' dans l'analyste, 'System.Nullable`1[System.Boolean]' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.Nullable<System.Boolean>> EstPfdActiveProperty = new EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.Nullable<System.Boolean>>("EstPfdActive");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'EstPfdActive'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstPfdActive
        {
            get
            {
                return GetValue(EstPfdActiveProperty);
            }
            set
            {
                SetValue(EstPfdActiveProperty, value);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'CodeDossier'
        /// ('Code dossier' dans l'analyste, 'System.String' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.String> CodeDossierProperty = new EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.String>("CodeDossier");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'CodeDossier'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String CodeDossier
        {
            get
            {
                return GetValue(CodeDossierProperty);
            }
            set
            {
                SetValue(CodeDossierProperty, value);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'LibelleDossier'
        /// ('Libellé dossier' dans l'analyste, 'System.String' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.String> LibelleDossierProperty = new EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.String>("LibelleDossier");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'LibelleDossier'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String LibelleDossier
        {
            get
            {
                return GetValue(LibelleDossierProperty);
            }
            set
            {
                SetValue(LibelleDossierProperty, value);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'DossierId'
        /// ('Dossier identifiant' dans l'analyste, 'System.Guid' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.Guid> DossierIdProperty = new EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.Guid>("DossierId");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'DossierId'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return GetValue(DossierIdProperty);
            }
            set
            {
                SetValue(DossierIdProperty, value);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'VersionGeneration'
        /// ('Version Génération' dans l'analyste, 'System.String' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.String> VersionGenerationProperty = new EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.String>("VersionGeneration");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'VersionGeneration'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String VersionGeneration
        {
            get
            {
                return GetValue(VersionGenerationProperty);
            }
            set
            {
                SetValue(VersionGenerationProperty, value);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'TypeDestinationEchange'
        /// ('Destination Echange' dans l'analyste, 'Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeDestinationEchange' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, TypeDestinationEchange> TypeDestinationEchangeProperty = new EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, TypeDestinationEchange>("TypeDestinationEchange");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'TypeDestinationEchange'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeDestinationEchange TypeDestinationEchange
        {
            get
            {
                return GetValue(TypeDestinationEchangeProperty);
            }
            set
            {
                SetValue(TypeDestinationEchangeProperty, value);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'CriteresExercice'
        /// ('Critères Exercice' dans l'analyste, 'CriteresExerciceEchangesPrest' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EchangesPrestUI, EchangesPrestUIView, CriteresExerciceEchangesPrestUI, CriteresExerciceEchangesPrestUIView> CriteresExerciceProperty = new EntityReferenceProperty<EchangesPrestUI, EchangesPrestUIView, CriteresExerciceEchangesPrestUI, CriteresExerciceEchangesPrestUIView>("CriteresExercice");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'CriteresExercice'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CriteresExerciceEchangesPrestUIView CriteresExercice
        {
            get
            {
                return GetValue(CriteresExerciceProperty);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'CriteresSelectionFiltres'
        /// ('Critères sélection/filtres' dans l'analyste, 'CriteresSelectionFiltresEchangesPrest' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EchangesPrestUI, EchangesPrestUIView, CriteresSelectionFiltresEchangesPrestUI, CriteresSelectionFiltresEchangesPrestUIView> CriteresSelectionFiltresProperty = new EntityReferenceProperty<EchangesPrestUI, EchangesPrestUIView, CriteresSelectionFiltresEchangesPrestUI, CriteresSelectionFiltresEchangesPrestUIView>("CriteresSelectionFiltres");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'CriteresSelectionFiltres'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CriteresSelectionFiltresEchangesPrestUIView CriteresSelectionFiltres
        {
            get
            {
                return GetValue(CriteresSelectionFiltresProperty);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'ModulesComplementaires'
        /// ('Modules complémentaires' dans l'analyste, 'ModulesComplementairesEchangesPrest' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EchangesPrestUI, EchangesPrestUIView, ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView> ModulesComplementairesProperty = new EntityReferenceProperty<EchangesPrestUI, EchangesPrestUIView, ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView>("ModulesComplementaires");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'ModulesComplementaires'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ModulesComplementairesEchangesPrestUIView ModulesComplementaires
        {
            get
            {
                return GetValue(ModulesComplementairesProperty);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'RepertoireDestination'
        /// ('Répertoire Destination' dans l'analyste, 'System.String' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.String> RepertoireDestinationProperty = new EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.String>("RepertoireDestination");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'RepertoireDestination'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String RepertoireDestination
        {
            get
            {
                return GetValue(RepertoireDestinationProperty);
            }
            set
            {
                SetValue(RepertoireDestinationProperty, value);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'EmailDestination'
        /// ('Email Destination' dans l'analyste, 'System.String' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.String> EmailDestinationProperty = new EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.String>("EmailDestination");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'EmailDestination'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String EmailDestination
        {
            get
            {
                return GetValue(EmailDestinationProperty);
            }
            set
            {
                SetValue(EmailDestinationProperty, value);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'EmailInformation'
        /// ('Informer par E-mail' dans l'analyste, 'System.Nullable`1[System.Boolean]' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.Nullable<System.Boolean>> EmailInformationProperty = new EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.Nullable<System.Boolean>>("EmailInformation");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'EmailInformation'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EmailInformation
        {
            get
            {
                return GetValue(EmailInformationProperty);
            }
            set
            {
                SetValue(EmailInformationProperty, value);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'Destinataire'
        /// ('Destinataire' dans l'analyste, 'Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeDestinataireEchange' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, TypeDestinataireEchange> DestinataireProperty = new EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, TypeDestinataireEchange>("Destinataire");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'Destinataire'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeDestinataireEchange Destinataire
        {
            get
            {
                return GetValue(DestinataireProperty);
            }
            set
            {
                SetValue(DestinataireProperty, value);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'Commentaires'
        /// ('Commentaires' dans l'analyste, 'System.String' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.String> CommentairesProperty = new EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.String>("Commentaires");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'Commentaires'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Commentaires
        {
            get
            {
                return GetValue(CommentairesProperty);
            }
            set
            {
                SetValue(CommentairesProperty, value);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'CheminFichierAImporter'
        /// ('Chemin du fichier à importer' dans l'analyste, 'System.String' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.String> CheminFichierAImporterProperty = new EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.String>("CheminFichierAImporter");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'CheminFichierAImporter'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String CheminFichierAImporter
        {
            get
            {
                return GetValue(CheminFichierAImporterProperty);
            }
            set
            {
                SetValue(CheminFichierAImporterProperty, value);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'NomFichier'
        /// ('Nom du fichier' dans l'analyste, 'System.String' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.String> NomFichierProperty = new EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.String>("NomFichier");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'NomFichier'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String NomFichier
        {
            get
            {
                return GetValue(NomFichierProperty);
            }
            set
            {
                SetValue(NomFichierProperty, value);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'TypeEcrituresATransferer'
        /// ('Ecritures à transférer' dans l'analyste, 'Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeEcrituresATransferer' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, TypeEcrituresATransferer> TypeEcrituresATransfererProperty = new EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, TypeEcrituresATransferer>("TypeEcrituresATransferer");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'TypeEcrituresATransferer'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeEcrituresATransferer TypeEcrituresATransferer
        {
            get
            {
                return GetValue(TypeEcrituresATransfererProperty);
            }
            set
            {
                SetValue(TypeEcrituresATransfererProperty, value);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'CriteresAvances'
        /// ('Critères avancés' dans l'analyste, 'CriteresAvancesEchangePrest' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EchangesPrestUI, EchangesPrestUIView, CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView> CriteresAvancesProperty = new EntityReferenceProperty<EchangesPrestUI, EchangesPrestUIView, CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView>("CriteresAvances");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'CriteresAvances'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CriteresAvancesEchangePrestUIView CriteresAvances
        {
            get
            {
                return GetValue(CriteresAvancesProperty);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'ObjectifEchange'
        /// ('Objectif Echange' dans l'analyste, 'System.Nullable`1[System.Boolean]' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.Nullable<System.Boolean>> ObjectifEchangeProperty = new EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.Nullable<System.Boolean>>("ObjectifEchange");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'ObjectifEchange'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> ObjectifEchange
        {
            get
            {
                return GetValue(ObjectifEchangeProperty);
            }
            set
            {
                SetValue(ObjectifEchangeProperty, value);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'DocumentsAssocies'
        /// ('Documents associés' dans l'analyste, 'Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeDocumentsAssocies' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, TypeDocumentsAssocies> DocumentsAssociesProperty = new EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, TypeDocumentsAssocies>("DocumentsAssocies");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'DocumentsAssocies'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeDocumentsAssocies DocumentsAssocies
        {
            get
            {
                return GetValue(DocumentsAssociesProperty);
            }
            set
            {
                SetValue(DocumentsAssociesProperty, value);
            }
        }
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'EstIntegrerEcriAjoutModifSupprCoche'
        /// ('Intégrer les ecriture ajout/modif/suppr' dans l'analyste, 'System.Nullable`1[System.Boolean]' comme type).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.Nullable<System.Boolean>> EstIntegrerEcriAjoutModifSupprCocheProperty = new EntityValueProperty<EchangesPrestUI, EchangesPrestUIView, System.Nullable<System.Boolean>>("EstIntegrerEcriAjoutModifSupprCoche");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété 'EstIntegrerEcriAjoutModifSupprCoche'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstIntegrerEcriAjoutModifSupprCoche
        {
            get
            {
                return GetValue(EstIntegrerEcriAjoutModifSupprCocheProperty);
            }
            set
            {
                SetValue(EstIntegrerEcriAjoutModifSupprCocheProperty, value);
            }
        }
    }
}
