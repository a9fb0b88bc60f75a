using System;
using System.Collections.Generic;

namespace Lanlavik.Rights
{
    /// <summary>
    /// base d'une classe permettant de gérer des <see cref="Function"/>
    /// </summary>
    public class FunctionManagerBase
    {
        #region Variables privées
        
        internal Dictionary<Function, List<WeakReference>> _componentsFunction;

        internal Dictionary<string, List<WeakReference>> _componentsWithoutFunction;

        private readonly Function _unReferencedFunction = new Function
        {
            Id = "UnReferencedFunction",
            RightType = RightType.None
        };

        #endregion

        #region Constructeurs

        internal FunctionManagerBase()
        {
            _componentsFunction = new Dictionary<Function, List<WeakReference>>();
            
            InitFunctions();
            _componentsWithoutFunction = new Dictionary<string, List<WeakReference>>();
        }

        #endregion

        /// <summary>
        /// Méthode permettant récupérer un <see cref="Function"/> à partir de son id.
        /// </summary>
        /// <param name="id">id de la fonction a récupérer.</param>
        /// <returns>Retourne la fonction associée à l'id contenu dans la collection.</returns>
        public Function GetFunction(string id)
        {
            return internalGetFunction(id);
        }

        /// <summary>
        /// Méthode permettant récupérer un <see cref="Function"/> à partir de son id.
        /// </summary>
        /// <param name="id">id de la fonction a récupérer.</param>
        /// <returns>Retourne la fonction associée à l'id contenu dans la collection.</returns>
        private Function internalGetFunction(string id)
        {
            if (String.IsNullOrEmpty(id)) return null;
            foreach (var function in _componentsFunction.Keys)
            {
                if (function.Id.Equals(id)) return function;
            }
            return id.Equals(_unReferencedFunction.Id) ? _unReferencedFunction : internalGetFunction(_unReferencedFunction.Id); 
        }
        
        /// <summary>
        /// Méthode permettant d'ajouter un <see cref="Function"/> à la collection des fonctions si elle n'y est pas déjà.
        /// </summary>
        /// <param name="function">fonction a ajouter.</param>
        public void AddFunction(Function function)
        {
            if (!_componentsFunction.ContainsKey(function))
            {
                _componentsFunction.Add(function, new List<WeakReference>());
            }
        }

        /// <summary>
        /// Méthode permettant de retirer un <see cref="Function"/> de la collection des fonctions .
        /// </summary>
        /// <param name="function">fonction a retirer.</param>
        /// <returns>TRUE si la fonction a été retirée, sinon FALSE.</returns>
        public bool RemoveFunction(Function function)
        {
            return _componentsFunction.Remove(function);
        }

        private void InitFunctions()
        {
            AddFunction(_unReferencedFunction);
        }

        /// <summary>
        /// Méthode permettant de savoir si la collection des functions contient une fonction donnée.
        /// </summary>
        /// <returns>TRUE si la collection contient la fonction</returns>
        public bool ContainFunction(Function function)
        {
            return (!ReferenceEquals(function, _unReferencedFunction) && _componentsFunction.ContainsKey(function));
        }

        /// <summary>
        /// Méthode permettant de savoir si la collection des functions contient une fonction donnée.
        /// </summary>
        /// <param name="idFunction">Fonction à tester.</param>
        /// <returns>TRUE si la collection contient la fonction.</returns>
        public bool ContainFunctionById(string idFunction)
        {
            Function funciton = internalGetFunction(idFunction);
            if (funciton != null && !ReferenceEquals(funciton,_unReferencedFunction)) return true;
            return false;
        }


        /// <summary>
        /// Méthode permettant de réinitialiser les fonctions de la classe <see cref="FunctionManagerBase"/>
        /// </summary>
        public void ResetFunctions()
        {
            _componentsFunction.Clear();
            InitFunctions();
        }
    }
    
}
