using System;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;

#region " Espace de noms global du projet "
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites
#endregion

{
    /// <summary>
    /// Cette classe est une Vue de l'entité NoeudActivite
    /// </summary>
    /// <remarks>La classe vue s'appelle NoeudActiviteView</remarks>
    public partial class NoeudActiviteView : Lanlavik.Windows.Data.EntityViewBase<NoeudActivite> 
    {

        #region Déclaration des Property Descriptors

        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<NoeudActivite>.ViewValueProperty<NoeudActiviteView, bool> EstNoeudDeveloppeProperty = new Lanlavik.Windows.Data.Internal.ViewBase<NoeudActivite>.ViewValueProperty<NoeudActiviteView, bool>("EstNoeudDeveloppe");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView> NoeudActiviteViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView>();

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Boolean?> EstGroupeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Boolean?>("EstGroupe");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Boolean?> EstSurActiviteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Boolean?>("EstSurActivite");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Guid?> ActiviteParenteIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Guid?>("ActiviteParenteId");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView> ListeNoeudEnfantProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView>("ListeNoeudEnfant");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Guid>("Id");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Guid>("DossierId");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Guid> AxeAnalytiqueIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Guid>("AxeAnalytiqueId");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Guid> ExerciceIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Guid>("ExerciceId");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView> CodeActiviteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView>("CodeActivite");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.String> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.String>("Libelle");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Boolean?> EstStructureProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Boolean?>("EstStructure");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Boolean?> EstAffectableProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Boolean?>("EstAffectable");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Boolean?> EstCreationSousActivitePossibleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Boolean?>("EstCreationSousActivitePossible");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ActiviteQuantite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.ActiviteQuantiteView> ListeActiviteQuantiteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ActiviteQuantite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.ActiviteQuantiteView>("ListeActiviteQuantite");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.LigneGroupeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.LigneGroupeActiviteView> ListeLigneGroupeActiviteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.LigneGroupeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.LigneGroupeActiviteView>("ListeLigneGroupeActivite");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Boolean?> EstRepriseResultatGroupeSousActiviteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.Boolean?>("EstRepriseResultatGroupeSousActivite");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.String> ActiRefCodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.NoeudActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView, System.String>("ActiRefCode");
        #endregion // Déclaration des Property Descriptors


        public bool EstNoeudDeveloppe
        {
            get { return this.GetValue<bool>(EstNoeudDeveloppeProperty); }
            set { this.SetValue(EstNoeudDeveloppeProperty, value); }
        }

        [DependOn("CodeActivite.Code")]
        [DependOn("CodeActivite.Decoupe")]
        [DependOn("Libelle")]
        public string LibelleNoeud
        {
            get { return CodeActiviteRules.AssemblerCodeActivite(this.CodeActivite.Entity) + " - " + this.Libelle; }
        }

        /// <summary>
        /// Charge l’icône du nœud dans l’arbre des activités en fonction de si c’est un dossier, un fichier ou un groupe et de si
        /// on a développé le dossier ou non
        /// </summary>
        [DependOn("EstNoeudDeveloppe")]
        public System.Windows.Media.ImageSource IconeNoeud
        {
            get
            {
                string nomIcone = string.Empty;

                if (this.EstGroupe == true)
                {
                    nomIcone = "IconeActiviteGroupe";
                }
                else
                {
                    if (ListeNoeudEnfant == null || ListeNoeudEnfant.Count == 0)
                    {
                        nomIcone = "IconeFiche";
                    }
                    else
                    {
                        if (EstNoeudDeveloppe)
                        {
                            nomIcone = "IconeDossierOuvert";
                        }
                        else
                        {
                            nomIcone = "IconeDossier";
                        }
                    }
                }

                return (System.Windows.Media.ImageSource)Lanlavik.Windows.Themes.ThemeHelper.FindResource(nomIcone);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Boolean? EstGroupe
        {
            get { return this.GetValue<System.Boolean?>(EstGroupeProperty); }
            set { this.SetValue(EstGroupeProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Boolean? EstSurActivite
        {
            get { return this.GetValue<System.Boolean?>(EstSurActiviteProperty); }
            set { this.SetValue(EstSurActiviteProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid? ActiviteParenteId
        {
            get { return this.GetValue<System.Guid?>(ActiviteParenteIdProperty); }
            set { this.SetValue(ActiviteParenteIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView> ListeNoeudEnfant
        {
            get { return this.GetValue <Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.NoeudActiviteView>>(ListeNoeudEnfantProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return this.GetValue<System.Guid>(IdProperty); }
            set { this.SetValue(IdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get { return this.GetValue<System.Guid>(DossierIdProperty); }
            set { this.SetValue(DossierIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid AxeAnalytiqueId
        {
            get { return this.GetValue<System.Guid>(AxeAnalytiqueIdProperty); }
            set { this.SetValue(AxeAnalytiqueIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceId
        {
            get { return this.GetValue<System.Guid>(ExerciceIdProperty); }
            set { this.SetValue(ExerciceIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView CodeActivite
        {
            get { return this.GetValue <Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView>(CodeActiviteProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Libelle
        {
            get { return this.GetValue<System.String>(LibelleProperty); }
            set { this.SetValue(LibelleProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Boolean? EstStructure
        {
            get { return this.GetValue<System.Boolean?>(EstStructureProperty); }
            set { this.SetValue(EstStructureProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Boolean? EstAffectable
        {
            get { return this.GetValue<System.Boolean?>(EstAffectableProperty); }
            set { this.SetValue(EstAffectableProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Boolean? EstCreationSousActivitePossible
        {
            get { return this.GetValue<System.Boolean?>(EstCreationSousActivitePossibleProperty); }
            set { this.SetValue(EstCreationSousActivitePossibleProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.ActiviteQuantiteView> ListeActiviteQuantite
        {
            get { return this.GetValue <Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.ActiviteQuantiteView>>(ListeActiviteQuantiteProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.LigneGroupeActiviteView> ListeLigneGroupeActivite
        {
            get { return this.GetValue <Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites.LigneGroupeActiviteView>>(ListeLigneGroupeActiviteProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Boolean? EstRepriseResultatGroupeSousActivite
        {
            get { return this.GetValue<System.Boolean?>(EstRepriseResultatGroupeSousActiviteProperty); }
            set { this.SetValue(EstRepriseResultatGroupeSousActiviteProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String ActiRefCode
        {
            get { return this.GetValue<System.String>(ActiRefCodeProperty); }
            set { this.SetValue(ActiRefCodeProperty, value); }
        }
    }

}
