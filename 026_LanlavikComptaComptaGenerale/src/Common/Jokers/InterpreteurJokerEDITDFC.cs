using System;
using System.IO;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.Jokers
{
	/// <summary>
	/// Classe gérant la récupération des valeurs des jokers et l'interprétation des jokers
	/// </summary>
	public class InterpreteurJokerEDITDFC : IInterpreteurJoker
	{
		/// <summary>
		/// Interpréter les jokers depuis une chaîne de caractère.
		/// </summary>
		/// <param name="cheminAInterpreter">La chaîne à interpreter.</param>
		public BusinessResult<string> InterpreterJokers(string cheminAInterpreter)
		{
			// Empty input gives an empty value and no error, without querying any values.
			BusinessResult<string> br = new BusinessResult<string>() { Value = string.Empty };
			if(!string.IsNullOrEmpty(cheminAInterpreter))
			{
				// The values come from this instance's folder, fiscal year, recipient and
				// return-year fields.
				BusinessResult<ValeurJokersEDITDFC> fournispr = _fournisseursValeurJokers.FournirValeurJokersEDITDFC(_idDossier, _idExercice, _codeDestinataire, _millesimeLiasse);
				br.Merge(fournispr);
				if(br.IsSuccess)
				{
					//interprétation des jokers à partir du "répertoire courant" du module où est utilisé l'objet "InterpreteurJoker".
					string cwd = System.IO.Directory.GetCurrentDirectory();
					// The current directory is switched to the program path for the duration of
					// the interpretation. It is process-wide, so this is not isolated between
					// threads.
					Directory.SetCurrentDirectory(_programPath);

					try
					{
						var inbr = InterpretationJokerRulesEDITDFC.InterpreterJokers(cheminAInterpreter, fournispr.Value);
						br.Merge(inbr);
						if(br.IsSuccess)
						{
							// The resulting path is exposed only when both the value fetch and the
							// interpretation succeed.
							br.Value = inbr.Value;
						}
					}
					finally
					{
						// Restored in finally so that a failure cannot leave the process in the
						// program path.
						Directory.SetCurrentDirectory(cwd);
					}
				}
			}
			return br;
		}

		#region Constructeurs

		/// <summary>
		/// Constructeur avec paramètre.
		/// </summary>
		/// <param name="idDossier">GUID du dossier courant.</param>
		/// <param name="idExercice">GUID de l'exercice courant.</param>
		/// <param name="codeDestinataire">Chaine représentant le code du destinataire</param>
		/// <param name="millesimeLiasse">le millésime de la liasse</param>
		/// <param name="fournisseursValeurJokers">Fournisseurs de valeurs Jokers</param>
		public InterpreteurJokerEDITDFC(Guid idDossier, Guid idExercice, string codeDestinataire, string millesimeLiasse,
			IFournisseursValeurJokers fournisseursValeurJokers, string programPath)
		{
			// All identifiers and the program path are required; each empty one fails construction
			// with its own parameter name.
			Requires.NotNull(fournisseursValeurJokers, nameof(fournisseursValeurJokers));

			if(GuidHelper.IsNullOrEmpty(idDossier))
				throw new ArgumentNullException(nameof(idDossier));

			if(GuidHelper.IsNullOrEmpty(idExercice))
				throw new ArgumentNullException(nameof(idExercice));

			if(string.IsNullOrEmpty(codeDestinataire))
				throw new ArgumentNullException(nameof(codeDestinataire));

			if(string.IsNullOrEmpty(millesimeLiasse))
				throw new ArgumentNullException(nameof(millesimeLiasse));

			if(string.IsNullOrEmpty(programPath))
				throw new ArgumentNullException(nameof(programPath));

			_fournisseursValeurJokers = fournisseursValeurJokers;
			_idDossier = idDossier;
			_idExercice = idExercice;
			_codeDestinataire = codeDestinataire;
			_millesimeLiasse = millesimeLiasse;
			_programPath = programPath;
		}
		#endregion Constructeurs

		#region Private Members
		/// <summary>
		/// Fournisseur de valeurs de jokers.
		/// </summary>
		private readonly IFournisseursValeurJokers _fournisseursValeurJokers;

		/// <summary>
		/// Id du dossier avec lequel on génère l'EDI.
		/// </summary>
		private readonly Guid _idDossier;

		/// <summary>
		/// Id de l'exercice avec lequel on génère l'EDI.
		/// </summary>
		private readonly Guid _idExercice;

		/// <summary>
		/// Code du destinataire
		/// </summary>
		private readonly string _codeDestinataire;

		/// <summary>
		/// Millésime de la liasse
		/// </summary>
		private readonly string _millesimeLiasse;

		/// <summary>
		/// Le chemin du module qui exécute les interprétations des jokers
		/// </summary>
		private readonly string _programPath;

		#endregion Private Members
	}
}
