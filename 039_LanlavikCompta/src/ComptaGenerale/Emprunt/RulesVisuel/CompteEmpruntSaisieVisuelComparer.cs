/*
 * Orders loan account entry rows: rows with the same code are ranked by provenance; otherwise rows
 * are grouped by their associated radical, padded to a common length, and then sorted by code. The
 * view comparer only passes the wrapped entities to the entity comparer.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieCompteEmprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel
{
    #region Comparer

    internal class CompteEmpruntSaisieVisuelComparer : IComparer<CompteEmpruntSaisieVisuel>
    {
        public int Compare(CompteEmpruntSaisieVisuel x, CompteEmpruntSaisieVisuel y)
        {
            // With equal codes but different provenance, Dossier sorts before Etalon and Etalon
            // before Lanlavik. Equal provenance falls through to the radical comparison below.
            if (x.Code.Equals(y.Code))
            {
                if (!x.NiveauCompte.Equals(y.NiveauCompte))
                {
                    if (x.NiveauCompte == EnumProvenance.Lanlavik) return 1;
                    if (x.NiveauCompte == EnumProvenance.Etalon && y.NiveauCompte == EnumProvenance.Dossier)
                        return 1;
                    if (x.NiveauCompte == EnumProvenance.Etalon) return -1;
                    if (x.NiveauCompte == EnumProvenance.Dossier) return -1;
                    return 0;
                }
            }

            string radCompteReference = x.RadicalAssocie;
            string radCompteATrier = y.RadicalAssocie;

            // Pads the shorter radical to the longer one's length with CompleterCompte, so
            // radicals of length 2 and 4 are compared as two strings of length 4.
            if (x.RadicalAssocie.Length > y.RadicalAssocie.Length)
            {
                radCompteATrier = CompteRules.CompleterCompte(y.RadicalAssocie, default(CaractereCompletionCompte), x.RadicalAssocie.Length);
            }
            else if (x.RadicalAssocie.Length < y.RadicalAssocie.Length)
            {
                radCompteReference = CompteRules.CompleterCompte(x.RadicalAssocie, default(CaractereCompletionCompte), y.RadicalAssocie.Length);
            }

            // Within the same padded radical, a RadicalGroupe row sorts ahead of the other row
            // unless the other row's code is that row's own radical. After that, codes decide,
            // compared ordinally and ignoring case.
            if (String.Equals(radCompteReference, radCompteATrier))
            {
                if (x.Niveau != y.Niveau)
                {
                    if (x.Niveau == EnumNiveauCompte.RadicalGroupe && !String.Equals(x.RadicalAssocie, y.Code))
                    {
                        return -1;
                    }
                    if (y.Niveau == EnumNiveauCompte.RadicalGroupe && !String.Equals(y.RadicalAssocie, x.Code)) return 1;
                }

                return String.Compare(x.Code, y.Code, StringComparison.OrdinalIgnoreCase);
            }

            // Rows with different radicals are ordered by the padded radicals, compared ordinally
            // and ignoring case.
            return String.Compare(radCompteReference, radCompteATrier, StringComparison.OrdinalIgnoreCase);
        }
    }

    internal class CompteEmpruntSaisieVisuelViewComparer : IComparer<CompteEmpruntSaisieVisuelView>
    {
        public int Compare(CompteEmpruntSaisieVisuelView x, CompteEmpruntSaisieVisuelView y)
        {

            // Builds a new entity comparer on each call and compares the wrapped Entity values.
            return new CompteEmpruntSaisieVisuelComparer().Compare(x.Entity, y.Entity);
        }

    }

    #endregion
}
