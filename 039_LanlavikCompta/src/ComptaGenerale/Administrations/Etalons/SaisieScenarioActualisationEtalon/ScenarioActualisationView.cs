using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon
{
    /// <summary>
    /// Classe ViewModel pour le StdElement ScenarioActualisation.
    /// </summary>
    public class ScenarioActualisationView : EntityViewBase<ScenarioActualisation>
    {
        /// <summary>
        /// Gets the information scenario right type.
        /// </summary>
        [DependOn("Code")]
        public RightType InformationScenarioRightType
        {
            get
            {
                return String.IsNullOrEmpty(this.Code) ? RightType.Update : RightType.Update;
            }
        }

        /// <summary>
        /// Gets the code of the dossier etalon
        /// </summary>
        [DependOn("DossierEtalonId")]
        public string CodeDossierEtalon
        {
            get
            {
                var resultat = ((IObjectProvider)Module).InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description).ChargerDossierEtalon(this.DossierEtalonId);
                if (CheckBusinessResult(resultat) && resultat.Value != null)
                {
                    return resultat.Value.Code;
                }

                return string.Empty;
            }
        }



        /// <summary>
        /// Instance associée à la vue.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ScenarioActualisation, ScenarioActualisationView> ScenarioActualisationViewInstance = new EntityInstanceProperty<ScenarioActualisation, ScenarioActualisationView>();

        /// <summary>
        /// EntityValuePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, int?> DomaineEtalonIdProperty = new EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, int?>("DomaineEtalonId");

        /// <summary>
        /// Gets or sets the DomaineEtalonId
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineEtalonId
        {
            get
            {
                return this.GetValue(DomaineEtalonIdProperty);
            }
            set
            {
                this.SetValue(DomaineEtalonIdProperty, value);
            }
        }

        /// <summary>
        /// EntityValuePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, Guid> DossierEtalonIdProperty = new EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, Guid>("DossierEtalonId");

        /// <summary>
        /// Gets or sets the DossierEtalonId
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierEtalonId
        {
            get
            {
                return this.GetValue(DossierEtalonIdProperty);
            }
            set
            {
                this.SetValue(DossierEtalonIdProperty, value);
            }
        }

        /// <summary>
        /// EntityValuePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, Guid> PerimetreIdProperty = new EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, Guid>("PerimetreId");

        /// <summary>
        /// Gets or sets the PerimetreId
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId
        {
            get
            {
                return this.GetValue(PerimetreIdProperty);
            }
            set
            {
                this.SetValue(PerimetreIdProperty, value);
            }
        }

        /// <summary>
        /// EntityValuePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, string> CodeProperty = new EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, string>("Code");

        /// <summary>
        /// Gets or sets the Code
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return this.GetValue(CodeProperty);
            }
            set
            {
                this.SetValue(CodeProperty, value);
            }
        }

        /// <summary>
        /// EntityValuePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, string> LibelleProperty = new EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, string>("Libelle");

        /// <summary>
        /// Gets or sets the Libelle
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return this.GetValue(LibelleProperty);
            }
            set
            {
                this.SetValue(LibelleProperty, value);
            }
        }

        /// <summary>
        /// EntityValuePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, DateTime?> DateModificationProperty = new EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, DateTime?>("DateModification");

        /// <summary>
        /// Gets or sets the DateModification
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateModification
        {
            get
            {
                return this.GetValue(DateModificationProperty);
            }
            set
            {
                this.SetValue(DateModificationProperty, value);
            }
        }

        /// <summary>
        /// EntityValuePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, bool?> PlanComptableMajSousCptProperty = new EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, bool?>("PlanComptableMajSousCpt");

        /// <summary>
        /// Gets or sets the PlanComptableMajSousCpt
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PlanComptableMajSousCpt
        {
            get
            {
                return this.GetValue(PlanComptableMajSousCptProperty);
            }
            set
            {
                this.SetValue(PlanComptableMajSousCptProperty, value);
            }
        }

        /// <summary>
        /// EntityValuePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, ModeExecutionScenario> ModeExecutionScenarioProperty = new EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, ModeExecutionScenario>("ModeExecutionScenario");

        /// <summary>
        /// Gets or sets the ModeExecutionScenario
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ModeExecutionScenario ModeExecutionScenario
        {
            get
            {
                return this.GetValue(ModeExecutionScenarioProperty);
            }
            set
            {
                this.SetValue(ModeExecutionScenarioProperty, value);
            }
        }

        /// <summary>
        /// EntityValuePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, ModeExerciceScenario> ModeExerciceScenarioProperty = new EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, ModeExerciceScenario>("ModeExerciceScenario");

        /// <summary>
        /// Gets or sets the ModeExerciceScenario
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ModeExerciceScenario ModeExerciceScenario
        {
            get
            {
                return this.GetValue(ModeExerciceScenarioProperty);
            }
            set
            {
                this.SetValue(ModeExerciceScenarioProperty, value);
            }
        }

        /// <summary>
        /// EntityValuePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, ModeDossierScenario> ModeDossierScenarioProperty = new EntityValueProperty<ScenarioActualisation, ScenarioActualisationView, ModeDossierScenario>("ModeDossierScenario");

        /// <summary>
        /// Gets or sets the ModeDossierScenario
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ModeDossierScenario ModeDossierScenario
        {
            get
            {
                return this.GetValue(ModeDossierScenarioProperty);
            }
            set
            {
                this.SetValue(ModeDossierScenarioProperty, value);
            }
        }

        /// <summary>
        /// EntityListPrimitivePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string> ListeParametreActualisationCodeProperty = new EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string>("ListeParametreActualisationCode");

        /// <summary>
        /// Gets or sets the ListeParametreActualisationCode
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeParametreActualisationCode
        {
            get
            {
                return this.GetValue(ListeParametreActualisationCodeProperty);
            }
            set
            {
                this.SetValue(ListeParametreActualisationCodeProperty, value);
            }
        }

        /// <summary>
        /// EntityListPrimitivePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string> ListeScenarioActualisationTvaCodeProperty = new EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string>("ListeScenarioActualisationTvaCode");

        /// <summary>
        /// Gets or sets the ListeScenarioActualisationTvaCode
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeScenarioActualisationTvaCode
        {
            get
            {
                return this.GetValue(ListeScenarioActualisationTvaCodeProperty);
            }
            set
            {
                this.SetValue(ListeScenarioActualisationTvaCodeProperty, value);
            }
        }

        /// <summary>
        /// EntityListPrimitivePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string> ListeScenarioActualisationQuantiteCodeProperty = new EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string>("ListeScenarioActualisationQuantiteCode");

        /// <summary>
        /// Gets or sets the ListeScenarioActualisationQuantiteCode
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeScenarioActualisationQuantiteCode
        {
            get
            {
                return this.GetValue(ListeScenarioActualisationQuantiteCodeProperty);
            }
            set
            {
                this.SetValue(ListeScenarioActualisationQuantiteCodeProperty, value);
            }
        }

        /// <summary>
        /// EntityListPrimitivePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string> ListeScenarioActualisationJournalCodeProperty = new EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string>("ListeScenarioActualisationJournalCode");

        /// <summary>
        /// Gets or sets the ListeScenarioActualisationJournalCode
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeScenarioActualisationJournalCode
        {
            get
            {
                return this.GetValue(ListeScenarioActualisationJournalCodeProperty);
            }
            set
            {
                this.SetValue(ListeScenarioActualisationJournalCodeProperty, value);
            }
        }

        /// <summary>
        /// EntityListPrimitivePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string> ListeScenarioActualisationRubriqueCodeProperty = new EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string>("ListeScenarioActualisationRubriqueCode");

        /// <summary>
        /// Gets or sets the ListeScenarioActualisationRubriqueCode
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeScenarioActualisationRubriqueCode
        {
            get
            {
                return this.GetValue(ListeScenarioActualisationRubriqueCodeProperty);
            }
            set
            {
                this.SetValue(ListeScenarioActualisationRubriqueCodeProperty, value);
            }
        }

        /// <summary>
        /// EntityListPrimitivePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string> ListeScenarioActualisationCategorieCodeProperty = new EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string>("ListeScenarioActualisationCategorieCode");

        /// <summary>
        /// Gets or sets the ListeScenarioActualisationCategorieCode
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeScenarioActualisationCategorieCode
        {
            get
            {
                return this.GetValue(ListeScenarioActualisationCategorieCodeProperty);
            }
            set
            {
                this.SetValue(ListeScenarioActualisationCategorieCodeProperty, value);
            }
        }

        /// <summary>
        /// EntityListPropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ScenarioActualisation, ScenarioActualisationView, ScenarioActualisationFavori, ScenarioActualisationFavoriView> ListeScenarioActualisationFavoriProperty = new EntityListProperty<ScenarioActualisation, ScenarioActualisationView, ScenarioActualisationFavori, ScenarioActualisationFavoriView>("ListeScenarioActualisationFavori");

        /// <summary>
        /// Gets ListeScenarioActualisationFavori
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ScenarioActualisationFavoriView> ListeScenarioActualisationFavori
        {
            get
            {
                return this.GetValue(ListeScenarioActualisationFavoriProperty);
            }
        }

        /// <summary>
        /// EntityListPropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ScenarioActualisation, ScenarioActualisationView, ScenarioActualisationAxe, ScenarioActualisationAxeView> ListeScenarioActualisationAxeProperty = new EntityListProperty<ScenarioActualisation, ScenarioActualisationView, ScenarioActualisationAxe, ScenarioActualisationAxeView>("ListeScenarioActualisationAxe");

        /// <summary>
        /// Gets ListeScenarioActualisationAxe
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ScenarioActualisationAxeView> ListeScenarioActualisationAxe
        {
            get
            {
                return this.GetValue(ListeScenarioActualisationAxeProperty);
            }
        }

        /// <summary>
        /// EntityListPropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ScenarioActualisation, ScenarioActualisationView, ScenarioActualisationCompte, ScenarioActualisationCompteView> ListePlanComptableScenarioActualisationCompteProperty = new EntityListProperty<ScenarioActualisation, ScenarioActualisationView, ScenarioActualisationCompte, ScenarioActualisationCompteView>("ListePlanComptableScenarioActualisationCompte");

        /// <summary>
        /// Gets ListePlanComptableScenarioActualisationCompte
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ScenarioActualisationCompteView> ListePlanComptableScenarioActualisationCompte
        {
            get
            {
                return this.GetValue(ListePlanComptableScenarioActualisationCompteProperty);
            }
        }

        /// <summary>
        /// EntityListPrimitivePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string> ListeScenarioActualisationCaisseCategorieDepenseCodeProperty = new EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string>("ListeScenarioActualisationCaisseCategorieDepenseCode");

        /// <summary>
        /// Gets or sets the ListeScenarioActualisationCaisseCategorieDepenseCode
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeScenarioActualisationCaisseCategorieDepenseCode
        {
            get
            {
                return this.GetValue(ListeScenarioActualisationCaisseCategorieDepenseCodeProperty);
            }
            set
            {
                this.SetValue(ListeScenarioActualisationCaisseCategorieDepenseCodeProperty, value);
            }
        }

        /// <summary>
        /// EntityListPrimitivePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string> ListeScenarioActualisationCaisseCategorieApportCodeProperty = new EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string>("ListeScenarioActualisationCaisseCategorieApportCode");

        /// <summary>
        /// Gets or sets the ListeScenarioActualisationCaisseCategorieApportCode
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeScenarioActualisationCaisseCategorieApportCode
        {
            get
            {
                return this.GetValue(ListeScenarioActualisationCaisseCategorieApportCodeProperty);
            }
            set
            {
                this.SetValue(ListeScenarioActualisationCaisseCategorieApportCodeProperty, value);
            }
        }

        /// <summary>
        /// EntityListPrimitivePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string> ListeScenarioActualisationCaisseCategorieSortieCodeProperty = new EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string>("ListeScenarioActualisationCaisseCategorieSortieCode");

        /// <summary>
        /// Gets or sets the ListeScenarioActualisationCaisseCategorieSortieCode
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeScenarioActualisationCaisseCategorieSortieCode
        {
            get
            {
                return this.GetValue(ListeScenarioActualisationCaisseCategorieSortieCodeProperty);
            }
            set
            {
                this.SetValue(ListeScenarioActualisationCaisseCategorieSortieCodeProperty, value);
            }
        }

        /// <summary>
        /// EntityListPrimitivePropertyExports
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string> ListeScenarioActualisationCaisseModeReglementCodeProperty = new EntityListPrimitiveProperty<ScenarioActualisation, ScenarioActualisationView, string>("ListeScenarioActualisationCaisseModeReglementCode");

        /// <summary>
        /// Gets or sets the ListeScenarioActualisationCaisseModeReglementCode
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeScenarioActualisationCaisseModeReglementCode
        {
            get
            {
                return this.GetValue(ListeScenarioActualisationCaisseModeReglementCodeProperty);
            }
            set
            {
                this.SetValue(ListeScenarioActualisationCaisseModeReglementCodeProperty, value);
            }
        }
    }
}
