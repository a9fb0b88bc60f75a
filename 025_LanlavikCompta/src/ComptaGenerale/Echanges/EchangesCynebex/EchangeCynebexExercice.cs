/*
 * Describes the exercice table of a Cynebex exchange. It gives the table and container name
 * "Exercice", the entity name "EntiteExercice" and seven fields numbered 1 to 7 in declaration
 * order. Each field descriptor pairs a newly created typed DataColumn, named like its property,
 * with its column number. Two separate identifiers appear: a text code at column 1 and an integer
 * code at column 7. Every member is virtual, so a derived description can change any of them.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Table des exercices
    /// </summary>
    public class EchangeCynebexExercice
    {
        #region Fields

        public virtual string NomTable
        {
            get
            {
                return "Exercice";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "Exercice";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteExercice";
            }
        }

        /// <summary>
        /// Code alphanumérique de l'exercice
        /// </summary>
        public virtual DescriptionChampCynebex CodeAlpha
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CodeAlpha", typeof(string)),
                    NumeroColonne = 1
                };
            }
        }

        /// <summary>
        /// Date de début de l'exercice
        /// </summary>
        public virtual DescriptionChampCynebex DateDebut
        {
            get
            {
                // Typed DateTime, but unlike the date field of the miscellaneous-settings table it
                // sets no EstFormatDateHeure, so the flag keeps its default here and for DateFin.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("DateDebut", typeof(DateTime)),
                    NumeroColonne = 2
                };
            }
        }

        /// <summary>
        /// Date de fin de l'exercice
        /// </summary>
        public virtual DescriptionChampCynebex DateFin
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("DateFin", typeof(DateTime)),
                    NumeroColonne = 3
                };
            }
        }

        /// <summary>
        /// Etat de l'exercice
        /// </summary>
        public virtual DescriptionChampCynebex EtatExercice
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("EtatExercice", typeof(string)),
                    NumeroColonne = 4
                };
            }
        }

        /// <summary>
        /// Etat du visa de l'exercice
        /// </summary>
        public virtual DescriptionChampCynebex EtatVisa
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("EtatVisa", typeof(string)),
                    NumeroColonne = 5
                };
            }
        }

        /// <summary>
        /// Dernier numéro de pièce
        /// </summary>
        public virtual DescriptionChampCynebex DernierNoPiece
        {
            get
            {
                // The last document number is stored as a string, not a number, so values keep
                // whatever characters and padding they arrive with.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("DernierNoPiece", typeof(string)),
                    NumeroColonne = 6
                };
            }
        }

        /// <summary>
        /// Code relatif de l'exercice
        /// </summary>
        public virtual DescriptionChampCynebex Code
        {
            get
            {
                // This is the only int field here. It comes last at column 7, while the text code
                // CodeAlpha holds column 1.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("Code", typeof(int)),
                    NumeroColonne = 7
                };
            }
        }

        #endregion
    }
}
