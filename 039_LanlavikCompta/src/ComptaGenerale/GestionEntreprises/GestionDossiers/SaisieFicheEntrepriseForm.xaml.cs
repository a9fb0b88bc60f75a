using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
	/// <summary>
	/// Fiche de l'entreprise du dossier : l'arbre des onglets de la fiche et, pour le noeud choisi, les données de
	/// l'entreprise (identification, immatriculation, comptabilité, fiscalité, TVA, coordonnées bancaires,
	/// associés, partenaires, images, établissements, filiales et participations, juridique, facture électronique).
	/// </summary>
	public partial class SaisieFicheEntrepriseForm : UIForm
	{
		private void InitializeModule()
		{
			this.InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<SaisieFicheEntrepriseModule>();
		}

		public SaisieFicheEntrepriseModule Module
		{
			get { return (SaisieFicheEntrepriseModule)this.InternalModule; }
		}

		public SaisieFicheEntrepriseForm()
		{
			InitializeComponent();
			InitializeModule();

			// Le noeud choisi dans l'arbre devient le noeud courant du module, qui affiche le panneau correspondant.
			TreeView arbre = Module.Arbre.Content as TreeView;
			if (arbre != null)
			{
				arbre.SelectedItemChanged += Arbre_SelectedItemChanged;
			}

			// Les impressions et consultations des listes reçoivent la grille de la vue.
			Module.ImprimerAssociesEvent += (sender, e) => e.DataGrid = xListeAssocie;
			Module.ImprimerEvent += (sender, e) => e.DataGrid = xListePartenaire;
			Module.ImprimerParticipationsEvent += (sender, e) => e.DataGrid = xListeFilialeEtParticipation;
			Module.ConsulterEtablissementsEvent += (sender, e) => e.DataGrid = xListeEtablissement;
			Module.PositionnerFocusAjouterAssocierEvent += (sender, e) => xAssocieIdentification.SetFocusAjouter();
			Module.SetFocusApresAjoutPartenaire += (sender, e) => xListePartenaire.Focus();

			// Le panneau de dénomination de l'identification de l'associé montre l'identification de l'associé choisi,
			// que le contrôle reçoit pour contexte de données.
			DenominationEntrepriseControl denomination = xAssocieIdentification.x_controlDenominationEntreprise;
			denomination.SetBinding(DenominationEntrepriseControl.TypeDeDenominationProperty, new Binding("DataContext.TypeDenomination") { Source = xAssocieIdentification });
			denomination.SetBinding(DenominationEntrepriseControl.TitreProperty, new Binding("DataContext.Titre") { Source = xAssocieIdentification });
			denomination.SetBinding(DenominationEntrepriseControl.CategorieJuridiqueProperty, new Binding("DataContext.FormeJuridique") { Source = xAssocieIdentification });
			denomination.SetBinding(DenominationEntrepriseControl.DenominationProperty, new Binding("DataContext.Denomination") { Source = xAssocieIdentification });
			denomination.SetBinding(DenominationEntrepriseControl.NomProperty, new Binding("DataContext.Nom") { Source = xAssocieIdentification });
			denomination.SetBinding(DenominationEntrepriseControl.PrenomProperty, new Binding("DataContext.Prenom") { Source = xAssocieIdentification });
			denomination.SetBinding(DenominationEntrepriseControl.NomCommercialProperty, new Binding("DataContext.NomCommercial") { Source = xAssocieIdentification });

			this.ParamChanged += SaisieFicheEntrepriseForm_ParamChanged;
		}

		private void Arbre_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			NoeudArbreFicheEntreprise noeud = e.NewValue as NoeudArbreFicheEntreprise;
			if (noeud != null)
			{
				Module.NoeudCourant = noeud;
			}
		}

		/// <summary>
		/// Le paramètre d'ouverture désigne le noeud à afficher (TVA ou comptabilité) ; sans paramètre la fiche
		/// s'ouvre sur son premier noeud.
		/// </summary>
		private void SaisieFicheEntrepriseForm_ParamChanged(object sender, ParamChangeEventArgs e)
		{
			TypeNoeudArbreFicheEntreprise? typeNoeud = null;
			if (Equals(e.Param, LanceurEntreprise.CstFicheEntrepriseClientNoeudTVA))
			{
				typeNoeud = TypeNoeudArbreFicheEntreprise.Tva;
			}
			else if (Equals(e.Param, LanceurEntreprise.CstFicheEntrepriseClientNoeudComptabilite))
			{
				typeNoeud = TypeNoeudArbreFicheEntreprise.Comptabilite;
			}

			if (typeNoeud.HasValue)
			{
				NoeudArbreFicheEntreprise noeud = Module.Arbre.RechercherNoeud(typeNoeud.Value);
				if (noeud != null)
				{
					Module.NoeudCourant = noeud;
				}
			}
		}
	}
}
