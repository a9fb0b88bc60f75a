/*
 * Describes the analytical reference-property table of the Cynebex exchange, in which NrOrdre
 * numbers the lines belonging to an account. Id and NrOrdre are bare DataColumns with no
 * NumeroColonne. The remaining fields are DescriptionChampCynebex descriptors numbered 1 to 14 in
 * declaration order. Every getter builds new objects on each call and nothing is stored, so reads
 * can happen in any order, and all members are virtual so subclasses can override them.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Table des propriétés étalon analytiques des comptes
    /// </summary>
    public class EchangeCynebexCompteEtalonAnalytique
    {
        #region Fields

        /// <summary>
        /// The table and the container share the literal "CompteEtalonAnalytique", and the entity
        /// name adds the "Entite" prefix. Each is a separate override point.
        /// </summary>
        public virtual string NomTable
        {
            get
            {
                return "CompteEtalonAnalytique";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "CompteEtalonAnalytique";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteCompteEtalonAnalytique";
            }
        }

        /// <summary>
        /// Identifiant du compte auquel se rattachent les propriétés étalon analytiques
        /// </summary>
        public virtual DataColumn Id
        {
            // A fresh Guid column is built on each read, because a DataColumn can be added to only
            // one DataTable. Distinct reads therefore return distinct objects.
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }

        /// <summary>
        /// Numéro d'ordre de la ligne pour le compte
        /// </summary>
        public virtual DataColumn NrOrdre
        {
            // NrOrdre is an int and, like Id, has no NumeroColonne; these are the only two
            // unnumbered columns here. The column itself does not prevent two lines of one account
            // from sharing an order number.
            get
            {
                return new DataColumn("NrOrdre", typeof(int));
            }
        }

        /// <summary>
        /// Code de l'activité
        /// </summary>
        public virtual DescriptionChampCynebex CodeActivite
        {
            // CodeActivite at 1 and CodeDecoupe at 2 are strings that keep the default MaxLength
            // of -1, so no length limit is imposed.
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CodeActivite", typeof(string)),
                    NumeroColonne = 1
                };
            }
        }

        /// <summary>
        /// Code de la découpe
        /// </summary>
        public virtual DescriptionChampCynebex CodeDecoupe
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CodeDecoupe", typeof(string)),
                    NumeroColonne = 2
                };
            }
        }

        /// <summary>
        /// Activité autorisée
        /// </summary>
        public virtual DescriptionChampCynebex EstActiviteAutorise
        {
            get
            {
                // EstActiviteAutorise at 3 and the quantity entry flags SaisieQte1 at 4 and
                // SaisieQte2 at 5 are all typed bool.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("EstActiviteAutorise", typeof(bool)),
                    NumeroColonne = 3
                };
            }
        }

        /// <summary>
        /// Saisie de la quantité 1
        /// </summary>
        public virtual DescriptionChampCynebex SaisieQte1
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("SaisieQte1", typeof(bool)),
                    NumeroColonne = 4
                };
            }
        }

        /// <summary>
        /// Saisie de la quantité 2
        /// </summary>
        public virtual DescriptionChampCynebex SaisieQte2
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("SaisieQte2", typeof(bool)),
                    NumeroColonne = 5
                };
            }
        }

        /// <summary>
        /// Contrôle bloquant du ratio montant HT / quantité 1
        /// </summary>
        public virtual DescriptionChampCynebex ControleRatioHtQte1Bloquant
        {
            get
            {
                // Fields 6 to 14 form three triples, each made of a bool control flag, a decimal
                // minimum and a decimal maximum. The triples cover HT over quantity 1 at 6 to 8,
                // HT over quantity 2 at 9 to 11, and quantity 2 over quantity 1 at 12 to 14.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("ControleRatioHtQte1Bloquant", typeof(bool)),
                    NumeroColonne = 6
                };
            }
        }

        /// <summary>
        /// Ratio minimum montant HT / quantité 1
        /// </summary>
        public virtual DescriptionChampCynebex RatioMinHtQte1
        {
            get
            {
                // The ratios are decimal, so values such as 0.1 are stored exactly rather than as
                // the binary approximation a double would hold.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("RatioMinHtQte1", typeof(decimal)),
                    NumeroColonne = 7
                };
            }
        }

        /// <summary>
        /// Ratio maximum montant HT / quantité 1
        /// </summary>
        public virtual DescriptionChampCynebex RatioMaxHtQte1
        {
            get
            {
                // The column does not enforce RatioMinHtQte1 ≤ RatioMaxHtQte1, so a row with a
                // minimum of 5 and a maximum of 2 is accepted as it stands.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("RatioMaxHtQte1", typeof(decimal)),
                    NumeroColonne = 8
                };
            }
        }

        /// <summary>
        /// Contrôle bloquant du ratio montant HT / quantité 2
        /// </summary>
        public virtual DescriptionChampCynebex ControleRatioHtQte2Bloquant
        {
            get
            {
                // Each triple's control flag sits 3 numbers after the previous one (6 + 3 = 9, 9 +
                // 3 = 12), with its minimum and maximum following at +1 and +2.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("ControleRatioHtQte2Bloquant", typeof(bool)),
                    NumeroColonne = 9
                };
            }
        }

        /// <summary>
        /// Ratio minimum montant HT / quantité 2
        /// </summary>
        public virtual DescriptionChampCynebex RatioMinHtQte2
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("RatioMinHtQte2", typeof(decimal)),
                    NumeroColonne = 10
                };
            }
        }

        /// <summary>
        /// Ratio maximum montant HT / quantité 2
        /// </summary>
        public virtual DescriptionChampCynebex RatioMaxHtQte2
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("RatioMaxHtQte2", typeof(decimal)),
                    NumeroColonne = 11
                };
            }
        }

        /// <summary>
        /// Contrôle bloquant du ratio quantité 2 / quantité 1
        /// </summary>
        public virtual DescriptionChampCynebex ControleRatioQte2Qte1Bloquant
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("ControleRatioQte2Qte1Bloquant", typeof(bool)),
                    NumeroColonne = 12
                };
            }
        }

        /// <summary>
        /// Ratio minimum quantité 2 / quantité 1
        /// </summary>
        public virtual DescriptionChampCynebex RatioMinHtQte2Qte1
        {
            get
            {
                // RatioMinHtQte2Qte1 and RatioMaxHtQte2Qte1 are decimal like the other ratios, so
                // all six ratio columns share one type.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("RatioMinHtQte2Qte1", typeof(decimal)),
                    NumeroColonne = 13
                };
            }
        }

        /// <summary>
        /// Ratio maximum quantité 2 / quantité 1
        /// </summary>
        public virtual DescriptionChampCynebex RatioMaxHtQte2Qte1
        {
            get
            {
                // RatioMaxHtQte2Qte1 at 14 is the highest NumeroColonne in this table and closes
                // the numbered run, which has no gaps from 1.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("RatioMaxHtQte2Qte1", typeof(decimal)),
                    NumeroColonne = 14
                };
            }
        }

        #endregion
    }
}
