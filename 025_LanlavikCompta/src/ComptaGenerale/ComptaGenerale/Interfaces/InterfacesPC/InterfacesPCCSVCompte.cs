/*
 * Describes the column layout of a CSV file of accounts. A set of fixed entity and table names
 * sits alongside one DescriptionChampCSV per file column. Each DescriptionChampCSV holds a typed
 * DataColumn named by a localized resource lookup, a second localized label, a column position, a
 * required flag, a format-check flag and, for most checked fields, a maximum length. Every
 * property is a getter that builds a new object on each read, so nothing is cached or shared
 * between callers, and localized text follows CultureInfo.CurrentUICulture at the moment of the
 * read. Positions run from 1 to 40 with exactly one property per position, and only the account
 * number is marked required. Every member is virtual, so a derived class can override any name,
 * position or limit.
 */
using System.Data;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{
    /// <summary>
    /// Déclaration de toutes les constantes utlisées par le fichier .csv contenant les imports des comptes :
    /// </summary>
    public class InterfacesPCCSVCompte
    {
        //Déclaration des noms des tables associés dans la base de données pour les comptes :
        public virtual string NomTable
        {
            // NomTable and NomConteneur both return "Compte", but nothing ties the two getters
            // together. A subclass that overrides one of them leaves the other unchanged unless it
            // overrides both.
            get
            {
                return "Compte";
            }
        }

        /// <summary>
        /// Déclaration du nom du conteneur
        /// </summary>
        public virtual string NomConteneur
        {
            // A plain literal is returned on every read. Unlike the CSV column headers further
            // down, this name does not depend on the UI culture, so it stays stable whatever
            // language the import screen runs in.
            get
            {
                return "Compte";
            }
        }

        /// <summary>
        /// Déclaration du nom de l'entité cpt gen
        /// </summary>
        public virtual string NomEntite
        {
            // Each entity-name getter holds no state and returns the same literal on every call.
            // Because it is virtual, a derived class can substitute another name, and every caller
            // that reads through the property picks that name up.
            get
            {
                return "EntiteCompte";
            }
        }

        /// <summary>
        /// Déclaration du nom de l'entité cpt aux
        /// </summary>
        public virtual string NomEntiteCptAux
        {
            // This name is kept separate from NomEntite, so general and auxiliary accounts can be
            // addressed under two distinct entity names. The two literals differ only by the
            // trailing "Aux".
            get
            {
                return "EntiteCompteAux";
            }
        }

        /// <summary>
        /// Déclaration du nom de l'entité non modifiable
        /// </summary>
        public virtual string NomEntiteNonModifiable
        {
            // The returned literal repeats the property name, including its "Nom" prefix, whereas
            // the other entity names start with "Entite". Any lookup keyed on this entity must use
            // this exact text.
            get
            {
                return "NomEntiteNonModifiable";
            }
        }

        /// <summary>
        /// Déclaration du nom de la table des comptes CGCompteLien :
        /// </summary>
        public virtual string NomTableLien
        {
            // Link records get a table name of their own, distinct from the "Compte" returned by
            // NomTable. Code that handles links must read this property, not NomTable.
            get
            {
                return "CompteLiens";
            }
        }
        /// <summary>
        /// Déclaration du nom de l'entité des rubriques
        /// </summary>
        public virtual string NomEntiteRubrique
        {
            // This is a culture-independent literal like the other names above. The localized text
            // in this class is confined to the CSV field descriptions below.
            get
            {
                return "EntiteRubrique";
            }
        }
        /// <summary>
        /// Déclaration du nom de l'entité des catégories
        /// </summary>
        public virtual string NomEntiteCategorie
        {
            // This is a fixed literal returned on each read, with no resource lookup involved.
            get
            {
                return "EntiteCategorie";
            }
        }

        /// <summary>
        /// Déclaration du nom de l'entité des comptes favoris
        /// </summary>
        public virtual string NomEntiteFavori
        {
            // This is a fixed literal returned on each read. Overriding it in a subclass changes
            // only this name, not the entity names above.
            get
            {
                return "EntiteFavori";
            }
        }

        //Identifiant de l'entité :
        public virtual DataColumn Id
        {
            // Id is a bare DataColumn with a fixed, non-localized name and the Guid type. Unlike
            // the CSV fields that follow, it carries no column position, size limit or required
            // flag, so it has no place in the numbered file layout.
            get
            {
                // A DataColumn can belong to only one DataTable at a time. Returning a new
                // instance on each read lets every caller add the column to its own table without
                // taking it from another one.
                return new DataColumn("Id", typeof(System.Guid));
            }
        }

        //Numero de compte est un champs obligatoire
        public virtual DescriptionChampCSV Compte
        {
            // Compte is the only field in the layout flagged EstObligatoire. It is format-checked
            // with a TailleMaxChamp of 10, while the account-reference fields at positions 15, 16,
            // 17 and 24 are given 12, so the two limits differ by two characters.
            get
            {
                //Initialisation du nom de la colonne du fichier d'import :
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CPT", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.Compte", CultureInfo.CurrentUICulture),
                    NumeroColonne = 1,
                    EstObligatoire = true,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 10,
                };
            }
        }

        /// <summary>
        /// Libelle is an optional, format-checked text column at position 2. Its limit of 30
        /// matches every other property whose name starts with Libelle (positions 6, 9, 11, 12, 13,
        /// 35, 38 and 39).
        /// </summary>
        public virtual DescriptionChampCSV Libelle
        {
            get
            {
                // The column header and the label come from two separate lookups with different
                // keys: the DataColumn name comes from the key ending in LIB, and Libelle from the
                // key ending in Libelle. Both are resolved again on every read, so a change of UI
                // culture shows up on the next call.
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.LIB", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.Libelle", CultureInfo.CurrentUICulture),
                    NumeroColonne = 2,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 30,
                };
            }
        }

        /// <summary>
        /// Code sits at position 3 with the same TailleMaxChamp of 10 as Compte at position 1. Code
        /// is optional, while Compte is the one required field.
        /// </summary>
        public virtual DescriptionChampCSV Code
        {
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CODE", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CodeAlpha", CultureInfo.CurrentUICulture),
                    NumeroColonne = 3,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 10,
                };
            }
        }

        /// <summary>
        /// AffichageQuantite1 opens the bool-typed columns. It has ControleFormatChamp false and
        /// leaves TailleMaxChamp unset, so that property keeps whatever value DescriptionChampCSV
        /// gives it by default. Every bool column here follows this pattern except EstPrisEnDas2 at
        /// position 40.
        /// </summary>
        public virtual DescriptionChampCSV AffichageQuantite1
        {
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.QTE1SAIS", CultureInfo.CurrentUICulture), typeof(bool)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.AffQte1", CultureInfo.CurrentUICulture),
                    NumeroColonne = 4,
                    EstObligatoire = false,
                    ControleFormatChamp = false,
                };
            }
        }

        /// <summary>
        /// Positions 4 to 6 form a group for the first quantity: a bool column, then a string
        /// limited to 10, then a string limited to 30. Positions 7 to 9 repeat exactly the same
        /// types and limits for the second quantity.
        /// </summary>
        public virtual DescriptionChampCSV UniteQuantite1
        {
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.QTE1UNIT", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.UniteQte1", CultureInfo.CurrentUICulture),
                    NumeroColonne = 5,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 10,
                };
            }
        }

        public virtual DescriptionChampCSV LibelleQuantite1
        {
            // This getter is identical to LibelleQuantite2 apart from the resource keys and
            // position. A change to one quantity group's limits would need matching edits in the
            // other, since nothing here shares the values.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.QTE1LIB", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.LibQte1", CultureInfo.CurrentUICulture),
                    NumeroColonne = 6,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 30,
                };
            }
        }

        /// <summary>
        /// AffichageQuantite2 is AffichageQuantite1 shifted three positions. Positions are literal
        /// numbers with no check for gaps or duplicates in this class. Inserting a column therefore
        /// means renumbering every later property by hand, otherwise two fields would claim the
        /// same position.
        /// </summary>
        public virtual DescriptionChampCSV AffichageQuantite2
        {
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.QTE2SAIS", CultureInfo.CurrentUICulture), typeof(bool)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.AffQte2", CultureInfo.CurrentUICulture),
                    NumeroColonne = 7,
                    EstObligatoire = false,
                    ControleFormatChamp = false,
                };
            }
        }

        public virtual DescriptionChampCSV UniteQuantite2
        {
            // UniteQuantite2 has the same type, format check and 10-character limit as
            // UniteQuantite1 at position 5.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.QTE2UNIT", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.UniteQte2", CultureInfo.CurrentUICulture),
                    NumeroColonne = 8,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 10,
                };
            }
        }

        public virtual DescriptionChampCSV LibelleQuantite2
        {
            // LibelleQuantite2 uses the same 30-character limit as LibelleQuantite1 at position 6.
            // It closes the second quantity group, so position 10 starts a new pair.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.QTE2LIB", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.LibQte2", CultureInfo.CurrentUICulture),
                    NumeroColonne = 9,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 30,
                };
            }
        }

        /// <summary>
        /// Positions 10 and 11 follow the same shape as the quantity groups: a bool column with no
        /// format check, followed by a string label with a 30-character limit.
        /// </summary>
        public virtual DescriptionChampCSV SaisieNumero
        {
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.NUMSAIS", CultureInfo.CurrentUICulture), typeof(bool)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.SaisieNumero", CultureInfo.CurrentUICulture),
                    NumeroColonne = 10,
                    EstObligatoire = false,
                    ControleFormatChamp = false,
                };
            }
        }

        public virtual DescriptionChampCSV LibelleNumero
        {
            // LibelleNumero is a format-checked string limited to 30. It pairs with the bool
            // SaisieNumero just before it.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.NUMLIB", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.LibelleNumero", CultureInfo.CurrentUICulture),
                    NumeroColonne = 11,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 30,
                };
            }
        }

        public virtual DescriptionChampCSV LibelleDate1
        {
            // Dates 1 and 2 (positions 12 and 13) get only label columns, each limited to 30.
            // Unlike the quantity and number groups, neither has a bool companion column.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.DAT1LIB", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.LibDate1", CultureInfo.CurrentUICulture),
                    NumeroColonne = 12,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 30,
                };
            }
        }

        public virtual DescriptionChampCSV LibelleDate2
        {
            // LibelleDate2 has the same settings as LibelleDate1, one position later.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.DAT2LIB", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.LibDate2", CultureInfo.CurrentUICulture),
                    NumeroColonne = 13,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 30,
                };
            }
        }

        public virtual DescriptionChampCSV TypeCompte
        {
            // TypeCompte is a string column with ControleFormatChamp false and no TailleMaxChamp
            // set, so no length is attached to it here. The only other string columns left like
            // this are SensSaisie at position 19 and Commentaire at position 36.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.TYPECPT", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.TypeCompte", CultureInfo.CurrentUICulture),
                    NumeroColonne = 14,
                    EstObligatoire = false,
                    ControleFormatChamp = false,
                };
            }
        }

        public virtual DescriptionChampCSV CompteCentralisateur
        {
            // Columns 15, 16, 17 and 24 hold account references and each carry a TailleMaxChamp of
            // 12, the largest limit on any account-number column in this layout. None of them is
            // required.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CPTCENTR", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CompteCentr", CultureInfo.CurrentUICulture),
                    NumeroColonne = 15,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 12,
                };
            }
        }

        public virtual DescriptionChampCSV CompteAssocieDebiteur
        {
            // CompteAssocieDebiteur and CompteAssocieCrediteur, at positions 16 and 17, share
            // every setting except their resource keys and position.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CPTASSDEB", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CptAssDebiteur", CultureInfo.CurrentUICulture),
                    NumeroColonne = 16,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 12,
                };
            }
        }

        public virtual DescriptionChampCSV CompteAssocieCrediteur
        {
            // CompteAssocieCrediteur is an optional, format-checked string limited to 12, the same
            // as CompteAssocieDebiteur at position 16.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CPTASSCRE", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CptAssCrediteur", CultureInfo.CurrentUICulture),
                    NumeroColonne = 17,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 12,
                };
            }
        }

        public virtual DescriptionChampCSV CentralisationMensuelleGL
        {
            // CentralisationMensuelleGL is a bool column at position 18. It is not format-checked
            // and has no size limit.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CENTGL", CultureInfo.CurrentUICulture), typeof(bool)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CentraGL", CultureInfo.CurrentUICulture),
                    NumeroColonne = 18,
                    EstObligatoire = false,
                    ControleFormatChamp = false,
                };
            }
        }

        public virtual DescriptionChampCSV SensSaisie
        {
            // SensSaisie is typed string but, like the bool columns, has ControleFormatChamp false
            // and no TailleMaxChamp.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.SENSSAISIE", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.Sens", CultureInfo.CurrentUICulture),
                    NumeroColonne = 19,
                    EstObligatoire = false,
                    ControleFormatChamp = false,
                };
            }
        }

        public virtual DescriptionChampCSV CodeTVAAssocie
        {
            // CodeTVAAssocie's limit of 2 is the smallest limit set on any string column here. The
            // only smaller value, 1, belongs to the bool EstPrisEnDas2.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.TVACODE", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CodeTVAassoc", CultureInfo.CurrentUICulture),
                    NumeroColonne = 20,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 2,
                };
            }
        }

        public virtual DescriptionChampCSV PasArretColonneTVA
        {
            // Positions 20 to 23 cluster the TVA-related fields. After the string code at 20 come
            // three bool columns, of which this is the first.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.TVAARRET", CultureInfo.CurrentUICulture), typeof(bool)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.ArretColTVA", CultureInfo.CurrentUICulture),
                    NumeroColonne = 21,
                    EstObligatoire = false,
                    ControleFormatChamp = false,
                };
            }
        }

        public virtual DescriptionChampCSV AccesTVA
        {
            // AccesTVA is a bool column at position 22, with no format check and no size limit.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.TVAACCES", CultureInfo.CurrentUICulture), typeof(bool)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.TVACpte4", CultureInfo.CurrentUICulture),
                    NumeroColonne = 22,
                    EstObligatoire = false,
                    ControleFormatChamp = false,
                };
            }
        }

        public virtual DescriptionChampCSV CompteSurDebit
        {
            // CompteSurDebit is a bool column at position 23 and the last of the TVA-related
            // group.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.TVADEBIT", CultureInfo.CurrentUICulture), typeof(bool)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CompteDebits", CultureInfo.CurrentUICulture),
                    NumeroColonne = 23,
                    EstObligatoire = false,
                    ControleFormatChamp = false,
                };
            }
        }

        public virtual DescriptionChampCSV CompteLie
        {
            // CompteLie is an account reference at position 24 with the same 12-character limit as
            // the references at positions 15 to 17.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CPTLIE", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CompteLie", CultureInfo.CurrentUICulture),
                    NumeroColonne = 24,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 12,
                };
            }
        }

        public virtual DescriptionChampCSV CompteLettrable
        {
            // Positions 25 and 26 are two consecutive bool columns sharing identical settings.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.LETTR", CultureInfo.CurrentUICulture), typeof(bool)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CompteLettr", CultureInfo.CurrentUICulture),
                    NumeroColonne = 25,
                    EstObligatoire = false,
                    ControleFormatChamp = false,
                };
            }
        }

        public virtual DescriptionChampCSV CompteLettrableAuto
        {
            // CompteLettrableAuto is a bool column at position 26, identical in settings to
            // CompteLettrable at position 25.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.LETTRAUTO", CultureInfo.CurrentUICulture), typeof(bool)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CompteLettrAuto", CultureInfo.CurrentUICulture),
                    NumeroColonne = 26,
                    EstObligatoire = false,
                    ControleFormatChamp = false,
                };
            }
        }

        public virtual DescriptionChampCSV DetailAN
        {
            // DetailAN is a bool column at position 27, with no format check and no size limit.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.DETAILAN", CultureInfo.CurrentUICulture), typeof(bool)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.DetAN", CultureInfo.CurrentUICulture),
                    NumeroColonne = 27,
                    EstObligatoire = false,
                    ControleFormatChamp = false,
                };
            }
        }

        public virtual DescriptionChampCSV ComptePointable
        {
            // Positions 28 and 29 are another pair of consecutive bool columns with identical
            // settings.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.POINT", CultureInfo.CurrentUICulture), typeof(bool)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.ComptePoint", CultureInfo.CurrentUICulture),
                    NumeroColonne = 28,
                    EstObligatoire = false,
                    ControleFormatChamp = false,
                };
            }
        }

        public virtual DescriptionChampCSV AccesAssistantRappro
        {
            // AccesAssistantRappro is a bool column at position 29 and the second of the pair
            // begun at position 28.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.POINTASS", CultureInfo.CurrentUICulture), typeof(bool)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.AccesAstRap", CultureInfo.CurrentUICulture),
                    NumeroColonne = 29,
                    EstObligatoire = false,
                    ControleFormatChamp = false,
                };
            }
        }

        public virtual DescriptionChampCSV CodeActivite
        {
            // CodeActivite is limited to 10 characters, like Compte and Code. The DecoupeActivite
            // column right after it is limited to 5.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.ACTI", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CodeActi", CultureInfo.CurrentUICulture),
                    NumeroColonne = 30,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 10,
                };
            }
        }

        public virtual DescriptionChampCSV DecoupeActivite
        {
            // DecoupeActivite is a format-checked string with a TailleMaxChamp of 5, at position
            // 31.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.DECOUPE", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.DecoupeActi", CultureInfo.CurrentUICulture),
                    NumeroColonne = 31,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 5,
                };
            }
        }

        public virtual DescriptionChampCSV AffectationLigneObligatoire
        {
            // Positions 32 to 34 are three consecutive bool columns, all optional and not
            // format-checked.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.AFFLIGNE", CultureInfo.CurrentUICulture), typeof(bool)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.AffLigneObli", CultureInfo.CurrentUICulture),
                    NumeroColonne = 32,
                    EstObligatoire = false,
                    ControleFormatChamp = false,
                };
            }
        }

        public virtual DescriptionChampCSV CompteStructure
        {
            // CompteStructure is a bool column at position 33, with no format check and no size
            // limit.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.STRUCT", CultureInfo.CurrentUICulture), typeof(bool)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CompteStruct", CultureInfo.CurrentUICulture),
                    NumeroColonne = 33,
                    EstObligatoire = false,
                    ControleFormatChamp = false,
                };
            }
        }

        public virtual DescriptionChampCSV ArretColonneActivite
        {
            // ArretColonneActivite is a bool column at position 34 and the last bool column before
            // the text fields that close the layout.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.ARRETACTI", CultureInfo.CurrentUICulture), typeof(bool)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.ArretColActi", CultureInfo.CurrentUICulture),
                    NumeroColonne = 34,
                    EstObligatoire = false,
                    ControleFormatChamp = false,
                };
            }
        }

        public virtual DescriptionChampCSV LibelleMouvement
        {
            // LibelleMouvement is a format-checked string at position 35 with the 30-character
            // limit shared by the other Libelle properties.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.LIBMVT", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.LibelleMvt", CultureInfo.CurrentUICulture),
                    NumeroColonne = 35,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 30,
                };
            }
        }

        public virtual DescriptionChampCSV Commentaire
        {
            // Commentaire is the only free-text column that is neither format-checked nor given a
            // TailleMaxChamp, so its length is not bounded here.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.COMMENT", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.Commentaire", CultureInfo.CurrentUICulture),
                    NumeroColonne = 36,
                    EstObligatoire = false,
                    ControleFormatChamp = false,
                };
            }
        }

        public virtual DescriptionChampCSV CodeDevise
        {
            // CodeDevise carries a TailleMaxChamp of 3 and is format-checked. It is optional like
            // every field except Compte.
            get
            {
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.DEVISE", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CodeDevise", CultureInfo.CurrentUICulture),
                    NumeroColonne = 37,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 3,
                };
            }
        }

        /// <summary>
        /// Libelle rubrique
        /// </summary>
        public virtual DescriptionChampCSV LibelleRubrique
        {
            get
            {
                // LibelleRubrique is a format-checked string at position 38, limited to 30 like
                // the other Libelle properties.
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.RUBRIQUE", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.LibelleRubrique", CultureInfo.CurrentUICulture),
                    NumeroColonne = 38,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 30,
                };
            }
        }

        /// <summary>
        /// Libellé Categorie
        /// </summary>
        public virtual DescriptionChampCSV LibelleCategorie
        {
            get
            {
                // LibelleCategorie is a format-checked string at position 39, with the same
                // 30-character limit as LibelleRubrique at position 38.
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.CATEGORIE", CultureInfo.CurrentUICulture), typeof(string)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.LibelleCategorie", CultureInfo.CurrentUICulture),
                    NumeroColonne = 39,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 30,
                };
            }
        }

        /// <summary>
        /// Prise en compte dans la DAS2
        /// </summary>
        public virtual DescriptionChampCSV EstPrisEnDas2
        {
            get
            {
                // EstPrisEnDas2 is the one bool column with ControleFormatChamp true and a
                // TailleMaxChamp, set to 1. Its DataColumn name and its Libelle are read from the
                // same resource key, so header and label resolve to identical text in every
                // culture. Position 40 is the highest position defined in the layout.
                return new DescriptionChampCSV
                {
                    InfosChamp = new DataColumn(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.DAS2", CultureInfo.CurrentUICulture), typeof(bool)),
                    Libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InfosChampsCompte.DAS2", CultureInfo.CurrentUICulture),
                    NumeroColonne = 40,
                    EstObligatoire = false,
                    ControleFormatChamp = true,
                    TailleMaxChamp = 1,
                };
            }
        }
    }
}
