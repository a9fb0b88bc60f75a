/*
 * Turns a compiled formula tree of Noeud objects back into its source text by visiting each node
 * and appending its textual form to one StringBuilder. The static ObtenirFormule entry builds a
 * fresh visitor, walks the root, then trims the accumulated text into a BusinessResult. Child
 * visits go through VisiterNoeudInternal, which can swap a node for one from an optional
 * replacement map and wraps the substitute in angle brackets. Names of classes, relations, nuples
 * and data definitions are looked up by id through the parametrage provider, and any errors are
 * merged into the shared result. An indentation depth, raised and lowered by a disposable helper,
 * affects only the line breaks of SI/ALORS/SINON blocks.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using EnumOperateurFonctionComptable = Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumOperateurFonctionComptable;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
	/// Each Visiter override writes one node kind: functions as NAME(args), binary operators as
	/// fully parenthesised infix, and instances or data as dotted paths resolved from the
	/// parametrage. An instance is used for one walk only, since its StringBuilder and indentation
	/// depth only grow during that walk; the constructors are private, so ObtenirFormule is the
	/// only way to get one.
	/// </summary>
	public class DecompilateurFormule : Visiteur
	{
		#region private readonly IFournisseurParametrageCompilation _fournisseurParametrage;
		/// <summary>
		/// Supplies codes and labels for the ids found in instance, relation, nuple and data nodes;
		/// a failed lookup is merged into the visit's result and the name is left out of the text.
		/// </summary>
		private readonly IFournisseurParametrageCompilation _fournisseurParametrage;
		#endregion private readonly IFournisseurParametrageCompilation _fournisseurParametrage;
		#region private readonly Dictionary<Noeud, Noeud> _listeNoeudARemplacer;
		/// <summary>
		/// Optional map, possibly null, from a node in the tree to the node to render in its place;
		/// VisiterNoeudInternal consults it on each visit it handles.
		/// </summary>
		private readonly Dictionary<Noeud, Noeud> _listeNoeudARemplacer;
		#endregion private readonly Dictionary<Noeud, Noeud> _listeNoeudARemplacer;
		#region private int _nbTab;
		/// <summary>
		/// Current indentation depth; Indentation's constructor raises it and its Dispose lowers
		/// it, and it is read only when AjouterChaine is asked to append tabs.
		/// </summary>
		private int _nbTab;
		#endregion private int _nbTab;

		/// <summary>
		/// Récupération sous forme de string de la formule du nœud
		/// Le paramètrage est renseigné s'il est nécessaire de remplacer l'id de la définition par son code
		/// </summary>
		public static BusinessResult<string> ObtenirFormule(Noeud noeud, IFournisseurParametrageCompilation fournisseurParametrage)
		{
			// Passing a null map turns substitution off, so every node is rendered as it stands.
			return ObtenirFormule(noeud, null, fournisseurParametrage);
		}

		/// <summary>
		/// Récupération sous forme de string de la formule du nœud
		/// Le paramétrage est renseigné s'il est nécessaire de remplacer l'id de la définition par son code
		/// </summary>
		public static BusinessResult<string> ObtenirFormule(Noeud noeud, Dictionary<Noeud, Noeud> listeNoeudARemplacer, IFournisseurParametrageCompilation fournisseurParametrage)
		{
			// This result collects every error merged by the parametrage lookups during the walk,
			// and finally the formula text.
			BusinessResult<string> brFormuleEnChaine = new BusinessResult<string>();

			DecompilateurFormule decompilateur = new DecompilateurFormule(listeNoeudARemplacer, fournisseurParametrage);

			// The root also goes through VisiterNoeudInternal, so the root itself can be replaced
			// by an entry in the map.
			decompilateur.VisiterNoeudInternal(noeud, brFormuleEnChaine);
			if (decompilateur._formuleEnChaine != null)
			{
				// Trim drops the newlines and tabs left around SI/ALORS/SINON blocks at the two
				// ends of the text. Value is set whether or not lookups merged errors, so it can
				// hold a formula with missing names next to a failed result.
				brFormuleEnChaine.Value = decompilateur._formuleEnChaine.ToString().Trim();
			}

			return brFormuleEnChaine;
		}

		/// <summary>
		/// Chains to the provider constructor first, so both fields are set before any visit
		/// starts.
		/// </summary>
		private DecompilateurFormule(Dictionary<Noeud, Noeud> listeNoeudARemplacer, IFournisseurParametrageCompilation fournisseurParametrage)
			: this(fournisseurParametrage)
		{
			this._listeNoeudARemplacer = listeNoeudARemplacer;
		}

		#region private readonly StringBuilder _formuleEnChaine = new StringBuilder();
		/// <summary>
		/// Accumulates the whole output; each Ajouter helper appends to it in visit order, so the
		/// order of the calls inside each override is the order of the text.
		/// </summary>
		private readonly StringBuilder _formuleEnChaine = new StringBuilder();
		#endregion private readonly StringBuilder _formuleEnChaine = new StringBuilder();

		private DecompilateurFormule(IFournisseurParametrageCompilation fournisseurParametrage)
		{
			this._fournisseurParametrage = fournisseurParametrage;
		}

		#region public override void VisiteNoeudInformationContexte(NoeudInformationContexte noeudInformationContext, BusinessResult br)

		protected override void VisiteNoeudInformationContexte(NoeudInformationContexte noeudInformationContext, BusinessResult br)
		{
			// Context nodes render as calls with no arguments; a TypeInformation outside these
			// three cases appends nothing.
			switch (noeudInformationContext.TypeInformation)
			{
				case EnumTypeInformationContexte.ZoneLibre:
					{
						AjouterChaine("LIREZONELIBRE()");
					}
					break;
				case EnumTypeInformationContexte.ProcessusFige:
					{
						AjouterChaine("ESTPROCESSUSFIGE()");
					}
					break;
				case EnumTypeInformationContexte.ZoneParametrageCloture:
					{
						AjouterChaine("LIREZONEPARAMETRAGE()");
					}
					break;
			}
		}
		#endregion public override void VisiteNoeudInformationContexte(NoeudInformationContexte noeudInformationContext, BusinessResult br)

		#region public override void VisiterNoeudConstant(NoeudConstant noeudConstant, BusinessResult br)
		protected override void VisiterNoeudConstant(NoeudConstant noeudConstant, BusinessResult br)
		{
			// Composite format applied to the value at the end; the branches below only change
			// this wrapper, and typed nulls return early with their own keyword.
			String valeurDecompile = "{0}";
			if (noeudConstant.TypeNoeud == EnumTypeDonnee.Monetaire)
			{
				if (noeudConstant.Valeur == null)
				{
					// A null amount becomes the keyword RIENM instead of an empty MONNAIE call.
					AjouterChaine("RIENM");
					return;
				}
				// A non-null amount is wrapped in MONNAIE; for example 12.5 gives MONNAIE(12.5),
				// because the invariant culture used below writes a dot.
				valeurDecompile = "MONNAIE({0})";
			}
			else if (noeudConstant.TypeNoeud == EnumTypeDonnee.Date || noeudConstant.TypeNoeud == EnumTypeDonnee.DateTime)
			{
				if (noeudConstant.Valeur == null)
				{
					// An empty pair of braces stands for a null date.
					AjouterChaine("{}");
					return;
				}
				// The doubled braces are escapes in string.Format, so the value ends up inside a
				// single pair of braces.
				valeurDecompile = "{{{0}}}";
			}
			else if (noeudConstant.TypeNoeud == EnumTypeDonnee.String || noeudConstant.TypeNoeud == EnumTypeDonnee.TextEnrichi)
			{
				// The value goes between double quotes as it is, with nothing inside it escaped.
				valeurDecompile = "\"{0}\"";
			}
			else if (noeudConstant.TypeNoeud == EnumTypeDonnee.Decimal || noeudConstant.TypeNoeud == EnumTypeDonnee.Decimal)
			{
				if (noeudConstant.Valeur == null)
				{
					// A null decimal renders as RIEN; a non-null one falls through to the plain
					// format.
					AjouterChaine("RIEN");
					return;
				}
			}

			// InvariantCulture keeps a dot as the decimal separator whatever the thread culture,
			// so a decimal 1.5 gives 1.5. A type matched by none of the branches above, such as a
			// boolean, also ends up here with the plain format.
			AjouterChaine(string.Format(CultureInfo.InvariantCulture, valeurDecompile, noeudConstant.Valeur));
		}
		#endregion public override void VisiterNoeudConstant(NoeudConstant noeudConstant, BusinessResult br)

		#region public override void VisiterNoeudSiAlorsSinon(NoeudSiAlorsSinon noeudSiAlorsSinon, BusinessResult br)
		protected override void VisiterNoeudSiAlorsSinon(NoeudSiAlorsSinon noeudSiAlorsSinon, BusinessResult br)
		{
			// The using block raises _nbTab before the keyword line is written, so the newline
			// from AjouterChaineLn is followed by one more tab and the branch starts indented.
			using (Ident())
			{
				AjouterChaineLn("SI");
				// The condition is visited inside the using block, so any line breaks it writes,
				// such as those of a nested SI, carry the deeper indentation.
				VisiterNoeudInternal(noeudSiAlorsSinon.FilsSi, br);
			}
			// This runs after Dispose has restored the depth, so the closing newline gets the
			// outer indentation and the next keyword starts at the block's own level. At depth 0
			// the node gives SI, newline, tab, condition, newline, then the same pattern for ALORS
			// and SINON.
			AjouterChaineLn();

			using (Ident())
			{
				AjouterChaineLn("ALORS");
				VisiterNoeudInternal(noeudSiAlorsSinon.FilsAlors, br);
			}
			AjouterChaineLn();

			using (Ident())
			{
				AjouterChaineLn("SINON");
				VisiterNoeudInternal(noeudSiAlorsSinon.FilsSinon, br);
			}
			AjouterChaineLn();
		}
		#endregion public override void VisiterNoeudSiAlorsSinon(NoeudSiAlorsSinon noeudSiAlorsSinon, BusinessResult br)

		#region public override void VisiterNoeudFonctionComptable(NoeudFonctionComptable noeudFonctionComptable, BusinessResult br)
		/// <summary>
		/// Renders the accounting function as NAME(start,end,balance,period,journal) with bare
		/// commas. NAME is the value EnumHelper.GetEnumParamValue returns for the operator at index
		/// 0; if that value is null, only the opening parenthesis is written, because concatenating
		/// null gives an empty string.
		/// </summary>
		protected override void VisiterNoeudFonctionComptable(NoeudFonctionComptable noeudFonctionComptable, BusinessResult br)
		{
			// Nom de l'opérateur
			AjouterChaine(EnumHelper.GetEnumParamValue<EnumOperateurFonctionComptable>(noeudFonctionComptable.Operateur, 0)?.ToString() + "(");

			// Compte du début de la période
			VisiterNoeudInternal(noeudFonctionComptable.CompteDebut, br);
			// The comma between the start account and the end account is written even when the end
			// account is absent.
			AjouterChaine(",");

			// Compte de fin de la période
			Noeud noeudEnCours = noeudFonctionComptable.CompteFin as Noeud;
			// An absent end account leaves an empty slot, so with a start account A and a balance
			// type S the text begins NAME(A,,S,.
			if (noeudEnCours != null)
			{
				VisiterNoeudInternal(noeudEnCours, br);
			}
			// The balance type carries its own leading comma, which separates it from the end
			// account slot; it is formatted with the invariant culture.
			AjouterChaine(string.Format(CultureInfo.InvariantCulture, ",{0}", noeudFonctionComptable.TypeDeSolde));
			AjouterChaine(",");

			// Only the NbEcr operator carries a second account range and a second balance type.
			// They are read from the node viewed as NoeudFonctionComptableComplementaire and
			// written before the period slot.
			if (noeudFonctionComptable.Operateur == EnumOperateurFonctionComptable.NbEcr)
			{
				NoeudFonctionComptableComplementaire noeudFonctionComptableC = noeudFonctionComptable as NoeudFonctionComptableComplementaire;
				VisiterNoeudInternal(noeudFonctionComptableC.CompteDebut2, br);
				AjouterChaine(",");
				VisiterNoeudInternal(noeudFonctionComptableC.CompteFin2, br);
				AjouterChaine(",");
				AjouterChaine(string.Format(CultureInfo.InvariantCulture, ",{0}", noeudFonctionComptableC.TypeDeSolde2));
				AjouterChaine(",");
			}

			// Période en cours
			noeudEnCours = noeudFonctionComptable.ArgumentPeriode as Noeud;
			// The period and journal slots follow the same rule as the end account: when the node
			// is absent, nothing is written between the commas.
			if (noeudEnCours != null)
			{
				VisiterNoeudInternal(noeudEnCours, br);
			}
			AjouterChaine(",");

			// Classe ou type journal
			noeudEnCours = noeudFonctionComptable.TypeOuClasseJournal as Noeud;
			if (noeudEnCours != null)
			{
				VisiterNoeudInternal(noeudEnCours, br);
			}
			// Closes the call; the journal slot is the last argument.
			AjouterChaine(")");
		}
		#endregion public override void VisiterNoeudFonctionComptable(NoeudFonctionComptable noeudFonctionComptable, BusinessResult br)

		#region public override void VisiterNoeudAbs(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudAbs(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			// Unary functions all go through AjouterFonction, so the argument appears as
			// NAME(argument); for example ABS of a constant 3 gives ABS(3).
			AjouterFonction("ABS", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudAbs(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudAnnee(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudAnnee(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("ANNEE", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudAnnee(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudChaine(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudChaine(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("CHAINE", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudChaine(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudCompter(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudCompter(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("COMPTER", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudCompter(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudPourcentage(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudPourcentage(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			// Percentage is the one postfix unary form: the operand followed by a percent sign,
			// for example 5%.
			VisiterNoeudInternal(noeudUnaire.Fils, br);
			AjouterChaine("%");
		}
		#endregion public override void VisiterNoeudPourcentage(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudDate(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudDate(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("DATE", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudDate(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudDateFinMois(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudDateFinMois(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("DATEFINMOIS", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudDateFinMois(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudEnt(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudEnt(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("ENT", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudEnt(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudEstFigee(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudEstFigee(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("ESTFIGEE", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudEstFigee(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudEstForcee(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudEstForcee(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("ESTFORCEE", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudEstForcee(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudJour(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudJour(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("JOUR", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudJour(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudLong(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudLong(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("LONG", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudLong(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudMoins(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudMoins(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			// Unary minus reuses the function form, so negating x gives -(x), with the operand
			// always in parentheses.
			AjouterFonction("-", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudMoins(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudMois(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudMois(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("MOIS", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudMois(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudNon(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudNon(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			// The trailing space in the keyword produces NON (x).
			AjouterFonction("NON ", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudNon(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudNum(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudNum(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("NUM", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudNum(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudNumTrimestre(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudNumTrimestre(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("NUMTRIMESTRE", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudNumTrimestre(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudSomme(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudSomme(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("SOMME", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudSomme(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudVal(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudVal(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("VAL", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudVal(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudValeurCalculee(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudValeurCalculee(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("VALEURCALCULEE", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudValeurCalculee(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudValeurForcee(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudValeurForcee(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("VALEURFORCEE", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudValeurForcee(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudValPres(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudValPres(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("VALPRES", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudValPres(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudMonnaie(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudMonnaie(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("MONNAIE", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudMonnaie(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudLireDonneExterne(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudLireDonneeExterne(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			// The function name comes from the operator's ToString, so it follows the operator
			// value of the node rather than a fixed keyword.
			AjouterFonction(noeudUnaire.Operateur.ToString(), noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudLireDonneExterne(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudMax(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudMax(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("MAX", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudMax(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudMin(NoeudUnaire noeudUnaire, BusinessResult br)
		protected override void VisiterNoeudMin(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("MIN", noeudUnaire.Fils, br);
		}
		#endregion public override void VisiterNoeudMin(NoeudUnaire noeudUnaire, BusinessResult br)

		/// <summary>Libellé du noeud Pays</summary>
		protected override void VisiterNoeudLibellePays(NoeudUnaire noeudUnaire, BusinessResult br)
		{
			AjouterFonction("LIBELLEPAYS", noeudUnaire.Fils, br);
		}

        #region public override void VisiterNoeudFiltrer(NoeudUnaire noeudUnaire, BusinessResult br)
        protected override void VisiterNoeudFiltrer(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            // Only a binary child is rendered; any other child, or a null unary node, writes
            // nothing at all.
            NoeudBinaire noeudFils = noeudUnaire?.Fils as NoeudBinaire;

            if(noeudFils != null)
            {
                AjouterChaine("[");
                // The child goes to the base VisiterNoeud rather than VisiterNoeudInternal, so the
                // replacement map is not checked for this child itself; its rendering is written
                // between square brackets.
                VisiterNoeud(noeudFils, br);
                AjouterChaine("]");
            }
        }
        #endregion public override void VisiterNoeudFiltrer(NoeudUnaire noeudUnaire, BusinessResult br)

        #region public override void VisiterNoeudRemplacerJoker(NoeudUnaire noeudUnaire, BusinessResult br)
        protected override void VisiterNoeudRemplacerJoker(NoeudUnaire noeudUnaire, BusinessResult br)
        {
            AjouterFonction("REMPLACERJOKER", noeudUnaire.Fils, br);
        }

		#endregion public override void VisiterNoeudRemplacerJoker(NoeudUnaire noeudUnaire, BusinessResult br)

		#region public override void VisiterNoeudArrondi(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudArrondi(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			// Two-argument functions separate their arguments with a comma and a space, for
			// example ARR(x, 2), unlike the bare commas of the accounting function.
			AjouterFonction("ARR", noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudArrondi(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudCommencePar(NoeudBinaire noeudBinaire, BusinessResult br, EnumDefinitionVariable variableSortante)
		protected override void VisiterNoeudCommencePar(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterFonction("COMMENCEPAR", noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudCommencePar(NoeudBinaire noeudBinaire, BusinessResult br, EnumDefinitionVariable variableSortante)

		#region public override void VisiterNoeudCompterEnfants(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudCompterEnfants(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterFonction("COMPTERENFANTS", noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudCompterEnfants(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudContient(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudContient(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterFonction("CONTIENT", noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudContient(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudDivision(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudDivision(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			// Operators go through AjouterOperation, which puts parentheses around every binary
			// expression, so nesting is kept without any precedence logic: (1 + 2) * 3 renders as
			// ((1 + 2) * 3).
			AjouterOperation(noeudBinaire.FilsGauche, "/", noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudDivision(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudMultiplication(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudMultiplication(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterOperation(noeudBinaire.FilsGauche, "*", noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudMultiplication(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudAddition(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudAddition(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterOperation(noeudBinaire.FilsGauche, "+", noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudAddition(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudOperationDifferent(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudOperationDifferent(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterOperation(noeudBinaire.FilsGauche, "<>", noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudOperationDifferent(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudOperationEgal(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudOperationEgal(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterOperation(noeudBinaire.FilsGauche, "=", noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudOperationEgal(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudOperationEt(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudOperationEt(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			// Word operators get the same spacing as symbols, giving (a ET b).
			AjouterOperation(noeudBinaire.FilsGauche, "ET", noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudOperationEt(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudOperationInf(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudOperationInf(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterOperation(noeudBinaire.FilsGauche, "<", noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudOperationInf(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudOperationInfOuEgal(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudOperationInfOuEgal(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterOperation(noeudBinaire.FilsGauche, "<=", noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudOperationInfOuEgal(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudOperationMax(NoeudBinaire noeudBinaire, BusinessResult br)
		/// <summary>
		/// Binary MAX and MIN use the same keywords as their unary forms and differ only by having
		/// two comma-separated arguments.
		/// </summary>
		protected override void VisiterNoeudOperationMax(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterFonction("MAX", noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudOperationMax(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudOperationMin(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudOperationMin(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterFonction("MIN", noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudOperationMin(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudOperationNbJour(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudOperationNbJour(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterFonction("NBJOUR", noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudOperationNbJour(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudOperationNbMois(NoeudBinaire noeudBinaire, BusinessResult br, EnumDefinitionVariable variableSortante)
		protected override void VisiterNoeudOperationNbMois(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterFonction("NBMOIS", noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudOperationNbMois(NoeudBinaire noeudBinaire, BusinessResult br, EnumDefinitionVariable variableSortante)

		#region public override void VisiterNoeudOperationOu(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudOperationOu(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterOperation(noeudBinaire.FilsGauche, "OU", noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudOperationOu(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudOperationSup(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudOperationSup(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterOperation(noeudBinaire.FilsGauche, ">", noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudOperationSup(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudOperationSupOuEgal(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudOperationSupOuEgal(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterOperation(noeudBinaire.FilsGauche, ">=", noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudOperationSupOuEgal(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudSoustraction(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudSoustraction(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterOperation(noeudBinaire.FilsGauche, "-", noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudSoustraction(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudTerminePar(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudTerminePar(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterFonction("TERMINEPAR", noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
		}

		#endregion public override void VisiterNoeudTerminePar(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudLireValeurListe(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudLireValeurListe(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterFonction("LIREVALEURLISTE", noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudLireValeurListe(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudTrier(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudTrier(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			// The keyword starts with a dot, so the text is .TRIER(a, b), with the dot placed
			// directly after whatever was written before.
			AjouterFonction(".TRIER", noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudTrier(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudConcatenerListeTexteEnrichi(NoeudBinaire noeudBinaire, BusinessResult br)
		protected override void VisiterNoeudConcatenerListeTexteEnrichi(NoeudBinaire noeudBinaire, BusinessResult br)
		{
			AjouterFonction("CONCATENERLISTETEXTEENRICHI", noeudBinaire.FilsGauche, noeudBinaire.FilsDroit, br);
		}
		#endregion public override void VisiterNoeudConcatenerListeTexteEnrichi(NoeudBinaire noeudBinaire, BusinessResult br)

		#region public override void VisiterNoeudCumulSurEnfants(NoeudTernaire noeudTernaire, BusinessResult br)
		protected override void VisiterNoeudCumulSurEnfants(NoeudTernaire noeudTernaire, BusinessResult br)
		{
			// Three-argument functions write each present argument after a comma and a space; a
			// null second or third child is skipped.
			AjouterFonction("CUMULSURENFANTS", noeudTernaire.FilsUn, noeudTernaire.FilsDeux, noeudTernaire.FilsTrois, br);
		}
		#endregion public override void VisiterNoeudCumulSurEnfants(NoeudTernaire noeudTernaire, BusinessResult br)

		#region public override void VisiterNoeudExtrac(NoeudTernaire noeudTernaire, BusinessResult br)
		protected override void VisiterNoeudExtrac(NoeudTernaire noeudTernaire, BusinessResult br)
		{
			AjouterFonction("EXTRAC", noeudTernaire.FilsUn, noeudTernaire.FilsDeux, noeudTernaire.FilsTrois, br);
		}
		#endregion public override void VisiterNoeudExtrac(NoeudTernaire noeudTernaire, BusinessResult br)

		#region public override void VisiterNoeudConcatenerTexteEnrichi(NoeudTernaire noeudTernaire, BusinessResult br)
		protected override void VisiterNoeudConcatenerTexteEnrichi(NoeudTernaire noeudTernaire, BusinessResult br)
		{
			AjouterFonction("CONCATENERTEXTEENRICHI", noeudTernaire.FilsUn, noeudTernaire.FilsDeux, noeudTernaire.FilsTrois, br);
		}
		#endregion public override void VisiterNoeudConcatenerTexteEnrichi(NoeudTernaire noeudTernaire, BusinessResult br)

		#region public override void VisiterInstanceClasseOuNuple(Noeud noeudInstanceClasseOuNuple, BusinessResult br)
		/// <summary>
		/// Dispatches the instance node on its runtime type, testing the branches from top to
		/// bottom, so a node matching several types takes the first branch. Each branch writes a
		/// dotted path or a name, and a type matched by no branch throws InvalidOperationException.
		/// </summary>
		protected override void VisiterInstanceClasseOuNuple(Noeud noeudInstanceClasseOuNuple, BusinessResult br)
		{
			if (noeudInstanceClasseOuNuple is NoeudInstanceClasseParRelation)
			{
				NoeudInstanceClasseOuNupleParRelation noeudInstanceParRelation = ((NoeudInstanceClasseParRelation)noeudInstanceClasseOuNuple);
				// A relation-based instance is written as its relation node, which is visited
				// through the map like any other child.
				VisiterNoeudInternal(noeudInstanceParRelation.NoeudRelation, br);
			}
			else if (noeudInstanceClasseOuNuple is NoeudInstanceNupleParRelation)
			{
				NoeudInstanceNupleParRelation noeudInstanceParRelation = ((NoeudInstanceNupleParRelation)noeudInstanceClasseOuNuple);
				VisiterNoeudInternal(noeudInstanceParRelation.NoeudRelation, br);
			}
			else if (noeudInstanceClasseOuNuple is NoeudRelationClasseMetier)
			{
				DecompilerNoeudRelationClasseMetier(noeudInstanceClasseOuNuple, ref br);
			}
			else if (noeudInstanceClasseOuNuple is NoeudRelationNuple)
			{
								NoeudRelationNuple noeudRelationNuple = (NoeudRelationNuple)noeudInstanceClasseOuNuple;
								// The relation label is looked up with both the relation id and
								// the id of the carrier instance.
								BusinessResult<RelationNuplePourUtilisation> brRelationNupleParametrage = this._fournisseurParametrage.ObtenirRelationNuple(noeudRelationNuple.Id, noeudRelationNuple.InstancePorteuseAbsolue.Id);
								br.Merge(brRelationNupleParametrage);
								// On success the carrier path is written first and the label
								// follows after a dot, so carrier text C and label L give C.L; a
								// failed lookup writes neither.
								if (br.IsSuccess)
								{
										VisiterNoeudInternal(noeudRelationNuple.InstancePorteuseAbsolue, br);

										if (brRelationNupleParametrage.Value != null)
										{
												AjouterChaine("." + brRelationNupleParametrage.Value.Libelle);
										}
								}
			}
			else if (noeudInstanceClasseOuNuple is NoeudInstanceClasseMetier)
			{
                DecompilerNoeudInstanceClasseMetier(noeudInstanceClasseOuNuple, ref br);
            }
            else if (noeudInstanceClasseOuNuple is NoeudInstanceNuple)
			{
				NoeudInstanceNuple noeudInstanceNuple = ((NoeudInstanceNuple)noeudInstanceClasseOuNuple);
				// A nuple instance renders as perimeter, hyphen, label, so perimeter P and label L
				// give P-L; a failed or empty lookup writes nothing.
				BusinessResult<NupleParametre> brNuple = this._fournisseurParametrage.ObtenirNuple(noeudInstanceNuple.Id);
				br.Merge(brNuple);
				if (br.IsSuccess)
				{
					if (brNuple.Value != null)
					{
						AjouterPerimetre(brNuple.Value.Perimetre);
						AjouterChaine(brNuple.Value.Libelle);
					}
				}
			}
			else
			{
				// Only a node whose type none of the branches above handles gets here.
				throw new InvalidOperationException("le type de noeud n'est pas connu : " + noeudInstanceClasseOuNuple.GetType());
			}

			// After the base text, any manipulation nodes attached to the instance are appended;
			// the as-cast skips node types that are not NoeudInstanceClasseOuNuple.
			NoeudInstanceClasseOuNuple noeudInstance = noeudInstanceClasseOuNuple as NoeudInstanceClasseOuNuple;
			if (noeudInstance != null)
			{
				AppliquerFonctionsDeManipulation(noeudInstance, br);
			}
		}

        /// <summary>
        /// Writes This for the self instance; otherwise it writes perimeter-code for the
        /// parametrised class looked up by id, followed by the relative period when that period is
        /// not zero.
        /// </summary>
        private void DecompilerNoeudInstanceClasseMetier(Noeud noeudInstanceClasseOuNuple, ref BusinessResult br)
        {
            NoeudInstanceClasseMetier noeudInstance = (NoeudInstanceClasseMetier)noeudInstanceClasseOuNuple;
            if (noeudInstance.EstMoiMeme)
            {
                AjouterChaine("This");
            }
            else
            {
                BusinessResult<ClasseParametree> brClasseParametree = _fournisseurParametrage.ObtenirClasseParametree(noeudInstance.Id);
                br.Merge(brClasseParametree);
                if (br.IsSuccess && brClasseParametree.Value != null)
                {
                    AjouterPerimetre(brClasseParametree.Value.Perimetre);
                    AjouterChaine(brClasseParametree.Value.CodeClasse);
                    if (noeudInstance.PeriodeRelative != 0)
                    {
                        // The sign is written explicitly and the size through Math.Abs, so -2
                        // gives (P-2) and 3 gives (P+3).
                        AjouterChaine("(P" + (noeudInstance.PeriodeRelative > 0 ? "+" : "-") + System.Math.Abs(noeudInstance.PeriodeRelative) + ")");
                    }
                }
            }
        }

        /// <summary>
        /// Picks one of three lookups from the relation's flags, then writes the carrier path and
        /// the label. Inverse is tested before filtered, so a relation flagged as both uses the
        /// inverse lookup.
        /// </summary>
        private void DecompilerNoeudRelationClasseMetier(Noeud noeudInstanceClasseOuNuple, ref BusinessResult br)
        {
            NoeudRelationClasseMetier noeudInstanceParRelation = (NoeudRelationClasseMetier)noeudInstanceClasseOuNuple;

            RelationClasseMetierPourUtilisation brRelationClasseMetierParametrage = null;
            if (noeudInstanceParRelation.EstRelationInverse)
            {
                // For an inverse relation the carrier id goes in the third argument and the second
                // is null; the direct lookup below uses the opposite placement.
                BusinessResult<RelationClasseMetierPourUtilisation> brRelationClasseMetierInverseParametrage = this._fournisseurParametrage.ObtenirRelationClasseMetier(noeudInstanceParRelation.Id, null, noeudInstanceParRelation.InstancePorteuseAbsolue.Id);
                br.Merge(brRelationClasseMetierInverseParametrage);
                if (br.IsSuccess)
                {
                    brRelationClasseMetierParametrage = brRelationClasseMetierInverseParametrage.Value;
                }
            }
            else if (noeudInstanceParRelation.EstRelationFiltree)
            {
                BusinessResult<RelationClasseMetierFiltreePourUtilisation> brRelationClasseMetierFiltreeParametrage = this._fournisseurParametrage.ObtenirRelationClasseMetierFiltree(noeudInstanceParRelation.Id, noeudInstanceParRelation.InstancePorteuseAbsolue.Id);
                br.Merge(brRelationClasseMetierFiltreeParametrage);
                if (br.IsSuccess)
                {
                    // The filtered result's value is stored in the same variable, so
                    // RelationClasseMetierFiltreePourUtilisation must remain assignable to
                    // RelationClasseMetierPourUtilisation.
                    brRelationClasseMetierParametrage = brRelationClasseMetierFiltreeParametrage.Value;
                }
            }
            else
            {
                BusinessResult<RelationClasseMetierPourUtilisation> brRelationClasseMetierDirectParametrage = this._fournisseurParametrage.ObtenirRelationClasseMetier(noeudInstanceParRelation.Id, noeudInstanceParRelation.InstancePorteuseAbsolue.Id, null);
                br.Merge(brRelationClasseMetierDirectParametrage);
                if (br.IsSuccess)
                {
                    brRelationClasseMetierParametrage = brRelationClasseMetierDirectParametrage.Value;
                }
            }

            // The carrier is written whatever the lookup outcome, so a failed lookup leaves the
            // carrier path without its label.
            VisiterNoeudInternal(noeudInstanceParRelation.InstancePorteuseAbsolue, br);

            if (brRelationClasseMetierParametrage != null)
            {
                AjouterChaine("." + brRelationClasseMetierParametrage.Libelle);
                // Same relative-period suffix as for a class instance, placed after the label.
                if (noeudInstanceParRelation.PeriodeRelative != 0)
                {
                    AjouterChaine("(P" + (noeudInstanceParRelation.PeriodeRelative > 0 ? "+" : "-") + System.Math.Abs(noeudInstanceParRelation.PeriodeRelative) + ")");
                }
            }
        }
        #endregion public override void VisiterNoeudInstanceClasseOuNuple(Noeud noeudInstanceClasseOuNuple, BusinessResult br)

        #region public override void VisiterNoeudDonnee(NoeudDonnee noeudDonnee, BusinessResult br)
        /// <summary>
        /// Data nodes render as the carrier's path followed by a dot and a name, and the carrier is
        /// always written first.
        /// </summary>
        protected override void VisiterNoeudDonnee(NoeudDonnee noeudDonnee, BusinessResult br)
		{
			VisiterNoeudInternal(noeudDonnee.InstancePorteuseAbsolue, br);
			// Calculated and entered data share the definition lookup, and virtual data take their
			// name from an enum. Any other data kind writes only the carrier.
			if (noeudDonnee is NoeudDonneeCalculee || noeudDonnee is NoeudDonneeSaisie)
			{
				BusinessResult<DonneeDefinitionPourUtilisation> brDonneeDefinitionParametrage = null;
				// A nuple carrier puts its id in the second argument, and an entered datum on a
				// class instance puts it in the third. Other combinations, such as a calculated
				// datum on a class instance, do no lookup and leave the result null, so the check
				// below appends no code.
				if (noeudDonnee.InstancePorteuseAbsolue.TypeNoeud == EnumTypeDonnee.InstanceNuple)
				{
					brDonneeDefinitionParametrage = this._fournisseurParametrage.ObtenirDonneeDefinition(noeudDonnee.Id, noeudDonnee.InstancePorteuseAbsolue.Id, null);
				}
				else if (noeudDonnee is NoeudDonneeSaisie && noeudDonnee.InstancePorteuseAbsolue.TypeNoeud == EnumTypeDonnee.InstanceClasseMetier)
				{
					brDonneeDefinitionParametrage = this._fournisseurParametrage.ObtenirDonneeDefinition(noeudDonnee.Id, null, noeudDonnee.InstancePorteuseAbsolue.Id);
				}
				br.Merge(brDonneeDefinitionParametrage);

				// These null checks cover both the case with no lookup and a lookup that returned
				// no definition.
				if (br.IsSuccess && brDonneeDefinitionParametrage != null && brDonneeDefinitionParametrage.Value != null)
				{
					AjouterChaine("." + brDonneeDefinitionParametrage.Value.CodeMetier);
				}
			}
			else if (noeudDonnee is NoeudDonneeVirtuelle)
			{
				string resourceDonneeVirtuelle = "";
				// A virtual datum is found by scanning the members of EnumDonneesVirtuelles and
				// comparing each member's data value with the node id as text, ignoring case; the
				// first match supplies the resource id written after the dot.
				foreach (EnumDonneesVirtuelles donneeVirtuelle in Enum.GetValues(typeof(EnumDonneesVirtuelles)))
				{
					if (string.Equals(EnumHelper.GetDataValue(donneeVirtuelle), noeudDonnee.Id.ToString(), StringComparison.OrdinalIgnoreCase))
					{
						resourceDonneeVirtuelle = EnumHelper.GetResourceId(donneeVirtuelle);
						break;
					}
				}
				// The dot is written whether or not a member matched.
				AjouterChaine("." + resourceDonneeVirtuelle);
			}
		}
		#endregion public override void VisiterNoeudDonnee(NoeudDonnee noeudDonnee, BusinessResult br)

		#region #region private void VisiterNoeud(Noeud noeud, BusinessResult br)
		/// <summary>
		/// Every child visit handled by the overrides passes through here. When the map has the
		/// node as a key, the mapped node is rendered instead between &lt; and &gt;, so with A
		/// mapped to B the output is &lt; followed by B's text and then &gt;. The substitute itself
		/// is not looked up again, so a chain from A to B to C stops at B, though B's children
		/// visited through this method are still checked. A non-null map needs a non-null node,
		/// because Dictionary.TryGetValue throws on a null key.
		/// </summary>
		private void VisiterNoeudInternal(Noeud noeud, BusinessResult br)
		{
			Noeud noeudARemplacer = null;
			bool noeudARemplacerParItSelf = false;
			if (_listeNoeudARemplacer != null && _listeNoeudARemplacer.TryGetValue(noeud, out noeudARemplacer))
			{
				noeudARemplacerParItSelf = true;
				noeud = noeudARemplacer;
				AjouterChaine("<");
			}
			VisiterNoeud(noeud, br);
			if (noeudARemplacerParItSelf)
			{
				AjouterChaine(">");
			}
		}
		#endregion #region private void VisiterNoeud(Noeud noeud, BusinessResult br)

		#region private void AjouterFonction(string nomFonction, Noeud noeud, BusinessResult br)
		/// <summary>
		/// Writes NAME(, then the argument through the replacement map, then the closing
		/// parenthesis.
		/// </summary>
		private void AjouterFonction(string nomFonction, Noeud noeud, BusinessResult br)
		{
			AjouterChaine(nomFonction + "(");
			VisiterNoeudInternal(noeud, br);
			AjouterChaine(")");
		}
		#endregion private void AjouterFonction(string nomFonction, Noeud noeud, BusinessResult br)

		#region private void AjouterFonction(string nomFonction, Noeud noeud1, Noeud noeud2, Noeud noeud3, BusinessResult br)
		/// <summary>
		/// The first argument is always written; the second and third are each preceded by a comma
		/// and a space and skipped when null, so a null second argument with a present third gives
		/// NAME(a, c).
		/// </summary>
		private void AjouterFonction(string nomFonction, Noeud noeud1, Noeud noeud2, Noeud noeud3, BusinessResult br)
		{
			AjouterChaine(nomFonction + "(");
			VisiterNoeudInternal(noeud1, br);
			if (noeud2 != null)
			{
				AjouterChaine(", ");
				VisiterNoeudInternal(noeud2, br);
			}
			if (noeud3 != null)
			{
				AjouterChaine(", ");
				VisiterNoeudInternal(noeud3, br);
			}
			AjouterChaine(")");
		}
		#endregion private void AjouterFonction(string nomFonction, Noeud noeud1, Noeud noeud2, Noeud noeud3, BusinessResult br)

		#region private void AjouterFonction(string nomFonction, Noeud noeud1, Noeud noeud2, BusinessResult br)
		/// <summary>
		/// Same rule as the three-argument form, with only an optional second argument.
		/// </summary>
		private void AjouterFonction(string nomFonction, Noeud noeud1, Noeud noeud2, BusinessResult br)
		{
			AjouterChaine(nomFonction + "(");
			VisiterNoeudInternal(noeud1, br);
			if (noeud2 != null)
			{
				AjouterChaine(", ");
				VisiterNoeudInternal(noeud2, br);
			}
			AjouterChaine(")");
		}
		#endregion private void AjouterFonction(string nomFonction, Noeud noeud1, Noeud noeud2, BusinessResult br)

		#region private void AppliquerFonctionsDeManipulation(NoeudInstanceClasseOuNuple noeudInstance, BusinessResult br)
		/// <summary>
		/// The manipulation list is fetched from NoeudRules twice, once for the count test and once
		/// for the loop. The null-conditional makes a null list compare false, which skips the
		/// loop. Each manipulation is written directly after the instance text, with no separator.
		/// </summary>
		private void AppliquerFonctionsDeManipulation(NoeudInstanceClasseOuNuple noeudInstance, BusinessResult br)
		{
			if (noeudInstance != null)
			{
				if (NoeudRules.ObtenirListeManipulations(noeudInstance)?.Count > 0)
				{
					foreach (Noeud noeudEnCours in NoeudRules.ObtenirListeManipulations(noeudInstance))
					{
						VisiterNoeudInternal(noeudEnCours, br);
					}
				}
			}
		}
		#endregion private void AppliquerFonctionsDeManipulation(NoeudInstanceClasseOuNuple noeudInstance, BusinessResult br)

		#region private void AjouterOperation(Noeud noeud1, string operation, Noeud noeud2, BusinessResult br)
		/// <summary>
		/// Ajouter une écriture pour un opérateur
		/// </summary>
		private void AjouterOperation(Noeud noeud1, string operation, Noeud noeud2, BusinessResult br)
		{
			// The outer parentheses make every binary expression self-contained, whatever
			// operators surround it.
			AjouterChaine("(");
			VisiterNoeudInternal(noeud1, br);
			AjouterChaine(" " + operation + " ");
			VisiterNoeudInternal(noeud2, br);
			AjouterChaine(")");
		}
		#endregion private void AjouterOperation(Noeud noeud1, string operation, Noeud noeud2, BusinessResult br)

		#region private void AjouterChaine(string chaine, bool avecTab = false)
		/// <summary>
		/// Tabs are added after the text, not before it, so when the text ends in a newline they
		/// indent the line that follows; with _nbTab at 2, "SI\n" becomes "SI\n\t\t".
		/// </summary>
		private void AjouterChaine(string chaine, bool avecTab = false)
		{
			this._formuleEnChaine.Append(chaine);

			if (avecTab)
			{
				for (int i = 0; i < this._nbTab; i++)
				{
					this._formuleEnChaine.Append("\t");
				}
			}
		}
		#endregion private void AjouterChaine(string chaine, bool avecTab = false)

		#region private void AjouterChaineLn(string chaine)
		/// <summary>
		/// Only the two line-ending helpers pass avecTab, so indentation appears only in
		/// SI/ALORS/SINON rendering.
		/// </summary>
		private void AjouterChaineLn(string chaine)
		{
			AjouterChaine(chaine + "\n", true);
		}
		#endregion private void AjouterChaineLn(string chaine)

		#region private void AjouterChaineLn()
		private void AjouterChaineLn()
		{
			AjouterChaine("\n", true);
		}
		#endregion private void AjouterChaineLn()

		#region private void AjouterPerimetre(string suffixe)
		/// <summary>
		/// Writes the perimeter followed by a hyphen, so the next name appended reads
		/// perimeter-name.
		/// </summary>
		private void AjouterPerimetre(string suffixe)
		{
			AjouterChaine(suffixe + "-");
		}
		#endregion private void AjouterPerimetre(string suffixe)
		#region private IDisposable Ident()
		/// <summary>
		/// Meant for a using block: the depth rises when the token is created and falls on Dispose,
		/// so an exception inside the block still restores it.
		/// </summary>
		private IDisposable Ident()
		{
			return new Indentation(this);
		}
		#endregion private IDisposable Ident()

		#region private class Indentation : IDisposable
		/// <summary>
		/// Scope token for the indentation depth; it keeps the visitor so that Dispose can undo the
		/// increment made by its constructor.
		/// </summary>
		private class Indentation : IDisposable
		{
			#region private readonly DecompilateurFormule _analyseur;
			private readonly DecompilateurFormule _analyseur;
			#endregion private readonly DecompilateurFormule _analyseur;

			#region public Indentation(DecompilateurFormule analyseur)
			public Indentation(DecompilateurFormule analyseur)
			{
				this._analyseur = analyseur;
				// This increment is matched by the decrement in Dispose, which keeps the depth
				// balanced across nested blocks.
				this._analyseur._nbTab++;
			}
			#endregion public Indentation(DecompilateurFormule analyseur)

			#region public void Dispose()
			public void Dispose()
			{
				this._analyseur._nbTab--;
			}
			#endregion public void Dispose()
		}
		#endregion private class Indentation : IDisposable
	}
}
