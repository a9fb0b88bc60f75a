/*
 * Builds the table, container and entity names and the typed columns for several kinds of exchange
 * record: movements, third parties, entry models, movement models, version and automatic labels.
 * Every getter creates a new DataColumn on each read. Numbered fields also get a new
 * DescriptionChampCynebex carrying their position, so no state is shared between calls or between
 * instances. Within each class the numbered fields run from 1 upward in declaration order. Guid
 * key columns such as Id, and ClasseMouvement, are returned as bare DataColumn objects with no
 * number. Every member is virtual and every constructor is empty, so a subclass can change one
 * name, type or number by overriding a single property.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
	/// <summary>
	/// Description du champ cynebex.
	/// </summary>
    public class DescriptionChampCynebex
    {
        #region Propriétés

		/// <summary>
		/// Colonne.
		/// </summary>
        public DataColumn InfosChamp { get; set; }

		/// <summary>
		/// Numero de colonne.
		/// </summary>
        public int NumeroColonne { get; set; }

		/// <summary>
		/// Défini si cette colonne est un identifiant.
		/// </summary>
        public bool EstIdentifiant { get; set; }

		/// <summary>
		/// Defint si la colonne est une date et heure.
		/// </summary>
        public bool EstFormatDateHeure { get; set; }

        #endregion Propriétés
    }

	/// <summary>
	/// Echange Cynebex (Mouvement)
	/// </summary>
	public class EchangeCynebexMouvement : EchangeCynebexBase
	{
		#region "Propriete"

		#region MonModele

		#region Nomtable

		/// <summary>
		/// Nomtable.
		/// </summary>
		public virtual string NomTable
		{
			// The name properties return fixed literals and read nothing else. Table and container
			// are both "Mouvement" here, so an override that renames one leaves the other
			// unchanged.
			get
			{
				return "Mouvement";
			}
		}

		/// <summary>
		/// Nom du conteneur.
		/// </summary>
		public virtual string NomConteneur
		{
			get
			{
				return "Mouvement";
			}
		}

		/// <summary>
		/// Nom de l'entité.
		/// </summary>
		public virtual string NomEntite
		{
			get
			{
				// The entity name is the table name with "Entite" in front, a pattern every class
				// in this file follows. It is still written as its own literal and not built from
				// NomTable, so changing NomTable does not change it.
				return "EntiteMouvement";
			}
		}

		#endregion NomTable

		#region Id

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DataColumn Id
		{
			get
			{
				// Each read builds a new Guid column. A DataColumn can belong to only one
				// DataTable, so a fresh instance lets each caller add it to its own table. Two
				// reads never return the same object, so compare columns by ColumnName and
				// DataType rather than by reference.
				return new DataColumn("Id", typeof(Guid));
			}
		}

		#endregion

		#region EcritureId

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DataColumn EcritureId
		{
			get
			{
				// Like Id, this Guid column is a bare DataColumn with no column number. It
				// therefore stands outside the numbered sequence that runs from Compte at 1 to
				// IndicateurRepartitionAnalytique at 26.
				return new DataColumn("EcritureId", typeof(Guid));
			}
		}

		#endregion

		#region Compte

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Compte
		{
			get
			{
				// A new description is made on every read. Setting a property on the returned
				// object, such as EstIdentifiant, changes only the caller's copy, and reading
				// Compte again gives the same defaults as before.
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The column name repeats the property name as a literal. Renaming the property
				// alone keeps "Compte" as the ColumnName that lookups by name depend on.
				description.InfosChamp = new DataColumn("Compte", typeof(string));
				// Numbering in this class starts at 1, not 0, and rises by one per numbered field
				// in declaration order up to 26. A new field that takes 27 keeps every number in
				// the class unique.
				description.NumeroColonne = 1;
				return description;
			}
		}

		#endregion Compte

		#region Libelle

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Libelle
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn("Libelle", typeof(string));
				description.NumeroColonne = 2;
				return description;
			}
		}

		#endregion Libelle

		#region DatePiece

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex DatePiece
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// Typed as DateTime, so a value stored in a row through this column is converted
				// to DateTime. An absent date stays DBNull, which a newly created DataColumn
				// allows by default.
				description.InfosChamp = new DataColumn("DatePiece", typeof(DateTime));
				description.NumeroColonne = 3;
				return description;
			}
		}

		#endregion DatePiece

		#region NoPiece

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex NoPiece
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The piece number is a string column, so leading zeros and letters are kept as
				// written instead of being parsed as a number.
				description.InfosChamp = new DataColumn("NoPiece", typeof(string));
				description.NumeroColonne = 4;
				return description;
			}
		}

		#endregion NoPiece

		#region MontantDebit

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex MontantDebit
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// Debit and credit are two separate double columns, 5 and 6, rather than one
				// signed amount. The model and automatic-label classes below type their amounts as
				// decimal, so values moved between them go through a double/decimal conversion.
				description.InfosChamp = new DataColumn("MontantDebit", typeof(double));
				description.NumeroColonne = 5;
				return description;
			}
		}

		#endregion MontantDebit

		#region MontantCredit

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex MontantCredit
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn("MontantCredit", typeof(double));
				description.NumeroColonne = 6;
				return description;
			}
		}

		#endregion MontantCredit

		#region SensMontant

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex SensMontant
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The amount direction is a bool column, so apart from DBNull it holds only true
				// or false. It sits alongside the separate debit and credit columns at 5 and 6.
				description.InfosChamp = new DataColumn("SensMontant", typeof(bool));
				description.NumeroColonne = 7;
				return description;
			}
		}

		#endregion SensMontant

		#region Quantite1

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Quantite1
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// Quantities use double, like the amounts of this class. Quantite1 and Quantite2
				// take numbers 8 and 9, directly after the direction at 7.
				description.InfosChamp = new DataColumn("Quantite1", typeof(double));
				description.NumeroColonne = 8;
				return description;
			}
		}

		#endregion Quantite1

		#region Quantite2

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Quantite2
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn("Quantite2", typeof(double));
				description.NumeroColonne = 9;
				return description;
			}
		}

		#endregion Quantite2

		#region Numero

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Numero
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// Numero is text, so its values are stored as strings and never converted to a
				// number by the column.
				description.InfosChamp = new DataColumn("Numero", typeof(string));
				description.NumeroColonne = 10;
				return description;
			}
		}

		#endregion Numero

		#region CodeTVA

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex CodeTva
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The column name here is "CodeTva", while EchangeCynebexMouvementModele names its
				// column "CodeTVA". A DataColumnCollection lookup by name falls back to a
				// case-insensitive match, but an ordinal string comparison of the two names does
				// not match.
				description.InfosChamp = new DataColumn("CodeTva", typeof(string));
				description.NumeroColonne = 11;
				return description;
			}
		}

		#endregion CodeTVA

		#region CodeTVACompte

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex CodeTvaCompte
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn("CodeTvaCompte", typeof(string));
				description.NumeroColonne = 12;
				return description;
			}
		}

		#endregion CodeTVACompte

		#region IndicateurLettrage

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex IndicateurLettrage
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The lettering indicator is an int, not a bool as SensMontant is, so the column
				// can carry more than two states.
				description.InfosChamp = new DataColumn("IndicateurLettrage", typeof(int));
				description.NumeroColonne = 13;
				return description;
			}
		}

		#endregion IndicateurLettrage

		#region CodeLettrage

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex CodeLettrage
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The lettering code at 14 follows its indicator at 13 and is kept as text.
				description.InfosChamp = new DataColumn("CodeLettrage", typeof(string));
				description.NumeroColonne = 14;
				return description;
			}
		}

		#endregion CodeLettrage

		#region DatePointage

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex DatePointage
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The pointing date at 15 and the declaration date at 16 are DateTime columns
				// handled the same way as DatePiece at 3.
				description.InfosChamp = new DataColumn("DatePointage", typeof(DateTime));
				description.NumeroColonne = 15;
				return description;
			}
		}

		#endregion DatePointage

		#region DateDeclaration

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex DateDeclaration
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn("DateDeclaration", typeof(DateTime));
				description.NumeroColonne = 16;
				return description;
			}
		}

		#endregion DateDeclaration

		#region CodeTVA2

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex CodeTva2
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The extra VAT codes take 17 and 18 rather than the positions after CodeTva at
				// 11. The lettering fields and the dates are numbered in between, so VAT codes are
				// not contiguous in this class.
				description.InfosChamp = new DataColumn("CodeTva2", typeof(string));
				description.NumeroColonne = 17;
				return description;
			}
		}

		#endregion CodeTVA2

		#region CodeTVA3

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex CodeTva3
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn("CodeTva3", typeof(string));
				description.NumeroColonne = 18;
				return description;
			}
		}

		#endregion CodeTVA3

		#region DateValeurLettrage

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex DateValeurLettrage
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// A third date of the lettering group, typed DateTime at 19, separate from
				// DatePointage at 15.
				description.InfosChamp = new DataColumn("DateValeurLettrage", typeof(DateTime));
				description.NumeroColonne = 19;
				return description;
			}
		}

		#endregion DateValeurLettrage

		#region Date1

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Date1
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// Date1 and Date2 at 20 and 21 are plain DateTime columns. Nothing in this class
				// treats them differently from the other dates.
				description.InfosChamp = new DataColumn("Date1", typeof(DateTime));
				description.NumeroColonne = 20;
				return description;
			}
		}

		#endregion Date1

		#region Date2

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Date2
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn("Date2", typeof(DateTime));
				description.NumeroColonne = 21;
				return description;
			}
		}

		#endregion Date2

		#region IndicateurNonModifiable

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex IndicateurNonModifiable
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// Like IndicateurLettrage, this indicator is an int column, at 22.
				description.InfosChamp = new DataColumn("IndicateurNonModifiable", typeof(int));
				description.NumeroColonne = 22;
				return description;
			}
		}

		#endregion IndicateurNonModifiable

		#region NoLigneModele

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex NoLigneModele
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The model line number is an int at 23, so only whole numbers or DBNull fit.
				description.InfosChamp = new DataColumn("NoLigneModele", typeof(int));
				description.NumeroColonne = 23;
				return description;
			}
		}

		#endregion NoLigneModele

		#region QualifiantMouvement

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex QualifiantMouvement
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The qualifier at 24 is text, so its values are kept as strings without
				// conversion.
				description.InfosChamp = new DataColumn("QualifiantMouvement", typeof(string));
				description.NumeroColonne = 24;
				return description;
			}
		}

		#endregion QualifiantMouvement

		#region IndicateurEcheance

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex IndicateurEcheance
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// This indicator is a bool, while the neighbouring indicators at 22 and 26 are
				// int. Values written here must be true, false or DBNull.
				description.InfosChamp = new DataColumn("IndicateurEcheance", typeof(bool));
				description.NumeroColonne = 25;
				return description;
			}
		}

		#endregion IndicateurEcheance

		#region IndicateurRepartitionAnalytique

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex IndicateurRepartitionAnalytique
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// This is the last numbered field of the class, at 26. The movement-model class
				// names its matching column "IndicRepartitionAnalytique" and numbers it 13, so
				// neither the name nor the position carries over between the two classes.
				description.InfosChamp = new DataColumn("IndicateurRepartitionAnalytique", typeof(int));
				description.NumeroColonne = 26;
				return description;
			}
		}

		#endregion IndicateurRepartitionAnalytique

		#region ClasseMouvement

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DataColumn ClasseMouvement
		{
			get
			{
				// ClasseMouvement is an int column returned bare, without a description. Like Id
				// and EcritureId, it has no column number.
				return new DataColumn("ClasseMouvement", typeof(int));
			}
		}

		#endregion ClasseMouvement


		#endregion

		#endregion Propriete

		#region "Constructeur"

		#region EchangeCynebexMouvement

		/// <summary>
		/// Constructeur.
		/// </summary>
		public EchangeCynebexMouvement()
		{
		}

		#endregion EchangeCynebexMouvement

		#endregion "Constructeur"
	}

	/// <summary>
	/// Echange Cynebex (Tiers).
	/// </summary>
	public class EchangeCynebexTiers
	{
		#region Constructeur

		/// <summary>
		/// Constructeur.
		/// </summary>
		public EchangeCynebexTiers()
		{
		}

		#endregion Constructeur

		#region Propriétés

		#region NomTable

		/// <summary>
		/// Nom de la table.
		/// </summary>
		public virtual string NomTable
		{
			// This class has no base type, unlike the movement class, yet it exposes the same
			// three name properties. Table and container both return "Tiers", each from its own
			// literal.
			get
			{
				return "Tiers";
			}
		}

		#endregion NomTable

		#region NomConteneur

		/// <summary>
		/// Nom du conteneur.
		/// </summary>
		public virtual string NomConteneur
		{
			get
			{
				return "Tiers";
			}
		}

		#endregion NomConteneur

		#region NomEntite

		/// <summary>
		/// Nom de l'entité.
		/// </summary>
		public virtual string NomEntite
		{
			get
			{
				return "EntiteTiers";
			}
		}

		#endregion NomEntite

		#region Id

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DataColumn Id
		{
			get
			{
				// A new Guid column is built on every read, as for the movement Id, and it also
				// sits outside the numbered sequence of this class, which runs from 1 to 26.
				return new DataColumn("Id", typeof(Guid));
			}
		}

		#endregion

		#region Identifiant1

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex Identifiant1
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// This column name starts in lowercase, unlike the property and every other column
				// name in the file. Code that compares names with exact case must use
				// "identifiant1".
				description.InfosChamp = new DataColumn("identifiant1", typeof(string));
				description.NumeroColonne = 1;
				return description;
			}
		}

		#endregion Identifiant1

		#region Identifiant2

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex Identifiant2
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// Same lowercase spelling as identifiant1, at number 2; the property name
				// Identifiant2 is capitalised, the column name is not.
				description.InfosChamp = new DataColumn("identifiant2", typeof(string));
				description.NumeroColonne = 2;
				return description;
			}
		}
		#endregion Identifiant2

		#region Adresse1

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex Adresse1
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The three address lines take numbers 3 to 5, each as a separate string column.
				description.InfosChamp = new DataColumn("Adresse1", typeof(string));
				description.NumeroColonne = 3;
				return description;
			}
		}

		#endregion Adresse1

		#region Adresse2

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex Adresse2
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn("Adresse2", typeof(string));
				description.NumeroColonne = 4;
				return description;
			}
		}

		#endregion Adresse2

		#region Adresse3

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex Adresse3
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn("Adresse3", typeof(string));
				description.NumeroColonne = 5;
				return description;
			}
		}

		#endregion Adresse3

		#region CodePays

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex CodePays
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// Country code, postal code and town are strings at 6 to 8. Keeping the postal
				// code as text preserves leading zeros that a numeric column would drop.
				description.InfosChamp = new DataColumn("CodePays", typeof(string));
				description.NumeroColonne = 6;
				return description;
			}
		}

		#endregion CodePays

		#region CodePostal

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex CodePostal
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn("CodePostal", typeof(string));
				description.NumeroColonne = 7;
				return description;
			}
		}
		#endregion CodePostal

		#region Commune

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex Commune
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn("Commune", typeof(string));
				description.NumeroColonne = 8;
				return description;
			}
		}
		#endregion Commune

		#region NoTel

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex NoTel
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// Phone and fax numbers are strings at 9 and 10, so spaces, plus signs and leading
				// zeros stay as entered.
				description.InfosChamp = new DataColumn("NoTel", typeof(string));
				description.NumeroColonne = 9;
				return description;
			}
		}
		#endregion NoTel

		#region NoFax

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex NoFax
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn("NoFax", typeof(string));
				description.NumeroColonne = 10;
				return description;
			}
		}
		#endregion NoFax

		#region NoTVA

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex NoTva
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The VAT number at 11 and the tax identification number at 12 are both text, so
				// any letters they contain are kept.
				description.InfosChamp = new DataColumn("NoTva", typeof(string));
				description.NumeroColonne = 11;
				return description;
			}
		}
		#endregion NoTVA

		#region NoIdentificationFiscale

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex NoIdentificationFiscale
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn("NoIdentificationFiscale", typeof(string));
				description.NumeroColonne = 12;
				return description;
			}
		}
		#endregion NoIdentificationFiscale

		#region NoGuichet

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex NoGuichet
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The bank fields run from 13 to 16, all as strings. Keeping them as text
				// preserves leading zeros that a numeric column would drop.
				description.InfosChamp = new DataColumn("NoGuichet", typeof(string));
				description.NumeroColonne = 13;
				return description;
			}
		}
		#endregion NoGuichet

		#region CodeEtablissement

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex CodeEtablissement
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn("CodeEtablissement", typeof(string));
				description.NumeroColonne = 14;
				return description;
			}
		}
		#endregion CodeEtablissement

		#region NoCompteBancaire

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex NoCompteBancaire
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn("NoCompteBancaire", typeof(string));
				description.NumeroColonne = 15;
				return description;
			}
		}
		#endregion NoCompteBancaire

		#region CleRIB

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex CleRIB
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The RIB key closes the bank run at 16. As a string, a key such as "07" keeps its
				// leading zero.
				description.InfosChamp = new DataColumn("CleRIB", typeof(string));
				description.NumeroColonne = 16;
				return description;
			}
		}
		#endregion CleRIB

		#region ZoneLibreTexte

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex ZoneLibreTexte
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The three free zones are typed text, double and DateTime at 17, 18 and 19, so
				// each column accepts only its own kind of value.
				description.InfosChamp = new DataColumn("ZoneLibreTexte", typeof(string));
				description.NumeroColonne = 17;
				return description;
			}
		}
		#endregion ZoneLibreTexte

		#region ZoneLibreNombre

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex ZoneLibreNombre
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The free number uses double, the same numeric type as the movement amounts, and
				// not decimal as the model classes use.
				description.InfosChamp = new DataColumn("ZoneLibreNombre", typeof(double));
				description.NumeroColonne = 18;
				return description;
			}
		}
		#endregion ZoneLibreNombre

		#region ZoneLibreDate

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex ZoneLibreDate
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn("ZoneLibreDate", typeof(DateTime));
				description.NumeroColonne = 19;
				return description;
			}
		}
		#endregion ZoneLibreDate

		#region ZoneTel

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex ZoneTel
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// A second phone-related string column at 20, numbered apart from NoTel at 9.
				description.InfosChamp = new DataColumn("ZoneTel", typeof(string));
				description.NumeroColonne = 20;
				return description;
			}
		}
		#endregion ZoneTel

		#region DomiciliationBancaire

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex DomiciliationBancaire
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The bank domiciliation is text at 21. It is numbered after the free zones rather
				// than next to the bank fields at 13 to 16.
				description.InfosChamp = new DataColumn("DomiciliationBancaire", typeof(string));
				description.NumeroColonne = 21;
				return description;
			}
		}
		#endregion DomiciliationBancaire

		#region NoSIRET

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex NoSIRET
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The SIRET number is a string at 22, so its leading zeros are preserved.
				description.InfosChamp = new DataColumn("NoSIRET", typeof(string));
				description.NumeroColonne = 22;
				return description;
			}
		}
		#endregion NoSIRET

		#region Region

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex Region
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn("Region", typeof(string));
				description.NumeroColonne = 23;
				return description;
			}
		}
		#endregion Region

		#region Interlocuteur

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex Interlocuteur
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The contact person at 24 is a free text column, numbered after Region at 23.
				description.InfosChamp = new DataColumn("Interlocuteur", typeof(string));
				description.NumeroColonne = 24;
				return description;
			}
		}
		#endregion Interlocuteur

		#region IndicateurAdresseEMail

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex IndicateurAdresseEMail
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The two address indicators at 25 and 26 are bool columns, and
				// IndicateurAdresseSiteWeb ends the sequence for this class.
				description.InfosChamp = new DataColumn("IndicateurAdresseEMail", typeof(bool));
				description.NumeroColonne = 25;
				return description;
			}
		}
		#endregion IndicateurAdresseEMail

		#region IndicateurAdresseSiteWeb

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex IndicateurAdresseSiteWeb
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn("IndicateurAdresseSiteWeb", typeof(bool));
				description.NumeroColonne = 26;
				return description;
			}
		}
		#endregion IndicateurAdresseSiteWeb
		#endregion Propriétés
	}

	/// <summary>
	/// EchangeCynebexEcritureModele
	/// </summary>
	public class EchangeCynebexEcritureModele : EchangeCynebexBase
	{
		#region "Constante"

		/// <summary>
		/// One private constant per numbered field holds its column name, 19 in all, and only the
		/// getters below read them. Editing a constant renames that column for every caller while
		/// the property name stays the same.
		/// </summary>
		private const string _code = "Code";
		private const string _libelle = "Libelle";
		private const string _categorie = "Categorie";
		private const string _periodicite = "Periodicite";
		private const string _dateEcheance = "DateEcheance";
		private const string _jourEcheance1 = "JourEcheance1";
		private const string _jourEcheance2 = "JourEcheance2";
		private const string _journal = "Journal";
		private const string _datePiece = "DatePiece";
		private const string _noPiece = "NoPiece";
		private const string _libelleEcriture = "LibelleEcriture";
		private const string _indicResaisieLibelle = "IndicResaisieLibelle";
		private const string _dateFacture = "DateFacture";
		private const string _dateCreation = "DateCreation";
		private const string _compteContrepartie = "CompteContrepartie";
		private const string _montantContrepartieDebit = "MontantContrepartieDebit";
		private const string _montantContrepartieCredit = "MontantContrepartieCredit";
		private const string _devise = "Devise";
		private const string _typeReglement = "TypeReglement";

		#endregion Constante

		#region "Propriete"

		#region Nomtable

		/// <summary>
		/// Nomtable.
		/// </summary>
		public virtual string NomTable
		{
			get
			{
				// Table and container names are both "EcritureModele", each returned by its own
				// property.
				return "EcritureModele";
			}
		}

		#endregion NomTable

		#region NomConteneur

		/// <summary>
		/// Nom du conteneur.
		/// </summary>
		public virtual string NomConteneur
		{
			get
			{
				return "EcritureModele";
			}
		}

		#endregion NomConteneur

		#region NomEntite

		/// <summary>
		/// Nom de l'entité
		/// </summary>
		public virtual string NomEntite
		{
			get
			{
				return "EntiteEcritureModele";
			}
		}

		#endregion NomEntite

		#region Code

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Code
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The getters read the constants instead of repeating literals. Numbering starts
				// again at 1 for Code, independent of the other classes.
				description.InfosChamp = new DataColumn(_code, typeof(string));
				description.NumeroColonne = 1;
				return description;
			}
		}

		#endregion

		#region Libelle

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Libelle
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn(_libelle, typeof(string));
				description.NumeroColonne = 2;
				return description;
			}
		}

		#endregion Libelle

		#region Categorie

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Categorie
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn(_categorie, typeof(string));
				description.NumeroColonne = 3;
				return description;
			}
		}

		#endregion Categorie

		#region Periodicite

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Periodicite
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// Periodicity is an int column, so only whole numbers or DBNull fit.
				description.InfosChamp = new DataColumn(_periodicite, typeof(int));
				description.NumeroColonne = 4;
				return description;
			}
		}

		#endregion Periodicite

		#region DateEcheance

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex DateEcheance
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The due date is a full DateTime at 5, and the two due days follow it.
				description.InfosChamp = new DataColumn(_dateEcheance, typeof(DateTime));
				description.NumeroColonne = 5;
				return description;
			}
		}

		#endregion DateEcheance

		#region JourEcheance1

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex JourEcheance1
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The two due days are int columns at 6 and 7, kept apart from the full
				// DateEcheance date at 5.
				description.InfosChamp = new DataColumn(_jourEcheance1, typeof(int));
				description.NumeroColonne = 6;
				return description;
			}
		}

		#endregion JourEcheance1

		#region JourEcheance2

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex JourEcheance2
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn(_jourEcheance2, typeof(int));
				description.NumeroColonne = 7;
				return description;
			}
		}

		#endregion JourEcheance2

		#region Journal

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Journal
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The journal at 8 is text, like Code and Libelle.
				description.InfosChamp = new DataColumn(_journal, typeof(string));
				description.NumeroColonne = 8;
				return description;
			}
		}

		#endregion Journal

		#region DatePiece

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex DatePiece
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// In this class DatePiece is 9 and NoPiece is 10, while the movement class numbers
				// them 3 and 4. A column number is only meaningful together with its class.
				description.InfosChamp = new DataColumn(_datePiece, typeof(DateTime));
				description.NumeroColonne = 9;
				return description;
			}
		}

		#endregion DatePiece

		#region NoPiece

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex NoPiece
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn(_noPiece, typeof(string));
				description.NumeroColonne = 10;
				return description;
			}
		}

		#endregion NoPiece

		#region LibelleEcriture

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex LibelleEcriture
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn(_libelleEcriture, typeof(string));
				description.NumeroColonne = 11;
				return description;
			}
		}

		#endregion LibelleEcriture

		#region IndicResaisieLibelle

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex IndicResaisieLibelle
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The relabel flag is a bool at 12, so it holds true, false or DBNull.
				description.InfosChamp = new DataColumn(_indicResaisieLibelle, typeof(bool));
				description.NumeroColonne = 12;
				return description;
			}
		}

		#endregion IndicResaisieLibelle

		#region DateFacture

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex DateFacture
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// Invoice and creation dates are DateTime columns at 13 and 14.
				description.InfosChamp = new DataColumn(_dateFacture, typeof(DateTime));
				description.NumeroColonne = 13;
				return description;
			}
		}

		#endregion DateFacture

		#region DateCreation

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex DateCreation
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn(_dateCreation, typeof(DateTime));
				description.NumeroColonne = 14;
				return description;
			}
		}

		#endregion DateCreation

		#region CompteContrepartie

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex CompteContrepartie
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The contra account at 15 is text, like Compte in the movement classes.
				description.InfosChamp = new DataColumn(_compteContrepartie, typeof(string));
				description.NumeroColonne = 15;
				return description;
			}
		}

		#endregion CompteContrepartie

		#region MontantContrepartieDebit

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex MontantContrepartieDebit
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The contra amounts at 16 and 17 are decimal, unlike the double amounts of the
				// movement class.
				description.InfosChamp = new DataColumn(_montantContrepartieDebit, typeof(decimal));
				description.NumeroColonne = 16;
				return description;
			}
		}

		#endregion MontantContrepartieDebit

		#region MontantContrepartieCredit

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex MontantContrepartieCredit
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn(_montantContrepartieCredit, typeof(decimal));
				description.NumeroColonne = 17;
				return description;
			}
		}

		#endregion MontantContrepartieCredit

		#region Devise

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Devise
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The currency at 18 is text.
				description.InfosChamp = new DataColumn(_devise, typeof(string));
				description.NumeroColonne = 18;
				return description;
			}
		}

		#endregion Devise

		#region TypeReglement

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex TypeReglement
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn(_typeReglement, typeof(string));
				// The payment type at 19 is the last numbered field here. Its constant is the
				// 19th, so constants and numbered fields match one for one.
				description.NumeroColonne = 19;
				return description;
			}
		}

		#endregion TypeReglement

		#region EcritureModeleId

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DataColumn EcritureModeleId
		{
			get
			{
				// Built from a literal, not a constant, and returned bare with no number.
				// EchangeCynebexMouvementModele declares a column with the same name and Guid
				// type, so columns from either property have equal ColumnName and DataType.
				return new DataColumn("EcritureModeleId", typeof(Guid));
			}
		}

		#endregion

		#endregion Propriete

		#region "Constructeur"

		#region EchangeCynebexEcritureModele

		/// <summary>
		/// Constructeur.
		/// </summary>
		public EchangeCynebexEcritureModele()
		{
		}

		#endregion EchangeCynebexEcritureModele

		#endregion "Constructeur"
	}

	/// <summary>
	/// EchangeCynebexMouvementModele
	/// </summary>
	public class EchangeCynebexMouvementModele : EchangeCynebexBase
	{
		#region "Constante"

		/// <summary>
		/// Thirteen private constants, one per numbered field of this class, supply the column
		/// names. They are separate from the constants of the other classes even where the values
		/// coincide.
		/// </summary>
		private const string _compte = "Compte";
		private const string _libelle = "Libelle";
		private const string _montantDebit = "MontantDebit";
		private const string _montantCredit = "MontantCredit";
		private const string _sensMontant = "SensMontant";
		private const string _quantite1 = "Quantite1";
		private const string _quantite2 = "Quantite2";
		private const string _numero = "Numero";
		/// <summary>
		/// These names use a capitalised "TVA", while the movement class spells its columns
		/// "CodeTva" and "CodeTvaCompte", so the two sets differ under exact-case comparison.
		/// </summary>
		private const string _codeTVA = "CodeTVA";
		private const string _codeTVACompte = "CodeTVACompte";
		private const string _codeTVA2 = "CodeTVA2";
		private const string _codeTVA3 = "CodeTVA3";
		/// <summary>
		/// The value is "IndicRepartitionAnalytique", shorter than the movement class's
		/// "IndicateurRepartitionAnalytique", so the names do not match even ignoring case.
		/// </summary>
		private const string _indicRepartitionAnalytique = "IndicRepartitionAnalytique";

		#endregion Constante

		#region "Propriete"

		#region Nomtable

		/// <summary>
		/// Nomtable.
		/// </summary>
		public virtual string NomTable
		{
			get
			{
				// Table and container names are both "MouvementModele"; the entity name adds the
				// usual "Entite" prefix.
				return "MouvementModele";
			}
		}

		#endregion NomTable
		#region NomConteneur
		/// <summary>
		/// Nom du conteneur.
		/// </summary>
		public virtual string NomConteneur
		{
			get
			{
				return "MouvementModele";
			}
		}

		#endregion
		#region NomEntite
		/// <summary>
		/// Nom de l'entité.
		/// </summary>
		public virtual string NomEntite
		{
			get
			{
				return "EntiteMouvementModele";
			}
		}

		#endregion

		#region Compte

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Compte
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// Numbering starts at 1 with Compte, matching the movement class for this one
				// field only.
				description.InfosChamp = new DataColumn(_compte, typeof(string));
				description.NumeroColonne = 1;
				return description;
			}
		}

		#endregion

		#region Libelle

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Libelle
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn(_libelle, typeof(string));
				description.NumeroColonne = 2;
				return description;
			}
		}

		#endregion Libelle

		#region MontantDebit

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex MontantDebit
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// MontantDebit here is decimal at 3, whereas the movement class has a double
				// MontantDebit at 5: same ColumnName, but a different DataType and position.
				description.InfosChamp = new DataColumn(_montantDebit, typeof(decimal));
				description.NumeroColonne = 3;
				return description;
			}
		}

		#endregion MontantDebit

		#region MontantCredit

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex MontantCredit
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn(_montantCredit, typeof(decimal));
				description.NumeroColonne = 4;
				return description;
			}
		}

		#endregion MontantCredit

		#region SensMontant

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex SensMontant
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The direction is a bool at 5, against 7 in the movement class.
				description.InfosChamp = new DataColumn(_sensMontant, typeof(bool));
				description.NumeroColonne = 5;
				return description;
			}
		}

		#endregion SensMontant

		#region Quantite1

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Quantite1
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// Quantities are decimal at 6 and 7, while the movement class keeps them as double
				// at 8 and 9.
				description.InfosChamp = new DataColumn(_quantite1, typeof(decimal));
				description.NumeroColonne = 6;
				return description;
			}
		}

		#endregion Quantite1

		#region Quantite2

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Quantite2
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn(_quantite2, typeof(decimal));
				description.NumeroColonne = 7;
				return description;
			}
		}

		#endregion Quantite2

		#region Numero

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Numero
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// Numero is text at 8, three positions earlier than in the movement class.
				description.InfosChamp = new DataColumn(_numero, typeof(string));
				description.NumeroColonne = 8;
				return description;
			}
		}

		#endregion Numero

		#region CodeTVA

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex CodeTVA
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The four VAT codes are contiguous here, 9 to 12, unlike the movement class where
				// they are split.
				description.InfosChamp = new DataColumn(_codeTVA, typeof(string));
				description.NumeroColonne = 9;
				return description;
			}
		}

		#endregion CodeTVA

		#region CodeTVACompte

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex CodeTVACompte
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn(_codeTVACompte, typeof(string));
				description.NumeroColonne = 10;
				return description;
			}
		}

		#endregion CodeTVACompte

		#region CodeTVA2

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex CodeTVA2
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn(_codeTVA2, typeof(string));
				description.NumeroColonne = 11;
				return description;
			}
		}

		#endregion CodeTVA2

		#region CodeTVA3

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex CodeTVA3
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn(_codeTVA3, typeof(string));
				description.NumeroColonne = 12;
				return description;
			}
		}

		#endregion CodeTVA3

		#region IndicRepartitionAnalytique

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex IndicRepartitionAnalytique
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// This int indicator at 13 is the last numbered field of the class.
				description.InfosChamp = new DataColumn(_indicRepartitionAnalytique, typeof(int));
				description.NumeroColonne = 13;
				return description;
			}
		}

		#endregion IndicRepartitionAnalytique

		#region EcritureModeleId

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DataColumn EcritureModeleId
		{
			get
			{
				// A bare Guid column with no number, defined with the same name and type as in
				// EchangeCynebexEcritureModele.
				return new DataColumn("EcritureModeleId", typeof(Guid));
			}
		}

		#endregion

		#region MouvementModeleId

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DataColumn MouvementModeleId
		{
			get
			{
				// A second bare Guid column, also unnumbered. Only this class in the file declares
				// it.
				return new DataColumn("MouvementModeleId", typeof(Guid));
			}
		}

		#endregion

		#endregion Propriete

		#region "Constructeur"

		#region EchangeCynebexMouvementModele

		/// <summary>
		/// Constructeur.
		/// </summary>
		public EchangeCynebexMouvementModele()
		{
		}

		#endregion EchangeCynebexMouvementModele

		#endregion "Constructeur"
	}

	/// <summary>
	/// Echange Cynebex (Version)
	/// </summary>
	public class EchangeCynebexVersion
	{
		#region "Propriete"

		#region MonModele

		#region Nomtable

		/// <summary>
		/// Nomtable.
		/// </summary>
		public virtual string NomTable
		{
			// Like the third-party class, this class has no base type. It exposes the same three
			// name properties, with table and container both "Version".
			get
			{
				return "Version";
			}
		}

		#endregion NomTable

		#region NomConteneur

		/// <summary>
		/// Nom du conteneur.
		/// </summary>
		public virtual string NomConteneur
		{
			get
			{
				return "Version";
			}
		}

		#endregion

		#region NomEntite

		/// <summary>
		/// Nom de l'entité.
		/// </summary>
		public virtual string NomEntite
		{
			get
			{
				return "EntiteVersion";
			}
		}

		#endregion NomEntite

		#region Id

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DataColumn Id
		{
			get
			{
				// A new Guid column is built on every read and has no column number.
				return new DataColumn("Id", typeof(Guid));
			}
		}

		#endregion

		#region Version

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex Version
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The version is an int at 1, so only whole numbers or DBNull fit.
				description.InfosChamp = new DataColumn("Version", typeof(int));
				description.NumeroColonne = 1;
				return description;
			}
		}

		#endregion Version

		#region NoCompatibilite

		/// <summary>
		/// Champ 
		/// </summary>
		public virtual DescriptionChampCynebex NoCompatibilite
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The compatibility number is an int at 2 and closes the class's short sequence.
				description.InfosChamp = new DataColumn("NoCompatibilite", typeof(int));
				description.NumeroColonne = 2;
				return description;
			}
		}

		#endregion NoCompatibilite

		#endregion

		#endregion Propriete

		#region "Constructeur"

		#region EchangeCynebexVersion

		/// <summary>
		/// Constructeur.
		/// </summary>
		public EchangeCynebexVersion()
		{
		}

		#endregion EchangeCynebexVersion

		#endregion "Constructeur"
	}

	/// <summary>
	/// Echange Cynebex.
	/// </summary>
	public class EchangeCynebexLibelleAuto : EchangeCynebexBase
	{
		#region Constante

		/// <summary>
		/// The column name "IdentifiantLibelle" differs from the property name Identifiant. Lookups
		/// by name must use this constant's value, not the property name.
		/// </summary>
		private const string _identifiant = "IdentifiantLibelle";
		private const string _noOrdre = "NoOrdre";
		private const string _libellePiece = "LibellePiece";
		private const string _cptLieTresorerie = "CptLieTresorerie";
		private const string _cptLieAutresJournaux = "CptLieAutresJournaux";
		private const string _libelleMouvementOuPiece = "LibelleMouvementOuPiece";
		/// <summary>
		/// These values match constants of the same name in EchangeCynebexMouvementModele. Each
		/// class keeps its own private copy, so editing one does not change the other.
		/// </summary>
		private const string _numero = "Numero";
		private const string _montantDebit = "MontantDebit";
		private const string _montantCredit = "MontantCredit";
		private const string _noMouvement = "NoMouvement";
		private const string _libelleMouvement = "LibelleMouvement";

		/// <summary>
		/// The last four constants feed the fields numbered 12 to 15, for a total of 15 constants
		/// matching 15 numbered fields.
		/// </summary>
		private const string _codeOperation = "CodeOperation";
		private const string _typeSolde = "TypeSolde";
		private const string _codeJournal = "CodeJournal";
		private const string _codeBanque = "CodeBanque";

		#endregion Constante

		#region Propriété

		#region Nomtable

		/// <summary>
		/// Nomtable.
		/// </summary>
		public virtual string NomTable
		{
			get
			{
				// Table and container names are both "LibelleAuto", each a separate literal.
				return "LibelleAuto";
			}
		}

		#endregion NomTable

		#region NomConteneur
		/// <summary>
		/// Nom du conteneur.
		/// </summary>
		public virtual string NomConteneur
		{
			get
			{
				return "LibelleAuto";
			}
		}

		#endregion
		#region NomEntite
		/// <summary>
		/// Nom de l'entité.
		/// </summary>
		public virtual string NomEntite
		{
			get
			{
				return "EntiteLibelleAuto";
			}
		}

		#endregion

		#region Identifiant
		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex Identifiant
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// This class's identifier is a string column, not a Guid, and the class has no Id
				// property.
				description.InfosChamp = new DataColumn(_identifiant, typeof(string));
				description.NumeroColonne = 1;
				// This is the only description in the file that sets EstIdentifiant; every other
				// getter leaves it at false. Because a new object is built per read, the flag is
				// applied again on each call.
				description.EstIdentifiant = true;
				return description;
			}
		}

		#endregion

		#region NoOrdre

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex NoOrdre
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The order number is an int at 2, so only whole numbers or DBNull fit.
				description.InfosChamp = new DataColumn(_noOrdre, typeof(int));
				description.NumeroColonne = 2;
				return description;
			}
		}

		#endregion NoOrdre

		#region LibellePiece
		
		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex LibellePiece
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The piece label at 3 is text.
				description.InfosChamp = new DataColumn(_libellePiece, typeof(string));
				description.NumeroColonne = 3;
				return description;
			}
		}

		#endregion LibellePiece

		#region CptLieTresorerie

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex CptLieTresorerie
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The two linked accounts at 4 and 5 are both strings.
				description.InfosChamp = new DataColumn(_cptLieTresorerie, typeof(string));
				description.NumeroColonne = 4;
				return description;
			}
		}

		#endregion CptLieTresorerie

		#region CptLieAutresJournaux

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex CptLieAutresJournaux
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn(_cptLieAutresJournaux, typeof(string));
				description.NumeroColonne = 5;
				return description;
			}
		}

		#endregion CptLieAutresJournaux

		#region LibelleMouvementOuPiece

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex LibelleMouvementOuPiece
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The combined movement-or-piece label at 6 is text.
				description.InfosChamp = new DataColumn(_libelleMouvementOuPiece, typeof(string));
				description.NumeroColonne = 6;
				return description;
			}
		}

		#endregion LibelleMouvementOuPiece

		#region Numero

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex Numero
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn(_numero, typeof(string));
				description.NumeroColonne = 7;
				return description;
			}
		}

		#endregion Numero

		#region MontantDebit

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex MontantDebit
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The amounts are decimal at 8 and 9. The same names sit at 3 and 4 in the
				// movement-model class and at 5 and 6 in the movement class.
				description.InfosChamp = new DataColumn(_montantDebit, typeof(decimal));
				description.NumeroColonne = 8;
				return description;
			}
		}

		#endregion MontantDebit

		#region MontantCredit

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex MontantCredit
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn(_montantCredit, typeof(decimal));
				description.NumeroColonne = 9;
				return description;
			}
		}

		#endregion MontantCredit

		#region NoMouvement

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex NoMouvement
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The movement number at 10 is text, as is Numero at 7.
				description.InfosChamp = new DataColumn(_noMouvement, typeof(string));
				description.NumeroColonne = 10;
				return description;
			}
		}

		#endregion NoMouvement

		#region LibelleMouvement

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex LibelleMouvement
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				description.InfosChamp = new DataColumn(_libelleMouvement, typeof(string));
				description.NumeroColonne = 11;
				return description;
			}
		}

		#endregion LibelleMouvement

		#region CodeOperation

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex CodeOperation
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The operation code at 12 opens the second group of constants.
				description.InfosChamp = new DataColumn(_codeOperation, typeof(string));
				description.NumeroColonne = 12;
				return description;
			}
		}

		#endregion CodeOperation
		#region TypeSolde

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex TypeSolde
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The balance type at 13 is text, so its values are not checked against any list
				// by the column.
				description.InfosChamp = new DataColumn(_typeSolde, typeof(string));
				description.NumeroColonne = 13;
				return description;
			}
		}

		#endregion TypeSolde

		#region CodeJournal

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex CodeJournal
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The journal code at 14 is text.
				description.InfosChamp = new DataColumn(_codeJournal, typeof(string));
				description.NumeroColonne = 14;
				return description;
			}
		}

		#endregion CodeJournal
		#region CodeBanque

		/// <summary>
		/// Champ.
		/// </summary>
		public virtual DescriptionChampCynebex CodeBanque
		{
			get
			{
				DescriptionChampCynebex description = new DescriptionChampCynebex();
				// The bank code at 15 is the last numbered field of the class.
				description.InfosChamp = new DataColumn(_codeBanque, typeof(string));
				description.NumeroColonne = 15;
				return description;
			}
		}

		#endregion CodeBanque

		#endregion Propriété

		#region "Constructeur"

		#region EchangeCynebexLibelleAuto

		/// <summary>
		/// Constructeur.
		/// </summary>
		public EchangeCynebexLibelleAuto()
		{
		}

		#endregion EchangeCynebexLibelleAuto

		#endregion "Constructeur"
	}
}
