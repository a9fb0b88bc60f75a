/*
 * Converts a list of variable/value pairs into a byte blob and back. Writing hands each pair in
 * turn to a ValDicoBlobWriter. Reading checks before each read whether the next item in the stream
 * is the end marker, and keeps only pairs that are not blank.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
	public static class BlobDicoHelper
	{
		public static byte[] CreeChampBlob(List<VariableValeur> listeVariables)
		{
			using (var valDicoBlobWriter = new ValDicoBlobWriter())
			{
				foreach (var variableValeur in listeVariables)
				{
					valDicoBlobWriter.EnregistreCoupleVariableValeur(variableValeur);
				}

				// The blob is taken inside the using block, before the writer is disposed.
				return valDicoBlobWriter.RecupereBlob();
			}
		}

		public static List<VariableValeur> InterpreteChampBlob(byte[] blob)
		{
			try
			{
				using (var valDicoBlobReader = new ValDicoBlobReader(blob))
				{
					List<VariableValeur> variableValeurs = new List<VariableValeur>();
					// The loop checks before every read, so a blob that starts with the end marker
					// gives an empty list.
					bool PresenceVariableDansBlob = PresenceVariable(valDicoBlobReader);

					while (PresenceVariableDansBlob)
					{
						VariableValeur variableValeur = valDicoBlobReader.LireCoupleVariableValeur();
						// Blank pairs are dropped, so reading a blob back can return fewer pairs
						// than were written.
						if (!EstVariableValeurBlanche(variableValeur))
						{
							variableValeurs.Add(variableValeur);
						}
						PresenceVariableDansBlob = PresenceVariable(valDicoBlobReader);
					}

					return variableValeurs;
				}
			}
			catch (Exception)
			{
				// Any exception throws away the pairs already read and returns an empty list,
				// never a partial one.
				return new List<VariableValeur>();
			}
		}

		public static bool EstVariableValeurBlanche(VariableValeur variableValeur)
		{            
			// A pair is blank when its code or value is null, when its type is Logique whatever
			// the value, or when it is a Chaine that is empty or whitespace. The null test on the
			// value runs before ToString.
			return ((variableValeur.CodeVariable == null) ||
					(variableValeur.TypeVariable == TypeTechniqueVariable.Logique) ||
					(variableValeur.ValeurVariable == null) ||
					(((variableValeur.TypeVariable == TypeTechniqueVariable.Chaine) && (string.IsNullOrWhiteSpace(variableValeur.ValeurVariable.ToString())))));			
		}

		private static bool PresenceVariable(ValDicoBlobReader reader)
		{
			return (BlobReaderHelper.DonneTypeDonneeSuivante(reader.LecteurFlux) != BlobReaderHelper.TypeDonneeSuivanteDansBlob.Fin);
		}
	}
}
