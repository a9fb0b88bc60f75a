using System;
using System.Collections.Generic;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.External.LienISAEDI.Rules;
using Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion;
using Lanlavik.Compta.External.LienISAEDI.Version2;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using CO_Services_Transv = Lanlavik.Compta.ComptaGenerale.Transverses.LienISAEDI;
using Compta_Common = Lanlavik.Compta.Common;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Data;


namespace Lanlavik.Compta.External.LienISAEDI
{
	#region LienISAEDIRules
	/// <summary>
	/// Regles associées aux services de la gestion Lien EDI
	/// </summary>
	public static class LienISAEDIRules
	{
		/// <summary>
		/// Vérifie si l'exercice doit ajouter l'acompte CVAE
		/// </summary>
		/// <param name="acompte">acompte CVAE</param>
		/// <param name="exercice">exercice</param>
		/// <returns>bool</returns>
		public static bool DoitAjouterAcompteCVAEPourExercice(AcompteCVAEEDI acompte, Exercice exercice)
		{
			bool resultat = false;

			if (acompte != null)
			{
				// Le principe :
				//	On veut un exercice de 12 mois. Par exemple pour une déclaration qui se termine en juin 2019,
				//	l'exercice concerné est celui dont la date de fin est comprise entre le 30/06/2018 et le 31/05/2019 (bornes incluses, avec l'heure).

				if (acompte.DateFinDeclaration != null && exercice != null)
				{
					// Moves the declaration end back to the first of its month. With an end in
					// June 2019 this gives 1 June 2019, which anchors both bounds.
					DateTime dtEcheanceEDI = new DateTime(acompte.DateFinDeclaration.Value.Year, acompte.DateFinDeclaration.Value.Month, 1);
					// The lower bound is 1 June 2019 minus a year, plus a month, minus a day,
					// giving 30 June 2018; the upper bound is 31 May 2019. Both are inclusive and
					// compare the time of day.
					resultat = exercice.DtFin.IsGreaterThanOrEqualTo(dtEcheanceEDI.AddYears(-1).AddMonths(1).AddDays(-1), DateComparisonType.DateAndTime) && exercice.DtFin.IsLessThanOrEqualTo(dtEcheanceEDI.AddDays(-1), DateComparisonType.DateAndTime);
				}
			}

			return resultat;
		}

	}
	#endregion LienISAEDIRules

	/// <summary>
	/// La classe <c>LienISAEDIServiceV1</c> est le service externe du lien EDI en version 1.
	/// Basé sur l'interface ILienISAEDIServiceV1.cs
	/// </summary>
	public class LienISAEDIServiceV1 : ServiceBase, ILienISAEDIServiceV1
	{
		/// <summary>
		/// The V2 service is created on first use and then reused by this instance for later list
		/// calls.
		/// </summary>
		private LienISAEDIServiceV2 _lienISAEDIServiceV2 = null;
		/// <summary>
		/// Obtenir la liste des dossiers échange EDI
		/// </summary>
		/// <param name="contexte"></param>
		/// <param name="dateModification"></param>
		/// <param name="nombreDossier"></param>
		/// <param name="referenceDossierFirstKey"></param>
		/// <param name="referenceDossierNextKey"></param>
		/// <returns></returns>
		public SimpleBusinessResultV2<List<BellatroDossierV1>> ObtenirListeDossierEchangeEDI(ExternalContextV1 contexte, DateTime? dateModification, int nombreDossier, string referenceDossierFirstKey, out string referenceDossierNextKey)
		{
			SimpleBusinessResultV2<List<BellatroDossierV1>> resultat = new SimpleBusinessResultV2<List<BellatroDossierV1>>();

			// Initialiser le service version 2
			if (_lienISAEDIServiceV2 == null)
			{
				_lienISAEDIServiceV2 = new LienISAEDIServiceV2();
			}

			// Appeler le service version 2
			SimpleBusinessResultV2<List<BellatroDossierV2>> resultatV2 = _lienISAEDIServiceV2.ObtenirListeDossierEchangeEDI(contexte, dateModification, nombreDossier, referenceDossierFirstKey, out referenceDossierNextKey);
			// Merger le résultat
			Compta_Common.ExternalServicesHelper.MergeSimpleBusinessResultV2(resultat, resultatV2);

			// Pomper les objets vers la version 1
			if (resultatV2 != null && resultatV2.Value != null && resultatV2.Value.Count > 0)
			{
				resultat.Value = new List<BellatroDossierV1>();
				BellatroDossierV1 dossier;
				foreach (BellatroDossierV2 dossierV2 in resultatV2.Value)
				{
					dossier = new BellatroDossierV1();
					PompeVersion.PompeBellatroDossierV2VersBellatroDossierV1(dossier, dossierV2);
					resultat.Value.Add(dossier);
				}
			}

			return resultat;
		}

		/// <summary>
		/// Obtenir les informations du dossier échange EDI à partir de sa référence interne
		/// </summary>
		/// <param name="contexte"></param>
		/// <param name="dossierId"></param>
		/// <returns></returns>
		public SimpleBusinessResultV2<BellatroDossierV1> ObtenirDossierEchangeEDI(ExternalContextV1 contexte, Guid dossierId)
		{
			SimpleBusinessResultV2<BellatroDossierV1> resultat = new SimpleBusinessResultV2<BellatroDossierV1>();

			// Initialiser le service version 2
			LienISAEDIServiceV2 serviceV2 = new LienISAEDIServiceV2();

			// Appeler le service version 2
			SimpleBusinessResultV2<BellatroDossierV2> resultatV2 = serviceV2.ObtenirDossierEchangeEDI(contexte, dossierId);
			// Merger le résultat
			Compta_Common.ExternalServicesHelper.MergeSimpleBusinessResultV2(resultat, resultatV2);

			if (resultatV2 != null && resultatV2.Value != null)
			{
				resultat.Value = new BellatroDossierV1();
				PompeVersion.PompeBellatroDossierV2VersBellatroDossierV1(resultat.Value, resultatV2.Value);
			}
			return resultat;
		}

		/// <summary>Enregistrement d'informations supplémentaires sur le visa</summary>
		/// <param name="contexte"></param>
		/// <param name="listeVisaModifie"></param>
		/// <returns></returns>
		public SimpleBusinessResultV2 EnregistrerModificationInfoVisaEchangeEDI(ExternalContextV1 contexte, List<BellatroInfoVisaV1> listeVisaModifie)
		{
			// The context is copied here because this method calls the internal service directly,
			// without going through V2.
			ServiceContext.Current.CopyFromExternalContext(contexte);

			SimpleBusinessResultV2 resultat = new SimpleBusinessResultV2();

			List<InfoVisaEDI> listeVisaModifieDGI = new List<InfoVisaEDI>();

			// A null list throws here, since it is iterated without a check.
			foreach (BellatroInfoVisaV1 infoVisa in listeVisaModifie)
			{
				InfoVisaEDI infoVisaDGI = new InfoVisaEDI();
				infoVisaDGI.CodeDocument = infoVisa.CodeDocument;
				// The recipient name is translated to the internal form before it is saved.
				infoVisaDGI.NomDestinataire = LienISAEDIServiceV2Rules.TransformeDestinataireDGFIPEnDGI(infoVisa.NomDestinataire);

				TypeEtatVisaEDI etatDemandeVisa;
				// The state is matched by name across the two enumerations; a name with no match
				// leaves the state at its default value.
				if (Enum.TryParse(infoVisa.EtatDemandeVisa.ToString(), out etatDemandeVisa))
				{
					infoVisaDGI.EtatDemandeVisa = etatDemandeVisa;
				}

				listeVisaModifieDGI.Add(infoVisaDGI);
			}
			
			BusinessResult jobResult = CO_Services_Transv.LienISAEDIService.EnregistrerModificationInfoVisaEchangeEDI(listeVisaModifieDGI);
			resultat.Merge(jobResult, COSimpleBusinessResultV2.Erreur);
			
			return resultat;
		}
	}
}
