using System;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Common.Jokers
{
	/// <summary>
	/// Classe gérant la récupération des valeurs des jokers et l'interprétation des jokers
	/// </summary>
	public class InterpreteurJoker : IInterpreteurJoker
	{
		#region IInterpreteurJoker Members

		/// <summary>
		/// Interpréter les jokers depuis une chaîne de caractère.
		/// </summary>
		/// <param name="cheminAInterpreter">La chaîne à interpreter.</param>
		public Data.BusinessResult<string> InterpreterJokers(string cheminAInterpreter)
		{
			// Returns an empty string, with no error, for a null or empty input; the value
			// provider is not called then.
			Data.BusinessResult<string> RBR = new Data.BusinessResult<string>() { Value = string.Empty };
			if(!string.IsNullOrEmpty(cheminAInterpreter))
			{
				// The value provider's errors are merged first, and interpretation is skipped when
				// they fail.
				Data.BusinessResult<Lanlavik.Compta.Common.PDF.ValeurJokers> fournispr = _fournisseursValeurJokers.FournirValeurJokers(_idDossier, _idExercice, _codeCollaborateur, null, null, null);
				RBR.Merge(fournispr);
				if(RBR.IsSuccess)
				{
					//interprétation des jokers à partir du "répertoire courant" du module où est utilisé l'objet "InterpreteurJoker".
					string cwd = System.IO.Directory.GetCurrentDirectory();
					// The process-wide current directory is changed around the call. This affects
					// other threads, and the finally block restores it even if interpretation
					// throws.
					Directory.SetCurrentDirectory(_programPath);

					try
					{
						Data.BusinessResult<string> INBR = InterpretationJokerRules.InterpreterJokers(cheminAInterpreter, fournispr.Value);
						RBR.Merge(INBR);
						if(RBR.IsSuccess)
						{
							// The interpreted value is copied only on success; on failure the
							// value stays empty.
							RBR.Value = INBR.Value;
						}
					}
					finally
					{
						// Restaure le répertoire courant avant l'appel
						Directory.SetCurrentDirectory(cwd);
					}
				}
			}
			return RBR;
		}

		#endregion IInterpreteurJoker Members

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="InterpreteurJoker"/> class.
		/// </summary>
		/// <param name="idDossier">The id dossier.</param>
		/// <param name="idExercice">The id exercice.</param>
		/// <param name="codeCollaborateur">The code collaborateur.</param>
		/// <param name="fournisseursValeurJokers">The fournisseurs valeur jokers.</param>
		public InterpreteurJoker(Guid idDossier, Guid idExercice, string codeCollaborateur, IFournisseursValeurJokers fournisseursValeurJokers, string programPath)
		{
			// Every argument is required up front, so InterpreterJokers can use the fields without
			// null checks.
			Requires.NotNull(fournisseursValeurJokers, nameof(fournisseursValeurJokers));

			// GuidHelper decides what counts as null or empty for a Guid; this is reported as
			// ArgumentNullException.
			if(GuidHelper.IsNullOrEmpty(idDossier))
				throw new ArgumentNullException(nameof(idDossier));

			if(GuidHelper.IsNullOrEmpty(idExercice))
				throw new ArgumentNullException(nameof(idExercice));

			if(string.IsNullOrEmpty(codeCollaborateur))
				throw new ArgumentNullException(nameof(codeCollaborateur));

			if(string.IsNullOrEmpty(programPath))
				throw new ArgumentNullException(nameof(programPath));

			_fournisseursValeurJokers = fournisseursValeurJokers;
			_idDossier = idDossier;
			_idExercice = idExercice;
			_codeCollaborateur = codeCollaborateur;
			_programPath = programPath;
		}
		#endregion Constructors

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
		/// Code du collaborateur connecté.
		/// </summary>
		private readonly string _codeCollaborateur;
		/// <summary>
		/// Le chemin du module qui exécute les interprétations des jokers
		/// </summary>
		private readonly string _programPath;
		#endregion Private Members
	}
}
