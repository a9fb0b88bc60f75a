using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Data.Internal;

namespace Lanlavik
{
    /// <summary>
    /// Extensions pour le BusinessResult
    /// </summary>
    [CLSCompliant(false)]
    public static class BusinessResultExtensions
    {
        /// <summary>
        /// Transforme des messages du <see cref="BusinessResult">Rapport Métier</see> originel et de ses éventuels sous rapports métier en les formatant à partir
        /// d'un opérateur passé en paramétre pour un type donné.
        /// </summary>
        /// <typeparam name="TEntity">Type de l'entité.</typeparam>
        /// <param name="brOrigine">Le rapport fonctionnel dont les messages sont à transformer.</param>
        /// <param name="entities">Liste exhaustive des entités qui fournissent les informations pour le message.</param>
        /// <param name="messageEntity">Opérateur d'extraction des informations de l'entité pour la réalisation du message.</param>
        /// <returns>Nouveau rapport fonctionnel contenant les messages transformés.</returns>
        public static BusinessResult Format<TEntity>(this BusinessResult brOrigine, IEnumerable<TEntity> entities, Func<TEntity, string> messageEntity)
        {
            // Stays null when the source has no violations, so callers get null rather than an
            // empty report in that case.
            BusinessResult result = null;

            if (brOrigine.HasViolations())
            {
                result = new BusinessResult();
                
                // Dans un premier temps, j'ajoute les messages du rapport d'origine dans le nouveau.
                foreach (BusinessViolation v1 in brOrigine.Violations)
                {
                    // Original violations are copied unchanged first, so the result holds them as
                    // well as the formatted copies added below.
                    result.Violations.Add(v1);
                }
                
                // Dans un deuxième temps, j'ajoute les messages du rapport d'origine et des éventuels sous rapports dans le nouveau avec des messages formatés.
                foreach (BusinessViolation v2 in brOrigine.AllViolations(typeof(TEntity)))
                {
                    // The first entity whose reference key matches is used; entities must contain
                    // every entity referenced by a violation of type TEntity.
                    TEntity selected = entities.Where(e => v2.EntityRefKey.Match(e)).FirstOrDefault();
                    // A violation whose entity cannot be found aborts the whole formatting instead
                    // of being skipped.
                    if (selected == null)
                    {
                        throw new InvalidOperationException("La référence de l'entité n'a pas permis de retrouvé l'entité correspondante");
                    }
                    
                    // The message is passed as an argument, so braces inside it are kept as text.
                    result.Violations.Add(v2.ErrorKind, v2.Level, string.Format(CultureInfo.CurrentUICulture, "{0} : {1}", messageEntity(selected), v2.Message));
                }
            }

            return result;
        }

        /// <summary>
        /// Ajout de Format sur les BusinessResult pour les généraliser
        /// </summary>
        /// <param name="br">Le rapport à formatter</param>
        /// <returns>Une chaine formatée avec tout les messages du BusinessResult, séparé simplement par un retour chariot.</returns>
        public static string Format(this BusinessResult br)
        {
            // Empty string is returned for a successful report, never null.
            string error = string.Empty;

            if (br.IsSuccess)
            {
                return error;
            }

            bool premier = true;
            // Only errors are joined; warnings and other levels are left out of the text.
            foreach (BusinessViolation violation in br.AllErrors())
            {
                if (premier)
                {
                    error = violation.Message;
                    premier = false;
                }
                else
                {
                    // Messages are joined with the platform newline; a single error gives its
                    // message with no separator.
                    error = error + System.Environment.NewLine + violation.Message;
                }
            }

            return error;
        }

        /// <summary>
        /// Transforme le résultat métier pour sortir les génériques
        /// </summary>
        /// <param name="brOrigine">le rapport fbrictionnel d'origine</param>
        /// <param name="prefixe">le prefixe a mettre</param>
        /// <returns>le rapport formatté</returns>
        public static BusinessResult Format(this BusinessResult brOrigine, string prefixe)
        {
            // Null is returned when there are no violations, which Complete relies on when it
            // merges.
            BusinessResult result = null;
            if (brOrigine.HasViolations())
            {
                result = new BusinessResult();
                foreach (BusinessViolation v1 in brOrigine.AllViolations())
                {
                    // Violations from sub reports are flattened into this single report, and each
                    // message becomes "prefixe : message".
                    result.Violations.Add(v1.ErrorKind, v1.Level, string.Format(CultureInfo.CurrentUICulture, "{0} : {1}", prefixe, v1.Message));
                }
            }

            return result;
        }

        /// <summary>
        /// Formate les messages du rapport pour y appliqué le suffixe, vide le rapport et met le rapport formatté dans le rapport d'origine.
        /// </summary>
        /// <param name="brOrigine">Le rapport a compléter</param>
        /// <param name="prefixe">Le prefixe a inclure dans le message</param>
        public static void Complete(this BusinessResult brOrigine, string prefixe)
        {
            // The formatted copy must be built before Clear, because Format reads the violations
            // that Clear removes.
            BusinessResult br = brOrigine.Format(prefixe);
            brOrigine.Violations.Clear();
            brOrigine.Merge(br);
        }

        /// <summary>
        /// Rajouter un prefixe à chaque message d'erreur contenu dans le <paramref name="br"/>
        /// </summary>
        /// <param name="br">Rapport métier</param>
        /// <param name="prefix">Prefixe à rajouter a chaque message</param>
        public static void CompleteMessage(this BusinessResult br, string prefix)
        {
            // A null report, a report with no violations, or a blank prefix leaves the messages
            // untouched.
            if (br != null && br.HasViolations() && !String.IsNullOrWhiteSpace(prefix))
            {
                foreach (BusinessViolation v in br.AllViolations())
                {
                    // Messages are changed in place, so calling this twice adds the prefix twice.
                    v.Message = string.Format(CultureInfo.CurrentUICulture, "{0} : {1}", prefix, v.Message);
                }
            }
        }

        /// <summary>
        /// Supprimer les messages de niveau Warn pour exclure les warnings
        /// </summary>
        /// <param name="brOrigine">Rapport métier de base</param>
        public static void ClearWarnings(this BusinessResult brOrigine)
        {
            // The errors are captured before Clear; everything that is not an error, warnings
            // included, is dropped and sub report errors are lifted to the top level.
            BusinessViolationCollection errors = brOrigine.AllErrors();
            brOrigine.Violations.Clear();
            foreach (BusinessViolation error in errors)
            {
                brOrigine.Violations.Add(error);
            }
        }

        /// <summary>
        /// Change le niveau d'une violation d'un rapport metier pour la passer en avertissement pour les réferences binaires dans delphi
        /// </summary>
        /// <param name="brOrigine">Le rampport métier Originale</param>
        /// <param name="level">Le niveau à changer dans le rapport métier de retours</param>
        /// <param name="idViolations">La liste des erreurs à changer</param>
        /// <returns>Le rapport métier avec les niveaux modifiés</returns>
        public static BusinessResult ChangeLevelForDelphi(this BusinessResult brOrigine, BusinessViolationLevel level, IEnumerable<int> idViolations)
        {
            // Same behaviour as ChangeLevelOfError; both return a new report and leave the source
            // unchanged.
            return brOrigine.ChangeLevelOfError(level, idViolations);
        }

        /// <summary>
        /// Change le niveau d'une violation d'un rapport metier.
        /// </summary>
        /// <param name="brOrigine">Le rampport métier Originale</param>
        /// <param name="level">Le niveau à changer dans le rapport métier de retours</param>
        /// <param name="idViolations">La liste des erreurs à changer</param>
        /// <returns>Le rapport métier avec les niveaux modifiés</returns>
        public static BusinessResult ChangeLevelOfError(this BusinessResult brOrigine, BusinessViolationLevel level, IEnumerable<int> idViolations)
        {
            BusinessResult br = new BusinessResult();
            // Only top level violations are read, so those of sub reports are not carried over.
            foreach (BusinessViolation v in brOrigine.Violations)
            {
                if (idViolations.Any(id => id == v.ErrorKind))
                {
                    // The error kind is reset to 0 in the new report, so the original kinds are
                    // lost after this call.
                    br.Violations.Add(0, level, v.Message);
                }
                else
                {
                    br.Violations.Add(0, v.Level, v.Message);
                }
            }

            return br;
        }

        /// <summary>
        /// Remplacer un message dans un ensemble de violations
        /// </summary>
        /// <param name="br">Rapport métier</param>
        /// <param name="errorKind">Le type d'erreur à remplacer dans le rapport métier</param>
        /// <param name="message">Le nouveau message pour le type d'error</param>
        public static void ReplaceMessage(this BusinessResult br, int errorKind, string message)
        {
            if (br.HasViolations(errorKind))
            {
                // Every violation of this kind is overwritten, including those in sub reports
                // returned by AllViolations.
                foreach (BusinessViolation v in br.AllViolations(errorKind))
                {
                    v.Message = message; // met un nouveau message à la place du message actuel, (REMPLACE, PAS AJOUTE)
                }
            }
        }

        /// <summary>
        /// Fusionner un résultat métier avec un autre résultat métier générique
        /// </summary>
        /// <typeparam name="TSource">Type du résultat chargé à fournir</typeparam>
        /// <typeparam name="T">Type du résultat temporaire fournit</typeparam>
        /// <param name="source">Résultat à fournir</param>
        /// <param name="br">Résultat provisoir</param>
        /// <returns><code>true</code> si il n'y a pas de violations dans le résutlat à fournir sinon <code>false</code></returns>
        public static bool MergeAll<TSource, T>(this BusinessResult<TSource> source, BusinessResult<T> br)
            where T : TSource
        {
            // Violations are merged first, so IsSuccess reflects both reports before the value is
            // taken.
            source.Merge(br);
            if (source.IsSuccess)
            {
                // The value is copied only on success; on failure source keeps its previous value.
                source.Value = br.Value;
            }

            return source.IsSuccess;
        }

        /// <summary>
        /// Ajoute les violations d'un résultat métier dans un autre résultat métier et ajoute si il n'y a pas de violations, l'élément dans la liste fournie 
        /// </summary>
        /// <typeparam name="TSource">Le type des éléments de la liste du résultat chargé à fournir</typeparam>
        /// <typeparam name="T">Le type des éléments de la liste du résultat provisoir à fournir</typeparam>
        /// <param name="source">Résultat à fournir</param>
        /// <param name="br">Résultat provisoir</param>
        /// <returns><code>true</code> si il n'y a pas de violations dans le résutlat à fournir sinon <code>false</code></returns>
        public static bool MergeAndAddRange<TSource, T>(this BusinessResult<List<TSource>> source, BusinessResult<List<T>> br)
            where T : TSource
        {
            source.Merge(br);
            if (source.IsSuccess)
            {
                // A null list in br adds nothing and leaves source.Value as it was, possibly null.
                if (br.Value != null)
                {
                    if (source.Value == null)
                    {
                        // The target list is created lazily so that items can be added to a null
                        // value.
                        source.Value = new List<TSource>();
                    }

                    foreach (T item in br.Value)
                    {
                        source.Value.Add(item);
                    }
                }
            }

            return source.IsSuccess;
        }

        /// <summary>
        /// Merge les résultats métier avec un dictionnaire, en ajoutant les items de la liste aux clés existantes du dictionnaire cible ou en ajoutant une nouvelle clé.
        /// </summary>
        /// <typeparam name="TKey">Le type des clés du dictionnaire</typeparam>
        /// <typeparam name="TValue">Le type des éléments de la liste dans le dictionnaire</typeparam>
        /// <param name="source">Le résultat à fournir</param>
        /// <param name="br">Le résultat temporaire à intégrer dans le résultat à fournir</param>
        /// <returns><code>true</code> si il n'y a pas de violations dans le résutlat à fournir sinon <code>false</code></returns>
        public static bool MergeAndComplete<TKey, TValue>(this BusinessResult<Dictionary<TKey, HashSet<TValue>>> source, BusinessResult<Dictionary<TKey, HashSet<TValue>>> br)
        {
            source.Merge(br);
            if (source.IsSuccess)
            {
                if (source.Value == null)
                {
                    // Merge needs a non null target dictionary, so one is created before the
                    // entries of br are merged in.
                    source.Value = new Dictionary<TKey, HashSet<TValue>>();
                }
                source.Value.Merge(br.Value);
            }

            return source.IsSuccess;
        }

        /// <summary>
        /// Fusionner un résultat métier avec un autre résultat métier générique
        /// </summary>
        /// <typeparam name="T">Type du résultat fournit</typeparam>
        /// <param name="source">Résultat à fournir</param>
        /// <param name="br">Résultat provisoir</param>
        /// <returns><code>true</code> si il n'y a pas de violations dans le résutlat à fournir sinon <code>false</code></returns>
        public static bool MergeFirstOrDefault<T>(this BusinessResult<T> source, BusinessResult<List<T>> br)
        {
            source.Merge(br);
            if (source.IsSuccess)
            {
                if (br.Value != null)
                {
                    // The value becomes the default of T when the list is empty, but is left
                    // unchanged when the list is null.
                    source.Value = br.Value.FirstOrDefault();
                }
            }

            return source.IsSuccess;
        }

        /// <summary>
        /// Ajoute les violations d'un résultat métier dans un autre résultat métier et ajoute si il n'y a pas de violations, l'élément dans la liste fournie 
        /// </summary>
        /// <typeparam name="TSource">Le type des éléments de la liste du résultat chargé à fournir</typeparam>
        /// <typeparam name="T">Le type du résultat provisoir à fournir</typeparam>
        /// <param name="source">Résultat à fournir</param>
        /// <param name="br">Résultat provisoir</param>
        /// <returns><code>true</code> si il n'y a pas de violations dans le résutlat à fournir sinon <code>false</code></returns>
        public static bool MergeAndAdd<TSource, T>(this BusinessResult<List<TSource>> source, BusinessResult<T> br)
            where T : TSource
        {
            source.Merge(br);
            if (source.IsSuccess)
            {
                if (source.Value == null)
                {
                    source.Value = new List<TSource>();
                }

                // br.Value is added even when null; MergeAndAddIfNotNull below skips null values.
                source.Value.Add(br.Value);
            }

            return source.IsSuccess;
        }

        /// <summary>
        /// Ajoute les violations d'un résultat métier dans un autre résultat métier et ajoute si il y à de la valeur retournée, l'élément dans la liste fournie 
        /// </summary>
        /// <typeparam name="TSource">Le type des éléments de la liste du résultat chargé à fournir</typeparam>
        /// <typeparam name="T">Le type du résultat provisoir à fournir</typeparam>
        /// <param name="source">Résultat à fournir</param>
        /// <param name="br">Résultat provisoir</param>
        /// <returns><code>true</code> si il n'y a pas de violations dans le résutlat à fournir sinon <code>false</code></returns>
        public static bool MergeAndAddIfNotNull<TSource, T>(this BusinessResult<List<TSource>> source, BusinessResult<T> br)
            where T : TSource
        {
            source.Merge(br);
            // A null value adds nothing, yet the merged violations are still kept.
            if (source.IsSuccess && br.Value != null)
            {
                if (source.Value == null)
                {
                    source.Value = new List<TSource>();
                }

                source.Value.Add(br.Value);
            }

            return source.IsSuccess;
        }
    }
}
