using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.Views
{
    /// <summary>
    /// Vue des filtres des tiers et partenaires.
    /// </summary>
    public class FiltreTiersPartenaireView : EntityViewBase<FiltreTiersPartenaire>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView> FiltreTiersPartenaireViewInstance = new EntityInstanceProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, string> CodeProperty = new EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, string>("Code");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, string> NomProperty = new EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, string>("Nom");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, string> TelephoneProperty = new EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, string>("Telephone");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, string> CodePostalProperty = new EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, string>("CodePostal");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, string> CommuneProperty = new EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, string>("Commune");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, Nullable<Boolean>> EstClientProperty = new EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, Nullable<Boolean>>("EstClient");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, Nullable<Boolean>> EstFournisseurProperty = new EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, Nullable<Boolean>>("EstFournisseur");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, Nullable<Boolean>> EstSalarieProperty = new EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, Nullable<Boolean>>("EstSalarie");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, Nullable<Boolean>> EstCooperateurProperty = new EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, Nullable<Boolean>>("EstCooperateur");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, Nullable<Boolean>> UniquementTiersDuPerimetreDossierProperty = new EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, Nullable<Boolean>>("UniquementTiersDuPerimetreDossier");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, Guid> EntrepriseIdProperty = new EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, Guid>("EntrepriseId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, Nullable<Boolean>> EstVersionIndividuelleProperty = new EntityValueProperty<FiltreTiersPartenaire, FiltreTiersPartenaireView, Nullable<Boolean>>("EstVersionIndividuelle");

        static FiltreTiersPartenaireView()
        {
            TelephoneProperty.MaxLength = 20;
            TelephoneProperty.FilterChar = "0123456789+()";
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get { return GetValue<string>(CodeProperty); }
            set { SetValue<string>(CodeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Nom
        {
            get { return GetValue<string>(NomProperty); }
            set { SetValue<string>(NomProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Telephone
        {
            get { return GetValue<string>(TelephoneProperty); }
            set { SetValue<string>(TelephoneProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodePostal
        {
            get { return GetValue<string>(CodePostalProperty); }
            set { SetValue<string>(CodePostalProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commune
        {
            get { return GetValue<string>(CommuneProperty); }
            set { SetValue<string>(CommuneProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Boolean> EstClient
        {
            get { return GetValue<Nullable<Boolean>>(EstClientProperty); }
            set { SetValue<Nullable<Boolean>>(EstClientProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Boolean> EstFournisseur
        {
            get { return GetValue<Nullable<Boolean>>(EstFournisseurProperty); }
            set { SetValue<Nullable<Boolean>>(EstFournisseurProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Boolean> EstSalarie
        {
            get { return GetValue<Nullable<Boolean>>(EstSalarieProperty); }
            set { SetValue<Nullable<Boolean>>(EstSalarieProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Boolean> EstCooperateur
        {
            get { return GetValue<Nullable<Boolean>>(EstCooperateurProperty); }
            set { SetValue<Nullable<Boolean>>(EstCooperateurProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Boolean> UniquementTiersDuPerimetreDossier
        {
            get { return GetValue<Nullable<Boolean>>(UniquementTiersDuPerimetreDossierProperty); }
            set { SetValue<Nullable<Boolean>>(UniquementTiersDuPerimetreDossierProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid EntrepriseId
        {
            get { return GetValue<Guid>(EntrepriseIdProperty); }
            set { SetValue<Guid>(EntrepriseIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Boolean> EstVersionIndividuelle
        {
            get { return GetValue<Nullable<Boolean>>(EstVersionIndividuelleProperty); }
            set { SetValue<Nullable<Boolean>>(EstVersionIndividuelleProperty, value); }
        }
    }
}
