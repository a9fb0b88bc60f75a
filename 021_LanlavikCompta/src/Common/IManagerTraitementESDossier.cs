using System;
using Lanlavik.Progiciel.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.Common
{
	public interface IManagerTraitementESDossier
	{
		/// <summary>
		/// Check this before entry; a failed result means the file must not be opened for this
		/// transfer type and entry origin.
		/// </summary>
		BusinessResult EstEntreeDossierAutorisee(Guid entrepriseId, TypeDossierTransfert typeDossierTransfert, TypeEntreeDossier typeEntreeDossier);
		/// <summary>
		/// Méthode qui effecture les traitements necessaires avant l'entrée dans le dossier selectionner
		/// </summary>
		/// <param name="dossierId">Id du dossier selectionner</param>
		BusinessResult ExecuterAvantEntreeDossier(Guid dossierId, TypeEntreeDossier typeEntreeDossier);
		/// <summary>
		/// Methode qui effectue des opérations à l'entrée de dossier
		/// </summary>
		/// <param name="dossierId">Id du dossier selectionner</param>
		BusinessResult ExecuterApresEntreeDossier(Guid dossierId, TypeEntreeDossier typeEntreeDossier, Guid entrepriseId);
		/// <summary>
		/// Methode qui effecture les traitements necessaires à la fermeture de dossier
		/// </summary>
		/// <param name="dossierId">Id du dossier sortie</param>
		void ExecuterFermetureDossier(Guid dossierId, TypeEntreeDossier typeEntreeDossier);
		/// <summary>
		/// Méthode qui effecture les traitements necessaires à la remise a zero des filtres de dossier lors d'un changement de dossier (différent de remonter le dossier)
		/// </summary>
		void ExecuterRemiseAZeroFiltreDossier();
	}
}
