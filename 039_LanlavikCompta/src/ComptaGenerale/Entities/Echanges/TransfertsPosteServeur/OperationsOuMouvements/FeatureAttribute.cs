using System;

namespace Lanlavik.Compta.ComptaGenerale.Entities.Echanges.TransfertsPosteServeur.OperationsOuMouvements
{
    /// <summary>
    /// Nomme la fonctionnalité (opération ou mouvement du transfert poste/serveur) que réalise une méthode.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class FeatureAttribute : Attribute
    {
        /// <summary>
        /// Fonctionnalité de version 0.
        /// </summary>
        /// <param name="nom">Nom de la fonctionnalité.</param>
        public FeatureAttribute(string nom)
            : this(nom, 0)
        {
        }

        /// <summary>
        /// Fonctionnalité d'une version donnée.
        /// </summary>
        /// <param name="nom">Nom de la fonctionnalité.</param>
        /// <param name="version">Version de la fonctionnalité.</param>
        public FeatureAttribute(string nom, int version)
        {
            Nom = nom;
            Version = version;
        }

        /// <summary>
        /// Nom de la fonctionnalité.
        /// </summary>
        public string Nom { get; private set; }

        /// <summary>
        /// Version de la fonctionnalité.
        /// </summary>
        public int Version { get; private set; }
    }
}
