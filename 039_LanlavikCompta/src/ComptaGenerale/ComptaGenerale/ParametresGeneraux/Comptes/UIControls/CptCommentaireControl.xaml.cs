using System;
using System.Windows.Controls;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIControls
{
	/// <summary>
	/// Contrôle d'affichage des commentaires d'un compte.
	/// </summary>
	public partial class CptCommentaireControl : Lanlavik.Windows.UIControl
	{
		#region Déclaration
		/// <summary>
		/// Modèle de dépendance pour la propriété DossierId.
		/// </summary>
		public static readonly DependencyProperty DossierIdProperty =
			DependencyProperty.Register("DossierId", typeof(Guid), typeof(CptCommentaireControl), new PropertyMetadata(Guid.Empty));

		/// <summary>
		/// Modèle de dépendance pour la propriété CommentaireDossier.
		/// </summary>
		public static readonly DependencyProperty CommentaireDossierProperty =
			DependencyProperty.Register("CommentaireDossier", typeof(string), typeof(CptCommentaireControl), new PropertyMetadata(string.Empty));

		/// <summary>
		/// Modèle de dépendance pour la propriété CommentaireEtalon.
		/// </summary>
		public static readonly DependencyProperty CommentaireEtalonProperty =
			DependencyProperty.Register("CommentaireEtalon", typeof(string), typeof(CptCommentaireControl), new PropertyMetadata(string.Empty));

		/// <summary>
		/// Modèle de dépendance pour la propriété CommentaireDossierVisibility.
		/// </summary>
		public static readonly DependencyProperty CommentaireDossierVisibilityProperty =
			DependencyProperty.Register("CommentaireDossierVisibility", typeof(Visibility), typeof(CptCommentaireControl), new PropertyMetadata(Visibility.Visible));

		/// <summary>
		/// Modèle de dépendance pour la propriété CommentaireEtalonVisibility.
		/// </summary>
		public static readonly DependencyProperty CommentaireEtalonVisibilityProperty =
			DependencyProperty.Register("CommentaireEtalonVisibility", typeof(Visibility), typeof(CptCommentaireControl), new PropertyMetadata(Visibility.Visible));

		/// <summary>
		/// Modèle de dépendance pour la propriété ExerciceId
		/// </summary>
		public static readonly DependencyProperty ExerciceIdProperty =
			DependencyProperty.Register("ExerciceId", typeof(Guid), typeof(CptCommentaireControl), new PropertyMetadata(Guid.Empty));

		/// <summary>
		/// Modèle de dépendance pour la propriété CompteId.
		/// </summary>
		public static readonly DependencyProperty CompteIdProperty =
			DependencyProperty.Register("CompteId", typeof(Guid), typeof(CptCommentaireControl), new PropertyMetadata(Guid.Empty, OnCompteIdPropertyChanged));
		#endregion

		#region Attributs
		/// <summary>
		/// Resolved lazily from the DataContext by the Module property.
		/// </summary>
		private IUIModule _module;
		#endregion

		#region Constructeurs
		/// <summary>
		/// Initializes a new instance of the <see cref="CptCommentaireControl"/> class.
		/// </summary>
		public CptCommentaireControl()
			: base()
		{
			this.InitializeComponent();
			// The DataContext is set on the inner panel, not on the control, so the bindings
			// resolve against this control while the control's own DataContext stays inherited
			// from the parent, which Module reads.
			this.xStackPanel.DataContext = this;
		}
		#endregion

		#region Propriétés
		/// <summary>
		/// Id du dossier auquel appartient le compte dont on veut charger les commentaires.
		/// </summary>
		public Guid DossierId
		{
			get { return (Guid)GetValue(DossierIdProperty); }
			set { SetValue(DossierIdProperty, value); }
		}

		/// <summary>
		/// Commentaires attachés au compte du dossier.
		/// </summary>
		public string CommentaireDossier
		{
			get { return (string)GetValue(CommentaireDossierProperty); }
			// The setter is protected because the text is filled only from the loaded account; the
			// XAML binds it one way.
			protected set { SetValue(CommentaireDossierProperty, value); }
		}

		/// <summary>
		/// Commentaires de l'étalon attachés au compte dont on veut charger les commentaires.
		/// </summary>
		public string CommentaireEtalon
		{
			get { return (string)GetValue(CommentaireEtalonProperty); }
			protected set { SetValue(CommentaireEtalonProperty, value); }
		}
		
		/// <summary>
		/// La visibilité de la zone de commentaires d'un compte
		/// </summary>
		public Visibility CommentaireDossierVisibility 
		{
			get { return (Visibility)GetValue(CommentaireDossierVisibilityProperty); }
			set { SetValue(CommentaireDossierVisibilityProperty, value); }
		}

		/// <summary>
		/// La visibilité de la zone de commentaires du compte de l'étalon
		/// </summary>
		public Visibility CommentaireEtalonVisibility 
		{
			get { return (Visibility)GetValue(CommentaireEtalonVisibilityProperty); }
			set { SetValue(CommentaireEtalonVisibilityProperty, value); }
		}

		/// <summary>
		/// Id de l'exercice.
		/// </summary>
		public Guid ExerciceId
		{
			get { return (Guid)GetValue(ExerciceIdProperty); }
			set { SetValue(ExerciceIdProperty, value); }
		}

		/// <summary>
		/// Identifiant du compte.
		/// </summary>
		public Guid CompteId
		{
			get { return (Guid)GetValue(CompteIdProperty); }
			set { SetValue(CompteIdProperty, value); }
		}
		#endregion

		#region Evenements
		/// <summary>
		/// Gestionnaire d'évènement sur la modification de la propriété de dépendance CompteId.
		/// </summary>
		/// <param name="CommentaireCtrl">Le contrôle en cours.</param>
		/// <param name="e">Les argument de l'évènement.</param>
		private static void OnCompteIdPropertyChanged(DependencyObject CommentaireCtrl, DependencyPropertyChangedEventArgs e)
		{
			CptCommentaireControl ctrl = CommentaireCtrl as CptCommentaireControl;
			if (ctrl != null)
			{
				ctrl.RafraichirCommentaires();
			}
		}
		#endregion

		#region Méthodes
		/// <summary>
		/// Rafraichis les commentaires.
		/// </summary>
		private void RafraichirCommentaires()
		{
			// Only a change of CompteId triggers a reload; changing DossierId or ExerciceId alone
			// keeps the old comments, so set those before CompteId. An empty CompteId clears both
			// notes.
			if (!GuidHelper.IsEqual(this.CompteId, Guid.Empty))
			{
				// CompteDataProvider is null when no module could be found, for example before the
				// DataContext is inherited; this call then throws instead of clearing the notes.
				BusinessResult<Compte> result = this.CompteDataProvider.ChargerCompteParId(this.DossierId, this.ExerciceId, this.CompteId);
				if (result.IsSuccess && result.Value != null)
				{
					// A missing comment object shows as an empty note rather than null, so the
					// visibility check below collapses it.
					this.CommentaireDossier = result.Value.CompteCommentaire != null
											? result.Value.CompteCommentaire.Commentaire
											: string.Empty;

					// The reference account is looked up only after the file's account has loaded,
					// since it is derived from that account and the current file's account-number
					// length.
					BusinessResult<CompteEtalon> compteEtalon = this.CompteDataProvider.ChargerCompteEtalon(
																result.Value,
																false,
																(int)Module.InstanceFor(ContextDossierCourant.Description).TailleNumeroCompte);
					// A failed or empty reference lookup clears only the reference note; the
					// file's note set above is kept.
					if (compteEtalon.IsSuccess && compteEtalon.Value != null)
					{
						this.CommentaireEtalon = compteEtalon.Value.Commentaire;
					}
					else
					{
						this.CommentaireEtalon = string.Empty;
					}
				}
				else
				{
					this.CommentaireDossier = string.Empty;
					this.CommentaireEtalon = string.Empty;
				}
			}
			else
			{
				this.CommentaireDossier = string.Empty;
				this.CommentaireEtalon = string.Empty;
			}

			// Visibility is recomputed after every branch, so each note box is collapsed whenever
			// its text is null or empty and shown otherwise.
			this.CommentaireDossierVisibility = string.IsNullOrEmpty(this.CommentaireDossier) ? Visibility.Collapsed : Visibility.Visible;
			this.CommentaireEtalonVisibility = string.IsNullOrEmpty(this.CommentaireEtalon) ? Visibility.Collapsed : Visibility.Visible;
		}
		#endregion

		#region Proptietés privées
		private IUIModule Module
		{
			get
			{
				// The module is cached after the first non-null lookup; a later change of
				// DataContext does not replace it. While DataContext is null nothing is cached, so
				// the lookup is retried on the next access.
				if (_module == null && this.DataContext != null)
				{
					if (this.DataContext is IUIModule)
					{
						_module = this.DataContext as IUIModule;
					}
					else
					{
						// When the context is not a module itself, it falls back to the view's
						// module; any other DataContext type leaves the module null.
						IEntityViewBase viewBase = this.DataContext as IEntityViewBase;
						if (viewBase != null)
						{
							_module = viewBase.Module;
						}
					}
				}
				return _module;
			}
		}

		private CompteDataProvider CompteDataProvider
		{
			get
			{
				IUIModule module = this.Module;
				if (module != null)
				{
					return module.InstanceFor(CompteDataProvider.Description);
				}
				return null;
			}
		}
		#endregion
	}
}
