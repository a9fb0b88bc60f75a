/*
 * Spreads a loan's instalments over sixteen buckets per amount kind, covering dates from before
 * N-3 to N+10 and beyond. The one method builds four zero-filled lists, then walks the schedule
 * once. It adds each instalment's capital, interest, insurance and other-fee amounts to the bucket
 * that its due date falls in, with missing amounts counted as zero.
 */
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
	/// <summary>
	/// Règles de gestion du module Simulation
	/// </summary>
	public static class SimulationRules
	{		 
		/// <summary>
		/// Calcule les cumuls par exercice des échéances N-3 au N+10
		/// </summary>
		public static List<List<decimal>> CumulEcheancesNMoins3ANPlus10(List<EcheanceEmprunt> echeancier, DateTime[] datesExercices)
		{
			// The outer list order is fixed: index 0 capital, 1 interest, 2 insurance, 3 other
			// fees, so callers read it by position.
			List<List<decimal>> tableauRetourValeurs = new List<List<decimal>>();//4 variables: capital intérêt assurance autreFrais

			List<decimal> cumulCapitalRetour = new List<decimal>();
			// Sixteen slots: slot 0 for dates before datesExercices[0], slots 1 to 14 between
			// consecutive boundaries, and slot 15 from datesExercices[14] on.
			for (int i = 0; i < 16; i++)
			{
				cumulCapitalRetour.Add(0);
			}

			List<decimal> cumulInteretRetour = new List<decimal>();
			for (int i = 0; i < 16; i++)
			{
				cumulInteretRetour.Add(0);
			}

			List<decimal> cumulAssuranceRetour = new List<decimal>();
			for (int i = 0; i < 16; i++)
			{
				cumulAssuranceRetour.Add(0);
			}

			List<decimal> cumulAutreFraisRetour = new List<decimal>();
			for (int i = 0; i < 16; i++)
			{
				cumulAutreFraisRetour.Add(0);
			}


			// The lists are added to the table before being filled; the later += writes go into
			// these same list objects, so the returned table holds the totals.
			tableauRetourValeurs.Add(cumulCapitalRetour);
			tableauRetourValeurs.Add(cumulInteretRetour);
			tableauRetourValeurs.Add(cumulAssuranceRetour);
			tableauRetourValeurs.Add(cumulAutreFraisRetour);

			// Each instalment needs a due date, since .Value on an empty DateEcheance throws
			// InvalidOperationException. datesExercices must hold at least 15 entries.
			foreach (EcheanceEmprunt echeance in echeancier)
			{
				//cas des échéances avant N-3
				if (echeance.ComplementsEcheances.DateEcheance.Value < datesExercices[0])
				{
					cumulCapitalRetour[0] += echeance.EcheanceComptable.MontantCapital.GetValueOrDefault();
					cumulInteretRetour[0] += echeance.EcheanceComptable.MontantInterets.GetValueOrDefault();
					cumulAssuranceRetour[0] += echeance.EcheanceComptable.MontantAssurance.GetValueOrDefault();
					cumulAutreFraisRetour[0] += echeance.EcheanceComptable.MontantAutresFrais.GetValueOrDefault();
				}
				//cas des échéances au N+10 et +
				//Echeance le 31/12/N+10 est à traiter dans le cas des échéances au N+10 et +
				else if (echeance.ComplementsEcheances.DateEcheance.Value >= datesExercices[14])
				{
					// A due date exactly equal to datesExercices[14] lands here, in slot 15, not
					// in slot 14.
					cumulCapitalRetour[15] += echeance.EcheanceComptable.MontantCapital.GetValueOrDefault();
					cumulInteretRetour[15] += echeance.EcheanceComptable.MontantInterets.GetValueOrDefault();
					cumulAssuranceRetour[15] += echeance.EcheanceComptable.MontantAssurance.GetValueOrDefault();
					cumulAutreFraisRetour[15] += echeance.EcheanceComptable.MontantAutresFrais.GetValueOrDefault();
				}
				else
				{
					// Tests each boundary pair; with ascending boundaries only one pair matches.
					// Example: a date with datesExercices[2] <= date < datesExercices[3] matches
					// at i = 2 and is added to slot 3.
					for (int i = 0; i < 14; i++)
					{
						if (echeance.ComplementsEcheances.DateEcheance.Value >= datesExercices[i])
						{
							if (echeance.ComplementsEcheances.DateEcheance.Value < datesExercices[i + 1])
							{
								cumulCapitalRetour[i + 1] += echeance.EcheanceComptable.MontantCapital.GetValueOrDefault();
								cumulInteretRetour[i + 1] += echeance.EcheanceComptable.MontantInterets.GetValueOrDefault();
								cumulAssuranceRetour[i + 1] += echeance.EcheanceComptable.MontantAssurance.GetValueOrDefault();
								cumulAutreFraisRetour[i + 1] += echeance.EcheanceComptable.MontantAutresFrais.GetValueOrDefault();
							}

						}
					}
				}
			}
			return tableauRetourValeurs;
		}
	}
}
