/*
 * Describes the account table of the Cynebex exchange. Three name properties give the table,
 * container and entity names, and each field property builds a fresh DataColumn carrying the
 * field's name and CLR type. Most fields are wrapped in a DescriptionChampCynebex that pairs the
 * column with a NumeroColonne running from 1 to 45 in declaration order. Commentaire uses 0, and
 * the Id and CompteBancaireId columns carry no number at all. Nothing is stored in the instance,
 * so properties can be read in any order and any number of times, and every member is virtual so a
 * subclass can replace a name, type or number.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Table des comptes
    /// </summary>
    public class EchangeCynebexCompte
    {
        #region Fields

        /// <summary>
        /// NomTable and NomConteneur return the same literal from separate getters, so a subclass
        /// that overrides only one of them makes the two names differ.
        /// </summary>
        public virtual string NomTable
        {
            get
            {
                return "Comptes";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "Comptes";
            }
        }

        /// <summary>
        /// The entity name is the table name with an "Entite" prefix, but it is a separate literal,
        /// so overriding NomTable leaves this value unchanged.
        /// </summary>
        public virtual string NomEntite
        {
            get
            {
                return "EntiteComptes";
            }
        }

        /// <summary>
        /// Identifiant technique du compte
        /// </summary>
        public virtual DataColumn Id
        {
            // Each read constructs a new DataColumn. ADO.NET lets a column belong to only one
            // DataTable, so a fresh instance can be added to a new table without an
            // ArgumentException. Two reads never return the same object, so compare columns by
            // ColumnName rather than by reference.
            get
            {
                // The column is built with only a name and a type, so it keeps the DataColumn
                // defaults: nulls allowed, no default value and not unique. Any key or uniqueness
                // rule has to be set on the table after the column is added.
                return new DataColumn("Id", typeof(Guid));
            }
        }

        /// <summary>
        /// Identifiant du tiers (coordonnées bancaires) rattaché au compte
        /// </summary>
        public virtual DataColumn CompteBancaireId
        {
            // Like Id, this is a bare Guid DataColumn with no NumeroColonne, so it sits outside
            // the numbered field sequence that starts with NoCompte.
            get
            {
                return new DataColumn("CompteBancaireId", typeof(Guid));
            }
        }

        /// <summary>
        /// Numéro du compte
        /// </summary>
        public virtual DescriptionChampCynebex NoCompte
        {
            // NoCompte opens the numbered sequence at 1. Each following descriptor takes the next
            // integer, up to EcheanceFinDecadeJourMois at 45, with no gaps or repeats.
            get
            {
                // A new descriptor is built on every call, so changing NumeroColonne or InfosChamp
                // on a returned object does not affect the next read. To change a field's number
                // or type, override the property.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("NoCompte", typeof(string)),
                    NumeroColonne = 1
                };
            }
        }

        /// <summary>
        /// Libellé du compte
        /// </summary>
        public virtual DescriptionChampCynebex Libelle
        {
            get
            {
                // Text fields are typed string with no MaxLength set, so the DataColumn keeps its
                // default of -1 and enforces no length limit.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Libelle", typeof(string)),
                    NumeroColonne = 2
                };
            }
        }

        /// <summary>
        /// Code alphanumérique du compte
        /// </summary>
        public virtual DescriptionChampCynebex CodeAlpha
        {
            get
            {
                // CodeAlpha at 3 is another unconstrained string, so the column accepts any text
                // without checking its format.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CodeAlpha", typeof(string)),
                    NumeroColonne = 3
                };
            }
        }

        /// <summary>
        /// Type du compte
        /// </summary>
        public virtual DescriptionChampCynebex TypeCompte
        {
            get
            {
                // TypeCompte is a string, so the column type places no restriction on which type
                // codes a row may hold.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("TypeCompte", typeof(string)),
                    NumeroColonne = 4
                };
            }
        }

        /// <summary>
        /// Compte de regroupement
        /// </summary>
        public virtual DescriptionChampCynebex CompteRegroupement
        {
            get
            {
                // CompteRegroupement at 5 and CompteTraitement at 6 are strings, as are the other
                // Compte-named text fields at 12, 33 and 34.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CompteRegroupement", typeof(string)),
                    NumeroColonne = 5
                };
            }
        }

        /// <summary>
        /// Compte de traitement
        /// </summary>
        public virtual DescriptionChampCynebex CompteTraitement
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CompteTraitement", typeof(string)),
                    NumeroColonne = 6
                };
            }
        }

        /// <summary>
        /// Compte lettrable
        /// </summary>
        public virtual DescriptionChampCynebex IndicateurCompteLettrable
        {
            get
            {
                // This is the first bool field. Flags typed bool store true or false, or DBNull,
                // since nulls remain allowed on these columns.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurCompteLettrable", typeof(bool)),
                    NumeroColonne = 7
                };
            }
        }

        /// <summary>
        /// Détail des à-nouveaux non lettrés
        /// </summary>
        public virtual DescriptionChampCynebex DetailAnouveauxNonLettre
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("DetailAnouveauxNonLettre", typeof(bool)),
                    NumeroColonne = 8
                };
            }
        }

        /// <summary>
        /// Compte pointable
        /// </summary>
        public virtual DescriptionChampCynebex IndicateurComptePointable
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurComptePointable", typeof(bool)),
                    NumeroColonne = 9
                };
            }
        }

        /// <summary>
        /// Autorisation de la TVA sur un compte de classe 4
        /// </summary>
        public virtual DescriptionChampCynebex AutorisationTvaCompteClasse4
        {
            get
            {
                // AutorisationTvaCompteClasse4 at 10 and IndicateurCompteGC at 11 continue the
                // bool run begun at 7. Only CompteLie at 12 breaks the run before the flags at 13
                // and 14.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("AutorisationTvaCompteClasse4", typeof(bool)),
                    NumeroColonne = 10
                };
            }
        }

        /// <summary>
        /// Compte de gestion commerciale
        /// </summary>
        public virtual DescriptionChampCynebex IndicateurCompteGC
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurCompteGC", typeof(bool)),
                    NumeroColonne = 11
                };
            }
        }

        /// <summary>
        /// Compte lié
        /// </summary>
        public virtual DescriptionChampCynebex CompteLie
        {
            get
            {
                // CompteLie at 12 is stored as a string, unlike the Guid-typed Id and
                // CompteBancaireId columns.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CompteLie", typeof(string)),
                    NumeroColonne = 12
                };
            }
        }

        /// <summary>
        /// Présence d'un commentaire
        /// </summary>
        public virtual DescriptionChampCynebex IndicateurCommentaire
        {
            get
            {
                // IndicateurCommentaire at 13 is a bool flag kept apart from the Commentaire text
                // field, which is numbered 0 at the end of the class.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurCommentaire", typeof(bool)),
                    NumeroColonne = 13
                };
            }
        }

        /// <summary>
        /// Non gestion de la TVA sur les encaissements
        /// </summary>
        public virtual DescriptionChampCynebex IndicateurNonGestionTvaEncaissement
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurNonGestionTvaEncaissement", typeof(bool)),
                    NumeroColonne = 14
                };
            }
        }

        /// <summary>
        /// Catégorie du compte
        /// </summary>
        public virtual DescriptionChampCynebex CategorieCompte
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CategorieCompte", typeof(string)),
                    NumeroColonne = 15
                };
            }
        }

        /// <summary>
        /// Code TVA associé
        /// </summary>
        public virtual DescriptionChampCynebex CodeTvaAssocie
        {
            get
            {
                // CodeTvaAssocie at 16 is a plain string column, so no link to any VAT code list
                // is expressed by the column itself.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CodeTvaAssocie", typeof(string)),
                    NumeroColonne = 16
                };
            }
        }

        /// <summary>
        /// Libellé de mouvement proposé
        /// </summary>
        public virtual DescriptionChampCynebex LibelleMouvement
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("LibelleMouvement", typeof(string)),
                    NumeroColonne = 17
                };
            }
        }

        /// <summary>
        /// Saut de la zone TVA en saisie
        /// </summary>
        public virtual DescriptionChampCynebex SautTva
        {
            get
            {
                // SautTva at 18 starts a run of three consecutive bool flags that ends at 20.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("SautTva", typeof(bool)),
                    NumeroColonne = 18
                };
            }
        }

        /// <summary>
        /// Affectation analytique de la ligne obligatoire
        /// </summary>
        public virtual DescriptionChampCynebex AffectationLigneObligatoire
        {
            get
            {
                // AffectationLigneObligatoire at 19 sits between SautTva at 18 and
                // ArretAffectationAnalytique at 20, all three typed bool.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("AffectationLigneObligatoire", typeof(bool)),
                    NumeroColonne = 19
                };
            }
        }

        /// <summary>
        /// Arrêt sur l'affectation analytique
        /// </summary>
        public virtual DescriptionChampCynebex ArretAffectationAnalytique
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("ArretAffectationAnalytique", typeof(bool)),
                    NumeroColonne = 20
                };
            }
        }

        /// <summary>
        /// Saisie de la quantité 1 autorisée
        /// </summary>
        public virtual DescriptionChampCynebex Quantite1Autorise
        {
            get
            {
                // Quantity 1 is described by three consecutive fields: the bool Quantite1Autorise
                // at 21, UniteQuantite1 at 22 and LibelleQuantite1 at 23. Quantity 2 repeats the
                // same bool, string, string pattern at 24, 25 and 26.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Quantite1Autorise", typeof(bool)),
                    NumeroColonne = 21
                };
            }
        }

        /// <summary>
        /// Unité de la quantité 1
        /// </summary>
        public virtual DescriptionChampCynebex UniteQuantite1
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("UniteQuantite1", typeof(string)),
                    NumeroColonne = 22
                };
            }
        }

        /// <summary>
        /// Libellé de la quantité 1
        /// </summary>
        public virtual DescriptionChampCynebex LibelleQuantite1
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("LibelleQuantite1", typeof(string)),
                    NumeroColonne = 23
                };
            }
        }

        /// <summary>
        /// Saisie de la quantité 2 autorisée
        /// </summary>
        public virtual DescriptionChampCynebex Quantite2Autorise
        {
            get
            {
                // Each quantity 2 field is offset by 3 from its quantity 1 counterpart: 21 + 3 =
                // 24, 22 → 25 and 23 → 26.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Quantite2Autorise", typeof(bool)),
                    NumeroColonne = 24
                };
            }
        }

        /// <summary>
        /// Unité de la quantité 2
        /// </summary>
        public virtual DescriptionChampCynebex UniteQuantite2
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("UniteQuantite2", typeof(string)),
                    NumeroColonne = 25
                };
            }
        }

        /// <summary>
        /// Libellé de la quantité 2
        /// </summary>
        public virtual DescriptionChampCynebex LibelleQuantite2
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("LibelleQuantite2", typeof(string)),
                    NumeroColonne = 26
                };
            }
        }

        /// <summary>
        /// Saisie du numéro autorisée
        /// </summary>
        public virtual DescriptionChampCynebex NoAutorise
        {
            get
            {
                // NoAutorise at 27 pairs with LibelleNumero at 28 in the same flag-then-label
                // pattern, but without a unit field.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("NoAutorise", typeof(bool)),
                    NumeroColonne = 27
                };
            }
        }

        /// <summary>
        /// Libellé du numéro
        /// </summary>
        public virtual DescriptionChampCynebex LibelleNumero
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("LibelleNumero", typeof(string)),
                    NumeroColonne = 28
                };
            }
        }

        /// <summary>
        /// Saisie de la date 1 autorisée
        /// </summary>
        public virtual DescriptionChampCynebex Date1Autorise
        {
            get
            {
                // Date 1 and date 2 also follow the flag-then-label pattern: Date1Autorise at 29
                // with LibelleDate1 at 30, and Date2Autorise at 31 with LibelleDate2 at 32.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Date1Autorise", typeof(bool)),
                    NumeroColonne = 29
                };
            }
        }

        /// <summary>
        /// Libellé de la date 1
        /// </summary>
        public virtual DescriptionChampCynebex LibelleDate1
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("LibelleDate1", typeof(string)),
                    NumeroColonne = 30
                };
            }
        }

        /// <summary>
        /// Saisie de la date 2 autorisée
        /// </summary>
        public virtual DescriptionChampCynebex Date2Autorise
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Date2Autorise", typeof(bool)),
                    NumeroColonne = 31
                };
            }
        }

        /// <summary>
        /// Libellé de la date 2
        /// </summary>
        public virtual DescriptionChampCynebex LibelleDate2
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("LibelleDate2", typeof(string)),
                    NumeroColonne = 32
                };
            }
        }

        /// <summary>
        /// Compte associé débiteur
        /// </summary>
        public virtual DescriptionChampCynebex CompteAssocieDebiteur
        {
            get
            {
                // The debit and credit associated accounts take the adjacent numbers 33 and 34,
                // and both are strings.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CompteAssocieDebiteur", typeof(string)),
                    NumeroColonne = 33
                };
            }
        }

        /// <summary>
        /// Compte associé créditeur
        /// </summary>
        public virtual DescriptionChampCynebex CompteAssocieCrediteur
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CompteAssocieCrediteur", typeof(string)),
                    NumeroColonne = 34
                };
            }
        }

        /// <summary>
        /// Centralisation au grand livre
        /// </summary>
        public virtual DescriptionChampCynebex CentralisationAuGrandLivre
        {
            get
            {
                // CentralisationAuGrandLivre at 35 is the last bool field in the table; every
                // field numbered after it is a string or an int.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CentralisationAuGrandLivre", typeof(bool)),
                    NumeroColonne = 35
                };
            }
        }

        /// <summary>
        /// Sens de saisie
        /// </summary>
        public virtual DescriptionChampCynebex SensSaisie
        {
            get
            {
                // SensSaisie is a string rather than a bool, so the column accepts any text, not
                // just two values.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("SensSaisie", typeof(string)),
                    NumeroColonne = 36
                };
            }
        }

        /// <summary>
        /// Dernier code de lettrage utilisé
        /// </summary>
        public virtual DescriptionChampCynebex CodeLettrageMax
        {
            get
            {
                // This column is a string, so any sort or comparison on it is textual: codes of
                // different lengths order by character, and "AB" sorts before "B".
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CodeLettrageMax", typeof(string)),
                    NumeroColonne = 37
                };
            }
        }

        /// <summary>
        /// Type de tiers
        /// </summary>
        public virtual DescriptionChampCynebex TypeTiers
        {
            get
            {
                // TypeTiers at 38 and TypeReglement at 39 are adjacent string codes. As with
                // TypeCompte, the column type does not limit their values.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("TypeTiers", typeof(string)),
                    NumeroColonne = 38
                };
            }
        }

        /// <summary>
        /// Type de règlement
        /// </summary>
        public virtual DescriptionChampCynebex TypeReglement
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("TypeReglement", typeof(string)),
                    NumeroColonne = 39
                };
            }
        }

        /// <summary>
        /// Nombre de lignes de répartition analytique
        /// </summary>
        public virtual DescriptionChampCynebex NbLigneRepartitionAnalytique
        {
            get
            {
                // NbLigneRepartitionAnalytique is the first int field. A value assigned to an int
                // DataColumn is converted on assignment, so a non-numeric string raises an
                // ArgumentException.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("NbLigneRepartitionAnalytique", typeof(int)),
                    NumeroColonne = 40
                };
            }
        }

        /// <summary>
        /// Echéance : nombre de jours après la facture
        /// </summary>
        public virtual DescriptionChampCynebex EcheanceNbJourApresFacture
        {
            get
            {
                // Numbers 41 to 45 hold the due-date settings. Fields 41, 42, 44 and 45 are int,
                // while 43 is a string, so the block is not uniformly numeric.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("EcheanceNbJourApresFacture", typeof(int)),
                    NumeroColonne = 41
                };
            }
        }

        /// <summary>
        /// Echéance : jour du mois de facturation
        /// </summary>
        public virtual DescriptionChampCynebex EcheanceFacturationJourMois
        {
            get
            {
                // The column applies no range to this int, so nothing here limits it to the days
                // of a month; a 0 or a 40 would be stored as is.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("EcheanceFacturationJourMois", typeof(int)),
                    NumeroColonne = 42
                };
            }
        }

        /// <summary>
        /// Echéance : net, fin de décade ou fin de mois
        /// </summary>
        public virtual DescriptionChampCynebex EcheanceNetFinDecadeFinMois
        {
            get
            {
                // This is the only string between numbers 41 and 45, so reading every field of the
                // block as an int would fail on this one.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("EcheanceNetFinDecadeFinMois", typeof(string)),
                    NumeroColonne = 43
                };
            }
        }

        /// <summary>
        /// Echéance : nombre de jours après la fin de décade
        /// </summary>
        public virtual DescriptionChampCynebex EcheanceNbJourFinDecade
        {
            get
            {
                // EcheanceNbJourFinDecade at 44 and EcheanceFinDecadeJourMois at 45 mirror 41 and
                // 42: a day count followed by a day of the month.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("EcheanceNbJourFinDecade", typeof(int)),
                    NumeroColonne = 44
                };
            }
        }

        /// <summary>
        /// Echéance : jour du mois après la fin de décade
        /// </summary>
        public virtual DescriptionChampCynebex EcheanceFinDecadeJourMois
        {
            get
            {
                // EcheanceFinDecadeJourMois closes the numbered run at 45, the highest
                // NumeroColonne in the table.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("EcheanceFinDecadeJourMois", typeof(int)),
                    NumeroColonne = 45
                };
            }
        }

        /// <summary>
        /// Commentaire du compte (transmis hors de la ligne compte)
        /// </summary>
        public virtual DescriptionChampCynebex Commentaire
        {
            get
            {
                // 0 is the one number outside the consecutive 1 to 45 run, so it cannot collide
                // with any other field. Apart from that number, the descriptor has the same shape
                // as the numbered fields.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Commentaire", typeof(string)),
                    NumeroColonne = 0
                };
            }
        }

        #endregion
    }
}
