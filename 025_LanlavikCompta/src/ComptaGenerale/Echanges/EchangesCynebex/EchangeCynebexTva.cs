/*
 * Describes the VAT-code table of a Cynebex exchange. It gives the table and container name "Tva",
 * the entity name "EntiteTva" and eight numbered fields, each a new DescriptionChampCynebex with a
 * typed DataColumn named like its property. An extra Id property returns a Guid DataColumn on its
 * own, with no column number, so it stands outside the 1 to 8 sequence. Getters build new objects
 * on every read and all members are virtual.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Table des codes TVA
    /// </summary>
    public class EchangeCynebexTva
    {
        #region Fields

        public virtual string NomTable
        {
            get
            {
                return "Tva";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "Tva";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteTva";
            }
        }

        /// <summary>
        /// Identifiant technique du code TVA
        /// </summary>
        public virtual DataColumn Id
        {
            get
            {
                // Returns a bare DataColumn, not a descriptor, so no NumeroColonne is attached to
                // the Guid identifier.
                return new DataColumn("Id", typeof(Guid));
            }
        }

        /// <summary>
        /// Code TVA
        /// </summary>
        public virtual DescriptionChampCynebex Code
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Code", typeof(string)),
                    NumeroColonne = 1
                };
            }
        }

        /// <summary>
        /// Libellé du code TVA
        /// </summary>
        public virtual DescriptionChampCynebex Libelle
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Libelle", typeof(string)),
                    NumeroColonne = 2
                };
            }
        }

        /// <summary>
        /// Compte de TVA
        /// </summary>
        public virtual DescriptionChampCynebex Compte
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Compte", typeof(string)),
                    NumeroColonne = 3
                };
            }
        }

        /// <summary>
        /// Taux de TVA
        /// </summary>
        public virtual DescriptionChampCynebex Taux
        {
            get
            {
                // Decimal keeps rates such as 5.5 or 20 exact, without the binary rounding a
                // double would bring.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Taux", typeof(decimal)),
                    NumeroColonne = 4
                };
            }
        }

        /// <summary>
        /// Type du code TVA
        /// </summary>
        public virtual DescriptionChampCynebex TypeCodesTva
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("TypeCodesTva", typeof(string)),
                    NumeroColonne = 5
                };
            }
        }

        /// <summary>
        /// TVA à taux zéro
        /// </summary>
        public virtual DescriptionChampCynebex Tva0
        {
            get
            {
                // The zero-rate flag and the cash-basis flag at 7 are stored as separate bool
                // columns, so both can be true for the same code.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Tva0", typeof(bool)),
                    NumeroColonne = 6
                };
            }
        }

        /// <summary>
        /// TVA sur les encaissements
        /// </summary>
        public virtual DescriptionChampCynebex TvaEncaissement
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("TvaEncaissement", typeof(bool)),
                    NumeroColonne = 7
                };
            }
        }

        /// <summary>
        /// Code de l'emplacement dans la liasse
        /// </summary>
        public virtual DescriptionChampCynebex CodeEmplacementLiasse
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CodeEmplacementLiasse", typeof(string)),
                    NumeroColonne = 8
                };
            }
        }

        #endregion
    }
}
