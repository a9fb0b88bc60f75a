using System.CodeDom.Compiler;
using System.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Linq;
using System.Windows.Data;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtil
{
    public partial class ScenarioActuPrefUtilUIView : EntityViewBase<ScenarioActuPrefUtilUI>
    {
        static ScenarioActuPrefUtilUIView()
        {
            ScenarioActuPrefUtilUIViewInstance.SetDefaultValues += ScenarioActuPrefUtilUIViewInstance_SetDefaultValues;
            ScenarioActuPrefUtilUIViewInstance.Initialized += ScenarioActuPrefUtilUIViewInstance_Initialized;
            ScenarioActuPrefUtilUIViewInstance.Validating += ScenarioActuPrefUtilUIViewInstance_Validating;
        }

        public ScenarioActuPrefUtilUIView()
        {
        }

        private static void ScenarioActuPrefUtilUIViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView> e)
        {
            e.EntityView.CheckBusinessResult(ScenarioActuPrefUtilUIRules.ControlerParametreSelectionne(e.EntityView));
        }

        private static void ScenarioActuPrefUtilUIViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView> e)
        {
            if (e.Trigger == Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.Load)
                return;

            e.EntityView.ListeParametreSaisieEcriture.SortDescriptions.Clear();
            e.EntityView.ListeParametreSaisieEcriture.SortDescriptions.Add(new SortDescription("ParametreActualisationCategorie.Ordre", ListSortDirection.Ascending));
            e.EntityView.ListeParametreSaisieEcriture.SortDescriptions.Add(new SortDescription(ParametreActualisationView.OrdreProperty.Name, ListSortDirection.Ascending));

            e.EntityView.ListeParametreReleveBancaire.SortDescriptions.Clear();
            e.EntityView.ListeParametreReleveBancaire.SortDescriptions.Add(new SortDescription("ParametreActualisationCategorie.Ordre", ListSortDirection.Ascending));
            e.EntityView.ListeParametreReleveBancaire.SortDescriptions.Add(new SortDescription(ParametreActualisationView.OrdreProperty.Name, ListSortDirection.Ascending));

            e.EntityView.ListeParametreVue.SortDescriptions.Clear();
            e.EntityView.ListeParametreVue.SortDescriptions.Add(new SortDescription("ParametreActualisationCategorie.Ordre", ListSortDirection.Ascending));
            e.EntityView.ListeParametreVue.SortDescriptions.Add(new SortDescription(ParametreActualisationView.OrdreProperty.Name, ListSortDirection.Ascending));

            e.EntityView.ListeParametreSaisieEcriture.GroupDescriptions.Clear();
            e.EntityView.ListeParametreSaisieEcriture.GroupDescriptions.Add(new PropertyGroupDescription("ParametreActualisationCategorie.Libelle"));

            e.EntityView.ListeParametreReleveBancaire.GroupDescriptions.Clear();
            e.EntityView.ListeParametreReleveBancaire.GroupDescriptions.Add(new PropertyGroupDescription("ParametreActualisationCategorie.Libelle"));

            e.EntityView.ListeParametreVue.GroupDescriptions.Clear();
            e.EntityView.ListeParametreVue.GroupDescriptions.Add(new PropertyGroupDescription("ParametreActualisationCategorie.Libelle"));

            e.EntityView.ListeParametreSaisieEcriture.MoveCurrentToFirst();
            e.EntityView.ListeParametreReleveBancaire.MoveCurrentToFirst();
            e.EntityView.ListeParametreVue.MoveCurrentToFirst();

        }

        private static void ScenarioActuPrefUtilUIViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView> e)
        {
            e.NewEntity.CheminFichierComplet = string.Empty;
            e.NewEntity.Libelle = string.Empty;
            e.NewEntity.DomaineId = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;

            BusinessResult<IEnumerable<ParametreActualisation>> businessResult = e.EntityView.Module.InstanceFor<ParametreActualisationDataProvider>(ParametreActualisationDataProvider.Description).ChargerListeParametreActualisationUtilisateur();
            e.EntityView.CheckBusinessResult(businessResult);

            if (businessResult.IsSuccess)
            {
                e.NewEntity.ListeParametreSaisieEcriture = businessResult.Value.Where(x => x.ParametreActualisationConcept == ParametreActualisationConcept.ActualisationSaissieEcritureComptable).ToList();
                e.NewEntity.ListeParametreReleveBancaire = businessResult.Value.Where(x => x.ParametreActualisationConcept == ParametreActualisationConcept.ReleveBancaire).ToList();
                e.NewEntity.ListeParametreVue = businessResult.Value.Where(x => x.ParametreActualisationConcept == ParametreActualisationConcept.Vue).ToList();
            }
        }
    }
}

#region Description of IEntityViewPropertyDescriptor fields.

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtil
{
    public partial class ScenarioActuPrefUtilUIView
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView> ScenarioActuPrefUtilUIViewInstance = new EntityInstanceProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView, int?> DomaineIdProperty = new EntityValueProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView, int?>("DomaineId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView, string> LibelleProperty = new EntityValueProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView, string>("Libelle");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView, MasqueSaisieEcriture> ListeMasqueSaisieEcritureProperty = new EntityListPrimitiveProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView, MasqueSaisieEcriture>("ListeMasqueSaisieEcriture");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView, string> CheminFichierCompletProperty = new EntityValueProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView, string>("CheminFichierComplet");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView, string> NomDernierFichierOuvertProperty = new EntityValueProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView, string>("NomDernierFichierOuvert");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView, string> NomDernierFichierEnregistreProperty = new EntityValueProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView, string>("NomDernierFichierEnregistre");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView, ParametreActualisation, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView> ListeParametreSaisieEcritureProperty = new EntityListProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView, ParametreActualisation, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView>("ListeParametreSaisieEcriture");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView, ParametreActualisation, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView> ListeParametreReleveBancaireProperty = new EntityListProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView, ParametreActualisation, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView>("ListeParametreReleveBancaire");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView, ParametreActualisation, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView> ListeParametreVueProperty = new EntityListProperty<ScenarioActuPrefUtilUI, ScenarioActuPrefUtilUIView, ParametreActualisation, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView>("ListeParametreVue");
    }
}

#endregion

#region Description of ListView's IEntityViewPropertyDescriptor fields

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtil
{
    public partial class ScenarioActuPrefUtilUIView
    {
    }
}

#endregion

#region Description of EntityView's properties.

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtil
{
    public partial class ScenarioActuPrefUtilUIView
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineId
        {
            get
            {
                return GetValue(DomaineIdProperty);
            }
            set
            {
                SetValue(DomaineIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return GetValue(LibelleProperty);
            }
            set
            {
                SetValue(LibelleProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<MasqueSaisieEcriture> ListeMasqueSaisieEcriture
        {
            get
            {
                return GetValue(ListeMasqueSaisieEcritureProperty);
            }
            set
            {
                SetValue(ListeMasqueSaisieEcritureProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CheminFichierComplet
        {
            get
            {
                return GetValue(CheminFichierCompletProperty);
            }
            set
            {
                SetValue(CheminFichierCompletProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomDernierFichierOuvert
        {
            get
            {
                return GetValue(NomDernierFichierOuvertProperty);
            }
            set
            {
                SetValue(NomDernierFichierOuvertProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomDernierFichierEnregistre
        {
            get
            {
                return GetValue(NomDernierFichierEnregistreProperty);
            }
            set
            {
                SetValue(NomDernierFichierEnregistreProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView> ListeParametreSaisieEcriture
        {
            get
            {
                return GetValue(ListeParametreSaisieEcritureProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView> ListeParametreReleveBancaire
        {
            get
            {
                return GetValue(ListeParametreReleveBancaireProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView> ListeParametreVue
        {
            get
            {
                return GetValue(ListeParametreVueProperty);
            }
        }
    }
}

#endregion
