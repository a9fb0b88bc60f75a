using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows;
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
	public class ProgTrvPerioBrancheCommentaireView : EntityViewBase<ProgTrvPerioBrancheCommentaire>
	{
		#region Properties

		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire>.ViewValueProperty<ProgTrvPerioBrancheCommentaireView, string> InfobulleCommentaireProperty;
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheCommentaire>.ViewValueProperty<ProgTrvPerioBrancheCommentaireView, string> TypePointEnSuspensStringProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView> ProgTrvPerioBrancheCommentaireViewInstance;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, int?> DomaineIdProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, Guid?> DossierIdProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, Guid> PeriodeIdProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, Guid> BrancheIdProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, Guid> IdProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, short?> NoOrdreProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, DateTime?> DtCreationProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, string> UtilisateurCreationCommentaireProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, DateTime?> DtModifProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, string> UtilisateurModifCommentaireProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, bool?> EstCommentaireClientProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, bool?> EstImportantProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, bool?> EstModifiableProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, decimal?> MontantProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, bool?> EstNoteSyntheseProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, bool?> EstReportN1Property;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, bool?> EstExcluEditionDossierAnnuelProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, bool?> EstResoluProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, Guid> IdFonctionnelProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, bool?> EstSupervisionProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, string> CommentaireProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, Guid?> CommentaireOrigineIdProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, Guid?> CommentaireEnReponseAIdProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, TypePointEnSuspens?> TypePointEnSuspensProperty;
		
		static ProgTrvPerioBrancheCommentaireView()
		{
			InfobulleCommentaireProperty = new Lanlavik.Windows.Data.Internal.ViewBase<ProgTrvPerioBrancheCommentaire>.ViewValueProperty<ProgTrvPerioBrancheCommentaireView, string>("InfobulleCommentaire");
			TypePointEnSuspensStringProperty = new Lanlavik.Windows.Data.Internal.ViewBase<ProgTrvPerioBrancheCommentaire>.ViewValueProperty<ProgTrvPerioBrancheCommentaireView, string>("TypePointEnSuspensString", ViewPropertyOptions.None);

			ProgTrvPerioBrancheCommentaireViewInstance = new EntityInstanceProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView>();
			DomaineIdProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, int?>("DomaineId");
			DossierIdProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, Guid?>("DossierId");
			PeriodeIdProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, Guid>("PeriodeId");
			BrancheIdProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, Guid>("BrancheId");
			IdProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, Guid>("Id");
			NoOrdreProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, short?>("NoOrdre");
			DtCreationProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, DateTime?>("DtCreation");
			UtilisateurCreationCommentaireProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, string>("UtilisateurCreationCommentaire");
			DtModifProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, DateTime?>("DtModif");
			UtilisateurModifCommentaireProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, string>("UtilisateurModifCommentaire");
			EstCommentaireClientProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, bool?>("EstCommentaireClient");
			EstImportantProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, bool?>("EstImportant");
			EstModifiableProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, bool?>("EstModifiable");
			MontantProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, decimal?>("Montant");
			EstNoteSyntheseProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, bool?>("EstNoteSynthese");
			EstReportN1Property = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, bool?>("EstReportN1");
			EstExcluEditionDossierAnnuelProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, bool?>("EstExcluEditionDossierAnnuel");
			EstResoluProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, bool?>("EstResolu");
			IdFonctionnelProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, Guid>("IdFonctionnel");
			EstSupervisionProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, bool?>("EstSupervision");
			CommentaireProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, string>("Commentaire");
			CommentaireOrigineIdProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, Guid?>("CommentaireOrigineId");
			CommentaireEnReponseAIdProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, Guid?>("CommentaireEnReponseAId");
			TypePointEnSuspensProperty = new EntityValueProperty<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, TypePointEnSuspens?>("TypePointEnSuspens");
			TypePointEnSuspensProperty.IsNullable = true;
			ProgTrvPerioBrancheCommentaireViewInstance.Initialized += ProgTrvPerioBrancheCommentaireViewInstance_Initialized;
			TypePointEnSuspensStringProperty.Changed += TypePointEnSuspensStringProperty_Changed;
		}
		
		#endregion
		#region Constructors

		public ProgTrvPerioBrancheCommentaireView()
		{
		}

		private static void ProgTrvPerioBrancheCommentaireViewInstance_Initialized(object sender, Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView> e)
		{
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
			{
				return;
			}

			if (e.EntityView.TypePointEnSuspens.HasValue)
			{
				e.EntityView.TypePointEnSuspensString = e.EntityView.TypePointEnSuspens.ToString();
			}
			else
			{
				e.EntityView.TypePointEnSuspensString = null;
			}
		}

		private static void TypePointEnSuspensStringProperty_Changed(object sender, Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, string> e)
		{
			if (!string.IsNullOrEmpty(e.CurrentValue))
			{
				Enumerations.TypePointEnSuspens typePointSuspens;

				if (Enum.TryParse(e.CurrentValue, out typePointSuspens))
				{
					e.EntityView.TypePointEnSuspens = typePointSuspens;
				}
				else
				{
					e.EntityView.TypePointEnSuspens = null;
				}
			}
			else
			{
				e.EntityView.TypePointEnSuspens = null;
			}
		}

		#endregion
		#region Properties

		[DependOn("DtCreation")]
		public string DateCreationCourte
		{
			get
			{
				if (this.DtCreation != null && !this.DtCreation.Value.Equals(new DateTime(1901, 01, 01)) && !this.DtCreation.Value.Equals(new DateTime()))
				{
					return this.DtCreation.ToShortDateString();
				}

				return null;
			}
		}

		[DependOn("DtModif")]
		public string DateModificationCourte
		{
			get
			{
				return this.DtModif.ToShortDateString();
			}
		}
		
		[DependOn("TypePointEnSuspensString")]
		public bool? EstPointEnSuspensResolu
		{
			get
			{
				return this.TypePointEnSuspensString == null ? null : (Boolean?)this.EstResolu.Value;
			}

			set
			{
				if (!this.IsEditing)
				{
					this.BeginEdit();
				}

				this.EstResolu = value;
			}
		}

		[DependOn("Commentaire")]
		public string InfobulleCommentaire
		{
			get
			{
				if (StringHelper.IsNullOrEmpty(RTFHelper.RTFToText(this.Commentaire)))
				{
					return null;
				}

				return RTFHelper.RTFToTextWithLineTags(this.Commentaire);
			}
		}

		[DependOn("DtCreation")]
		[DependOn("DtModif")]
		public string InfobulleDate
		{
			get
			{
				if (this != null && (!this.Id.IsNullOrEmpty() || !StringHelper.IsNullOrEmpty(this.UtilisateurCreationCommentaire)))
				{
					return ConsultationDossierControlUIRules.FormaterInfobulleChampDateCommentaire(this).Value;
				}

				return null;
			}
		}
		
		public string TypePointEnSuspensString
		{
			get
			{
				return this.GetValue<string>(TypePointEnSuspensStringProperty);
			}

			set
			{
				this.SetValue(TypePointEnSuspensStringProperty, value);
			}
		}

		[DependOn("TypePointEnSuspens")]
		public string TypePointEnSuspensClipboard
		{
			get
			{
				if (this.TypePointEnSuspens.HasValue)
				{
					return EnumHelper.GetResourceString(this.TypePointEnSuspens);
				}

				return string.Empty;
			}
		}

		[DependOn("EstExcluEditionDossierAnnuel")]
		public string ClipboardExcluDA
		{
			get
			{
				if (this.EstExcluEditionDossierAnnuel.GetValueOrDefault())
				{
					return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ClipboardIndicateurExcluDA");
				}

				return string.Empty;
			}
		}

		[DependOn("EstImportant")]
		public string ClipboardPointImportant
		{
			get
			{
				if (this.EstImportant.GetValueOrDefault())
				{
					return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ClipboardIndicateurImportant");
				}

				return string.Empty;
			}
		}

		[DependOn("EstReportN1")]
		public string ClipboardReportable
		{
			get
			{
				if (this.EstReportN1.GetValueOrDefault())
				{
					return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ClipboardIndicateurReportable");
				}

				return string.Empty;
			}
		}

		[DependOn("EstNoteSynthese")]
		public string ClipboardNoteSynthese
		{
			get
			{
				if (this.EstNoteSynthese.GetValueOrDefault())
				{
					return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ClipboardIndicateurSynthese");
				}

				return string.Empty;
			}
		}

		[DependOn("EstResolu")]
		[DependOn("TypePointEnSuspens")]
		public string ClipboardResolu
		{
			get
			{
				if (this.EstResolu.GetValueOrDefault())
				{
					return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ClipboardIndicateurResolu");
				}
				else if (this.TypePointEnSuspens.HasValue)
				{
					return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.ClipboardIndicateurNonResolu");
				}

				return string.Empty;
			}
		}

		#endregion
		#region Entity properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? DomaineId
		{
			get
			{
				return this.GetValue<int?>(DomaineIdProperty);
			}

			set
			{
				this.SetValue(DomaineIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? DossierId
		{
			get
			{
				return this.GetValue<Guid?>(DossierIdProperty);
			}

			set
			{
				this.SetValue(DossierIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid PeriodeId
		{
			get
			{
				return this.GetValue<Guid>(PeriodeIdProperty);
			}

			set
			{
				this.SetValue(PeriodeIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid BrancheId
		{
			get
			{
				return this.GetValue<Guid>(BrancheIdProperty);
			}

			set
			{
				this.SetValue(BrancheIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get
			{
				return this.GetValue<Guid>(IdProperty);
			}

			set
			{
				this.SetValue(IdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public short? NoOrdre
		{
			get
			{
				return this.GetValue<short?>(NoOrdreProperty);
			}

			set
			{
				this.SetValue(NoOrdreProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DtCreation
		{
			get
			{
				return this.GetValue<DateTime?>(DtCreationProperty);
			}

			set
			{
				this.SetValue(DtCreationProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string UtilisateurCreationCommentaire
		{
			get
			{
				return this.GetValue<string>(UtilisateurCreationCommentaireProperty);
			}

			set
			{
				this.SetValue(UtilisateurCreationCommentaireProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DtModif
		{
			get
			{
				return this.GetValue<DateTime?>(DtModifProperty);
			}

			set
			{
				this.SetValue(DtModifProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string UtilisateurModifCommentaire
		{
			get
			{
				return this.GetValue<string>(UtilisateurModifCommentaireProperty);
			}

			set
			{
				this.SetValue(UtilisateurModifCommentaireProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstCommentaireClient
		{
			get
			{
				return this.GetValue<bool?>(EstCommentaireClientProperty);
			}

			set
			{
				this.SetValue(EstCommentaireClientProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstImportant
		{
			get
			{
				return this.GetValue<bool?>(EstImportantProperty);
			}

			set
			{
				this.SetValue(EstImportantProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstModifiable
		{
			get
			{
				return this.GetValue<bool?>(EstModifiableProperty);
			}

			set
			{
				this.SetValue(EstModifiableProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? Montant
		{
			get
			{
				return this.GetValue<decimal?>(MontantProperty);
			}

			set
			{
				this.SetValue(MontantProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstNoteSynthese
		{
			get
			{
				return this.GetValue<bool?>(EstNoteSyntheseProperty);
			}

			set
			{
				this.SetValue(EstNoteSyntheseProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstReportN1
		{
			get
			{
				return this.GetValue<bool?>(EstReportN1Property);
			}

			set
			{
				this.SetValue(EstReportN1Property, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstExcluEditionDossierAnnuel
		{
			get
			{
				return this.GetValue<bool?>(EstExcluEditionDossierAnnuelProperty);
			}

			set
			{
				this.SetValue(EstExcluEditionDossierAnnuelProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstResolu
		{
			get
			{
				return this.GetValue<bool?>(EstResoluProperty);
			}

			set
			{
				this.SetValue(EstResoluProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid IdFonctionnel
		{
			get
			{
				return this.GetValue<Guid>(IdFonctionnelProperty);
			}

			set
			{
				this.SetValue(IdFonctionnelProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstSupervision
		{
			get
			{
				return this.GetValue<bool?>(EstSupervisionProperty);
			}

			set
			{
				this.SetValue(EstSupervisionProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Commentaire
		{
			get
			{
				return this.GetValue<string>(CommentaireProperty);
			}

			set
			{
				this.SetValue(CommentaireProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? CommentaireOrigineId
		{
			get
			{
				return this.GetValue<Guid?>(CommentaireOrigineIdProperty);
			}

			set
			{
				this.SetValue(CommentaireOrigineIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? CommentaireEnReponseAId
		{
			get
			{
				return this.GetValue<Guid?>(CommentaireEnReponseAIdProperty);
			}

			set
			{
				this.SetValue(CommentaireEnReponseAIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypePointEnSuspens? TypePointEnSuspens
		{
			get
			{
				return this.GetValue<Enumerations.TypePointEnSuspens?>(TypePointEnSuspensProperty);
			}

			set
			{
				this.SetValue(TypePointEnSuspensProperty, value);
			}
		}

		#endregion
	}
}
