namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
    /// <summary>
    /// Vue représentant l'entité [Etat]
    /// </summary>
    public class EtatView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat, EtatView> EtatViewInstance =
            new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat, EtatView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat, EtatView, string> CodeProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat, EtatView, string>("Code");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat, EtatView, string> LibelleProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat, EtatView, string>("Libelle");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat, EtatView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat> TypeEtatProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat, EtatView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat>("TypeEtat");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat, EtatView, System.Guid> PerimetreIdProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat, EtatView, System.Guid>("PerimetreId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat, EtatView, System.DateTime?> DateModificationProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat, EtatView, System.DateTime?>("DateModification");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat, EtatView, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.VersionEtat, VersionEtatView> VersionProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat, EtatView, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.VersionEtat, VersionEtatView>("Version");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat, EtatView, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamNoteEtat, ParamNoteEtatView> NoteProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat, EtatView, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamNoteEtat, ParamNoteEtatView>("Note");
        
        [Lanlavik.Data.DependOn("TypeEtat")]
        public string TypeEtatLibelle
        {
            get { return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Editions.MoteurImpression.TypeEtat." + TypeEtat.ToString(), System.Globalization.CultureInfo.CurrentUICulture); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get { return base.GetValue<string>(CodeProperty); }
            set { base.SetValue<string>(CodeProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return base.GetValue<string>(LibelleProperty); }
            set { base.SetValue<string>(LibelleProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat TypeEtat
        {
            get { return base.GetValue<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat>(TypeEtatProperty); }
            set { base.SetValue<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat>(TypeEtatProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get { return base.GetValue<System.Guid>(PerimetreIdProperty); }
            set { base.SetValue<System.Guid>(PerimetreIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? DateModification
        {
            get { return base.GetValue<System.DateTime?>(DateModificationProperty); }
            set { base.SetValue<System.DateTime?>(DateModificationProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public VersionEtatView Version
        {
            get { return base.GetValue<VersionEtatView>(VersionProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParamNoteEtatView Note
        {
            get { return base.GetValue<ParamNoteEtatView>(NoteProperty); }
        }
    }
}
