/*
 * Runs the dictionary-variable selection dialog on a DictionnaireUI item. Initialiser stores the
 * opening parameters and adds the item. The SetDefaultValues handler pre-fills the item in one of
 * two ways: by decoding an existing variable string, or by taking the first dictionary that passes
 * the parameter filters. On validation, the chosen values are encoded back into
 * _parametreRetour.Variable, and the index is range-checked. The static _moduleAbonne field is
 * shared by all instances, so only the most recently built module reacts to events of the static
 * view instance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
	/// <summary>DictionnaireUI module class.</summary>
	public class SelectionVariableModule : UIItemModule<DictionnaireUI, DictionnaireUIView>
	{
		#region Fields

		/// <summary>Paramètres de la sélection, complétés de la variable choisie.</summary>
		private ParamSelectionVariable _parametreRetour;

		/// <summary>Module actuellement abonné aux événements de la vue statique.</summary>
		private static SelectionVariableModule _moduleAbonne;

		#endregion

		#region constructor

		/// <summary>SelectionVariableModule Constructor.</summary>
		public SelectionVariableModule()
		{
			// The handlers of the previously created module are removed first, so only the latest
			// module stays subscribed to the static view instance.
			if (_moduleAbonne != null)
			{
				DictionnaireUIView.DictionnaireUIViewInstance.SetDefaultValues -= _moduleAbonne.DictionnaireUIViewInstance_SetDefaultValues;
				DictionnaireUIView.DictionnaireUIViewInstance.Validating -= _moduleAbonne.DictionnaireUIViewInstance_Validating;
			}
			// Recorded before subscribing, so the next constructed module can detach exactly these
			// handlers.
			_moduleAbonne = this;
			DictionnaireUIView.DictionnaireUIViewInstance.SetDefaultValues += DictionnaireUIViewInstance_SetDefaultValues;
			DictionnaireUIView.DictionnaireUIViewInstance.Validating += this.DictionnaireUIViewInstance_Validating;
		}

		#endregion

		#region Events methods

		/// <summary>Gère la validation de la vue métier.</summary>
		/// <param name="sender">Source de l'événement.</param>
		/// <param name="e">Données associées à l'événement.</param>
		private void DictionnaireUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<DictionnaireUI, DictionnaireUIView> e)
		{
			// The variable reference is rebuilt only when earlier validation left no error, so a
			// failed validation keeps the previous Variable value.
			if (e.BusinessResult.IsSuccess)
			{
				Dictionnaire dico = e.EntityView.DonneDictionnaire(CurrentItem.CodeDictionnaire);
				if (dico != null)
				{
					_parametreRetour.Variable = ValeursDicoRules.CodeReferenceValeurPourSelectionVariable(dico, CurrentItem.CodeVariable, CurrentItem.Subdivision["Code"].ToString(), _parametreRetour.MontrerChoixPeriode, CurrentItem.Periode, CurrentItem.EstTableauCocher, CurrentItem.Indice);
				}
			}

			// The index range check below runs whether or not the reference was rebuilt.
			DictionnaireUI dicoUI = e.EntityView.UpdatingEntity;
			if (e.EntityView.EstAssocieOuTableau(dicoUI.CodeDictionnaire) && !(e.EntityView.Parametres.MultiObjet))
			{
				if (!e.EntityView.EstTableauCocher)
				{
					// Indice must lie between 1 and 9999 inclusive. For example, 0 and 10000 add
					// an error, while 1 and 9999 pass. The check applies only to associated or
					// array dictionaries, outside multi-object mode, and when EstTableauCocher is
					// unchecked.
					if (!((dicoUI.Indice >= 1) && (dicoUI.Indice <= 9999)))
					{
						// The bounds 1 and 9999 are passed as arguments to the error message.
						e.BusinessResult.AddError(() => e.EntityView.Indice, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.AccesValeursDico.SelectionVariableForm.IndiceErreurIntervalle", 1, 9999);
					}
				}
			}
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Read Type Event Handler. Donne les valeurs par défaut de l'objet
		/// </summary>
		/// <param name="sender">Source de l'événement.</param>
		/// <param name="e">Données associées à l'événement.</param>
		private void DictionnaireUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<DictionnaireUI, DictionnaireUIView> e)
		{
			// Without parameters, that is before Initialiser has run, the new entity is left
			// unfilled.
			if (_parametreRetour != null)
			{
				if (!string.IsNullOrEmpty(_parametreRetour.Variable))
				{
					// An existing variable string is decoded into its parts. Each non-null part
					// overrides the matching field on the new entity.
					DescriptionVariable descVariable = ValeursDicoRules.DecodeSyntaxe(_parametreRetour.Variable);
					VariableDicoFiltreQuery filtre = new VariableDicoFiltreQuery { ListeCodeDictionnaire = new List<string> { descVariable.CodeDictionnaire } };
					// The defaults are applied only if the query, restricted to the decoded
					// dictionary code, passes CheckBusinessResult.
					if (e.EntityView.CheckBusinessResult(InstanceFor<VariableDicoQueryDataProvider>().GetEntities(filtre)))
					{
						if (descVariable.CodeDictionnaire != null)
						{
							e.NewEntity.CodeDictionnaire = descVariable.CodeDictionnaire;
						}
						if (descVariable.CodeVariable != null)
						{
							e.NewEntity.CodeVariable = descVariable.CodeVariable;
						}
						if (descVariable.Subdivision != null)
						{
							e.NewEntity.Subdivision = DictionnaireUIView.CreerEntityKey(descVariable.CodeDictionnaire, descVariable.Subdivision);
						}
						if (descVariable.Periode != null)
						{
							e.NewEntity.Periode = descVariable.Periode.Value.GetValueOfEnum<Periode>();
						}
						// A missing or zero decoded index becomes 1. A decoded index of 5 stays 5.
						if ((descVariable.Indice == null) || (descVariable.Indice == 0))
						{
							e.NewEntity.Indice = 1;
						}
						else
						{
							e.NewEntity.Indice = descVariable.Indice.Value;
						}
					}
				}
				else
				{
					// Each filter criterion is copied only when the parameter list is non-null. A
					// null list leaves that criterion as the filter sets it by default.
					DictionnaireFiltre filtreDico = new DictionnaireFiltre();
					if (_parametreRetour.ListeCodeDico != null)
					{
						filtreDico.ListeCodeDictionnaire = _parametreRetour.ListeCodeDico;
					}
					if (_parametreRetour.ListeTypeDico != null)
					{
						filtreDico.ListeTypeDico = _parametreRetour.ListeTypeDico;
					}
					if (_parametreRetour.ListeTypeObjet != null)
					{
						filtreDico.ListeObjetAccepte = _parametreRetour.ListeTypeObjet;
					}

					// TypeTableauDico is tri-state. Null leaves EstTableau untouched, while true
					// or false restricts the filter to array or non-array dictionaries.
					if (_parametreRetour.TypeTableauDico != null)
					{
						if (_parametreRetour.TypeTableauDico.GetValueOrDefault())
						{
							filtreDico.EstTableau = true;
						}
						else
						{
							filtreDico.EstTableau = false;
						}
					}

					// Every dictionary is loaded and then filtered in memory. The first match
					// becomes the default code. When nothing matches, CodeDictionnaire is left
					// unset.
					IEnumerable<Dictionnaire> colDico = DictionnaireRules.DonnerListeFiltree(InstanceFor<DictionnaireDataProvider>().GetEntities().Value, filtreDico);
					if ((colDico != null) && (colDico.Count() > 0))
					{
						e.NewEntity.CodeDictionnaire = colDico.First().Code;
					}
				}
			}
		}

		/// <summary>Gérer l'initialisation de la fenêtre de saisie des dictionnaires</summary>
		/// <param name="parametres">Paramètres de la fenêtre.</param>
		public void Initialiser(ParamSelectionVariable parametres)
		{
			// Null parameters are replaced by an empty ParamSelectionVariable. This keeps
			// _parametreRetour non-null for readers without a null check, such as
			// AppartientDicoTableau.
			if (parametres == null)
			{
				parametres = new ParamSelectionVariable();
			}
			// Assigned before Manager.Add, because the SetDefaultValues handler reads
			// _parametreRetour and fills nothing while it is null.
			_parametreRetour = parametres;
			Manager.Add();
			CurrentItem.Parametres = parametres;
		}

		/// <summary>Fonction permettant de rendre visible le champ subdivision cellule</summary>
		/// <returns>Visibility</returns>
		public static Visibility VisibiliteSubdivisionCellule
		{
			get
			{
				// Returns Collapsed in every case, so the subdivision cell field stays hidden.
				return Visibility.Collapsed;
			}
		}

		/// <summary>Fonction permettant de rendre visible le champ Subdivision indice</summary>
		/// <returns>RightType</returns>
		[DependOn("CurrentItem.CodeVariable")]
		public RightType ChampTableauVisible
		{
			get
			{
				// The field becomes editable only when the current variable belongs to an array
				// dictionary; otherwise it stays hidden.
				RightType retour = RightType.Hidden;
				if (AppartientDicoTableau())
				{
					retour = RightType.Update;
				}
				else
				{
					retour = RightType.Hidden;
				}
				return retour;
			}
		}

		/// <summary>Fonction permettant de griser les champs Indice</summary>
		/// <returns>RightType</returns>
		[DependOn("CurrentItem.EstTableauCocher")]
		public RightType IndiceGrise
		{
			get
			{
				// With no current item, the index is read-only. It is editable while
				// EstTableauCocher is unchecked, and read-only once it is checked.
				if (CurrentItem != null)
				{
					if (!CurrentItem.EstTableauCocher)
					{
						return RightType.Update;
					}
					else
					{
						return RightType.ReadOnly;
					}
				}
				return RightType.ReadOnly;
			}
		}

		/// <summary>Vérifie si la variable courante appartient à un dico tableau</summary>
		/// <returns>vrai ou faux</returns>
		private bool AppartientDicoTableau()
		{
			var retour = false;
			// Both conditions must hold: the PossibiliteConsidererVarCommeDico parameter is set,
			// and the current dictionary's structure is an array.
			if (CurrentItem != null && _parametreRetour.PossibiliteConsidererVarCommeDico)
			{
				Dictionnaire dico = CurrentItem.DonneDictionnaire(CurrentItem.CodeDictionnaire);
				if (dico != null && dico.Structure.EstTableau)
				{
					retour = true;
				}
			}
			return retour;
		}

		/// <summary>Fonction permettant de rendre visible le bouton de déploiement</summary>
		/// <returns>Visibility</returns>
		public static Visibility VisibiliteBoutonDeploiement
		{
			get
			{
				// Returns Collapsed in every case, so the deployment button stays hidden.
				return Visibility.Collapsed;
			}
		}

		/// <summary>La visibilité du champ de subdivision indice</summary>
		[DependOn("CurrentItem.CodeDictionnaire")]
		public RightType SubdivisionIndiceVisible
		{
			get
			{
				var retour = RightType.Hidden;

				if (CurrentItem != null && CurrentItem.CodeDictionnaire != null)
				{
					// && binds tighter than ||. The condition therefore reads: (parameters
					// present, not multi-object, array dictionary) or (no parameters, array
					// dictionary). Multi-object mode always hides the field.
					if (_parametreRetour != null && !_parametreRetour.MultiObjet && CurrentItem.DonneDictionnaire(CurrentItem.CodeDictionnaire).Structure.EstTableau
						|| _parametreRetour == null && CurrentItem.DonneDictionnaire(CurrentItem.CodeDictionnaire).Structure.EstTableau)
					{
						// Even for an array dictionary, the field is editable only when
						// EstAssocieOuTableau accepts it.
						retour = DictionnaireUIView.EstAssocieOuTableau(CurrentItem.DonneDictionnaire(CurrentItem.CodeDictionnaire)) ? RightType.Update : RightType.Hidden;
					}
				}
				return retour;
			}
		}
		#endregion
	}
}
