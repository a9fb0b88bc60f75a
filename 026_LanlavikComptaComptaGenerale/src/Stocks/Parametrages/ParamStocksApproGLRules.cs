using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages
{
    /// <summary>
    /// Classe métier des Paramétrage Stocks Appro G.L
    /// </summary>
    public static class ParamStocksApproGLRules
    {
        /// <summary>
        /// Créer et renvoyer un paramStocksApproGL
        /// </summary>
        /// <param name="dossieId">Id de l'e dossier</param>
        /// <returns>Paramstocks</returns>
        public static ParamStocksApproGL CreerParamStocksApproGL(Guid dossieId)
        {
            // A new setting starts with an empty line list, so callers can loop over Lignes
            // without a null test.
            return new ParamStocksApproGL()
            {
                DossierId = dossieId,
                Lignes = new List<LigneParamStocksApproGL>()
            };
        }

        /// <summary>
        /// Obtenir la ligne de paramétrage stocks appro G.L pour un numéro de compte
        /// </summary>
        /// <param name="paramStocksApproGL">Paramétrage des stocks appro G.L</param>
        /// <param name="numeroCompte">Numero de compte</param>
        /// <returns>Ligne de Paramétrage Stocks Appro G.L</returns>
        public static LigneParamStocksApproGL ObtenirLigneParamStocksApproGL(ParamStocksApproGL paramStocksApproGL, string numeroCompte)
        {

            if (paramStocksApproGL != null)
            {
                // Lines are checked in list order and the first range that contains the account
                // wins, so overlapping ranges resolve to the earlier line.
                foreach (LigneParamStocksApproGL ligneParamStocksApproGL in paramStocksApproGL.Lignes)
                {
                    if (IntervalleRules.TesterAppartenanceCompteAIntervalle(ligneParamStocksApproGL.CompteDebutIntervalle, ligneParamStocksApproGL.CompteFinIntervalle, numeroCompte))
                    {
                        return ligneParamStocksApproGL;
                    }
                }
            }
            // Null is returned both for a null setting and for an account outside every range.
            return null;
        }

        /// <summary>
        /// Dupliquer le paramétrage stocks appro G.L d'un dossier
        /// </summary>
        /// <param name="dossierCibleId">Id du dossier cible</param>
        /// <param name="paramStocksApproGLSource">Paramétrage des stocks appro G.L à dupliquer</param>
        /// <returns>Paramétrage des stocks appro G.L dupliqué</returns>
        public static ParamStocksApproGL DupliquerParamStocksApproGL(Guid dossierCibleId, ParamStocksApproGL paramStocksApproGLSource)
        {
            ParamStocksApproGL paramStocksApproGLDup = new ParamStocksApproGL();
            // A deep copy of the source is used, so the source and its lines keep their folder
            // and only the copy and its lines point to the target folder.
            paramStocksApproGLDup = CloneableManager.DeepCopy<ParamStocksApproGL>(paramStocksApproGLSource);
            paramStocksApproGLDup.DossierId = dossierCibleId;
            // Lignes may be null here, unlike in objects built by CreerParamStocksApproGL.
            if(paramStocksApproGLDup.Lignes != null)
            {
                foreach(LigneParamStocksApproGL ligneParam in paramStocksApproGLDup.Lignes)
                {
                    ligneParam.DossierId = dossierCibleId;
                }
            }
            return paramStocksApproGLDup;
        }
    }
}
