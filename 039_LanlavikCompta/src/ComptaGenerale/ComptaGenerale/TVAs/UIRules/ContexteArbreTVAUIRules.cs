namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
	using System;
	using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ArbreProcess;
	using Progiciel.Data.Licence;
	using Progiciel.ServiceModel;

	/// <summary>
	/// Outils de construction du contexte de l'arbre de traitement de la déclaration de TVA
	/// </summary>
	public static class ContexteArbreTVAUIRules
	{
		/// <summary>
		/// Construire le contexte de l'arbre de la déclaration TVA
		/// </summary>
		/// <param name="declarationTVAId">Identifiant de la déclaration</param>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="exerciceId">Identifiant de l'exercice</param>
		/// <param name="dateDeclaration">Date de la déclaration</param>
		/// <returns>Le contexte de l'arbre de traitement</returns>
		public static ContexteArbreTVA ConstruireContexteArbreTVA(Guid declarationTVAId, Guid dossierId, Guid exerciceId, DateTime dateDeclaration)
		{
			// Paramètre d'entrée du contexte de la déclaration
			var parametreDeclaration = new ParametreDeclarationTVA()
			{
				DeclarationTVAId = declarationTVAId,
				DateDeclaration = dateDeclaration,
				DossierId = dossierId,
				ExerciceId = exerciceId,
				CodePays = ((InstalledLicenceBase)ClientContext.Current.InstalledLicence).Country
			};

			// Contexte de la déclaration TVA
			var contexteDeclaration = new ContexteDeclarationTVA(parametreDeclaration);

			// Contexte de l'arbre de traitement de la déclaration TVA
			var contexteArbreTVA = new ContexteArbreTVA(new ContextArbreProcess(), contexteDeclaration);
			// The country code is read from the installed licence when the context is built, so
			// later licence changes do not reach this context. The cast throws if the licence is
			// not an InstalledLicenceBase, and a null licence fails on reading Country. Each call
			// gets its own new ContextArbreProcess, so trees never share process state.
			return contexteArbreTVA;
		}

		/// <summary>
		/// Construire le contexte de l'arbre de l'acompte TVA
		/// </summary>
		/// <param name="declarationTVA">Déclaration TVA</param>
		/// <param name="acompteTVA">Acompte TVA</param>
		/// <returns>Le contexte de l'acompte TVA</returns>
		public static ContexteArbreAcompteTVA ConstruireContexteArbreAcompteTVA(DeclarationTVA declarationTVA, AcompteTVA acompteTVA)
		{
			// Paramètre d'entrée du contexte de l'acompte
			var parametreAcompte = new ParametreAcompteTVA()
			{
				DeclarationTVA = declarationTVA,
				AcompteTVA = acompteTVA
			};

			// Contexte de l'acompte TVA
			var contexteAcompte = new ContexteAcompteTVA(parametreAcompte);

			// Contexte de l'arbre de traitement de l'acompte TVA
			var contexteArbre = new ContexteArbreAcompteTVA(new ContextArbreProcess(), contexteAcompte);
			// The return and payment are passed through without any check, so null values only
			// fail later, wherever the tree uses them. As with returns, each call gets its own new
			// ContextArbreProcess.
			return contexteArbre;
		}
	}
}
