using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
namespace Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail
{
	/// <summary>
	/// Interface permettant de gérer la vue représentant l'entité suivante : <see cref="T:Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI"/>.
	/// </summary>
	public class SelectionPeriodeUIView : EntityViewBase<SelectionPeriodeUI>
	{
		#region Membres générés
#pragma warning disable
		#region Accesseurs d'instance
		/// <summary>
		/// Gets a singleton instance of the descriptor of the <see cref="T:Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView"/> instance domain property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView> SelectionPeriodeUIViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView>();
		#endregion
		#region Accesseurs de valeur
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>DateConsultation</b>'.
		/// <para>Donnée immuable ajoutée pour permettre les recherches : date de consultation.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, System.Nullable<System.DateTime>> DateConsultationProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, System.Nullable<System.DateTime>>("DateConsultation");
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>EstEnInit</b>'.
		/// <para>Donnée immuable ajoutée pour permettre les recherches : Est en cours d'initialisation.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, System.Nullable<bool>> EstEnInitProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, System.Nullable<bool>>("EstEnInit");
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>P</b>'.
		/// <para>Donnée immuable ajoutée pour permettre les recherches : Période.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView> PProperty = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView>("P");
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>PMoins1</b>'.
		/// <para>Donnée immuable ajoutée pour permettre les recherches : Période N-1.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView> PMoins1Property = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView>("PMoins1");
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>PMoins2</b>'.
		/// <para>Donnée immuable ajoutée pour permettre les recherches : Période N-2.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView> PMoins2Property = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView>("PMoins2");
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>PMoins3</b>'.
		/// <para>Donnée immuable ajoutée pour permettre les recherches : Période N-3.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView> PMoins3Property = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView>("PMoins3");
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>PMoins4</b>'.
		/// <para>Donnée immuable ajoutée pour permettre les recherches : Période N-4.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView> PMoins4Property = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView>("PMoins4");
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>PMoins5</b>'.
		/// <para>Donnée immuable ajoutée pour permettre les recherches : Période N-5.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView> PMoins5Property = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView>("PMoins5");
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>PPlus1</b>'.
		/// <para>Donnée immuable ajoutée pour permettre les recherches : Période N+1.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView> PPlus1Property = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView>("PPlus1");
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>SituationId</b>'.
		/// <para>Donnée immuable ajoutée pour permettre les recherches : SituationId.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, System.Nullable<System.Guid>> SituationIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, System.Nullable<System.Guid>>("SituationId");
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>EstAEnregistrerParDefaut</b>'.
		/// <para>Donnée immuable ajoutée pour permettre les recherches : EstAEnregistrerParDefaut.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, System.Nullable<bool>> EstAEnregistrerParDefautProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.SelectionPeriodeUIView, System.Nullable<bool>>("EstAEnregistrerParDefaut");
		#endregion
#pragma warning restore
		#endregion
		#region Membres générés
#pragma warning disable
		#region Accesseurs de valeur
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>DateConsultation</b>'.
		/// <para>date de consultation.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateConsultation
		{
			get { return GetValue(DateConsultationProperty); }
			set { SetValue(DateConsultationProperty, value); }
		}
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>EstEnInit</b>'.
		/// <para>Est en cours d'initialisation.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstEnInit
		{
			get { return GetValue(EstEnInitProperty); }
			set { SetValue(EstEnInitProperty, value); }
		}
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>P</b>'.
		/// <para>Période.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView P
		{
			get { return GetValue(PProperty); }
		}
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>PMoins1</b>'.
		/// <para>Période N-1.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView PMoins1
		{
			get { return GetValue(PMoins1Property); }
		}
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>PMoins2</b>'.
		/// <para>Période N-2.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView PMoins2
		{
			get { return GetValue(PMoins2Property); }
		}
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>PMoins3</b>'.
		/// <para>Période N-3.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView PMoins3
		{
			get { return GetValue(PMoins3Property); }
		}
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>PMoins4</b>'.
		/// <para>Période N-4.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView PMoins4
		{
			get { return GetValue(PMoins4Property); }
		}
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>PMoins5</b>'.
		/// <para>Période N-5.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView PMoins5
		{
			get { return GetValue(PMoins5Property); }
		}
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>PPlus1</b>'.
		/// <para>Période N+1.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView PPlus1
		{
			get { return GetValue(PPlus1Property); }
		}
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>SituationId</b>'.
		/// <para>SituationId.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> SituationId
		{
			get { return GetValue(SituationIdProperty); }
			set { SetValue(SituationIdProperty, value); }
		}
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>EstAEnregistrerParDefaut</b>'.
		/// <para>EstAEnregistrerParDefaut.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstAEnregistrerParDefaut
		{
			get { return GetValue(EstAEnregistrerParDefautProperty); }
			set { SetValue(EstAEnregistrerParDefautProperty, value); }
		}
		#endregion
#pragma warning restore
		#endregion
	}
}
