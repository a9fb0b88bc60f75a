using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Fournit l'accès aux valeurs des dictionnaires : exercices, valeurs par référence et
    /// utilisateurs.
    /// </summary>
    public interface IFournisseurValDico
    {
        /// <summary>
        /// Donne l'exercice du dossier contenant la date recherchée.
        /// </summary>
        BusinessResult<Exercice> DonnerExerciceParDate(Guid dossierId, DateTime dateRecherchee);

        /// <summary>
        /// Donne l'exercice du dossier par son code.
        /// </summary>
        BusinessResult<Exercice> DonnerExerciceParCode(Guid dossierId, int codeExercice);

        /// <summary>
        /// Lit les valeurs des références de valeurs selon les critères.
        /// </summary>
        BusinessResult<List<object>> LireListeValeursParReferenceValeur(List<string> referencesValeurs, List<Dictionnaire> dictionnaires, CriteresValeurs criteres);

        /// <summary>
        /// Donne l'identifiant de l'utilisateur de code donné.
        /// </summary>
        BusinessResult<Guid?> DonnerIdUtilisateur(string codeUtilisateur);
    }
}
