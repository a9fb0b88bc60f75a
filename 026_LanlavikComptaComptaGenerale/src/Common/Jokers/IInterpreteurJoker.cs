using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.Jokers
{
	/// <summary>
	/// Interpréteur des jokers d'un chemin ou d'une chaîne (remplacement des jokers par leurs valeurs)
	/// </summary>
	public interface IInterpreteurJoker
	{
		/// <summary>
		/// Interpréter les jokers d'une chaîne
		/// </summary>
		/// <param name="cheminAInterpreter">La chaîne contenant les jokers</param>
		/// <returns>La chaîne dont les jokers sont remplacés par leurs valeurs</returns>
		BusinessResult<string> InterpreterJokers(string cheminAInterpreter);
	}
}
