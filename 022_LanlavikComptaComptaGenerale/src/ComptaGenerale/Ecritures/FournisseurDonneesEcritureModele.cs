/*
 * Answers the entry-model lookups of IFournisseurDonneesEcritureModele by delegating each one to a
 * dedicated data provider for accounts, journals, VAT codes, entry model descriptions, analytic
 * axes, activities and quantities. For lookups by code, the depuisEtalon flag picks the provider's
 * ChargerCreer… method instead of the plain load. Account lookups by code also update the account
 * cache on that path, and on the other path retry with a length-adjusted number.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class FournisseurDonneesEcritureModele : BusinessDataProviderBase, IFournisseurDonneesEcritureModele
    {
		/// <summary>
		/// Description built with ObjectScope.Context, used to resolve this provider through
		/// InstanceFor.
		/// </summary>
		private static readonly BusinessDataProviderDescription<FournisseurDonneesEcritureModele> _defaultDescription = new BusinessDataProviderDescription<FournisseurDonneesEcritureModele>(Lanlavik.ComponentModel.ObjectScope.Context);

		public static BusinessDataProviderDescription<FournisseurDonneesEcritureModele> DefaultDescription { get { return _defaultDescription; } }

		#region Dependancies

		/// <summary>
		/// Each dependency is resolved from its own description every time the property is read;
		/// none is kept in a field.
		/// </summary>
		private CompteDataProvider CompteDataProvider { get { return this.InstanceFor(CompteDataProvider.Description); } }

		private JournalDataProvider JournalDataProvider { get { return this.InstanceFor(JournalDataProvider.Description); } }

		private TVADataProvider TVADataProvider { get { return this.InstanceFor(TVADataProvider.Description); } }

		private EcritureModeleDescDataProvider EcritureModeleDescDataProvider { get { return this.InstanceFor(EcritureModeleDescDataProvider.Description); } }

		private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.AxeDataProvider AxeDataProvider { get { return this.InstanceFor(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.AxeDataProvider.Description); } }

		private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ActiviteDataProvider ActiviteDataProvider { get { return this.InstanceFor(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ActiviteDataProvider.Description); } }

		private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.QuantiteDataProvider QuantiteDataProvider { get { return this.InstanceFor(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.QuantiteDataProvider.Description); } }

		#endregion

		#region Compte
		public BusinessResult<Compte> DonnerCompteParId(Guid dossierId, Guid exerciceId, Guid compteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte)
		{
			return CompteDataProvider.ChargerCompteParId(dossierId, exerciceId, compteId);
		}

		/// <summary>
		/// Returns the provider's result, with messages from any follow-up call merged into it;
		/// Value is null when no account was found.
		/// </summary>
		public BusinessResult<Compte> DonnerCompteParCode(Guid dossierId, Guid exerciceId, string compteNumero, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte, short tailleNoCompte, bool depuisEtalon)
		{
			BusinessResult<Compte> lReturn;
			if (depuisEtalon)
			{
				// tailleNoCompte is passed only on this path. A found or created account is then
				// pushed to the account cache, and that call's messages are merged in.
				lReturn = CompteDataProvider.ChargerCreerCompteParNumero(dossierId, exerciceId, compteNumero, tailleNoCompte);
				if (lReturn.IsSuccess && lReturn.Value != null)
				{
					lReturn.Merge(CompteDataProvider.MettreAJourCacheCompte(dossierId, exerciceId, lReturn.Value));
				}
			}
			else
			{
				lReturn = CompteDataProvider.ChargerCompteParNumero(dossierId, exerciceId, compteNumero);
				// The retry runs only when the first lookup succeeded but found nothing; a failed
				// lookup is returned as is.
				if (lReturn.IsSuccess && lReturn.Value == null)
				{
					// Nous n'avons pas trouvé le compte, il est alors peut-être possible que le compte ait été saisi sans les 0 de bourage
					// Cela est géré au niveau local car toutes les autres applications récupèrent bien le compte peu importe son format
					if (!compteNumero.EstCompteAlpha() && compteNumero.Length != tailleNoCompte)
					{
						// Alphanumeric numbers, and numbers already of length tailleNoCompte, are
						// not retried. Example: "411" with tailleNoCompte 8 differs in length, so
						// it goes through MettreAJourLongueurCompte with
						// CaractereCompletionCompte.Aucun and is looked up again.
						compteNumero = compteNumero.MettreAJourLongueurCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.CaractereCompletionCompte.Aucun, tailleNoCompte);
						var resultCompteBourre = CompteDataProvider.ChargerCompteParNumero(dossierId, exerciceId, compteNumero);
						lReturn.Merge(resultCompteBourre);
						// The retry's messages are always kept, but Value is replaced only on a
						// hit, so a second miss still returns null.
						if (resultCompteBourre.IsSuccess && resultCompteBourre.Value != null)
						{
							lReturn.Value = resultCompteBourre.Value;
						}
					}
				}
			}

			return lReturn;
		}
		#endregion

		#region Journal
		public BusinessResult<Journal> DonnerJournalParId(Guid dossierId, Guid exerciceId, Guid journalId)
		{
			return JournalDataProvider.ChargerJournal(dossierId, exerciceId, journalId);
		}

		public BusinessResult<Journal> DonnerJournalParCode(Guid dossierId, Guid exerciceId, string journalCode, short tailleNoCompte, bool depuisEtalon)
		{
			if (depuisEtalon)
			{
				// tailleNoCompte is used only when creating from the reference; the plain lookup
				// goes by code alone.
				return JournalDataProvider.ChargerCreerJournalParCode(dossierId, exerciceId, journalCode, tailleNoCompte);
			}
			else
			{
				return JournalDataProvider.ChargerJournal(dossierId, exerciceId, journalCode);
			}
		}
		#endregion

		#region TVA
		public BusinessResult<TVA> DonnerTVAParId(Guid dossierId, Guid tvaId)
		{
			return TVADataProvider.ChargerTVA(dossierId, tvaId);
		}

		public BusinessResult<TVA> DonnerTVAParCode(Guid dossierId, Guid exerciceId, string tvaCode, short tailleNoCompte, bool depuisEtalon)
		{
			if (depuisEtalon)
			{
				return TVADataProvider.ChargerCreerTVAParCode(dossierId, exerciceId, tvaCode, tailleNoCompte);
			}
			else
			{
				// The plain code lookup ignores exerciceId, which only the ChargerCreer path
				// receives.
				return TVADataProvider.ChargerTVA(dossierId, tvaCode);
			}
		}
		#endregion

		#region ModeleEcriture
		public BusinessResult<bool> ModeleEcritureCodeExistant(Guid dossierId, Guid modeleId, string codeModele)
        {
            // The result carries only the boolean, with no messages; ExisteCode takes the code
            // before the model id.
            return new BusinessResult<bool>
            {
                Value = EcritureModeleDescDataProvider.ExisteCode(dossierId, codeModele, modeleId)
            };
        }
        #endregion

        #region Axes Analytiques
        public BusinessResult<IEnumerable<Axe>> DonnerListeAxe(Guid dossierId, Guid exerciceId)
		{
			// No domaine is given; only the file and exercice narrow the request.
			return AxeDataProvider.ChargerListeAxe(domaineId: null, dossierId: dossierId, exerciceId: exerciceId);
		}

		public BusinessResult<Axe> DonnerAxeParId(Guid dossierId, Guid exerciceId, Guid axeId)
		{
			return AxeDataProvider.ChargerAxe(dossierId, exerciceId, axeId);
		}

		public BusinessResult<Axe> DonnerAxeParCode(Guid dossierId, Guid exerciceId, string codeAxe)
		{
			return AxeDataProvider.ChargerAxe(dossierId, exerciceId, codeAxe);
		}
		#endregion

		#region Activites
		public BusinessResult<Activite> DonnerActiviteParId(Guid dossierId, Guid exerciceId, Guid activiteId)
		{
			return ActiviteDataProvider.ChargerActiviteParId(dossierId, exerciceId, activiteId);
		}

		public BusinessResult<Activite> DonnerActiviteParCode(Guid dossierId, Guid exerciceId, CodeActivite codeActivite, bool depuisEtalon)
		{
			if (depuisEtalon)
			{
				return ActiviteDataProvider.ChargerCreerActiviteParCode(dossierId, exerciceId, codeActivite);
			}
			else
			{
				return ActiviteDataProvider.ChargerActiviteParCode(dossierId, exerciceId, codeActivite);
			}
		}
		#endregion

		#region Quantités
		public BusinessResult<Quantite> DonnerQuantiteParId(Guid dossierId, Guid exerciceId, Guid quantiteId)
		{
			return QuantiteDataProvider.ChargerQuantiteParId(dossierId, exerciceId, quantiteId);
		}

		public BusinessResult<Quantite> DonnerQuantiteParCode(Guid dossierId, Guid exerciceId, string codeQuantite, bool depuisEtalon)
		{
			if (depuisEtalon)
			{
				// Same depuisEtalon switch as for activities, except the code is a plain string
				// here, while activities take a CodeActivite.
				return QuantiteDataProvider.ChargerCreerQuantiteParCode(dossierId, exerciceId, codeQuantite);
			}
			else
			{
				return QuantiteDataProvider.ChargerQuantiteParCode(dossierId, exerciceId, codeQuantite);
			}
		}
		#endregion
	}
}
