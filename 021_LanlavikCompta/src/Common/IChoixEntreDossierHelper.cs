using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Common;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Progiciel.Data;

namespace Lanlavik.Compta.Common
{
	/// <summary>
	/// Opens files by id, code or object; the overloads without an entry type leave the origin of
	/// the call to the implementation.
	/// </summary>
	public interface IChoixEntreDossierHelper
	{
		BusinessResult OuvrirDossier(Guid idDossier);
		/// <summary>
		/// Fonction d'ouverture de dossier
		/// </summary>
		/// <param name="typeEntreeDossier">sert à connaître l'origine de l'appel de la fonction</param>
		BusinessResult OuvrirDossier(Guid idDossier, TypeEntreeDossier typeEntreeDossier);
		BusinessResult OuvrirDossier(string codeDossier);
		/// <summary>
		/// Fonction d'ouverture de dossier
		/// </summary>
		/// <param name="typeEntreeDossier">sert à connaître l'origine de l'appel de la fonction</param>
		BusinessResult OuvrirDossier(string codeDossier, TypeEntreeDossier typeEntreeDossier);
		BusinessResult OuvrirDossier(Dossier dossier);
		BusinessResult OuvrirDossier(Dossier dossier, TypeEntreeDossier typeEntreeDossier);

		/// <summary>
		/// Opens a context with no file selected; the flag tells a user action from an automatic
		/// one.
		/// </summary>
		BusinessResult OuvrirContexteHorsDossier(bool estTraitementUtilisateur);
		/// <summary>
		/// Returns to the current file, as opposed to changing file.
		/// </summary>
		BusinessResult RemonterDossier();
		/// <summary>
		/// The company id may be null.
		/// </summary>
		void AlimenterModulesActifs(InfosContexteEntreeAppliInterop infosContexteEntreeAppliInterop, Guid? entrepriseId);
		void MettreAjourInfosExerciceDefaut();
		void MiseAJourTitreApplication(IObjectProvider contexte, Dossier dossier);
		void AffichageIconeBlocNotes(Guid dossierId);

		/// <summary>
		/// Takes the file code so that later log lines carry it.
		/// </summary>
		void MettreAJourComplementLogInformation(string codeDossier);
	}
}
