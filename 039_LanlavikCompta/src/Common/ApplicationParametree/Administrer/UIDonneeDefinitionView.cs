using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Data.Internal;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>View of <see cref="UIDonneeDefinition"/> entity.</summary>
	public class UIDonneeDefinitionView : EntityViewBase<UIDonneeDefinition>
	{
		#region Fields

		private static readonly IObjectProvider _objectProvider = new ObjectContext(null);

		/// <summary>Description of the <see cref="PerimetreEtPosteComptableCalculeId"/> property.</summary>
		public static readonly ViewBase<UIDonneeDefinition>.ViewValueProperty<UIDonneeDefinitionView, Guid> PerimetreEtPosteComptableCalculeIdProperty = new ViewBase<UIDonneeDefinition>.ViewValueProperty<UIDonneeDefinitionView, Guid>("PerimetreEtPosteComptableCalculeId");

		/// <summary>Description of the <see cref="EstDansClasseMetier"/> property.</summary>
		public static readonly ViewBase<UIDonneeDefinition>.ViewValueProperty<UIDonneeDefinitionView, bool> EstDansClasseMetierProperty = new ViewBase<UIDonneeDefinition>.ViewValueProperty<UIDonneeDefinitionView, bool>("EstDansClasseMetier");

		/// <summary>Liste des périmètres et des plans comptables fournie au lookup.</summary>
		private List<UIPerimetreEtPlanComptable> _listePerimetreEtPlanComptable;

		/// <summary>Description of the <see cref="UIDonneeDefinitionView"/> instance.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<UIDonneeDefinition, UIDonneeDefinitionView> UIDonneeDefinitionViewInstance = new EntityInstanceProperty<UIDonneeDefinition, UIDonneeDefinitionView>();

		/// <summary>Description of the <see cref="DonneeDefinition"/> property.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<UIDonneeDefinition, UIDonneeDefinitionView, DonneeDefinition, DonneeDefinitionView> DonneeDefinitionProperty = new EntityReferenceProperty<UIDonneeDefinition, UIDonneeDefinitionView, DonneeDefinition, DonneeDefinitionView>("DonneeDefinition");

		/// <summary>Description of the <see cref="CodeMetierComplet"/> property.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIDonneeDefinition, UIDonneeDefinitionView, string> CodeMetierCompletProperty = new EntityValueProperty<UIDonneeDefinition, UIDonneeDefinitionView, string>("CodeMetierComplet");

		/// <summary>Description of the <see cref="EstEnConsultation"/> property.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIDonneeDefinition, UIDonneeDefinitionView, bool?> EstEnConsultationProperty = new EntityValueProperty<UIDonneeDefinition, UIDonneeDefinitionView, bool?>("EstEnConsultation");

		/// <summary>Description of the <see cref="ListeUIParametrageDonneeCalculee"/> property.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<UIDonneeDefinition, UIDonneeDefinitionView, UIDonneeCalculeeParametrageGrille, UIDonneeCalculeeParametrageGrilleView> ListeUIParametrageDonneeCalculeeProperty = new EntityListProperty<UIDonneeDefinition, UIDonneeDefinitionView, UIDonneeCalculeeParametrageGrille, UIDonneeCalculeeParametrageGrilleView>("ListeUIParametrageDonneeCalculee");

		/// <summary>Description of the <see cref="ListeUIParametrageDonneeSaisie"/> property.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<UIDonneeDefinition, UIDonneeDefinitionView, UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView> ListeUIParametrageDonneeSaisieProperty = new EntityListProperty<UIDonneeDefinition, UIDonneeDefinitionView, UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView>("ListeUIParametrageDonneeSaisie");

		/// <summary>Description of the <see cref="EstDansUneCleRelative"/> property.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIDonneeDefinition, UIDonneeDefinitionView, bool?> EstDansUneCleRelativeProperty = new EntityValueProperty<UIDonneeDefinition, UIDonneeDefinitionView, bool?>("EstDansUneCleRelative");

		#endregion

		#region Constructors

		/// <summary>Instanciate a new view without underlying entity.</summary>
		public UIDonneeDefinitionView()
		{
			PerimetreEtPlanComptableLookupModule.LookupEvents[PerimetreEtPosteComptableCalculeIdProperty].Initialize += this.PerimetreEtPlanComptableLookupModule_Initialize;
			PerimetreEtPosteComptableCalculeIdProperty.Changed += this.PerimetreEtPosteComptableCalculeIdProperty_Changed;
			ListeUIParametrageDonneeCalculeeProperty.CurrentItemChange += this.ListeUIParametrageDonneeCalculeeProperty_CurrentItemChange;
		}

		static UIDonneeDefinitionView()
		{
			UIDonneeDefinitionViewInstance.Initialized += UIDonneeDefinitionViewInstance_Initialized;
			UIDonneeDefinitionViewInstance.SetDefaultValues += UIDonneeDefinitionViewInstance_SetDefaultValues;
		}
		#endregion

		#region JustImplemented
		/// <summary>
		///   Fournit à la <see cref="PerimetreEtPlanComptableLookupModule"/> la liste des périmètres et des
		///   plans comptables.
		/// </summary>
		/// <param name="sender">L'émetteur.</param>
		/// <param name="e">Les paramètres d'init de la <see cref="PerimetreEtPlanComptableLookupModule"/>.</param>
		private void PerimetreEtPlanComptableLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupListe<UIPerimetreEtPlanComptable>> e)
		{
			e.Params.ListeDonnee = _listePerimetreEtPlanComptable;
		}

		/// <summary>
		/// Méthode permettant d'initialiser les listes de paramétrage d'une nouvelle définition de donnée afin d'éviter les soucis de null dans le code.
		/// </summary>
		/// <param name="sender">L'expéditeur de l'événement</param>
		/// <param name="e">Les paramètres de l'événement</param>
		private static void UIDonneeDefinitionViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<UIDonneeDefinition, UIDonneeDefinitionView> e)
		{
			e.NewEntity.ListeUIParametrageDonneeCalculee = new List<UIDonneeCalculeeParametrageGrille>();
			e.NewEntity.ListeUIParametrageDonneeSaisie = new List<UIDonneeSaisieParametrageGrille>();
		}

		/// <summary>
		/// Méthode permettant d'initialiser les données d'une entity view.
		/// </summary>
		/// <param name="sender">L'expéditeur de l'événement</param>
		/// <param name="e">Les paramètres de l'événement</param>
		private static void UIDonneeDefinitionViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<UIDonneeDefinition, UIDonneeDefinitionView> e)
		{
			// Lorsque l'initialisation ne s'effectue pas à la création d'une nouvelle donnée.
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
			{
				return;
			}

			UIDonneeDefinitionView currentEntityView = e.EntityView;

			// On crée les listes des paramétrages des données calculées et des données à saisir si elles sont vides.
			if (e.EntityView.ListeUIParametrageDonneeCalculee == null)
			{
				e.EntityView.Entity.ListeUIParametrageDonneeCalculee = new List<UIDonneeCalculeeParametrageGrille>();
			}
			if (e.EntityView.ListeUIParametrageDonneeSaisie == null)
			{
				e.EntityView.Entity.ListeUIParametrageDonneeSaisie = new List<UIDonneeSaisieParametrageGrille>();
			}

			// On met à jour la liste des périmètres et plans comptables.
			e.EntityView.RafraichirListePerimetreEtPlanComptable();

			// On positionne le métier suivant le NUPLE de la donnée de la UIDonnéeDéfinition.
			currentEntityView.EstDansClasseMetier = GuidHelper.IsNullOrEmpty(currentEntityView.DonneeDefinition.NupleId);
		}
		#endregion

		#region Methods
		/// <summary>
		/// Méthode permettant de mettre à jour l'index de l'élément sélectionné lors d'un changement du périmètre et du plan comptable
		/// </summary>
		/// <param name="sender">L'expéditeur de l'événement</param>
		/// <param name="e">Les paramètres de l'événement</param>
		private void PerimetreEtPosteComptableCalculeIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<UIDonneeDefinition, UIDonneeDefinitionView, Guid> e)
		{
			if (!Lanlavik.GuidHelper.IsNullOrEmpty(e.CurrentValue))
			{
				ListeUIParametrageDonneeCalculee.MoveCurrentToFirst(f => Lanlavik.GuidHelper.IsEqual(f.Id, e.CurrentValue));
			}
		}

		/// <summary>
		/// Méthode permettant de mettre à jour l'Id du périmètre et plan comptable avec l'élement sélectionné dans le contrôle de paramétrage de donnée calculée
		/// </summary>
		/// <param name="sender">L'expéditeur de l'événement</param>
		/// <param name="e">Les paramètres de l'événement</param>
		private void ListeUIParametrageDonneeCalculeeProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<UIDonneeCalculeeParametrageGrilleView> e)
		{
			if (e.NewCurrentItem != null)
			{
				this.PerimetreEtPosteComptableCalculeId = e.NewCurrentItem.Id;
			}
		}

		/// <summary>
		/// Méthode permettant d'obtenir la liste de paramétrage des données calculées 
		/// à envoyer à la fenêtre de saisie de date d'application.
		/// </summary>
		/// <param name="perimetreId">
		/// Identifiant du périmètre comptable pour lequel on veut les dates de
		/// paramétrage de données sélectionné
		/// </param>
		/// <param name="estPlanAgricole">
		/// Succès : plan comptable du paramétrage sélectionné est agricole
		/// </param>
		/// <param name="typeDateApplication">
		/// La méthode recevra une liste de paramétrage de données qui dépendra de la
		/// valeur de cette énum (dates de début OU fin OU les deux)
		/// </param>
		/// <returns>
		/// La liste qui sera envoyée à la fenêtre de saisie de date d'application.
		/// </returns>
		public List<UIParametrageDonneeDefinitionCalculeeDateApplication> ObtenirListeParametrageCalculeePourFenetreDateApplication(Guid perimetreId, bool? estPlanAgricole, EnumTypeDateApplication typeDateApplication)
		{
			//Initialisation de la liste des paramétrages des données calculées
			List<UIParametrageDonneeDefinitionCalculeeDateApplication> listeParametrageCalculeeResult = new List<UIParametrageDonneeDefinitionCalculeeDateApplication>();

			UIDonneeCalculeeParametrageGrilleView grilleParametrageCalculeeCourante = null;
			if (ListeUIParametrageDonneeCalculee != null)
			{
				grilleParametrageCalculeeCourante = ListeUIParametrageDonneeCalculee.FirstOrDefault(f => Lanlavik.GuidHelper.IsEqual(f.PerimetreId, perimetreId) && f.EstPlanComptableAgricole == estPlanAgricole);
			}

			//On récupère la grille des paramétrages des données calculées correspondant au périmètre sélectionné
			if (grilleParametrageCalculeeCourante != null && grilleParametrageCalculeeCourante.ListeParametrage != null)
			{
				//On remplit de la liste pour la fenêtre de saisie de date d'application avec le paramétrage courant
				for (int i = 0; i < grilleParametrageCalculeeCourante.ListeParametrage.Count; i++)
				{
					DonneeCalculeeParametrageView parametrageCalculee = grilleParametrageCalculeeCourante.ListeParametrage.ElementAtOrDefault(i);

					var parametrageCalculeeItem = new UIParametrageDonneeDefinitionCalculeeDateApplication()
					{
						DonneeCalculeeParametrage = parametrageCalculee.UpdatingEntity,
						TypeDonnee = this.DonneeDefinition.TypeDonnee,
						Format = this.DonneeDefinition.Format,
						TypeDateApplication = typeDateApplication
					};

					listeParametrageCalculeeResult.Add(parametrageCalculeeItem);
				}
			}

			return listeParametrageCalculeeResult;
		}

		/// <summary>
		/// Méthode permettant d'obtenir la liste de paramétrage des données à saisir 
		/// à envoyer à la fenêtre de saisie de date d'application.
		/// </summary>
		/// <param name="perimetreId">
		/// Identifiant du périmètre comptable pour lequel on veut les dates de
		/// paramétrage de données sélectionné
		/// </param>
		/// <param name="estPlanAgricole">
		/// Succès : plan comptable du paramétrage sélectionné est agricole
		/// </param>
		/// <param name="typeDateApplication">
		/// La méthode recevra une liste de paramétrage de données qui dépendra de la
		/// valeur de cette énum (dates de début OU fin OU les deux)
		/// </param>
		/// <returns>
		/// La liste qui sera envoyée à la fenêtre de saisie de date d'application.
		/// </returns>
		public List<UIParametrageDonneeDefinitionSaisieDateApplication> ObtenirListeParametrageSaisiePourFenetreDateApplication(Guid perimetreId, bool? estPlanAgricole, EnumTypeDateApplication typeDateApplication)
		{
			//Initialisation de la liste des paramétrages des données à saisir
			List<UIParametrageDonneeDefinitionSaisieDateApplication> listeParametrageSaisieResult = new List<UIParametrageDonneeDefinitionSaisieDateApplication>();

			UIDonneeSaisieParametrageGrilleView grilleParametrageSaisieCourante = null;
			if (ListeUIParametrageDonneeSaisie != null)
			{
				grilleParametrageSaisieCourante = ListeUIParametrageDonneeSaisie.FirstOrDefault(v => Lanlavik.GuidHelper.IsEqual(v.PerimetreId, perimetreId) && v.EstPlanComptableAgricole == estPlanAgricole);
			}

			//On récupère la grille des paramétrages des données à saisir correspondant au périmètre sélectionné
			if (grilleParametrageSaisieCourante != null && grilleParametrageSaisieCourante.ListeParametrage != null)
			{
				//On remplit de la liste pour la fenêtre de saisie de date d'application avec le paramétrage courant
				for (int i = 0; i < grilleParametrageSaisieCourante.ListeParametrage.Count; i++)
				{
					DonneeSaisieParametrageView parametrageSaisie = grilleParametrageSaisieCourante.ListeParametrage.ElementAtOrDefault(i);

					var parametrageSaisieItem = new UIParametrageDonneeDefinitionSaisieDateApplication()
					{
						DonneeSaisieParametrage = parametrageSaisie.UpdatingEntity,
						TypeDonnee = this.DonneeDefinition.TypeDonnee,
						Format = this.DonneeDefinition.Format,
						TypeDateApplication = typeDateApplication
					};

					listeParametrageSaisieResult.Add(parametrageSaisieItem);
				}
			}

			return listeParametrageSaisieResult;
		}

		/// <summary>
		/// Méthode permettant de récupérer la date de début de période sélectionnée pour le paramétrage (donnée calculée OU donnée à saisir).
		/// </summary>
		/// <param name="datePeriodeSelectionnee">
		/// Date de début de période du paramétrage courant (élément sélectionné).
		/// </param>
		public void SelectionPeriodeApplication(DateTime? datePeriodeSelectionnee)
		{
			if (datePeriodeSelectionnee != null)
			{
				if (this.DonneeDefinition.EstCalculee == true && ListeUIParametrageDonneeCalculee != null && ListeUIParametrageDonneeCalculee.CurrentItem != null)
				{
					// Pas de changement de période
					if (Lanlavik.DateHelper.IsEqualTo(ListeUIParametrageDonneeCalculee.CurrentItem.DateDebutPeriode, datePeriodeSelectionnee, Lanlavik.DateComparisonType.DateOnly))
					{
						UIDonneeCalculeeParametrageGrilleView.DateDebutPeriodeProperty.RaiseProperty(ListeUIParametrageDonneeCalculee.CurrentItem);
					}
					else
					{
						ListeUIParametrageDonneeCalculee.CurrentItem.DateDebutPeriode = datePeriodeSelectionnee;
					}
				}
				else if (this.DonneeDefinition.EstCalculee == false && ListeUIParametrageDonneeSaisie != null && ListeUIParametrageDonneeSaisie.CurrentItem != null)
				{
					// Pas de changement de période
					if (Lanlavik.DateHelper.IsEqualTo(ListeUIParametrageDonneeSaisie.CurrentItem.DateDebutPeriode, datePeriodeSelectionnee, Lanlavik.DateComparisonType.DateOnly))
					{
						UIDonneeSaisieParametrageGrilleView.DateDebutPeriodeProperty.RaiseProperty(ListeUIParametrageDonneeSaisie.CurrentItem);
					}
					else
					{
						ListeUIParametrageDonneeSaisie.CurrentItem.DateDebutPeriode = datePeriodeSelectionnee;
					}
				}
			}
		}

		/// <summary>
		/// Méthode permettant d'envoyer à la vue le résultat des modifications sur les paramétrages des données calculées.
		/// </summary>
		/// <param name="listeAjout">Liste des ajouts de paramétrage de données calculées.</param>
		/// <param name="listeModification">Liste des modifications de paramétrage de données calculées.</param>
		/// <param name="listeSuppression">Liste des suppressions de paramétrage de données calculées.</param>
		public void ValiderDateApplicationDonneeCalculeeParametrage(IList<UIParametrageDonneeDefinitionCalculeeDateApplication> listeAjout, IList<UIParametrageDonneeDefinitionCalculeeDateApplication> listeModification, IList<UIParametrageDonneeDefinitionCalculeeDateApplication> listeSuppression)
		{
			UIParametrageDonneeDefinitionCalculeeDateApplication valeurRef = listeAjout.Any() ? listeAjout.First() : (listeModification.Any() ? listeModification.First() : listeSuppression.FirstOrDefault());
			if (valeurRef != null)
			{
				UIDonneeCalculeeParametrageGrilleView grilleParametrageCalculeeCourante = null;
				if (ListeUIParametrageDonneeCalculee != null)
				{
					grilleParametrageCalculeeCourante = ListeUIParametrageDonneeCalculee.FirstOrDefault(f => Lanlavik.GuidHelper.IsEqual(f.PerimetreId, valeurRef.DonneeCalculeeParametrage.PerimetreId) && f.EstPlanComptableAgricole == valeurRef.DonneeCalculeeParametrage.EstPlanComptableAgricole);
				}

				if (grilleParametrageCalculeeCourante != null && grilleParametrageCalculeeCourante.ListeParametrage != null)
				{
					if (listeAjout != null)
					{
						foreach (var parametrage in listeAjout)
						{
							grilleParametrageCalculeeCourante.ListeParametrage.AddEntityWithoutMove(parametrage.DonneeCalculeeParametrage);
						}
					}

					if (listeModification != null)
					{
						foreach (var modif in listeModification)
						{
							DonneeCalculeeParametrageView parametrageCalculee = grilleParametrageCalculeeCourante.ListeParametrage.FirstOrDefault(f => Lanlavik.GuidHelper.IsEqual(f.DonneeFormule.Id, modif.DonneeCalculeeParametrage.DonneeFormule.Id));
							if (parametrageCalculee != null)
							{
								parametrageCalculee.CheckEditState();
								parametrageCalculee.DateDebutApplication = modif.DonneeCalculeeParametrage.DateDebutApplication;
							}
						}
					}

					if (listeSuppression != null)
					{
						foreach (var suppr in listeSuppression)
						{
							DonneeCalculeeParametrageView parametrageCalculee = grilleParametrageCalculeeCourante.ListeParametrage.FirstOrDefault(f => Lanlavik.GuidHelper.IsEqual(f.DonneeFormule.Id, suppr.DonneeCalculeeParametrage.DonneeFormule.Id));
							if (parametrageCalculee != null)
							{
								grilleParametrageCalculeeCourante.ListeParametrage.Remove(parametrageCalculee);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Méthode permettant d'envoyer à la vue le résultat des modifications sur les paramétrages des données à saisir.
		/// </summary>
		/// <param name="listeAjout">Liste des ajouts de paramétrage de données à saisir.</param>
		/// <param name="listeModification">Liste des modifications de paramétrage de données à saisir.</param>
		/// <param name="listeSuppression">Liste des suppressions de paramétrage de données à saisir.</param>
		public void ValiderDateApplicationDonneeSaisieParametrage(IList<UIParametrageDonneeDefinitionSaisieDateApplication> listeAjout, IList<UIParametrageDonneeDefinitionSaisieDateApplication> listeModification, IList<UIParametrageDonneeDefinitionSaisieDateApplication> listeSuppression)
		{
			UIParametrageDonneeDefinitionSaisieDateApplication valeurRef = listeAjout.Any() ? listeAjout.First() : (listeModification.Any() ? listeModification.First() : listeSuppression.FirstOrDefault());
			if (valeurRef != null)
			{
				UIDonneeSaisieParametrageGrilleView grilleParametrageSaisieCourante = null;
				if (ListeUIParametrageDonneeSaisie != null)
				{
					grilleParametrageSaisieCourante = ListeUIParametrageDonneeSaisie.FirstOrDefault(f => Lanlavik.GuidHelper.IsEqual(f.PerimetreId, valeurRef.DonneeSaisieParametrage.PerimetreId) && f.EstPlanComptableAgricole == valeurRef.DonneeSaisieParametrage.EstPlanComptableAgricole);
				}

				if (grilleParametrageSaisieCourante != null && grilleParametrageSaisieCourante.ListeParametrage != null)
				{
					if (listeAjout != null)
					{
						foreach (var parametrage in listeAjout)
						{
							grilleParametrageSaisieCourante.ListeParametrage.AddEntityWithoutMove(parametrage.DonneeSaisieParametrage);
						}
					}

					if (listeModification != null)
					{
						foreach (var modif in listeModification)
						{
							DonneeSaisieParametrageView parametrageSaisie = grilleParametrageSaisieCourante.ListeParametrage.FirstOrDefault(f => Lanlavik.GuidHelper.IsEqual(f.Id, modif.DonneeSaisieParametrage.Id));
							if (parametrageSaisie != null)
							{
								parametrageSaisie.CheckEditState();
								parametrageSaisie.DateDebutApplication = modif.DonneeSaisieParametrage.DateDebutApplication;
							}
						}
					}

					if (listeSuppression != null)
					{
						foreach (var suppr in listeSuppression)
						{
							DonneeSaisieParametrageView parametrageSaisie = grilleParametrageSaisieCourante.ListeParametrage.FirstOrDefault(f => Lanlavik.GuidHelper.IsEqual(f.Id, suppr.DonneeSaisieParametrage.Id));
							if (parametrageSaisie != null)
							{
								grilleParametrageSaisieCourante.ListeParametrage.Remove(parametrageSaisie);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Met à jour la <see cref="PerimetreEtPlanComptableLookupModule"/> contenant la liste des périmètres et des
		/// plans comptables.
		/// </summary>        
		public void RafraichirListePerimetreEtPlanComptable()
		{
			_listePerimetreEtPlanComptable = ObtenirListePerimetreEtPlanComptable();

			// Pour mettre à jour le périmètre en cours à partir de la liste _listePerimetreEtPlanComptable car cette liste est
			// utilisée par le lookup. Sans ceci, le lookup continue à afficher un ancien périmètre.
			if (ListeUIParametrageDonneeCalculee != null)
			{
				foreach (UIDonneeCalculeeParametrageGrilleView grilleCalculeeView in ListeUIParametrageDonneeCalculee)
				{
					UIDonneeCalculeeParametrageGrilleView.IdProperty.RaiseProperty(grilleCalculeeView);
				}
			}

			if (ListeUIParametrageDonneeSaisie != null)
			{
				foreach (UIDonneeSaisieParametrageGrilleView saisieView in ListeUIParametrageDonneeSaisie)
				{
					UIDonneeSaisieParametrageGrilleView.IdProperty.RaiseProperty(saisieView);
				}
			}
		}

		/// <summary>
		/// Obtenir la liste des périmètres et des plans comptables relatifs à la donnée définie.
		/// </summary>
		/// <returns> La liste des périmètres et des plans comptables.</returns>
		private List<UIPerimetreEtPlanComptable> ObtenirListePerimetreEtPlanComptable()
		{
			// Liste des périmètres et plans comptables à remplir pour alimenter le lookup.
			List<UIPerimetreEtPlanComptable> listePerimetreEtPlanComptable = new List<UIPerimetreEtPlanComptable>();

			if (this.DonneeDefinition.EstCalculee == true && ListeUIParametrageDonneeCalculee != null)
			{
				// Ajout du périmètre et plan comptable de chaque ligne de paramétrage à la liste.
				foreach (UIDonneeCalculeeParametrageGrilleView parametrage in ListeUIParametrageDonneeCalculee)
				{
					UIPerimetreEtPlanComptable perimetreEtPlanComptable = new UIPerimetreEtPlanComptable();
					perimetreEtPlanComptable.PerimetreId = parametrage.PerimetreId;
					perimetreEtPlanComptable.EstPlanComptableAgricole = parametrage.EstPlanComptableAgricole;
					perimetreEtPlanComptable.Id = parametrage.Id;
					listePerimetreEtPlanComptable.Add(perimetreEtPlanComptable);
				}
			}
			else if (this.DonneeDefinition.EstCalculee == false && ListeUIParametrageDonneeSaisie != null)
			{
				// Ajout du périmètre et plan comptable de chaque ligne de paramétrage à la liste.
				foreach (UIDonneeSaisieParametrageGrilleView parametrage in ListeUIParametrageDonneeSaisie)
				{
					UIPerimetreEtPlanComptable perimetreEtPlanComptable = new UIPerimetreEtPlanComptable();
					perimetreEtPlanComptable.PerimetreId = parametrage.PerimetreId;
					perimetreEtPlanComptable.EstPlanComptableAgricole = parametrage.EstPlanComptableAgricole;
					perimetreEtPlanComptable.Id = parametrage.Id;
					listePerimetreEtPlanComptable.Add(perimetreEtPlanComptable);
				}
			}

			// Calcul du texte plan comptable qui vaut comptabilité générale ou comptabilité agricole.
			foreach (UIPerimetreEtPlanComptable perimetreEtPlanComptable in listePerimetreEtPlanComptable)
			{
				perimetreEtPlanComptable.TextePlanComptable = UIPerimetreEtPlanComptableRules.ObtenirChainePlanComptable(perimetreEtPlanComptable.EstPlanComptableAgricole);

				// Obtention des informations sur le périmètre.
				BusinessResult<VuePerimetre> resultPerimetre = UIVuePerimetreRules.ObtenirPerimetre(perimetreEtPlanComptable.PerimetreId, _objectProvider);
				if (CheckBusinessResult(resultPerimetre) && resultPerimetre.Value != null)
				{
					perimetreEtPlanComptable.Suffixe = resultPerimetre.Value.Suffixe;
					perimetreEtPlanComptable.TypePerimetre = resultPerimetre.Value.TypePerimetre;
					perimetreEtPlanComptable.Libelle = resultPerimetre.Value.Libelle;
				}
			}

			return listePerimetreEtPlanComptable;
		}
		#endregion

		#region Properties
		/// <summary>Gets or sets a value indicating whether the <see cref="UIDonneeDefinition"/> view content has been initialized.</summary>
		public bool ParametrageInitialise { get; set; }

		#region Property PerimetreEtPosteComptableCalculeId
		/// <summary>Gets or sets <see cref="PerimetreEtPosteComptableCalculeId"/> value.</summary>
		public Guid PerimetreEtPosteComptableCalculeId
		{
			get
			{
				return this.GetValue<Guid>(PerimetreEtPosteComptableCalculeIdProperty);
			}

			set
			{
				this.SetValue<Guid>(PerimetreEtPosteComptableCalculeIdProperty, value);
			}
		}

		#endregion
		#region Property Actions
		/// <summary>Gets <see cref="DonneeDefinition"/> modification right.</summary>
		public RightType DroitSurchargeDomaine { get { return RightType.Update; } }

		/// <summary>Gets <see cref="DonneeDefinition"/> modification right.</summary>
		public RightType DroitSurchargeDossier { get { return RightType.Update; } }

		/// <summary>Gets <see cref="DonneeDefinition"/> modification right.</summary>
		public RightType DroitModificationApresLivraison { get { return RightType.Update; } }

		/// <summary>Gets <see cref="DonneeDefinition"/> modification right.</summary>
		public RightType DroitModificationDonneeUnique { get { return RightType.Update; } }

		/// <summary>Gets <see cref="DonneeDefinition"/> modification right.</summary>
		public RightType DroitModificationDonneeCalculee { get { return RightType.Update; } }

		/// <summary>Gets <see cref="DonneeDefinition"/> modification right.</summary>
		public RightType DroitModificationDonneeObsolete { get { return RightType.Update; } }

		/// <summary>Gets <see cref="DonneeDefinition"/> modification right.</summary>
		public RightType DroitModificationPlanComptable { get { return RightType.Update; } }

		/// <summary>Gets <see cref="DonneeDefinition"/> modification right.</summary>
		public RightType DroitModificationClasseMetier { get { return RightType.Update; } }

		/// <summary>Gets <see cref="DonneeDefinition"/> modification right.</summary>
		public RightType DroitModificationNuple { get { return RightType.Update; } }

		/// <summary>Gets <see cref="DonneeDefinition"/> modification right.</summary>
		public RightType DroitModificationDonneeForcable { get { return RightType.Update; } }

		/// <summary>Gets <see cref="DonneeDefinition"/> modification right.</summary>
		public RightType DroitModificationDonneeDecomposable { get { return RightType.Update; } }

		/// <summary>Gets <see cref="DonneeDefinition"/> modification right.</summary>
		public RightType DroitModificationFormat { get { return RightType.Update; } }
		#endregion

		#region Property Suffixe
		/// <summary>Gets the suffixe of the summary text impacting the formatting.</summary>
		[DependOn("DonneeDefinition.PerimetreId")]
		public string Suffixe
		{
			get
			{
				return string.Format(CultureInfo.InvariantCulture, ".{0}", DonneeDefinition.PerimetreActuel.Suffixe);
			}
		}
		#endregion
		#region Property EstDansClasseMetier
		/// <summary>Gets or sets <see cref="EstDansClasseMetier"/> value.</summary>
		public bool EstDansClasseMetier
		{
			get
			{
				return this.GetValue<bool>(EstDansClasseMetierProperty);
			}

			set
			{
				this.SetValue<bool>(EstDansClasseMetierProperty, value);
			}
		}

		#endregion

		#region Property EstVisibleColonneTextEnrichi
		/// <summary>Gets <see cref="EstVisibleColonneTextEnrichi"/> value.</summary>
		public bool EstVisibleColonneTextEnrichi
		{
			get { return DonneeDefinition.TypeDonnee == EnumTypeDonnee.TextEnrichi; }
		}
		#endregion

		#region Property EstVisibleColonneString
		/// <summary>Gets <see cref="EstVisibleColonneString"/> value.</summary>
		public bool EstVisibleColonneString
		{
			get { return DonneeDefinition.TypeDonnee == EnumTypeDonnee.String; }
		}
		#endregion

		#region Property EstVisibleColonneBool
		/// <summary>Gets <see cref="EstVisibleColonneBool"/> value.</summary>
		public bool EstVisibleColonneBool
		{
			get { return DonneeDefinition.TypeDonnee == EnumTypeDonnee.Bool; }
		}
		#endregion

		#region Property EstVisibleColonneDate
		/// <summary>Gets <see cref="EstVisibleColonneDate"/> value.</summary>
		public bool EstVisibleColonneDate
		{
			get { return DonneeDefinition.TypeDonnee == EnumTypeDonnee.Date || DonneeDefinition.TypeDonnee == EnumTypeDonnee.DateTime; }
		}
		#endregion

		#region Property EstVisibleColonneDecimale
		/// <summary>Gets <see cref="EstVisibleColonneDecimale"/> value.</summary>
		public bool EstVisibleColonneDecimale
		{
			get { return DonneeDefinition.TypeDonnee == EnumTypeDonnee.Decimal || DonneeDefinition.TypeDonnee == EnumTypeDonnee.Entier || DonneeDefinition.TypeDonnee == EnumTypeDonnee.EntierIndice; }
		}
		#endregion

		#region Generated properties
		/// <summary>Gets <see cref="DonneeDefinition"/> value.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DonneeDefinitionView DonneeDefinition
		{
			get
			{
				return this.GetValue<DonneeDefinitionView>(DonneeDefinitionProperty);
			}
		}

		/// <summary>Gets or sets <see cref="CodeMetierComplet"/> value.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeMetierComplet
		{
			get
			{
				return this.GetValue<string>(CodeMetierCompletProperty);
			}

			set
			{
				this.SetValue<string>(CodeMetierCompletProperty, value);
			}
		}

		/// <summary>Gets or sets <see cref="EstEnConsultation"/> value.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstEnConsultation
		{
			get
			{
				return this.GetValue<bool?>(EstEnConsultationProperty);
			}

			set
			{
				this.SetValue<bool?>(EstEnConsultationProperty, value);
			}
		}

		/// <summary>Gets <see cref="ListeUIParametrageDonneeCalculee"/> value.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<UIDonneeCalculeeParametrageGrilleView> ListeUIParametrageDonneeCalculee
		{
			get
			{
				return this.GetValue<ListView<UIDonneeCalculeeParametrageGrilleView>>(ListeUIParametrageDonneeCalculeeProperty);
			}
		}

		/// <summary>Gets <see cref="ListeUIParametrageDonneeSaisie"/> value.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<UIDonneeSaisieParametrageGrilleView> ListeUIParametrageDonneeSaisie
		{
			get
			{
				return this.GetValue<ListView<UIDonneeSaisieParametrageGrilleView>>(ListeUIParametrageDonneeSaisieProperty);
			}
		}

		/// <summary>Gets or sets <see cref="EstDansUneCleRelative"/> value.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstDansUneCleRelative
		{
			get
			{
				return this.GetValue<bool?>(EstDansUneCleRelativeProperty);
			}

			set
			{
				this.SetValue<bool?>(EstDansUneCleRelativeProperty, value);
			}
		}
		#endregion
		#endregion
	}
}
