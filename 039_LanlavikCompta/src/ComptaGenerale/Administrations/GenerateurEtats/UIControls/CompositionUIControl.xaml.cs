using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Lanlavik.Windows;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Common.UIControls;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.UIControls;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIControls
{
	public partial class CompositionUIControl : UIControl
	{
		public CompositionUIControl()
		{
			this.InitializeComponent();

			// The grid always shows parts by their Ordre value, ascending, whatever order the
			// collection holds them in.
			System.ComponentModel.SortDescriptionCollection cols = this.x_ExtendedDataGrid_EtatForme.Items.SortDescriptions;
			cols.Add(new System.ComponentModel.SortDescription("Ordre", System.ComponentModel.ListSortDirection.Ascending));
		}


		#region Gestion des colonnes connectées dynamiquem,ent avec jokers de chemins de fichiers (1 et 2)

		private void ExtendedDataGridDynamicColumn_GeneratingCustomElement(object sender, DynamicColumnCustomElementEventArgs e)
		{
			GenererCustomElement(sender, e);
		}

		private void GenererCustomElement(object sender, DynamicColumnCustomElementEventArgs e)
		{
			JokerCheminFichierControl customElement = new JokerCheminFichierControl();
			// Création du binding identique à la colonne
			Binding b = e.Column.CreateBindingOnRealProperty(e.DynamicCell);
			// The binding is pointed at the row's item directly because the custom element sits
			// outside the cell's normal data context; a DataItem that is not an EtatFormeView
			// throws here.
			b.Source = (EtatFormeView)e.DataItem;
			customElement.SetBinding(JokerCheminFichierControl.CheminFichierProperty, b);

			// on ajoute ici les attributs que peut avoir le joker de chemin de fichier
			customElement.ButtonSizeKind = ExtendedButtonSizeKind.SmallButton;
			customElement.FiltreExtensionsAutorisees = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeForm.filtreExtensionAutorisees");
			customElement.EstJokerVisible = Visibility.Visible;

			// Both image columns share this builder, so a change here affects page image 1 and
			// page image 2 alike.
			e.CustomElement = customElement;
		}

		private void ExtendedDataGridDynamicColumn_GeneratingCustomElement_1(object sender, DynamicColumnCustomElementEventArgs e)
		{
			GenererCustomElement(sender, e);
		}

		#endregion


		#region Methodes d'evenements de l'UIControl

		#region Gestion du CTRL+F7 dans les champs LibelleTitre et LibelleSommaire de la DataGrid.

		private void x_ExtendedDataGrid_EtatForme_BeginPreviewKeyDown(object sender, BeginPreviewKeyDownEventArgs e)
		{
			// Either Ctrl key counts; the key event itself only carries F7.
			if ((Keyboard.IsKeyDown(Key.LeftCtrl) ||
					Keyboard.IsKeyDown(Key.RightCtrl)) && e.Key.Equals(Key.F7))
			{
				if (this.x_ExtendedDataGrid_EtatForme.CurrentColumn == this.xColumnLibelleTitre_EtatForme
					|| this.x_ExtendedDataGrid_EtatForme.CurrentColumn == this.xColumnLibelleSommaire_EtatForme)
				{
					// CurrentItem can be null or the new-row placeholder, in which case the
					// as-cast gives null.
					EtatFormeView eachItem = this.x_ExtendedDataGrid_EtatForme.CurrentItem as EtatFormeView;

					//On ne permet ce raccourci que si la valeur du Titre ou sommaire correspondante est autre que Générer
					if (eachItem != null && eachItem.MdeAffichageSommaire != ModeAffichageSommaire.Generer)
					{
						// BeginEdit is called before the label is overwritten so the change goes
						// through the item's edit cycle and can be committed or cancelled with the
						// row.
						eachItem.BeginEdit();
						//Pour le Titre 
						if (this.x_ExtendedDataGrid_EtatForme.CurrentColumn == this.xColumnLibelleTitre_EtatForme)
						{
							// Only the column under the cursor is filled; the other label keeps
							// its value.
							eachItem.LibelleTitre = eachItem.LibelleForme;
						}
						//Pour le sommaire
						if (this.x_ExtendedDataGrid_EtatForme.CurrentColumn == this.xColumnLibelleSommaire_EtatForme)
						{
							eachItem.LibelleSommaire = eachItem.LibelleForme;
						}
					}

				}
			}
		}

		#endregion Gestion du CTRL+F7 dans les champs LibelleTitre et LibelleSommaire de la DataGrid.


		#region evénement de mise a jour des Filtres des Conditions d'etat
		/// <summary>
		/// Permet de mettre a jour la Liste des conditions de l'objet EtatForme correspondant 
		/// </summary>
		private void x_SaisiConditionsEtatForme_ModifieListeFilterElement(object sender, ModifieListeFilterElementEventArgs e)
		{
			// SelectedItem is assumed to be the part whose conditions are being edited; with no
			// selection the cast gives null and BeginEdit fails.
			EtatFormeView view = (EtatFormeView)this.x_ExtendedDataGrid_EtatForme.SelectedItem;

			// Clearing before the empty check means a null or empty filter list leaves the part
			// with no visibility conditions at all.
			view.BeginEdit();

			// Reinitialisation de la liste des condition de visibilité
			view.ListeConditionVisibilite.Clear();

			// 	En-cas d'erreur dans le contrôle de saisie on ne met pas à jour les données
			if (!EnumerableHelper.IsNullOrEmpty(e.NouveauxFiltres))
			{
				//	Mise à jour de la liste des conditions de visibilité à partir des filtres
				view.ListeConditionVisibilite.AddRangeEntity(e.NouveauxFiltres);
			}

		}

		#endregion

		#endregion
	}
}
