/*
 * Decides whether a formula tree, given by its root node, can be used for extraction. The static
 * entry point builds a fresh visitor and a fresh result, then lets the base Visiteur dispatch from
 * the root to the handlers overridden here. It copies the visitor's flag into the result only when
 * the walk succeeded. The flag starts true and the handlers can only clear it, so a single
 * rejected node anywhere makes the whole formula unexploitable. Of the overridden handlers, only
 * addition, subtraction, unary minus and accounting functions outside three operators leave the
 * flag set.
 */
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.ComptaGenerale.Calculs
{
	/// <summary>
	/// Cette classe est une classe spécialisée de Visiteur permettant de savoir si une formule d'extraction est exploitable sous des ERP
	/// </summary>
	public class VisiteurFormuleExtraction : Visiteur
	{
		#region Propriétés

		/// <summary>
		/// Vérifie si la formule analysée est exploitable
		/// </summary>
		protected bool EstExploitableExtraction
		{
			get
			{
				// Returns the same field that EstFormuleExtractionExploitable reads directly. It
				// only means something after a visit, because before one it still holds its
				// initial value of true.
				return _estExploitableExtraction;
			}
		}

		#endregion Propriétés

		#region Méthodes

		/// <summary>
		/// Indique si la formule d'extraction dont le noeud racine est passé en paramètre est exploitable
		/// </summary>
		/// <param name="noeud">Noeud racine de la formule</param>
		/// <returns>Le résultat contenant vrai si la formule est exploitable</returns>
		public static BusinessResult<bool> EstFormuleExtractionExploitable(Noeud noeud)
		{
			BusinessResult<bool> resultat = new BusinessResult<bool>();
			// A new visitor is needed for each call because the flag is never reset to true. A
			// reused visitor would carry a false from an earlier formula into the next one.
			VisiteurFormuleExtraction visiteur = new VisiteurFormuleExtraction();

			// The same result object is handed to every handler, so any failure recorded during
			// the walk can be seen here and in the binary handlers.
			visiteur.VisiterNoeud(noeud, resultat);

			// When the walk fails, Value is not assigned here, so callers must check IsSuccess
			// before trusting it.
			if (resultat.IsSuccess)
			{
				resultat.Value = visiteur._estExploitableExtraction;
			}
			return resultat;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudAddition(NoeudBinaire noeudBinaire, BusinessResult br)
        {
			// A missing node returns without touching the flag, so a null operand does not by
			// itself reject the formula.
			if (noeudBinaire is null)
			{
				return;
			}
			this.VisiterNoeud(noeudBinaire.FilsGauche, br);
			// Stops before the right operand once the left side has put the result in failure.
			// When the left side only cleared the flag, the right side is still visited, which is
			// harmless because the flag can never go back to true.
			if (!br.IsSuccess)
			{
				return;
			}
			// Example: A + B, where A and B are accounting-function nodes with an operator outside
			// the three rejected ones. Both operands are visited, neither clears the flag, and the
			// result is true.
			this.VisiterNoeud(noeudBinaire.FilsDroit, br);
		}

		/// <inheritdoc />
		protected override void VisiterNoeudFonctionComptable(NoeudFonctionComptable noeudFonctionComptable, BusinessResult br)
		{
			// Only these three operators reject the node. Any other operator leaves the flag as it
			// is, and the children of the function node are not visited either way.
			EnumOperateurFonctionComptable operateur = noeudFonctionComptable.Operateur;
			if (operateur == EnumOperateurFonctionComptable.CompterEnfants ||
				operateur == EnumOperateurFonctionComptable.CumulSurEnfants ||
				operateur == EnumOperateurFonctionComptable.Extrac)
			{
				// CompterEnfants, CumulSurEnfants and Extrac also have dedicated handlers below
				// that reject. A formula reaching them through either route ends up false.
				_estExploitableExtraction = false;
			}
		}

		/// <inheritdoc />
		protected override void VisiterNoeudMoins(NoeudUnaire noeudUnaire, BusinessResult br)
        {
			if (noeudUnaire is null)
			{
				return;
			}
			// Unary minus passes straight through to its single operand, so -A is exploitable
			// exactly when A is.
			VisiterNoeud(noeudUnaire.Fils, br);
		}

		/// <inheritdoc />
		protected override void VisiterNoeudSoustraction(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			if (noeudBinaire is null)
			{
				return;
			}
			// Subtraction is accepted on the same terms as addition, with the same early stop when
			// the left operand leaves the result in failure.
			this.VisiterNoeud(noeudBinaire.FilsGauche, br);
			if (!br.IsSuccess)
			{
				return;
			}
			this.VisiterNoeud(noeudBinaire.FilsDroit, br);
		}

		/// <inheritdoc />
		protected override void VisiteNoeudInformationContexte(NoeudInformationContexte noeudInformationContext, BusinessResult br)
		{
			// Context information nodes reject the formula outright.
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterInstanceClasseOuNuple(Noeud noeudInstanceClasseOuNuple, BusinessResult br)
		{
			// Class instances and tuples reject the formula outright.
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudAbs(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudAnnee(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudArrondi(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			// Rounding rejects the formula even when both of its operands would be accepted on
			// their own.
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudChaine(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudCommencePar(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudCompter(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudCompterEnfants(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudConcatenerListeTexteEnrichi(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudConcatenerTexteEnrichi(NoeudTernaire noeudTernaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudConstant(NoeudConstant noeudConstant, BusinessResult br)
		{
			// Constants reject too. A - 5 is therefore not exploitable even when A is: the left
			// side keeps the flag true, then the constant clears it.
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudContient(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudCumulSurEnfants(NoeudTernaire noeudTernaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudDate(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudDateFinMois(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudDivision(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudDonnee(NoeudDonnee noeudDonnee, BusinessResult br)
		{
			// Data nodes reject, so only accounting-function leaves can keep a formula
			// exploitable.
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudEnt(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudEstFigee(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudEstForcee(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudExtrac(NoeudTernaire noeudTernaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudFiltrer(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			// Filtering is rejected without looking at its operand.
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudJour(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudLibellePays(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudLireDonneeExterne(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudLireValeurListe(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudLong(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudMax(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudMin(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudMois(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudMonnaie(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudMultiplication(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			// Unlike addition and subtraction, multiplication rejects without visiting its
			// operands. The same holds for division above and for every comparison and logical
			// operator below.
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudNon(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudNum(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudNumTrimestre(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudOperationDifferent(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudOperationEgal(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			// Comparisons such as equality reject outright, so no boolean expression can keep the
			// flag true.
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudOperationEt(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudOperationInf(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudOperationInfOuEgal(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudOperationMax(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudOperationMin(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudOperationNbJour(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			// Date arithmetic such as day counts rejects outright.
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudOperationNbMois(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudOperationOu(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudOperationSup(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudOperationSupOuEgal(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudPourcentage(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudRemplacerJoker(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudSiAlorsSinon(NoeudSiAlorsSinon noeudSiAlorsSinon, BusinessResult br)
		{
			// A conditional rejects the whole branch, even when its condition and both
			// alternatives would be accepted on their own.
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudSomme(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			// Summation rejects outright, unlike the binary addition handled above.
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudTerminePar(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudTrier(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudVal(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudValeurCalculee(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudValeurForcee(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			_estExploitableExtraction = false;
		}

		/// <inheritdoc />
		protected override void VisiterNoeudValPres(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			// The last of the rejecting handlers. Each of them clears the flag and returns without
			// descending, so whatever sits below these nodes is never inspected.
			_estExploitableExtraction = false;
		}

		#endregion Méthodes

		#region Variables

		/// <summary>
		/// Starts at true and is only ever set to false in this class. Its final value after a walk
		/// is therefore true only if no rejecting handler ran.
		/// </summary>
		private bool _estExploitableExtraction = true;

		#endregion Variables
	}
}
