namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
    using System;
    using System.CodeDom.Compiler;

    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Vue pour l'entité GEHistorique
    /// </summary>
    public class GEHistoriqueView : Lanlavik.Windows.Data.EntityViewBase<GEHistorique>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<GEHistorique, GEHistoriqueView> GEHistoriqueViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GEHistorique, GEHistoriqueView, Guid> IdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GEHistorique, GEHistoriqueView, string> AuteurProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GEHistorique, GEHistoriqueView, DateTime?> DateModificationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GEHistorique, GEHistoriqueView, string> DescriptionProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GEHistorique, GEHistoriqueView, string> NoBugProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GEHistorique, GEHistoriqueView, string> VersionProperty;

        static GEHistoriqueView()
        {
            GEHistoriqueViewInstance = new EntityInstanceProperty<GEHistorique, GEHistoriqueView>();
            IdProperty = new EntityValueProperty<GEHistorique, GEHistoriqueView, Guid>("Id");
            AuteurProperty = new EntityValueProperty<GEHistorique, GEHistoriqueView, string>("Auteur");
            DateModificationProperty = new EntityValueProperty<GEHistorique, GEHistoriqueView, DateTime?>("DateModification");
            DescriptionProperty = new EntityValueProperty<GEHistorique, GEHistoriqueView, string>("Description");
            NoBugProperty = new EntityValueProperty<GEHistorique, GEHistoriqueView, string>("NoBug");
            VersionProperty = new EntityValueProperty<GEHistorique, GEHistoriqueView, string>("Version");
        }

        public GEHistoriqueView()
        {
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue<Guid>((IInputPropertyDescriptor<Guid>)IdProperty); }
            set { SetValue<Guid>((IInputPropertyDescriptor<Guid>)IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Auteur
        {
            get { return GetValue<string>((IInputPropertyDescriptor<string>)AuteurProperty); }
            set { SetValue<string>((IInputPropertyDescriptor<string>)AuteurProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateModification
        {
            get { return GetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)DateModificationProperty); }
            set { SetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)DateModificationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Description
        {
            get { return GetValue<string>((IInputPropertyDescriptor<string>)DescriptionProperty); }
            set { SetValue<string>((IInputPropertyDescriptor<string>)DescriptionProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NoBug
        {
            get { return GetValue<string>((IInputPropertyDescriptor<string>)NoBugProperty); }
            set { SetValue<string>((IInputPropertyDescriptor<string>)NoBugProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Version
        {
            get { return GetValue<string>((IInputPropertyDescriptor<string>)VersionProperty); }
            set { SetValue<string>((IInputPropertyDescriptor<string>)VersionProperty, value); }
        }
    }

    /// <summary>
    /// Vue pour l'entité GeVersionBase
    /// </summary>
    public class GeVersionBaseView<T> : Lanlavik.Windows.Data.EntityViewBase<T>
        where T : GeVersionBase
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<T, GeVersionBaseView<T>> GeVersionBaseViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, string> NumeroVersionProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, string> LibelleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, DateTime?> DateCreationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, DateTime?> DateModificationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, StatutVersion> StatutProperty;

        static GeVersionBaseView()
        {
            GeVersionBaseViewInstance = new EntityInstanceProperty<T, GeVersionBaseView<T>>();
            NumeroVersionProperty = new EntityValueProperty<T, GeVersionBaseView<T>, string>("NumeroVersion");
            LibelleProperty = new EntityValueProperty<T, GeVersionBaseView<T>, string>("Libelle");
            DateCreationProperty = new EntityValueProperty<T, GeVersionBaseView<T>, DateTime?>("DateCreation");
            DateModificationProperty = new EntityValueProperty<T, GeVersionBaseView<T>, DateTime?>("DateModification");
            StatutProperty = new EntityValueProperty<T, GeVersionBaseView<T>, StatutVersion>("Statut");
        }

        public GeVersionBaseView()
        {
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroVersion
        {
            get { return GetValue<string>((IInputPropertyDescriptor<string>)NumeroVersionProperty); }
            set { SetValue<string>((IInputPropertyDescriptor<string>)NumeroVersionProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue<string>((IInputPropertyDescriptor<string>)LibelleProperty); }
            set { SetValue<string>((IInputPropertyDescriptor<string>)LibelleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateCreation
        {
            get { return GetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)DateCreationProperty); }
            set { SetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)DateCreationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateModification
        {
            get { return GetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)DateModificationProperty); }
            set { SetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)DateModificationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public StatutVersion Statut
        {
            get { return GetValue<StatutVersion>((IInputPropertyDescriptor<StatutVersion>)StatutProperty); }
            set { SetValue<StatutVersion>((IInputPropertyDescriptor<StatutVersion>)StatutProperty, value); }
        }
    }

    /// <summary>
    /// Vue pour l'entité ListeEtatFormeDiffusion
    /// </summary>
    public class ListeEtatFormeDiffusionView : Lanlavik.Windows.Data.EntityViewBase<ListeEtatFormeDiffusion>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ListeEtatFormeDiffusion, ListeEtatFormeDiffusionView> ListeEtatFormeDiffusionViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ListeEtatFormeDiffusion, ListeEtatFormeDiffusionView, ParamEtat, ParamEtatView> ListeEtatProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ListeEtatFormeDiffusion, ListeEtatFormeDiffusionView, ParamForme, ParamFormeView> ListeFormeProperty;

        static ListeEtatFormeDiffusionView()
        {
            ListeEtatFormeDiffusionViewInstance = new EntityInstanceProperty<ListeEtatFormeDiffusion, ListeEtatFormeDiffusionView>();
            ListeEtatProperty = new EntityListProperty<ListeEtatFormeDiffusion, ListeEtatFormeDiffusionView, ParamEtat, ParamEtatView>("ListeEtat");
            ListeFormeProperty = new EntityListProperty<ListeEtatFormeDiffusion, ListeEtatFormeDiffusionView, ParamForme, ParamFormeView>("ListeForme");
        }

        public ListeEtatFormeDiffusionView()
        {
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<ParamEtatView> ListeEtat
        {
            get { return GetValue<Lanlavik.Windows.Data.ListView<ParamEtatView>>((IInputPropertyDescriptor<Lanlavik.Windows.Data.ListView<ParamEtatView>>)ListeEtatProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<ParamFormeView> ListeForme
        {
            get { return GetValue<Lanlavik.Windows.Data.ListView<ParamFormeView>>((IInputPropertyDescriptor<Lanlavik.Windows.Data.ListView<ParamFormeView>>)ListeFormeProperty); }
        }
    }

    /// <summary>
    /// Vue pour l'entité ParamCaracteristiqueEtat
    /// </summary>
    public class ParamCaracteristiqueEtatView : Lanlavik.Windows.Data.EntityViewBase<ParamCaracteristiqueEtat>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView> ParamCaracteristiqueEtatViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, bool?> EstModifiablePourDomaineProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, object> ProprieteCaracteristiqueProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, string> TitreRegroupementProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, string> TypeEnumProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, object> ValeurDomaineProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, object> ValeurStandardProperty;

        static ParamCaracteristiqueEtatView()
        {
            ParamCaracteristiqueEtatViewInstance = new EntityInstanceProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView>();
            EstModifiablePourDomaineProperty = new EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, bool?>("EstModifiablePourDomaine");
            ProprieteCaracteristiqueProperty = new EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, object>("ProprieteCaracteristique");
            TitreRegroupementProperty = new EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, string>("TitreRegroupement");
            TypeEnumProperty = new EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, string>("TypeEnum");
            ValeurDomaineProperty = new EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, object>("ValeurDomaine");
            ValeurStandardProperty = new EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, object>("ValeurStandard");
        }

        public ParamCaracteristiqueEtatView()
        {
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstModifiablePourDomaine
        {
            get { return GetValue<bool?>((IInputPropertyDescriptor<bool?>)EstModifiablePourDomaineProperty); }
            set { SetValue<bool?>((IInputPropertyDescriptor<bool?>)EstModifiablePourDomaineProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public object ProprieteCaracteristique
        {
            get { return GetValue<object>((IInputPropertyDescriptor<object>)ProprieteCaracteristiqueProperty); }
            set { SetValue<object>((IInputPropertyDescriptor<object>)ProprieteCaracteristiqueProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TitreRegroupement
        {
            get { return GetValue<string>((IInputPropertyDescriptor<string>)TitreRegroupementProperty); }
            set { SetValue<string>((IInputPropertyDescriptor<string>)TitreRegroupementProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TypeEnum
        {
            get { return GetValue<string>((IInputPropertyDescriptor<string>)TypeEnumProperty); }
            set { SetValue<string>((IInputPropertyDescriptor<string>)TypeEnumProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public object ValeurDomaine
        {
            get { return GetValue<object>((IInputPropertyDescriptor<object>)ValeurDomaineProperty); }
            set { SetValue<object>((IInputPropertyDescriptor<object>)ValeurDomaineProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public object ValeurStandard
        {
            get { return GetValue<object>((IInputPropertyDescriptor<object>)ValeurStandardProperty); }
            set { SetValue<object>((IInputPropertyDescriptor<object>)ValeurStandardProperty, value); }
        }
    }
}
