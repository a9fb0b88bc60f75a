using System;
using System.IO;
using System.Reflection;
using Lanlavik.ComponentModel.Internal;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Description d'un objet dont le type est désigné par son nom et celui de son assemblage,
    /// chargés à la première création.
    /// </summary>
    /// <typeparam name="TObject">Type (ou contrat) de l'objet décrit.</typeparam>
    public class ReflectionTypeDescription<TObject> : ObjectDescriptionBase<TObject>
        where TObject : class
    {
        private readonly string _assemblyName;
        private readonly string _typeName;

        /// <param name="scope">Portée de l'objet.</param>
        /// <param name="assemblyName">Assemblage (nom ou fichier relatif au répertoire de l'application).</param>
        /// <param name="typeName">Nom complet du type à créer.</param>
        public ReflectionTypeDescription(ObjectScope scope, string assemblyName, string typeName)
            : base(scope)
        {
            if (String.IsNullOrEmpty(assemblyName)) throw new ArgumentNullException("assemblyName");
            if (String.IsNullOrEmpty(typeName)) throw new ArgumentNullException("typeName");

            _assemblyName = assemblyName;
            _typeName = typeName;
        }

        public override string Name
        {
            get { return _typeName; }
        }

        protected override TObject CreateInstance()
        {
            Type type = LoadAssembly().GetType(_typeName, true);
            TObject instance = Activator.CreateInstance(type) as TObject;
            if (instance == null)
            {
                throw new InvalidCastException(String.Format("{0} n'est pas un {1}.", _typeName, typeof(TObject).FullName));
            }
            return instance;
        }

        private Assembly LoadAssembly()
        {
            string path = Path.IsPathRooted(_assemblyName)
                ? _assemblyName
                : Path.Combine(IO.PathUtils.GetCurrentAssemblyPath(), _assemblyName);
            if (File.Exists(path))
            {
                return Assembly.LoadFrom(path);
            }
            return Assembly.Load(_assemblyName.EndsWith(".dll", StringComparison.OrdinalIgnoreCase)
                ? Path.GetFileNameWithoutExtension(_assemblyName)
                : _assemblyName);
        }
    }
}
