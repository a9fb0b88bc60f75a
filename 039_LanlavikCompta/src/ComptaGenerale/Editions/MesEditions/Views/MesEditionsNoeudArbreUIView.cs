using System;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Rights;
using System.Windows.Media;
using System.Windows;
using Lanlavik.Windows.Themes;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.UIRules;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Views
{
    public class MesEditionsNoeudArbreUIView : EntityViewBase<MesEditionsNoeudArbreUI>
	{
		public static readonly ViewValueProperty<MesEditionsNoeudArbreUIView, bool> EstDansDossierPersonnaliseProperty = new ViewValueProperty<MesEditionsNoeudArbreUIView, bool>(nameof(EstDansDossierPersonnalise));
		public static readonly ViewValueProperty<MesEditionsNoeudArbreUIView, bool> EstAffichageForceProperty = new ViewValueProperty<MesEditionsNoeudArbreUIView, bool>(nameof(EstAffichageForce));
		public static readonly ViewValueProperty<MesEditionsNoeudArbreUIView, bool> EstEnteteLectureSeuleProperty = new ViewValueProperty<MesEditionsNoeudArbreUIView, bool>(nameof(EstEnteteLectureSeule), true);
		public static readonly ViewValueProperty<MesEditionsNoeudArbreUIView, bool> EstEtenduProperty = new ViewValueProperty<MesEditionsNoeudArbreUIView, bool>(nameof(EstEtendu), true);

		public bool EstDansDossierPersonnalise
		{
			get { return GetValue<bool>(EstDansDossierPersonnaliseProperty); }
			set { SetValue(EstDansDossierPersonnaliseProperty, value); }
		}

		public bool EstAffichageForce
		{
			get { return GetValue<bool>(EstAffichageForceProperty); }
			set { SetValue(EstAffichageForceProperty, value); }
		}
				 		
		public bool EstEnteteLectureSeule
		{
			get { return GetValue<bool>(EstEnteteLectureSeuleProperty); }
			set { SetValue(EstEnteteLectureSeuleProperty, value); }
		}

		public bool EstEtendu
		{
			get { return GetValue<bool>(EstEtenduProperty); }
			set { SetValue(EstEtenduProperty, value); }
		}

		#region Propriétés dérivées
		[DependOn(nameof(EstFavoriDossier))]
		[DependOn(nameof(EstEtat))]
		[DependOn(nameof(EstGenerable))]
		[DependOn(nameof(ListeNoeudEnfant) + "[AnyItems]." + nameof(EstGenerable))]
		[DependOn(nameof(ListeNoeudEnfant) + ".Count")]
		public Brush CouleurLibelle
		{
			get
			{
				return MesEditionsUIRules.ObtientCouleurLibelleNoeud(this);
			}
		}
		[DependOn(nameof(EstAffichageForce))]
		[DependOn(nameof(EstFavoriDossier))]
		[DependOn(nameof(EstEtat))]
		[DependOn(nameof(EstGenerable))]
		[DependOn(nameof(ListeNoeudEnfant) + "[AnyItems]." + nameof(EstGenerable))]
		[DependOn(nameof(ListeNoeudEnfant) + ".Count")]

		public RightType DroitVisibilite
		{
			get
			{
				RightType droitVisibilite = RightType.ReadOnly;

				if (!EstAffichageForce)
				{
					bool estFavoriDossier = false;
					if (EstEtat.HasValue)
					{
						if (EstEtat.Value)
						{
							estFavoriDossier = (ParentView as MesEditionsNoeudArbreUIView).EstFavoriDossier.Value;
						}
					}

					if (CouleurLibelle == Brushes.Gray && !estFavoriDossier)
					{
						droitVisibilite = RightType.Hidden;
					}
				}
				return droitVisibilite;
			}
		}

		[DependOn(nameof(EstEtat))]
		public FontWeight FontWeightLibelle
		{
			get
			{
				if (EstEtat.HasValue)
				{
					if (EstEtat.Value == false)
					{
						return FontWeights.Bold;
					}
					else
					{
						return FontWeights.Normal;
					}
				}
				else
				{
					return FontWeights.Normal;
				}
			}
		}

		[DependOn(nameof(EstEtat))]
		public ImageSource IconeNoeud
		{
			get
			{
				if (EstEtat.HasValue)
				{
					if (EstEtat.Value == false)
					{
						return (ImageSource)ThemeHelper.FindResource("IconeDossier");
					}
					else
					{
						return (ImageSource)ThemeHelper.FindResource("IconeFiche");
					}
				}
				else
				{
					return null;
				}
			}
		}
		#endregion              

		#region Code supplémentaire pour la classe de base
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView> MesEditionsNoeudArbreUIViewInstance = new EntityInstanceProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView>();
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView, System.Nullable<bool>> EstEtatProperty = new EntityValueProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView, System.Nullable<bool>>(nameof(EstEtat));
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView, System.Nullable<bool>> EstFavoriDossierProperty = new EntityValueProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView, System.Nullable<bool>>(nameof(EstFavoriDossier));
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView, System.Nullable<bool>> EstGenerableProperty = new EntityValueProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView, System.Nullable<bool>>(nameof(EstGenerable));
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView, System.Nullable<bool>> EstRepriseParamEtalonProperty = new EntityValueProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView, System.Nullable<bool>>(nameof(EstRepriseParamEtalon));
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView, MesEditionsEtat, MesEditionsEtatView> EtatProperty = new EntityReferenceProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView, MesEditionsEtat, MesEditionsEtatView>(nameof(Etat));
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView, System.Guid> IdProperty = new EntityValueProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView, System.Guid>(nameof(Id));
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView, string> LibelleProperty = new EntityValueProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView, string>(nameof(Libelle));
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView, System.Nullable<int>> NoOrdreProperty = new EntityValueProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView, System.Nullable<int>>(nameof(NoOrdre));
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView, MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView> ListeNoeudEnfantProperty = new EntityListProperty<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView, MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView>(nameof(ListeNoeudEnfant));
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstEtat
		{
			get { return GetValue<System.Nullable<bool>>(EstEtatProperty); }
			set { SetValue<System.Nullable<bool>>(EstEtatProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstFavoriDossier
		{
			get { return GetValue<System.Nullable<bool>>(EstFavoriDossierProperty); }
			set { SetValue<System.Nullable<bool>>(EstFavoriDossierProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstGenerable
		{
			get { return GetValue<System.Nullable<bool>>(EstGenerableProperty); }
			set { SetValue<System.Nullable<bool>>(EstGenerableProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstRepriseParamEtalon
		{
			get { return GetValue<System.Nullable<bool>>(EstRepriseParamEtalonProperty); }
			set { SetValue<System.Nullable<bool>>(EstRepriseParamEtalonProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public MesEditionsEtatView Etat
		{
			get { return GetValue<MesEditionsEtatView>(EtatProperty); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get { return GetValue<System.Guid>(IdProperty); }
			set { SetValue<System.Guid>(IdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get { return GetValue<string>(LibelleProperty); }
			set { SetValue<string>(LibelleProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> NoOrdre
		{
			get { return GetValue<System.Nullable<int>>(NoOrdreProperty); }
			set { SetValue<System.Nullable<int>>(NoOrdreProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<MesEditionsNoeudArbreUIView> ListeNoeudEnfant
		{
			get { return GetValue<Lanlavik.Windows.Data.ListView<MesEditionsNoeudArbreUIView>>(ListeNoeudEnfantProperty); }
		}
		#endregion
	}
}
