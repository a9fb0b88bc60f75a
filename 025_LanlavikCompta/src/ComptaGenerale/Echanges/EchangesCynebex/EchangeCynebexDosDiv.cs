/*
 * Describes the layout of a dossier's miscellaneous-settings table in a Cynebex exchange. Three
 * string properties give the table, container and entity names. Twenty-two properties each
 * describe one field as a DescriptionChampCynebex, which pairs a typed DataColumn with a column
 * number. The numbers run from 1 to 22 in declaration order with no gaps, and each column name
 * equals the name of its property. Every getter builds new objects on each read, so callers share
 * no state, and all members are virtual, so a derived class can change a name, type or position.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Table des paramètres divers du dossier
    /// </summary>
    public class EchangeCynebexDosDiv
    {
        #region Fields

        /// <summary>
        /// Returns the same text as NomConteneur; because each is a separate virtual property, a
        /// derived class can override one without changing the other.
        /// </summary>
        public virtual string NomTable
        {
            get
            {
                return "DossiersDivers";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "DossiersDivers";
            }
        }

        /// <summary>
        /// The entity name is the table name with "Entite" in front, the same pattern the dossier,
        /// exercice and TVA descriptions follow.
        /// </summary>
        public virtual string NomEntite
        {
            get
            {
                return "EntiteDossiersDivers";
            }
        }

        /// <summary>
        /// Taille des comptes
        /// </summary>
        public virtual DescriptionChampCynebex TailleComptes
        {
            // A new descriptor and a new DataColumn are built on each read, so two reads give
            // distinct objects and a reference comparison between them is false. A DataColumn can
            // belong to only one DataTable, so a shared instance could not be added to a second
            // table.
            get
            {
                // This is the only int field of the table, and column 1 opens the numbering.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("TailleComptes", typeof(int)),
                    NumeroColonne = 1
                };
            }
        }

        /// <summary>
        /// Catégorie de revenus
        /// </summary>
        public virtual DescriptionChampCynebex CategorieRevenu
        {
            get
            {
                // This is the first of eight string fields. No MaxLength is set on the DataColumn,
                // so it keeps the DataColumn default of -1, meaning no limit.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CategorieRevenu", typeof(string)),
                    NumeroColonne = 2
                };
            }
        }

        /// <summary>
        /// Régime fiscal
        /// </summary>
        public virtual DescriptionChampCynebex RegimeFiscal
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("RegimeFiscal", typeof(string)),
                    NumeroColonne = 3
                };
            }
        }

        /// <summary>
        /// Dossier tenu en engagement
        /// </summary>
        public virtual DescriptionChampCynebex DossierTenuSurEngagement
        {
            get
            {
                // This is the first of twelve bool fields. Positions 4 to 6 and 8 to 10 are bool,
                // with string fields at 7 and 11 between them.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("DossierTenuSurEngagement", typeof(bool)),
                    NumeroColonne = 4
                };
            }
        }

        /// <summary>
        /// Forme sociétaire
        /// </summary>
        public virtual DescriptionChampCynebex FormeSocietaire
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("FormeSocietaire", typeof(bool)),
                    NumeroColonne = 5
                };
            }
        }

        /// <summary>
        /// Gestion de la TVA
        /// </summary>
        public virtual DescriptionChampCynebex GestionTva
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("GestionTva", typeof(bool)),
                    NumeroColonne = 6
                };
            }
        }

        /// <summary>
        /// Forme juridique
        /// </summary>
        public virtual DescriptionChampCynebex FormeJuridique
        {
            get
            {
                // Column 7 is text and sits between the bool fields at 6 and 8, so the column
                // number has to be read together with the type, not inferred from the neighbours.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("FormeJuridique", typeof(string)),
                    NumeroColonne = 7
                };
            }
        }

        /// <summary>
        /// Gestion des tiers
        /// </summary>
        public virtual DescriptionChampCynebex GestionTiers
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("GestionTiers", typeof(bool)),
                    NumeroColonne = 8
                };
            }
        }

        /// <summary>
        /// Gestion des charges privées
        /// </summary>
        public virtual DescriptionChampCynebex GestionChargesPrive
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("GestionChargesPrive", typeof(bool)),
                    NumeroColonne = 9
                };
            }
        }

        /// <summary>
        /// Gestion des découpes analytiques
        /// </summary>
        public virtual DescriptionChampCynebex GestionDecoupeAnalytique
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("GestionDecoupeAnalytique", typeof(bool)),
                    NumeroColonne = 10
                };
            }
        }

        /// <summary>
        /// Journal des écarts de règlement
        /// </summary>
        public virtual DescriptionChampCynebex JournalEcartReglement
        {
            get
            {
                // Columns 11 and 12 are consecutive string fields, the only two adjacent text
                // columns before the last two.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("JournalEcartReglement", typeof(string)),
                    NumeroColonne = 11
                };
            }
        }

        /// <summary>
        /// Périodicité de la déclaration de TVA
        /// </summary>
        public virtual DescriptionChampCynebex PeriodiciteDeclarationTva
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("PeriodiciteDeclarationTva", typeof(string)),
                    NumeroColonne = 12
                };
            }
        }

        /// <summary>
        /// Répartition analytique supérieure à 100 % autorisée
        /// </summary>
        public virtual DescriptionChampCynebex AutorisationRepartitionAnalytiqueSup100
        {
            get
            {
                // The Boolean only flags whether the split may pass 100 %; no limit or percentage
                // value is carried in this column.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("AutorisationRepartitionAnalytiqueSup100", typeof(bool)),
                    NumeroColonne = 13
                };
            }
        }

        /// <summary>
        /// Contrôle de la saisie par l'étalon des activités
        /// </summary>
        public virtual DescriptionChampCynebex CtrlSaisieEtalonActivite
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CtrlSaisieEtalonActivite", typeof(bool)),
                    NumeroColonne = 14
                };
            }
        }

        /// <summary>
        /// Contrôle de la saisie par l'étalon des comptes
        /// </summary>
        public virtual DescriptionChampCynebex CtrlSaisieEtalonComptes
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CtrlSaisieEtalonComptes", typeof(bool)),
                    NumeroColonne = 15
                };
            }
        }

        /// <summary>
        /// Choix de l'incrémentation des numéros de pièce
        /// </summary>
        public virtual DescriptionChampCynebex ChoixIncrementationNoPiece
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("ChoixIncrementationNoPiece", typeof(string)),
                    NumeroColonne = 16
                };
            }
        }

        /// <summary>
        /// Présence de l'adresse e-mail du comptable
        /// </summary>
        public virtual DescriptionChampCynebex IndicateurPresenceEmailComptable
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurPresenceEmailComptable", typeof(bool)),
                    NumeroColonne = 17
                };
            }
        }

        /// <summary>
        /// Dossier en gestion
        /// </summary>
        public virtual DescriptionChampCynebex IndicateurDossierEnGestion
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurDossierEnGestion", typeof(bool)),
                    NumeroColonne = 18
                };
            }
        }

        /// <summary>
        /// Date de révision des paramètres d'envoi
        /// </summary>
        public virtual DescriptionChampCynebex DateRevisionParametreEnvoiCynebex
        {
            // This is the only DateTime field here and the only descriptor in this table that sets
            // EstFormatDateHeure to true. The others leave that flag at the
            // DescriptionChampCynebex default.
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("DateRevisionParametreEnvoiCynebex", typeof(DateTime)),
                    NumeroColonne = 19,
                    EstFormatDateHeure = true
                };
            }
        }

        /// <summary>
        /// Assistant de rapprochement bancaire
        /// </summary>
        public virtual DescriptionChampCynebex IndicateurAssistantRapprochementBancaire
        {
            get
            {
                // Column 20 returns to bool after the date at 19; it is the last bool field, since
                // 21 and 22 are text.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("IndicateurAssistantRapprochementBancaire", typeof(bool)),
                    NumeroColonne = 20
                };
            }
        }

        /// <summary>
        /// Activité du dossier
        /// </summary>
        public virtual DescriptionChampCynebex Activite
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Activite", typeof(string)),
                    NumeroColonne = 21
                };
            }
        }

        /// <summary>
        /// Catégorie de service
        /// </summary>
        public virtual DescriptionChampCynebex CategorieService
        {
            get
            {
                // Column 22 is the highest number. A field added after it would take 23 to keep
                // the sequence without gaps.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CategorieService", typeof(string)),
                    NumeroColonne = 22
                };
            }
        }

        #endregion
    }
}
