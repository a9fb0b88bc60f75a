/*
 * Evaluates a compiled formula tree for one business instance and returns its value in a
 * BusinessResult. EvaluerFormule builds a fresh EvaluateurFormule with the value provider, the
 * current instance and an optional path origin, then asks it to evaluate the root. Every visit
 * method evaluates its children through Evaluer and pushes exactly one value on a private stack,
 * so nested calls never see each other's intermediate results. Errors gather in the shared
 * BusinessResult, and once it has failed every later Evaluer call yields null. Operations over
 * children or per-child criteria call EvaluerFormule again with the child as current instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	/// <summary>
	/// Évaluation des formules compilées (arbres de nœuds) sur les instances d'un fournisseur de valeurs.
	/// </summary>
	public static class FournisseurValeurRules
	{
		/// <summary>
		/// Évalue une formule compilée pour une instance.
		/// </summary>
		/// <param name="formule">La formule compilée.</param>
		/// <param name="fournisseur">Le fournisseur des instances et des valeurs.</param>
		/// <param name="instanceClasseMetierPeriodeInstanceId">L'instance courante (« this » des données de sa classe), Guid.Empty pour aucune.</param>
		/// <param name="instanceClasseMetierPeriodeInstanceOrigineId">L'instance d'origine des chemins.</param>
		/// <returns>La valeur de la formule.</returns>
		public static BusinessResult<object> EvaluerFormule(Noeud formule, FournisseurValeursBase fournisseur, Guid instanceClasseMetierPeriodeInstanceId,
			Guid? instanceClasseMetierPeriodeInstanceOrigineId = null)
		{
			var result = new BusinessResult<object>();
			// A new evaluator per call gives each evaluation, including recursive per-child ones,
			// its own stack.
			var evaluateur = new EvaluateurFormule(fournisseur, instanceClasseMetierPeriodeInstanceId, instanceClasseMetierPeriodeInstanceOrigineId);
			result.Value = evaluateur.Evaluer(formule, result);
			// On any error the caller gets null rather than a partial value computed before or
			// after the failure.
			if (!result.IsSuccess)
			{
				result.Value = null;
			}

			return result;
		}

		/// <summary>
		/// Visiteur qui calcule la valeur de chaque nœud : les nombres sont des décimaux, les dates des DateTime,
		/// les chemins d'instances des listes d'instances.
		/// </summary>
		private sealed class EvaluateurFormule : Visiteur
		{
			private readonly FournisseurValeursBase _fournisseur;
			private readonly Guid _instanceId;
			private readonly Guid? _instanceOrigineId;
			/// <summary>
			/// Working stack of intermediate values. Each Visiter method pushes one value for its
			/// node, and Evaluer pops it back off.
			/// </summary>
			private readonly Stack<object> _pile = new Stack<object>();

			public EvaluateurFormule(FournisseurValeursBase fournisseur, Guid instanceId, Guid? instanceOrigineId)
			{
				_fournisseur = fournisseur;
				_instanceId = instanceId;
				_instanceOrigineId = instanceOrigineId;
			}

			/// <summary>
			/// Guid.Empty is mapped to null here, and every branch that needs a current instance
			/// checks this property rather than the raw field.
			/// </summary>
			private Guid? InstanceCouranteId
			{
				get { return _instanceId == Guid.Empty ? (Guid?)null : _instanceId; }
			}

			/// <summary>
			/// Paths without an explicit origin start from the current instance. When both are
			/// absent the result is null.
			/// </summary>
			private Guid? InstanceOrigineDesChemins
			{
				get { return GuidHelper.IsNullOrEmpty(_instanceOrigineId) ? InstanceCouranteId : _instanceOrigineId; }
			}

			/// <summary>
			/// Évalue un nœud et rend sa valeur (null après une erreur).
			/// </summary>
			public object Evaluer(Noeud noeud, BusinessResult br)
			{
				// Records the stack height so that the value pushed by this node can be told apart
				// from values already on the stack for the parent.
				int hauteur = _pile.Count;
				VisiterNoeud(noeud, br);
				// If the visit pushed nothing, the node counts as null. Any surplus values above
				// the recorded height are then dropped, so the stack returns exactly to its
				// starting height.
				object valeur = _pile.Count > hauteur ? _pile.Pop() : null;
				while (_pile.Count > hauteur)
				{
					_pile.Pop();
				}

				// Checks the whole shared result, so an error raised by an earlier sibling also
				// makes this value null.
				return br.IsSuccess ? valeur : null;
			}

			#region Opérations binaires

			/// <summary>
			/// Mixed operands are resolved in order. Any text gives concatenation ("A" + 1 gives
			/// "A1"). A date on the left adds days (the 1st plus 30 gives the 31st). Otherwise the
			/// sum is numeric with a missing side counted as 0 (null + 5 gives 5), and it is null
			/// only when both sides are missing.
			/// </summary>
			protected override void VisiterNoeudAddition(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				object gauche = Evaluer(noeudBinaire.FilsGauche, br);
				object droite = Evaluer(noeudBinaire.FilsDroit, br);
				if (gauche is string || droite is string)
				{
					_pile.Push(ConvertirEnChaine(gauche) + ConvertirEnChaine(droite));
				}
				else if (gauche is DateTime dateGauche)
				{
					decimal? jours = ConvertirEnDecimal(droite);
					_pile.Push(jours.HasValue ? dateGauche.AddDays((double)jours.Value) : (object)null);
				}
				else
				{
					decimal? a = ConvertirEnDecimal(gauche);
					decimal? b = ConvertirEnDecimal(droite);
					_pile.Push(a.HasValue || b.HasValue ? (a ?? 0m) + (b ?? 0m) : (object)null);
				}
			}

			/// <summary>
			/// Date minus date gives the whole-day difference with times ignored (the 10th minus
			/// the 1st gives 9). Date minus a number moves the date back that many days. Otherwise
			/// the result is numeric with a missing side counted as 0, and null only when both are
			/// missing.
			/// </summary>
			protected override void VisiterNoeudSoustraction(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				object gauche = Evaluer(noeudBinaire.FilsGauche, br);
				object droite = Evaluer(noeudBinaire.FilsDroit, br);
				if (gauche is DateTime dateGauche)
				{
					if (droite is DateTime dateDroite)
					{
						_pile.Push((decimal)(dateGauche.Date - dateDroite.Date).TotalDays);
					}
					else
					{
						decimal? jours = ConvertirEnDecimal(droite);
						_pile.Push(jours.HasValue ? dateGauche.AddDays(-(double)jours.Value) : (object)null);
					}
				}
				else
				{
					decimal? a = ConvertirEnDecimal(gauche);
					decimal? b = ConvertirEnDecimal(droite);
					_pile.Push(a.HasValue || b.HasValue ? (a ?? 0m) - (b ?? 0m) : (object)null);
				}
			}

			/// <summary>
			/// Unlike addition and subtraction, a single missing operand makes the product null.
			/// </summary>
			protected override void VisiterNoeudMultiplication(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				decimal? a = ConvertirEnDecimal(Evaluer(noeudBinaire.FilsGauche, br));
				decimal? b = ConvertirEnDecimal(Evaluer(noeudBinaire.FilsDroit, br));
				_pile.Push(a.HasValue && b.HasValue ? a.Value * b.Value : (object)null);
			}

			/// <summary>
			/// Both operands are evaluated before the zero check, so their errors are recorded too.
			/// A zero divisor adds a DivisionParZero error. A missing operand gives null without an
			/// error.
			/// </summary>
			protected override void VisiterNoeudDivision(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				decimal? a = ConvertirEnDecimal(Evaluer(noeudBinaire.FilsGauche, br));
				decimal? b = ConvertirEnDecimal(Evaluer(noeudBinaire.FilsDroit, br));
				if (b.HasValue && b.Value == 0m)
				{
					br.AddError(BusinessErrorKindsApplicationParametree.DivisionParZero, BusinessErrorResApplicationParametree.Parseur.DivisionParZero);
					_pile.Push(null);
					return;
				}

				_pile.Push(a.HasValue && b.HasValue ? a.Value / b.Value : (object)null);
			}

			/// <summary>
			/// A missing or unconvertible operand counts as false, so the result is always a
			/// boolean and never null.
			/// </summary>
			protected override void VisiterNoeudOperationEt(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				// Le second terme n'est évalué que si le premier est vrai.
				bool gauche = ConvertirEnBooleen(Evaluer(noeudBinaire.FilsGauche, br)) == true;
				_pile.Push(gauche && ConvertirEnBooleen(Evaluer(noeudBinaire.FilsDroit, br)) == true);
			}

			/// <summary>
			/// As with Et, a missing operand counts as false, and the result is always a boolean.
			/// </summary>
			protected override void VisiterNoeudOperationOu(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				// Le second terme n'est évalué que si le premier est faux.
				bool gauche = ConvertirEnBooleen(Evaluer(noeudBinaire.FilsGauche, br)) == true;
				_pile.Push(gauche || ConvertirEnBooleen(Evaluer(noeudBinaire.FilsDroit, br)) == true);
			}

			/// <summary>
			/// Comparer gives 0 when both sides are empty and null when only one is missing. So
			/// null = 5 is false, while two empty values are equal.
			/// </summary>
			protected override void VisiterNoeudOperationEgal(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				_pile.Push(Comparer(noeudBinaire, br) == 0);
			}

			/// <summary>
			/// An incomparable pair (null from Comparer) counts as different, so null &lt;&gt; 5 is
			/// true.
			/// </summary>
			protected override void VisiterNoeudOperationDifferent(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				_pile.Push(Comparer(noeudBinaire, br) != 0);
			}

			/// <summary>
			/// The ordering tests are false whenever the comparison is undefined, such as one
			/// missing side or a date against unparsable text.
			/// </summary>
			protected override void VisiterNoeudOperationInf(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				int? comparaison = Comparer(noeudBinaire, br);
				_pile.Push(comparaison.HasValue && comparaison.Value < 0);
			}

			protected override void VisiterNoeudOperationInfOuEgal(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				int? comparaison = Comparer(noeudBinaire, br);
				_pile.Push(comparaison.HasValue && comparaison.Value <= 0);
			}

			protected override void VisiterNoeudOperationSup(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				int? comparaison = Comparer(noeudBinaire, br);
				_pile.Push(comparaison.HasValue && comparaison.Value > 0);
			}

			protected override void VisiterNoeudOperationSupOuEgal(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				int? comparaison = Comparer(noeudBinaire, br);
				_pile.Push(comparaison.HasValue && comparaison.Value >= 0);
			}

			/// <summary>
			/// If the values cannot be compared, the non-null one is kept, preferring the left. On
			/// a tie the left operand wins.
			/// </summary>
			protected override void VisiterNoeudOperationMax(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				object gauche = Evaluer(noeudBinaire.FilsGauche, br);
				object droite = Evaluer(noeudBinaire.FilsDroit, br);
				int? comparaison = ComparerValeurs(gauche, droite);
				_pile.Push(comparaison == null ? (gauche ?? droite) : (comparaison.Value >= 0 ? gauche : droite));
			}

			/// <summary>
			/// Mirrors Max: an incomparable pair keeps the non-null side, and a tie keeps the left
			/// operand.
			/// </summary>
			protected override void VisiterNoeudOperationMin(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				object gauche = Evaluer(noeudBinaire.FilsGauche, br);
				object droite = Evaluer(noeudBinaire.FilsDroit, br);
				int? comparaison = ComparerValeurs(gauche, droite);
				_pile.Push(comparaison == null ? (gauche ?? droite) : (comparaison.Value <= 0 ? gauche : droite));
			}

			protected override void VisiterNoeudArrondi(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				decimal? valeur = ConvertirEnDecimal(Evaluer(noeudBinaire.FilsGauche, br));
				decimal? decimales = ConvertirEnDecimal(Evaluer(noeudBinaire.FilsDroit, br));
				// The number of decimals is truncated to an integer and clamped to 0..28, the
				// range Math.Round accepts for decimals. A missing count means 0. Midpoints go
				// away from zero, so 2.5 with 0 decimals gives 3.
				_pile.Push(valeur.HasValue ? System.Math.Round(valeur.Value, (int)System.Math.Max(0m, System.Math.Min(28m, decimales ?? 0m)), MidpointRounding.AwayFromZero) : (object)null);
			}

			protected override void VisiterNoeudOperationNbJour(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				DateTime? debut = ConvertirEnDate(Evaluer(noeudBinaire.FilsGauche, br));
				DateTime? fin = ConvertirEnDate(Evaluer(noeudBinaire.FilsDroit, br));
				// Date parts only, end minus start, so the result is negative when the end
				// precedes the start.
				_pile.Push(debut.HasValue && fin.HasValue ? (decimal)(fin.Value.Date - debut.Value.Date).TotalDays : (object)null);
			}

			protected override void VisiterNoeudOperationNbMois(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				DateTime? debut = ConvertirEnDate(Evaluer(noeudBinaire.FilsGauche, br));
				DateTime? fin = ConvertirEnDate(Evaluer(noeudBinaire.FilsDroit, br));
				// Counts calendar month boundaries and ignores days. From the 31st of one month to
				// the 1st of the next gives 1, and from the 1st to the 31st of the same month
				// gives 0.
				_pile.Push(debut.HasValue && fin.HasValue ? (decimal)((fin.Value.Year - debut.Value.Year) * 12 + fin.Value.Month - debut.Value.Month) : (object)null);
			}

			/// <summary>
			/// Ordinal, case-sensitive match. A missing text or search string gives false rather
			/// than null.
			/// </summary>
			protected override void VisiterNoeudCommencePar(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				string texte = ConvertirEnChaine(Evaluer(noeudBinaire.FilsGauche, br));
				string recherche = ConvertirEnChaine(Evaluer(noeudBinaire.FilsDroit, br));
				_pile.Push(texte != null && recherche != null && texte.StartsWith(recherche, StringComparison.Ordinal));
			}

			protected override void VisiterNoeudTerminePar(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				string texte = ConvertirEnChaine(Evaluer(noeudBinaire.FilsGauche, br));
				string recherche = ConvertirEnChaine(Evaluer(noeudBinaire.FilsDroit, br));
				_pile.Push(texte != null && recherche != null && texte.EndsWith(recherche, StringComparison.Ordinal));
			}

			protected override void VisiterNoeudContient(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				string texte = ConvertirEnChaine(Evaluer(noeudBinaire.FilsGauche, br));
				string recherche = ConvertirEnChaine(Evaluer(noeudBinaire.FilsDroit, br));
				_pile.Push(texte != null && recherche != null && texte.IndexOf(recherche, StringComparison.Ordinal) >= 0);
			}

			protected override void VisiterNoeudLireValeurListe(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				// La position est comptée à partir de 1.
				List<object> liste = EnListe(Evaluer(noeudBinaire.FilsGauche, br));
				decimal? position = ConvertirEnDecimal(Evaluer(noeudBinaire.FilsDroit, br));
				// The position is truncated to an integer. A non-list value is a one-element list,
				// so position 1 returns it, and any out-of-range or missing position gives null.
				int index = (int)(position ?? 0m) - 1;
				_pile.Push(index >= 0 && index < liste.Count ? liste[index] : null);
			}

			protected override void VisiterNoeudTrier(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				// Un tri ne change pas la valeur : il ordonne les instances d'un chemin (manipulation).
				_pile.Push(Evaluer(noeudBinaire.FilsGauche, br));
			}

			protected override void VisiterNoeudConcatenerListeTexteEnrichi(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				List<object> liste = EnListe(Evaluer(noeudBinaire.FilsGauche, br));
				string separateur = ConvertirEnChaine(Evaluer(noeudBinaire.FilsDroit, br)) ?? string.Empty;
				// Null and empty items are dropped before joining, so ["a", null, "b"] with ", "
				// gives "a, b" with no doubled separator.
				_pile.Push(string.Join(separateur, liste.Select(ConvertirEnChaine).Where(t => !string.IsNullOrEmpty(t))));
			}

			protected override void VisiterNoeudCompterEnfants(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				List<Guid> enfants = ObtenirEnfantsRetenus(noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
				// The count is pushed as a decimal, like every other number here.
				_pile.Push(br.IsSuccess ? (decimal)enfants.Count : (object)null);
			}

			#endregion Opérations binaires

			#region Opérations ternaires

			/// <summary>
			/// FilsUn is the relation, FilsDeux the value read on each child, and FilsTrois the
			/// optional criterion.
			/// </summary>
			protected override void VisiterNoeudCumulSurEnfants(NoeudTernaire noeudTernaire, BusinessResult br)
			{
				// La donnée est évaluée sur chaque enfant retenu par le critère, qui devient l'instance courante.
				decimal total = 0m;
				foreach (Guid enfantId in ObtenirEnfantsRetenus(noeudTernaire.FilsUn, noeudTernaire.FilsTrois, br))
				{
					// The origin passed on is the raw field, not the fallback to the current
					// instance, so each child's paths start from its own instance when no origin
					// was given.
					BusinessResult<object> valeur = EvaluerFormule(noeudTernaire.FilsDeux, _fournisseur, enfantId, _instanceOrigineId);
					br.Merge(valeur);
					if (!br.IsSuccess)
					{
						break;
					}

					// Non-numeric or missing values add 0. The loop stops at the first error, and
					// a failed result then gives null instead of a partial total.
					total += ConvertirEnDecimal(valeur.Value) ?? 0m;
				}

				_pile.Push(br.IsSuccess ? total : (object)null);
			}

			protected override void VisiterNoeudExtrac(NoeudTernaire noeudTernaire, BusinessResult br)
			{
				// Le texte est découpé par le séparateur ; la position est comptée à partir de 1.
				string texte = ConvertirEnChaine(Evaluer(noeudTernaire.FilsUn, br));
				string separateur = ConvertirEnChaine(Evaluer(noeudTernaire.FilsDeux, br));
				decimal? position = ConvertirEnDecimal(Evaluer(noeudTernaire.FilsTrois, br));
				if (texte == null || string.IsNullOrEmpty(separateur) || !position.HasValue)
				{
					_pile.Push(null);
					return;
				}

				// Empty pieces are kept, so "a;;b" split on ";" gives "b" at position 3 and "" at
				// position 2. A position outside the pieces gives an empty string, whereas a
				// missing text, separator or position gives null.
				string[] elements = texte.Split(new[] { separateur }, StringSplitOptions.None);
				int index = (int)position.Value - 1;
				_pile.Push(index >= 0 && index < elements.Length ? elements[index] : string.Empty);
			}

			protected override void VisiterNoeudConcatenerTexteEnrichi(NoeudTernaire noeudTernaire, BusinessResult br)
			{
				string gauche = ConvertirEnChaine(Evaluer(noeudTernaire.FilsUn, br));
				string droite = ConvertirEnChaine(Evaluer(noeudTernaire.FilsDeux, br));
				// The separator is optional. Empty parts are dropped, so "A" joined with an empty
				// text and " - " gives just "A".
				string separateur = noeudTernaire.FilsTrois == null ? string.Empty : ConvertirEnChaine(Evaluer(noeudTernaire.FilsTrois, br));
				_pile.Push(string.Join(separateur ?? string.Empty, new[] { gauche, droite }.Where(t => !string.IsNullOrEmpty(t))));
			}

			#endregion Opérations ternaires

			#region Opérations unaires

			protected override void VisiterNoeudMoins(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				decimal? valeur = ConvertirEnDecimal(Evaluer(noeudUnaire.Fils, br));
				// Negation keeps a missing value missing.
				_pile.Push(valeur.HasValue ? -valeur.Value : (object)null);
			}

			protected override void VisiterNoeudNon(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				// Anything not strictly true, including null and unparsable text, negates to true.
				_pile.Push(ConvertirEnBooleen(Evaluer(noeudUnaire.Fils, br)) != true);
			}

			protected override void VisiterNoeudJour(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				DateTime? date = ConvertirEnDate(Evaluer(noeudUnaire.Fils, br));
				_pile.Push(date.HasValue ? (decimal)date.Value.Day : (object)null);
			}

			protected override void VisiterNoeudMois(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				DateTime? date = ConvertirEnDate(Evaluer(noeudUnaire.Fils, br));
				_pile.Push(date.HasValue ? (decimal)date.Value.Month : (object)null);
			}

			protected override void VisiterNoeudAnnee(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				DateTime? date = ConvertirEnDate(Evaluer(noeudUnaire.Fils, br));
				_pile.Push(date.HasValue ? (decimal)date.Value.Year : (object)null);
			}

			protected override void VisiterNoeudNumTrimestre(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				DateTime? date = ConvertirEnDate(Evaluer(noeudUnaire.Fils, br));
				// Integer division maps months 1-3 to 1 through 10-12 to 4, so May (5) gives (4 /
				// 3) + 1 = 2.
				_pile.Push(date.HasValue ? (decimal)((date.Value.Month - 1) / 3 + 1) : (object)null);
			}

			protected override void VisiterNoeudDateFinMois(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				DateTime? date = ConvertirEnDate(Evaluer(noeudUnaire.Fils, br));
				// Builds the last day of the same month with the time dropped, using DaysInMonth
				// so February follows leap years.
				_pile.Push(date.HasValue ? new DateTime(date.Value.Year, date.Value.Month, DateTime.DaysInMonth(date.Value.Year, date.Value.Month)) : (object)null);
			}

			protected override void VisiterNoeudAbs(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				decimal? valeur = ConvertirEnDecimal(Evaluer(noeudUnaire.Fils, br));
				_pile.Push(valeur.HasValue ? System.Math.Abs(valeur.Value) : (object)null);
			}

			protected override void VisiterNoeudEnt(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				decimal? valeur = ConvertirEnDecimal(Evaluer(noeudUnaire.Fils, br));
				// Truncates toward zero, so -2.7 gives -2, not -3.
				_pile.Push(valeur.HasValue ? System.Math.Truncate(valeur.Value) : (object)null);
			}

			protected override void VisiterNoeudPourcentage(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				decimal? valeur = ConvertirEnDecimal(Evaluer(noeudUnaire.Fils, br));
				// 15 gives 0.15.
				_pile.Push(valeur.HasValue ? valeur.Value / 100m : (object)null);
			}

			protected override void VisiterNoeudMonnaie(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				decimal? valeur = ConvertirEnDecimal(Evaluer(noeudUnaire.Fils, br));
				// Two decimals with midpoints away from zero, so 2.345 gives 2.35.
				_pile.Push(valeur.HasValue ? System.Math.Round(valeur.Value, 2, MidpointRounding.AwayFromZero) : (object)null);
			}

			protected override void VisiterNoeudValPres(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				// True when DonneeValorisee.EstNullOuVide does not report the value as null or
				// empty.
				_pile.Push(!DonneeValorisee.EstNullOuVide(Evaluer(noeudUnaire.Fils, br)));
			}

			protected override void VisiterNoeudLong(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				string texte = ConvertirEnChaine(Evaluer(noeudUnaire.Fils, br));
				// Measures the invariant text form, so a missing value has length 0 and 12.50
				// (decimal scale kept) has length 5.
				_pile.Push((decimal)(texte ?? string.Empty).Length);
			}

			protected override void VisiterNoeudChaine(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				_pile.Push(ConvertirEnChaine(Evaluer(noeudUnaire.Fils, br)));
			}

			protected override void VisiterNoeudNum(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				// Unlike Val, text that is not a number gives null here.
				_pile.Push(ConvertirEnDecimal(Evaluer(noeudUnaire.Fils, br)));
			}

			protected override void VisiterNoeudVal(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				// Un texte qui n'est pas un nombre vaut 0.
				_pile.Push(ConvertirEnDecimal(Evaluer(noeudUnaire.Fils, br)) ?? 0m);
			}

			protected override void VisiterNoeudDate(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				// Text is parsed with French culture, so day comes before month.
				_pile.Push(ConvertirEnDate(Evaluer(noeudUnaire.Fils, br)));
			}

			protected override void VisiterNoeudRemplacerJoker(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				// Les jokers d'un critère (* et ?) deviennent ceux d'une recherche SQL (% et _).
				string texte = ConvertirEnChaine(Evaluer(noeudUnaire.Fils, br));
				// A missing text stays null.
				_pile.Push(texte?.Replace('*', '%').Replace('?', '_'));
			}

			protected override void VisiterNoeudFiltrer(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				// Reduces any value to a strict boolean, with null and unparsable text giving
				// false.
				_pile.Push(ConvertirEnBooleen(Evaluer(noeudUnaire.Fils, br)) == true);
			}

			protected override void VisiterNoeudSomme(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				List<object> valeurs = ObtenirValeursSurChemin(noeudUnaire.Fils, br);
				// Values that do not convert to a number are skipped, an empty path sums to 0, and
				// any error gives null.
				_pile.Push(br.IsSuccess ? valeurs.Select(ConvertirEnDecimal).Where(v => v.HasValue).Sum(v => v.Value) : (object)null);
			}

			protected override void VisiterNoeudCompter(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				List<object> valeurs = ObtenirValeursSurChemin(noeudUnaire.Fils, br);
				// Counts only values that are not null or empty, not the number of instances on
				// the path.
				_pile.Push(br.IsSuccess ? (decimal)valeurs.Count(v => !DonneeValorisee.EstNullOuVide(v)) : (object)null);
			}

			protected override void VisiterNoeudMax(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				// Nulls are removed first. The first of equal values is kept, a value that cannot
				// be compared with the current maximum never replaces it, and an empty path gives
				// null.
				List<object> valeurs = ObtenirValeursSurChemin(noeudUnaire.Fils, br).Where(v => v != null).ToList();
				object max = null;
				foreach (object valeur in valeurs)
				{
					if (max == null || ComparerValeurs(valeur, max) > 0)
					{
						max = valeur;
					}
				}

				_pile.Push(max);
			}

			protected override void VisiterNoeudMin(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				// Same rules as Max with the comparison reversed.
				List<object> valeurs = ObtenirValeursSurChemin(noeudUnaire.Fils, br).Where(v => v != null).ToList();
				object min = null;
				foreach (object valeur in valeurs)
				{
					if (min == null || ComparerValeurs(valeur, min) < 0)
					{
						min = valeur;
					}
				}

				_pile.Push(min);
			}

			protected override void VisiterNoeudValeurCalculee(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				DonneeValorisee donnee = ObtenirDonneeValoriseeDuNoeud(noeudUnaire.Fils, br);
				_pile.Push(donnee?.ValeurCalculee);
			}

			/// <summary>
			/// The entered value is only returned for a computed data item. For a data item that is
			/// not computed this gives null.
			/// </summary>
			protected override void VisiterNoeudValeurForcee(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				DonneeValorisee donnee = ObtenirDonneeValoriseeDuNoeud(noeudUnaire.Fils, br);
				_pile.Push(donnee != null && donnee.EstCalculee ? donnee.ValeurSaisie : null);
			}

			/// <summary>
			/// True only for a computed data item whose entered value is present, that is, one
			/// overridden by the user.
			/// </summary>
			protected override void VisiterNoeudEstForcee(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				DonneeValorisee donnee = ObtenirDonneeValoriseeDuNoeud(noeudUnaire.Fils, br);
				_pile.Push(donnee != null && donnee.EstCalculee && !DonneeValorisee.EstNullOuVide(donnee.ValeurSaisie));
			}

			protected override void VisiterNoeudEstFigee(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				DonneeValorisee donnee = ObtenirDonneeValoriseeDuNoeud(noeudUnaire.Fils, br);
				_pile.Push(donnee != null && donnee.EstFigee);
			}

			protected override void VisiterNoeudLireDonneeExterne(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				// Les données externes ne sont pas lues par le fournisseur de valeurs.
				br.AddError(BusinessErrorKindsApplicationParametree.EvaluationImpossible, BusinessErrorResApplicationParametree.Parseur.EvaluationImpossible);
				_pile.Push(null);
			}

			protected override void VisiterNoeudLibellePays(NoeudUnaire noeudUnaire, BusinessResult br)
			{
				// Le libellé est celui de la culture dont la région a ce code pays.
				string code = ConvertirEnChaine(Evaluer(noeudUnaire.Fils, br));
				string libelle = null;
				if (!string.IsNullOrWhiteSpace(code))
				{
					try
					{
						// RegionInfo raises ArgumentException for an unknown code, which is caught
						// so the result is null rather than a failure.
						libelle = new RegionInfo(code.Trim()).DisplayName;
					}
					catch (ArgumentException)
					{
						libelle = null;
					}
				}

				_pile.Push(libelle);
			}

			#endregion Opérations unaires

			#region Nœuds simples

			protected override void VisiterNoeudConstant(NoeudConstant noeudConstant, BusinessResult br)
			{
				object valeur = noeudConstant.Valeur;
				// Integral and floating constants are turned into decimals so arithmetic and
				// comparisons see one numeric type. Text, dates, booleans and decimals pass
				// through unchanged.
				if (valeur is int || valeur is long || valeur is double || valeur is float || valeur is short)
				{
					valeur = Convert.ToDecimal(valeur, CultureInfo.InvariantCulture);
				}

				_pile.Push(valeur);
			}

			protected override void VisiterNoeudSiAlorsSinon(NoeudSiAlorsSinon noeudSiAlorsSinon, BusinessResult br)
			{
				// Seule la branche choisie est évaluée.
				bool condition = ConvertirEnBooleen(Evaluer(noeudSiAlorsSinon.FilsSi, br)) == true;
				_pile.Push(Evaluer(condition ? noeudSiAlorsSinon.FilsAlors : noeudSiAlorsSinon.FilsSinon, br));
			}

			protected override void VisiterNoeudDonnee(NoeudDonnee noeudDonnee, BusinessResult br)
			{
				// A missing node is an error, unlike a missing current instance below, which
				// quietly gives null.
				if (noeudDonnee == null)
				{
					br.AddError(BusinessErrorKindsApplicationParametree.EvaluationImpossible, BusinessErrorResApplicationParametree.Parseur.DonneeFormuleNonValorisee);
					_pile.Push(null);
					return;
				}

				if (noeudDonnee.InstancePorteuseAbsolue == null)
				{
					// Une donnée sans chemin est lue sur l'instance courante.
					if (InstanceCouranteId == null)
					{
						_pile.Push(null);
						return;
					}

					// The instance is loaded first, and its failure stops the read before any
					// value lookup.
					BusinessResult<InstanceClasseMetier> instance = _fournisseur.ObtenirInstanceClasseMetier(_instanceId);
					br.Merge(instance);
					if (!br.IsSuccess)
					{
						_pile.Push(null);
						return;
					}

					BusinessResult<object> valeurSurInstance = _fournisseur.ObtenirValeursurInstance(instance.Value, noeudDonnee.Id, true);
					br.Merge(valeurSurInstance);
					_pile.Push(valeurSurInstance.Value);
					return;
				}

				if (InstanceCouranteId == null && GuidHelper.IsNullOrEmpty(_instanceOrigineId) && noeudDonnee.InstancePorteuseAbsolue == null)
				{
					_pile.Push(null);
					return;
				}

				// The provider follows the absolute path from the current instance and the origin
				// to reach the bearer of the data.
				BusinessResult<object> valeur = _fournisseur.ObtenirValeur(InstanceCouranteId, _instanceOrigineId, noeudDonnee.InstancePorteuseAbsolue, noeudDonnee.Id);
				br.Merge(valeur);
				_pile.Push(valeur.Value);
			}

			protected override void VisiterInstanceClasseOuNuple(Noeud noeudInstanceClasseOuNuple, BusinessResult br)
			{
				// Un chemin d'instances vaut la liste des instances qu'il atteint.
				BusinessResult<List<InstanceClasseMetier>> instances = _fournisseur.ObtenirListeInstancesClasseMetierParFormuleCompilee(noeudInstanceClasseOuNuple, InstanceOrigineDesChemins);
				br.Merge(instances);
				// A failed lookup still pushes an empty list, so list operations above do not need
				// to handle null.
				_pile.Push(instances.Value ?? new List<InstanceClasseMetier>());
			}

			protected override void VisiteNoeudInformationContexte(NoeudInformationContexte noeudInformationContext, BusinessResult br)
			{
				switch (noeudInformationContext.TypeInformation)
				{
					case EnumTypeInformationContexte.ProcessusFige:
					case EnumTypeInformationContexte.ModeFige:
						{
							// Vrai si l'instance courante est figée.
							InstanceClasseMetier instance = InstanceCouranteId == null ? null : _fournisseur.ObtenirInstanceClasseMetierDepuisCache(_instanceId);
							_pile.Push(instance != null && instance.EstFigee);
							break;
						}
					default:
						{
							// Les zones de l'écran ne sont pas connues du fournisseur de valeurs.
							br.AddError(BusinessErrorKindsApplicationParametree.EvaluationImpossible, BusinessErrorResApplicationParametree.Parseur.EvaluationImpossible);
							_pile.Push(null);
							break;
						}
				}
			}

			protected override void VisiterNoeudFonctionComptable(NoeudFonctionComptable noeudFonctionComptable, BusinessResult br)
			{
				// Les soldes et mouvements de comptes sont calculés par l'extraction comptable, pas par le fournisseur de valeurs.
				br.AddError(BusinessErrorKindsApplicationParametree.EvaluationImpossible, BusinessErrorResApplicationParametree.Parseur.EvaluationImpossible);
				_pile.Push(null);
			}

			#endregion Nœuds simples

			#region Méthodes privées

			/// <summary>
			/// Valeurs d'une expression sur toutes les instances de son chemin : une donnée est lue sur chaque instance atteinte,
			/// un chemin d'instances donne ses instances, une autre expression sa valeur (ou les éléments de sa liste).
			/// </summary>
			private List<object> ObtenirValeursSurChemin(Noeud noeud, BusinessResult br)
			{
				var valeurs = new List<object>();
				// Only a data node with an absolute path is read instance by instance. Reading
				// stops at the first error and keeps the values gathered so far.
				if (noeud is NoeudDonnee noeudDonnee && noeudDonnee.InstancePorteuseAbsolue != null)
				{
					BusinessResult<List<InstanceClasseMetier>> instances = _fournisseur.ObtenirListeInstancesClasseMetierParFormuleCompilee(noeudDonnee.InstancePorteuseAbsolue, InstanceOrigineDesChemins);
					br.Merge(instances);
					if (!br.IsSuccess)
					{
						return valeurs;
					}

					foreach (InstanceClasseMetier instance in instances.Value)
					{
						BusinessResult<object> valeur = _fournisseur.ObtenirValeursurInstance(instance, noeudDonnee.Id, true);
						br.Merge(valeur);
						if (!br.IsSuccess)
						{
							break;
						}

						valeurs.Add(valeur.Value);
					}

					return valeurs;
				}

				// Any other expression is evaluated once and flattened by EnListe, so a single
				// text counts as one value.
				return EnListe(Evaluer(noeud, br));
			}

			/// <summary>
			/// Identifiants des enfants de l'instance courante par une relation, retenus par le critère (évalué sur chaque enfant).
			/// </summary>
			private List<Guid> ObtenirEnfantsRetenus(Noeud noeudRelation, Noeud critere, BusinessResult br)
			{
				var retenus = new List<Guid>();
				var relation = noeudRelation as NoeudRelationClasseMetier;
				// Only a NoeudRelationClasseMetier is followed. Any other node, or no current
				// instance, gives an empty list without an error.
				if (relation == null || InstanceCouranteId == null)
				{
					return retenus;
				}

				BusinessResult<List<Guid>> enfants = _fournisseur.ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourNoeudRelationClasseMetier(relation, _instanceId, null, _instanceOrigineId);
				br.Merge(enfants);
				if (!br.IsSuccess)
				{
					return retenus;
				}

				foreach (Guid enfantId in enfants.Value)
				{
					// With no criterion every child is kept. Otherwise each child is evaluated as
					// current instance and kept only if the criterion is strictly true.
					if (critere != null)
					{
						BusinessResult<object> estRetenu = EvaluerFormule(critere, _fournisseur, enfantId, _instanceOrigineId);
						br.Merge(estRetenu);
						if (!br.IsSuccess)
						{
							// Stops at the first criterion error, returning the children retained
							// so far.
							break;
						}

						if (ConvertirEnBooleen(estRetenu.Value) != true)
						{
							continue;
						}
					}

					retenus.Add(enfantId);
				}

				return retenus;
			}

			/// <summary>
			/// Donnée valorisée désignée par un nœud de donnée (sur l'instance courante, ou au bout de son chemin).
			/// </summary>
			private DonneeValorisee ObtenirDonneeValoriseeDuNoeud(Noeud noeud, BusinessResult br)
			{
				var noeudDonnee = noeud as NoeudDonnee;
				if (noeudDonnee == null)
				{
					// Value-state functions require a data node, and any other expression is an
					// error.
					br.AddError(BusinessErrorKindsApplicationParametree.EvaluationImpossible, BusinessErrorResApplicationParametree.Parseur.EvaluationImpossible);
					return null;
				}

				if (noeudDonnee.InstancePorteuseAbsolue == null)
				{
					// Without a path, the first valorised data of the cached current instance
					// whose definition matches the node is used. None found gives null without an
					// error.
					InstanceClasseMetier instance = InstanceCouranteId == null ? null : _fournisseur.ObtenirInstanceClasseMetierDepuisCache(_instanceId);
					return instance?.DonneesValorisees?.FirstOrDefault(dv => dv != null && dv.DonneeDefinitionId == noeudDonnee.Id);
				}

				BusinessResult<DonneeValorisee> donnee = _fournisseur.ObtenirDonneeValorisee(InstanceCouranteId, _instanceOrigineId, noeudDonnee.InstancePorteuseAbsolue, noeudDonnee.Id);
				br.Merge(donnee);
				return donnee.Value;
			}

			private int? Comparer(NoeudBinaire noeudBinaire, BusinessResult br)
			{
				object gauche = Evaluer(noeudBinaire.FilsGauche, br);
				object droite = Evaluer(noeudBinaire.FilsDroit, br);
				// Two empty values compare equal before ComparerValeurs, which would otherwise
				// answer null for a missing side.
				if (DonneeValorisee.EstNullOuVide(gauche) && DonneeValorisee.EstNullOuVide(droite))
				{
					return 0;
				}

				return ComparerValeurs(gauche, droite);
			}

			/// <summary>
			/// Compare deux valeurs : dates, booléens, nombres, sinon textes (ordinal) ; null si l'une est absente.
			/// </summary>
			private static int? ComparerValeurs(object gauche, object droite)
			{
				if (gauche == null || droite == null)
				{
					return null;
				}

				// The comparison kind is chosen in order: a date on either side, then a boolean,
				// then numbers unless both are texts, and text last. So "10" against 9 compares 10
				// > 9 numerically, while "10" against "9" compares ordinally and "10" sorts first.
				if (gauche is DateTime || droite is DateTime)
				{
					DateTime? a = ConvertirEnDate(gauche);
					DateTime? b = ConvertirEnDate(droite);
					// A date against text that does not parse as a French date is incomparable.
					return a.HasValue && b.HasValue ? a.Value.CompareTo(b.Value) : (int?)null;
				}

				if (gauche is bool || droite is bool)
				{
					bool? a = ConvertirEnBooleen(gauche);
					bool? b = ConvertirEnBooleen(droite);
					return a.HasValue && b.HasValue ? a.Value.CompareTo(b.Value) : (int?)null;
				}

				if (!(gauche is string) || !(droite is string))
				{
					decimal? a = ConvertirEnDecimal(gauche);
					decimal? b = ConvertirEnDecimal(droite);
					if (a.HasValue && b.HasValue)
					{
						return a.Value.CompareTo(b.Value);
					}
				}

				// Also reached when a side fails to convert to a number, for example "abc" against
				// 5, which then compares "abc" with "5" as text.
				return string.CompareOrdinal(ConvertirEnChaine(gauche), ConvertirEnChaine(droite));
			}

			private static List<object> EnListe(object valeur)
			{
				if (valeur == null)
				{
					return new List<object>();
				}

				// Strings are enumerable but are kept whole instead of being split into
				// characters. Other sequences are flattened one level.
				if (valeur is IEnumerable enumerable && !(valeur is string))
				{
					return enumerable.Cast<object>().ToList();
				}

				return new List<object> { valeur };
			}

			private static decimal? ConvertirEnDecimal(object valeur)
			{
				switch (valeur)
				{
					case null:
						return null;
					case decimal d:
						return d;
					case bool b:
						return b ? 1m : 0m;
					case string s:
						{
							decimal resultat;
							// A comma is read as the decimal mark, so "1,5" gives 1.5. Unparsable
							// text gives null.
							string texte = s.Trim().Replace(',', '.');
							return decimal.TryParse(texte, NumberStyles.Number, CultureInfo.InvariantCulture, out resultat) ? resultat : (decimal?)null;
						}
					// DateTime is IConvertible but is excluded, so dates never turn into numbers
					// and date arithmetic stays on its own branches.
					case IConvertible convertible when !(valeur is DateTime):
						return convertible.ToDecimal(CultureInfo.InvariantCulture);
					default:
						return null;
				}
			}

			private static DateTime? ConvertirEnDate(object valeur)
			{
				switch (valeur)
				{
					case DateTime date:
						return date;
					case string s:
						{
							DateTime resultat;
							// Only DateTime values and text in French culture convert. Numbers are
							// not read as dates.
							return DateTime.TryParse(s, CultureInfo.GetCultureInfo("fr-FR"), DateTimeStyles.None, out resultat) ? resultat : (DateTime?)null;
						}
					default:
						return null;
				}
			}

			private static bool? ConvertirEnBooleen(object valeur)
			{
				switch (valeur)
				{
					case null:
						return null;
					case bool b:
						return b;
					// Only "true" or "false" text converts. Text "1" gives null and does not fall
					// through to the numeric rule.
					case string s:
						{
							bool resultat;
							return bool.TryParse(s, out resultat) ? resultat : (bool?)null;
						}
					default:
						{
							// Numbers are true when non-zero.
							decimal? nombre = ConvertirEnDecimal(valeur);
							return nombre.HasValue ? nombre.Value != 0m : (bool?)null;
						}
				}
			}

			private static string ConvertirEnChaine(object valeur)
			{
				switch (valeur)
				{
					case null:
						return null;
					case string s:
						return s;
					case DateTime date:
						// The day/month/year form with the time dropped matches the French parsing
						// in ConvertirEnDate, so a date converted to text reads back as the same
						// day.
						return date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
					case decimal d:
						// Decimals keep their scale and use a dot in every culture, so 1.50 gives
						// "1.50".
						return d.ToString(CultureInfo.InvariantCulture);
					case IFormattable formattable:
						return formattable.ToString(null, CultureInfo.InvariantCulture);
					default:
						return valeur.ToString();
				}
			}

			#endregion Méthodes privées
		}
	}
}
