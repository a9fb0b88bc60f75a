using System;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Interop;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Echange;
using Lanlavik.Progiciel.Windows;
using System.ComponentModel;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
	/// <summary>
	/// Logique d'interaction pour SaisieParametresExportCynebexFactForm.xaml
	/// </summary>
	public partial class SaisieParametresExportCynebexFactForm : UIForm
	{
		#region Variable(s) locale(s)

		/// <summary>
		/// Contexte des objets
		/// </summary>
		private ObjectContext _context;

		/// <summary>
		/// Dependency property pour la date debut
		/// </summary>
		public static readonly DependencyProperty DateDebutProperty = DependencyProperty.Register("DateDebut",
																									typeof(DateTime),
																									typeof(SaisieParametresExportCynebexFactForm),
																									new PropertyMetadata((PropertyChangedCallback)null));

		/// <summary>
		/// Dependency property pour la date fin
		/// </summary>
		public static readonly DependencyProperty DateFinProperty = DependencyProperty.Register("DateFin",
																								typeof(DateTime),
																								typeof(SaisieParametresExportCynebexFactForm),
																								new PropertyMetadata((PropertyChangedCallback)null));

		/// <summary>
		/// Dependency property pour l'état de la case à cocher portant sur les écritures déjà emises
		/// </summary>
		public static readonly DependencyProperty RecevoirEcrituresDejaEmisesProperty = DependencyProperty.Register("RecevoirEcrituresDejaEmises",
																													typeof(bool),
																													typeof(SaisieParametresExportCynebexFactForm),
																													new PropertyMetadata((PropertyChangedCallback)null));

		#region DateDebut

		/// <summary>
		/// Date de début de la période à exporter
		/// </summary>
		public DateTime DateDebut
		{
			get { return (DateTime)GetValue(DateDebutProperty); }
			set { SetValue(DateDebutProperty, value); }
		}

		#endregion DateDebut

		#region DateFin

		/// <summary>
		/// Date de fin de la période à exporter
		/// </summary>
		public DateTime DateFin
		{
			get { return (DateTime)GetValue(DateFinProperty); }
			set { SetValue(DateFinProperty, value); }
		}
		#endregion DateFin

		#region RecevoirEcrituresDejaEmises

		/// <summary>
		/// Etat de la case à cocher portant sur les écritures déjà emises.
		/// Si true, on inclura les écritures déjà remontées en compta (dt_sai inférieur ou égale à la date du jour)
		/// Sinon, uniquement les écritures jamais remontées en compta seront prises en compte (dt_sai supérieur à la date du jour)
		/// </summary>
		public bool RecevoirEcrituresDejaEmises
		{
			get { return (bool)GetValue(RecevoirEcrituresDejaEmisesProperty); }
			set { SetValue(RecevoirEcrituresDejaEmisesProperty, value); }
		}
		#endregion RecevoirEcrituresDejaEmises

		#endregion

		#region Propriétés


		/// <summary>
		/// Object context
		/// </summary>
		public ObjectContext Context
		{
			get
			{
				if (_context == null)
				{
					_context = new ObjectContext();
				}
				return _context;
			}
		}

		/// <summary>
		/// Retourne l'Id du dossier courant
		/// </summary>
		public Guid DossierId
		{
			get { return Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).Entreprise.Id; }
		}

		/// <summary>
		/// Provider de données des exercices
		/// </summary>
		public ExerciceDataProvider ExerciceDataProvider
		{
			get
			{
				return Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
			}
		}

		/// <summary>
		/// Indique si la fermeture de la fenêtre doit être empêchée
		/// </summary>
		public bool EmpecherFermeture { get; set; }

		#endregion

		#region Constructeur


		/// <summary>
		/// Constructeur d'un objet SaisieParametresExportCynebexFactForm
		/// </summary>
		public SaisieParametresExportCynebexFactForm()
		{
			this.InitializeComponent();

			// The form binds to itself, so the XAML bindings on DateDebut, DateFin and
			// RecevoirEcrituresDejaEmises resolve to the dependency properties declared here.
			this.DataContext = this;
			
			// The button handler sets EmpecherFermeture before the Closing handler reads it; that
			// ordering is what lets a failed validation keep the dialog open.
			this.DialogButtonClick += SaisieParametresExportCynebexFact_DialogButtonClick;
			this.Closing += SaisieParametresExportCynebexFact_Closing;

			EmpecherFermeture = false;

			//Recherche de l'exercice en cours afin de pré-remplir les dates par défaut
			BusinessResult<Periodes.Exercices.Exercice> resultat = ExerciceDataProvider.ChargerPremierExerciceOuvert(DossierId);
			// If no open fiscal year is found, both dates keep the DateTime default and the user
			// must pick them before validation can pass.
			if (resultat.IsSuccess)
			{
				this.DateDebut = resultat.Value.DtDeb;
				this.DateFin = resultat.Value.DtFin;
			}

			RecevoirEcrituresDejaEmises = false;
		}

		/// <summary>
		/// Evènement de fermeture de la fenêtre
		/// </summary>
		/// <param name="sender">Object expéditeur de l'évènement</param>
		/// <param name="e">Argument de l'évènement</param>
		private void SaisieParametresExportCynebexFact_Closing(object sender, CancelEventArgs e)
		{
			// The flag is consumed once and reset, so a refused OK blocks only that close; a later
			// Cancel or window close goes through.
			e.Cancel = EmpecherFermeture;
			EmpecherFermeture = false;
		}

		#endregion

		#region Méthodes

		/// <summary>
		/// Evènement de validation du résultat
		/// </summary>
		/// <param name="sender">Object expéditeur de l'évènement</param>
		/// <param name="e">Argument de l'évènement</param>
		private void SaisieParametresExportCynebexFact_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
		{
			// Any action other than OK closes without validating the dates.
			if (e.Action != DialogHostFlags.OK)
			{
				EmpecherFermeture = false;
				return;
			}

			if (ValiderDates())
			{
				EmpecherFermeture = false;
			}
			else
			{
				EmpecherFermeture = true;
			}
		}

		/// <summary>
		/// Validation des dates données par l'utilisateur
		/// Les deux dates doivent être sur le même exercice, et l'exercice correspondant doit exister
		/// Sinon, on affiche un avertissement, et l'utilisateur peut sélectionner de nouvelles dates.
		/// On vérifie également que la date de début soit bien inférieure à la date de fin
		/// </summary>
		/// <returns>True si les dates sont valides, False sinon</returns>
		private bool ValiderDates()
		{
			BusinessResult resultat = new BusinessResult();
			bool estApresVerifications = true;
			FiltreExercice filtre = new FiltreExercice();
			filtre.DossierId = DossierId;
			filtre.EtatExercice = null;

			// The filter includes every fiscal year state, so dates in a closed year are accepted
			// as long as the year exists.
			BusinessResult<Exercice> resultatExoDebut = Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, DateDebut);
			BusinessResult<Exercice> resultatExoFin = Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, DateFin);

			resultat.Merge(resultatExoDebut);
			resultat.Merge(resultatExoFin);

			// Both lookups succeeded but at least one date matched no fiscal year; the Value
			// checks must stay ahead of the Id comparison below, which would otherwise dereference
			// null.
			if (resultat.IsSuccess && (resultatExoDebut.Value == null || resultatExoFin.Value == null))
			{
				DialogBox.Warning("ComptaGenerale.Echanges.EchangesCynebex.CynebexFact.DatesHorsIntervalle");
				estApresVerifications = false;
			}
			else if (resultat.IsSuccess && !GuidHelper.IsEqual(resultatExoDebut.Value.Id, resultatExoFin.Value.Id))
			{
				DialogBox.Warning("ComptaGenerale.Echanges.CynebexFact.SaisieParametresExportCynebexFactForm.DateSurPlusieursExercices");
				estApresVerifications = false;
			}
			else if (DateHelper.IsGreaterThan(DateDebut, DateFin, DateComparisonType.DateOnly))
			{
				DialogBox.Warning("ComptaGenerale.Echanges.CynebexFact.SaisieParametresExportCynebexFactForm.DateDebutSuperieureDateFin");
				estApresVerifications = false;
			}

			// When a lookup itself failed, no branch before the order check fires and no warning
			// about it is shown here.
			return estApresVerifications;
		}

		/// <summary>
		/// Méthode permettant d'ouvrir la fenêtre de saisie des paramètres d'export
		/// </summary>
		/// <returns>Les paramètres saisis si l'utilisateur valide la fenêtre, une erreur sinon</returns>
		public BusinessResult<ParametresExportCynebexFact> OuvrirFenetre()
		{
			BusinessResult<ParametresExportCynebexFact> resultat = new BusinessResult<ParametresExportCynebexFact>();

			// Only an OK result fills Value; any other outcome returns an error of kind Empty so
			// callers can tell a cancellation apart from a value.
			if (this.ShowDialog() == DialogResult.OK)
			{
				resultat.Value = new ParametresExportCynebexFact();
				resultat.Value.DateDebut = this.DateDebut;
				resultat.Value.DateFin = this.DateFin;
				resultat.Value.InclureEcrituresDejaExportees = this.RecevoirEcrituresDejaEmises;
			}
			else
			{
				resultat.AddError(BusinessErrorKinds.Empty, "ComptaGenerale.Echanges.CynebexFact.SaisieParametresExportCynebexFactForm.AnnulationUtilisateur");
			}

			return resultat;
		}
		#endregion
	}
}
