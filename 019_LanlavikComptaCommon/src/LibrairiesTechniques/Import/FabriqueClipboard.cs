using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.Import
{
    #region FabriqueClipboardDelegate
    /// <summary>
    ///  Implémentation délégative des fabriques, utilisant les délégates incluses dans les classes concrètes qui généralement traitent ou construisent les données mais ne s'occupent pas de Business
    /// </summary>
    /// <typeparam name="TEntiteSortie">Classe de l'entité à mapper depuis le tableau source</typeparam>
    internal sealed class FabriqueClipboardDelegate<TEntiteSortie> : FabriqueClipboardBase<TEntiteSortie> where TEntiteSortie : new()
    {
        /// <summary>
        /// Construction is fully delegated; Interagir keeps the base behaviour and accepts every
        /// entity.
        /// </summary>
        private Func<string[], BusinessResult<TEntiteSortie>> _delegateConstruire;
        private FabriqueClipboardDelegate() { }

        public FabriqueClipboardDelegate(Func<string[], BusinessResult<TEntiteSortie>> delegateConstruire)
        {
            this._delegateConstruire = delegateConstruire;
        }

        protected override BusinessResult<TEntiteSortie> Construire(string[] champs)
        {
            return _delegateConstruire(champs);
        }
    }
    #endregion

    /// <summary>
    /// Cette fabrique sert à mapper un tableau string à un objet métier en client-serveur
    /// Elle permet, dans sa classe fille, d'obtenir les valeurs en séquentiel ou par son index ainsi que la compréhension des business error (constructeur)
    /// </summary>
    /// <typeparam name="TEntiteSortie">Classe de l'entité à mapper depuis le tableau source</typeparam>
    public abstract class FabriqueClipboardBase<TEntiteSortie> : IFabriqueInteragir<TEntiteSortie> where TEntiteSortie : new()
    {
        /// <summary>Méthode en charge de construire l'objet métier à partir des champs donnés en entrée</summary>
        /// <param name="champs">tableau à mapper</param>
        /// <returns>Résultat de la construction. La méthode dans l'interface IFabriqueInteragir s'occupera de savoir si elle ajoute ou non cet élément au listeSortie</returns>
        protected abstract BusinessResult<TEntiteSortie> Construire(string[] champs);

        private int _positionCourante { get; set; }
        private string[] _champs { get; set; }

        protected string ObtenirValeur(int index)
        {
            string valeur = null;
            // Returns null instead of throwing when index is past the end; a negative index still
            // throws.
            if (_champs.Length > index)
            {
                valeur = _champs[index];
            }
            return valeur;
        }

        /// <summary>
        /// Null or empty text gives a result with no value and no error.
        /// </summary>
        protected BusinessResult<T?> ObtenirValeur<T>(int index) where T : struct, IConvertible
        {
            return Convertir<T>(ObtenirValeur(index));
        }

        /// <summary>
        /// Reads the next field in sequence; the position is reset to 0 for each row by
        /// Construire(champs, listeSortie).
        /// </summary>
        protected string ObtenirValeurSuivante()
        {
            string valeur = ObtenirValeur(_positionCourante);
            _positionCourante++;
            return valeur;
        }

        protected BusinessResult<T?> ObtenirValeurSuivante<T>() where T : struct, IConvertible
        {
            return Convertir<T>(ObtenirValeurSuivante());
        }

        private static BusinessResult<T?> Convertir<T>(string valeur) where T : struct, IConvertible
        {
            BusinessResult<T?> br = new BusinessResult<T?>();
            if (!string.IsNullOrEmpty(valeur))
            {
                // bool gets a fallback converter; any other T uses the standard conversion, and a
                // failure becomes a business error.
                if (typeof(T) == typeof(bool))
                {
                    try
                    {
                        // il arrive certain cas ou le booleen est calculé a partir d'un entier 0 pour false et !=0 ou 1 pour true
                        br.Value = (T)Convert.ChangeType(valeur, typeof(T), CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        // Reached only when the invariant conversion fails, for example on text
                        // other than "True" or "False".
                        try
                        {
                            // conversion avec notre convertisseur permettant a priori de gérer plus de cas de merde, est très gourmand
                            // en temps : 12436 tics / milli seconde , alors que la reconnaissance native va prendre 4600 ticks === 2.7
                            // fois moins de tempsn , on essaye donc d'abord avec la reconnaissance basique, avec l'orthographe du dev
                            // puis on passe à la méthode suivante
                            br.Value = (T)(object)BooleanHelper.Convert(valeur);
                        }
                        catch (FormatException e)
                        {
                            // Only a FormatException becomes a business error; any other exception
                            // from BooleanHelper propagates.
                            br.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                                        "Common.CommonErrors.ErreurConversion",
                                        valeur, typeof(T), e.Message);
                        }
                    }
                }
                else
                {
                    try
                    {
                        br.Value = (T)Convert.ChangeType(valeur, typeof(T), CultureInfo.CurrentCulture);
                    }
                    catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
                    {
                        br.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                                    "Common.CommonErrors.ErreurConversion",
                                    valeur, typeof(T), e.Message);
                    }
                }
            }
            return br;
        }

        // Utilisation interne.
        //Internal donc pas dans l'interface
        internal BusinessResult<TEntiteSortie> Construire(string[] champs, IEnumerable<TEntiteSortie> listeSortie)
        {
            BusinessResult<TEntiteSortie> br = new BusinessResult<TEntiteSortie>();
            // Per-row state is reset before Construire so sequential reads start at field 0; this
            // makes one instance unfit for concurrent use.
            _positionCourante = 0;
            _champs = champs;

            // Résultat temporaire de la construction  = son BR + le TEntite
            BusinessResult<TEntiteSortie> brConstruireTemporaire = Construire(champs);
            // A l'instant t, état actuel du BR global de la méthode
            br.Merge(brConstruireTemporaire);
            // Interagir runs only for a successful construction with a non-null value.
            if (brConstruireTemporaire.IsSuccess && brConstruireTemporaire.Value != null)
            {
                br.Merge(Interagir(brConstruireTemporaire.Value, listeSortie));
                if (br.IsSuccess)
                {
                    // The entity is returned only if Interagir also succeeded; otherwise only the
                    // violations come back.
                    br.Value = brConstruireTemporaire.Value;
                }
            }
            //Sinon retour le businessResult juste de la construction
            return br;
        }

        /// <summary>
        /// Default accepts every entity; override it to reject, for example, duplicates already in
        /// listeEntiteSortie.
        /// </summary>
        public virtual BusinessResult Interagir(TEntiteSortie entiteSortie, IEnumerable<TEntiteSortie> listeEntiteSortie)
        {
            return new BusinessResult();
        }
    }
}
