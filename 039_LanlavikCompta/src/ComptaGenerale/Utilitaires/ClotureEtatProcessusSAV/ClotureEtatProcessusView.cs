using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ClotureEtatProcessusSAV
{
    public class ClotureEtatProcessusView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus>
	{
        private string _codeDossier = null;

        private string _codeExercice = null;

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView> ClotureEtatProcessusViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView>();

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, System.Guid>("DossierId");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, System.Guid> ExerciceIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, System.Guid>("ExerciceId");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, System.Guid> UtilisateurIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, System.Guid>("UtilisateurId");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, string> CodeUtilisateurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, string>("CodeUtilisateur");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, string> NomMachineProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, string>("NomMachine");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, System.Nullable<System.DateTime>> DateCreationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, System.Nullable<System.DateTime>>("DateCreation");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, System.Nullable<System.DateTime>> DateModificationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, System.Nullable<System.DateTime>>("DateModification");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, Lanlavik.Data.Process.WorkStateProcessus> EtatProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, Lanlavik.Data.Process.WorkStateProcessus>("Etat");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, System.Nullable<bool>> EstTraitementEnCoursProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, System.Nullable<bool>>("EstTraitementEnCours");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture> EtapesAFaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture>("EtapesAFaire");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture> EtapeEnCoursProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture>("EtapeEnCours");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture> EtapesTermineesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture>("EtapesTerminees");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture> EtapesEnWarningProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture>("EtapesEnWarning");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, string> ErreurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, string>("Erreur");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, string> DetailsProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, string>("Details");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, System.Nullable<bool>> EstFinaliseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus, ClotureEtatProcessusView, System.Nullable<bool>>("EstFinalise");

        #region méthodes publiques

        [Lanlavik.Data.DependOnAttribute("EtapesTerminees")]
        public string LibelleEtapesTerminees
		{
            get
			{
                return EtapesTerminees.ToString();
            }
		}

		[Lanlavik.Data.DependOnAttribute("EtapesEnWarning")]
		public string LibelleEtapesEnWarning
		{
			get
			{
				return EtapesEnWarning.ToString();
			}
		}

		[Lanlavik.Data.DependOnAttribute("DossierId")]
		public string CodeDossier
        {
            get
            {
                if (String.IsNullOrEmpty(_codeDossier) && (!Lanlavik.GuidHelper.IsNullOrEmpty(this.DossierId)))
                {
                    var resChargerParId = Lanlavik.ServiceModel.ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(this.DossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier.Minimal);
                    if (CheckBusinessResult(resChargerParId))
                    {
                        if (resChargerParId.Value != null)
                            _codeDossier = resChargerParId.Value.Code;
                    }
                }

                return _codeDossier;
            }
        }

        [Lanlavik.Data.DependOnAttribute("ExerciceId")]
        public string CodeExercice
        {
            get
            {
                if (String.IsNullOrEmpty(_codeExercice) && (!Lanlavik.GuidHelper.IsNullOrEmpty(this.ExerciceId)))
                {
                    var resDonnerParId = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.IExerciceService>.Instance.DonnerExerciceParId(this.DossierId, this.ExerciceId);
                    if (CheckBusinessResult(resDonnerParId))
                    {
                        if (resDonnerParId.Value != null)
                            _codeExercice = resDonnerParId.Value.Code.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                }

                return _codeExercice;
            }
        }

        #endregion

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DossierId
		{
			get
			{
				return base.GetValue<System.Guid>(DossierIdProperty);
			}
			set
			{
				base.SetValue<System.Guid>(DossierIdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid ExerciceId
		{
			get
			{
				return base.GetValue<System.Guid>(ExerciceIdProperty);
			}
			set
			{
				base.SetValue<System.Guid>(ExerciceIdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid UtilisateurId
		{
			get
			{
				return base.GetValue<System.Guid>(UtilisateurIdProperty);
			}
			set
			{
				base.SetValue<System.Guid>(UtilisateurIdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeUtilisateur
		{
			get
			{
				return base.GetValue<string>(CodeUtilisateurProperty);
			}
			set
			{
				base.SetValue<string>(CodeUtilisateurProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomMachine
		{
			get
			{
				return base.GetValue<string>(NomMachineProperty);
			}
			set
			{
				base.SetValue<string>(NomMachineProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateCreation
		{
			get
			{
				return base.GetValue<System.Nullable<System.DateTime>>(DateCreationProperty);
			}
			set
			{
				base.SetValue<System.Nullable<System.DateTime>>(DateCreationProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateModification
		{
			get
			{
				return base.GetValue<System.Nullable<System.DateTime>>(DateModificationProperty);
			}
			set
			{
				base.SetValue<System.Nullable<System.DateTime>>(DateModificationProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Data.Process.WorkStateProcessus Etat
		{
			get
			{
				return base.GetValue<Lanlavik.Data.Process.WorkStateProcessus>(EtatProperty);
			}
			set
			{
				base.SetValue<Lanlavik.Data.Process.WorkStateProcessus>(EtatProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstTraitementEnCours
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(EstTraitementEnCoursProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(EstTraitementEnCoursProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture EtapesAFaire
		{
			get
			{
				return base.GetValue<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture>(EtapesAFaireProperty);
			}
			set
			{
				base.SetValue<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture>(EtapesAFaireProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture EtapeEnCours
		{
			get
			{
				return base.GetValue<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture>(EtapeEnCoursProperty);
			}
			set
			{
				base.SetValue<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture>(EtapeEnCoursProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture EtapesTerminees
		{
			get
			{
				return base.GetValue<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture>(EtapesTermineesProperty);
			}
			set
			{
				base.SetValue<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture>(EtapesTermineesProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture EtapesEnWarning
		{
			get
			{
				return base.GetValue<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture>(EtapesEnWarningProperty);
			}
			set
			{
				base.SetValue<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture>(EtapesEnWarningProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Erreur
		{
			get
			{
				return base.GetValue<string>(ErreurProperty);
			}
			set
			{
				base.SetValue<string>(ErreurProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Details
		{
			get
			{
				return base.GetValue<string>(DetailsProperty);
			}
			set
			{
				base.SetValue<string>(DetailsProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstFinalise
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(EstFinaliseProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(EstFinaliseProperty, value);
			}
		}
	}
}
