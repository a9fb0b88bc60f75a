#region Using Directives
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ListeModeleQuantite;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows;
using IW = Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using System;
#endregion Using Directives

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques {
	/// <summary>
	/// Builds the split entity from the dialog parameters; nothing is created when the context
	/// carries no parameters.
	/// </summary>
	public class SaisieRepartitionAnalytiqueModule : UIItemModule<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView>, IContexteInitialiseur<ContexteSaisieRepartitionAnalytique> {

		#region Private fields

		private bool _testUiFormProxy;

		#endregion

		#region Public properties

		/// <summary>
		/// Propriété qui sert à savoir si le module doit être initialisé différemment pour l'exécution du test UIFormProxy
		/// </summary>
		/// <remarks>
		/// Cette propriété doit obligatoirement être positionnée à vrai dans la méthode UIFormProxyOpenerTest du formulaire
		/// </remarks>
		public bool TestUiFormProxy {
			get {
				return this._testUiFormProxy;
			}
			set {
				this._testUiFormProxy = value;
			}
		}

		#endregion

		#region Public methods

		public void InitialiserContexte(ContexteSaisieRepartitionAnalytique contexte) {

			// A null context is only tolerated for the UIFormProxy test, which gets default
			// parameters; any other caller gets an exception.
			if (contexte == null) {
				if (this.TestUiFormProxy) {
					// Initialisation du module pour le test UIFormProxy
					contexte = new ContexteSaisieRepartitionAnalytique(new ParametreSaisieRepartitionAnalytique());
				} else {
					throw new ArgumentNullException("contexte", "SaisieRepartitionAnalytiqueModule.InitialiserContexte");
				}
			}

			if (contexte.Parametre != null) {
				// Création de l'entité
				SaisieRepartitionAnalytiqueUI saisieRepartition = new SaisieRepartitionAnalytiqueUI() {
					CompteId = contexte.Parametre.CompteId,
					AnaAxeId = contexte.Parametre.AnaAxeId,
					ExerciceId = contexte.Parametre.ExerciceId,
					DossierId = contexte.Parametre.DossierId,
					TotalARepartir = contexte.Parametre.TotalARepartir,
					TotalReparti = contexte.Parametre.TotalReparti,
					PrecisionDevise = contexte.Parametre.PrecisionDevise,
				};
				// The parameter lines are added by reference, so the fixes below also act on the
				// caller's line objects.
				saisieRepartition.Lignes.AddRange(contexte.Parametre.Lignes);

				// Each line gets amount/quantity data if it has none, then has its values
				// recomputed from its amount against the total to split.
				foreach (LigneAffectationAnalytique ligne in saisieRepartition.Lignes) {
					// Ajoute une donnée d'affectation aux lignes qui n'en ont pas
					if (ligne.DonneeAffectation == null) {
						ligne.DonneeAffectation = new MtQtAnalytique();
					}

					// on met à jour les valeurs (affectation manuelle)
					SaisieRepartitionAnalytiqueRules.MettreAJourValeursSelonValeurModifiee(Enumerations.TotalAffectationColonne.Montant, ligne, saisieRepartition.TotalARepartir, saisieRepartition.PrecisionDevise, System.DecimalExtensions.NBDECIMALESDEFAUTQUANTITE, System.DecimalExtensions.NBDECIMALESDEFAUTPOURCENTAGE);
				}

				// The entity must be set before CurrentItem is used, since those properties are
				// read from the item wrapping it.
				this.CurrentEntity = saisieRepartition;
				this.CurrentItem.GererDecoupe = contexte.Parametre.EstGereDecoupe;
				// The amount format follows the currency precision, so amounts show as many
				// decimals as the currency allows.
				this.CurrentItem.FormatMontant = FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere, this.CurrentEntity.PrecisionDevise);
			}
		}
		#endregion
	}
}
