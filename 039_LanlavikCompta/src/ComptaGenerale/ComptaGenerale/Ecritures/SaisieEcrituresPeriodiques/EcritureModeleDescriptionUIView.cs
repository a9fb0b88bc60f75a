namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresPeriodiques
{
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
	using Lanlavik.Rights;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Windows.Data.PropertyDescription;
	using System;
	using System.Windows.Media;
	using System.CodeDom.Compiler;
	
	/// <summary>
	/// View exposing the properties of the EcritureModeleDescriptionUI entity.
	/// </summary>
	public class EcritureModeleDescriptionUIView : EntityViewBase<EcritureModeleDescriptionUI>
	{
		public static readonly ViewBase<EcritureModeleDescriptionUI>.ViewValueProperty<EcritureModeleDescriptionUIView, System.Windows.Media.Brush> CouleurFondProperty;
		
		public static readonly ViewBase<EcritureModeleDescriptionUI>.ViewValueProperty<EcritureModeleDescriptionUIView, System.DateTime> DateTrieeProperty;
		
		public static readonly ViewBase<EcritureModeleDescriptionUI>.ViewValueProperty<EcritureModeleDescriptionUIView, Lanlavik.Rights.RightType> SaisieDateRightTypeProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<EcritureModeleDescriptionUI, EcritureModeleDescriptionUIView> EcritureModeleDescriptionUIViewInstance;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<EcritureModeleDescriptionUI, EcritureModeleDescriptionUIView, EcritureModeleDescription, EcritureModeleDescriptionView> EcritureModeleDescriptionProperty;
		
		static EcritureModeleDescriptionUIView()
		{
			CouleurFondProperty = new ViewBase<EcritureModeleDescriptionUI>.ViewValueProperty<EcritureModeleDescriptionUIView, System.Windows.Media.Brush>("CouleurFond");
			DateTrieeProperty = new ViewBase<EcritureModeleDescriptionUI>.ViewValueProperty<EcritureModeleDescriptionUIView, System.DateTime>("DateTriee");
			SaisieDateRightTypeProperty = new ViewBase<EcritureModeleDescriptionUI>.ViewValueProperty<EcritureModeleDescriptionUIView, Lanlavik.Rights.RightType>("SaisieDateRightType");
			EcritureModeleDescriptionUIViewInstance = new EntityInstanceProperty<EcritureModeleDescriptionUI, EcritureModeleDescriptionUIView>();
			EcritureModeleDescriptionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<EcritureModeleDescriptionUI, EcritureModeleDescriptionUIView, EcritureModeleDescription, EcritureModeleDescriptionView>("EcritureModeleDescription");
		}
		
		public System.Windows.Media.Brush CouleurFond
		{
			get
			{
				if ((EcritureModeleDescription != null)
							&& (EcritureModeleDescription.Periodicite == PeriodiciteEcritureModele.Aucune))
				{
					return Brushes.PaleGoldenrod;
				}
				
				else
				{
					return Brushes.Transparent;
				}
			}
			set
			{
				SetValue<System.Windows.Media.Brush>(CouleurFondProperty, value);
			}
		}
		
		public System.DateTime DateTriee
		{
			get
			{
				if ((EcritureModeleDescription != null))
				{
					if ((EcritureModeleDescription.ProchaineEcheance != null)
								&& (EcritureModeleDescription.ProchaineEcheance.HasValue == true))
					{
						return EcritureModeleDescription.ProchaineEcheance.Value;
					}
					
					else
					{
						return new DateTime(2500, 1, 1);
					}
				}
				
				else
				{
					return new DateTime(2500, 1, 1);
				}
			}
			set
			{
				SetValue<System.DateTime>(DateTrieeProperty, value);
			}
		}
		
		public Lanlavik.Rights.RightType SaisieDateRightType
		{
			get
			{
				if ((EcritureModeleDescription != null)
							&& (EcritureModeleDescription.Periodicite != PeriodiciteEcritureModele.Aucune))
				{
					return RightType.Update;
				}
				
				else
				{
					return RightType.ReadOnly;
				}
			}
			set
			{
				SetValue<Lanlavik.Rights.RightType>(SaisieDateRightTypeProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EcritureModeleDescriptionView EcritureModeleDescription
		{
			get
			{
				return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresPeriodiques.EcritureModeleDescriptionView>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresPeriodiques.EcritureModeleDescriptionUIView.EcritureModeleDescriptionProperty);
			}
		}
	}
}
