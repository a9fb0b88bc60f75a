using System;
using System.Reflection;
using System.Linq;
using Lanlavik.Windows;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.Common.Contextes
{
    /// <summary>
    /// Contexte information de base comportant juste un parametre.
    /// </summary>
    /// <typeparam name="TParametre">Type de parametre</typeparam>
    public class ContexteInformationBase<TParametre> where TParametre : class
    {
        /// <summary>
        /// Le parametre de contexte
        /// </summary>
        public TParametre Parametre { get; set; }

        /// <summary>
        /// Constructeur avec le parametre source
        /// </summary>
        /// <param name="parametre">parametre</param>
        public ContexteInformationBase(TParametre parametre)
        {
            Parametre = parametre;
        }
    }

    /// <summary>
    /// Contexte form de base, permet de geré la partie chargement/initialisation du contexte du form.
    /// </summary>
    /// <remarks>
    /// Le type du contexte doit être conforme au type paramètre du service IContexteBaseService:IServiceBase
    /// </remarks>
    public class ContexteFormBase : UIForm
    {
        /// <summary>
        /// Retourne un tableau des Types liés à un objet donnée.
        /// </summary>
        /// <param name="typeObjet">Type d'un objet</param>
        /// <param name="typeInterface">Type d'interface pour le filtrage</param>
        /// <returns>tableau de Type</returns>
        private static Type[] ObtenirListeTypesInterface(Type typeObjet, Type typeInterface)
        {
            TypeFilter filtre = new TypeFilter(FiltreInterface);

            // Matches interfaces by short name only, so an open generic such as
            // IContexteInitialiseur<> matches every closed form whatever its namespace.
            Type[] typesInterface = typeObjet.FindInterfaces(filtre, typeInterface.Name);

            if (typesInterface.Length != 0)
            {
                return typesInterface;
            }
            return null;
        }

        /// <summary>
        /// Filtre pour la recherche de type interface
        /// </summary>
        private static Boolean FiltreInterface(Type typeObj, Object critereObj)
        {
            if (typeObj.Name.Equals(critereObj.ToString(), StringComparison.Ordinal))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Il se peut que un module implemente plusieurs interfaces IContexteInitialiseur
        /// Vérification la coherence entre le module et le type du parametre
        /// retourne vrai si la coherence est trouvé parmi la liste des contextes du module
        /// </summary>
        private static bool VerifierCoherenceTypes(Type typeModule, Type  typeContexte)
        {
            Type[] listInterface = ObtenirListeTypesInterface(typeModule, typeof(IContexteInitialiseur<>));
            if (listInterface != null && listInterface.Length != 0)
            {
                // vérification la coherence entre le module et le type du parametre
                foreach (Type typeInterface in listInterface)
                {
                    Type[] listeTypesGeneriques = typeInterface.GetGenericArguments();
                    for (int i = 0; i < listeTypesGeneriques.Length; i++)
                    {
                        // A parameter type is accepted if it equals a generic argument or derives
                        // from it.
                        if (listeTypesGeneriques[i].FullName.Equals(typeContexte.FullName, StringComparison.Ordinal) ||
                            typeContexte.IsSubclassOf(listeTypesGeneriques[i]))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }


        /// <summary>
        /// Constructeur interne pour regrouper les fonctionnalitées partagées
        /// </summary>
        private void ConstructeurInterne()
        {
            // charge et initialise le contexte après la préparation du Parametre
            PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(ContexteFormBase_PrepareParamChanged);
        }

        /// <summary>
        /// Constructeur par defaut
        /// </summary>
        public ContexteFormBase()
        {
            ConstructeurInterne();
        }

        /// <summary>
        /// Methode associé à l'event PrepareParamChanged pour recuperer le contexte par le module.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ParamChangeEventArgs</param>
        private void ContexteFormBase_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            if (InternalModule != null)
            {
                Type typeModule = InternalModule.GetType();
                Type[] listInterface = ObtenirListeTypesInterface(typeModule, typeof(IContexteInitialiseur<>));
                // il y a une interface IContexteInitialiseur
                if (listInterface != null && listInterface.Length != 0)
                {
                    // vérification la coherence entre le module et le type du parametre
                    if (e.Param == null || VerifierCoherenceTypes(typeModule, e.Param.GetType()))
                    {
                        // execution de la methode à executer avant l'initialisation du contexte
                        ExecuterAvantInitContexte(e.Param);

                        // appel InitialiserContexte avec le type parametré.
                        MethodInfo methode = null;
                        // With a parameter, the InitialiserContexte overload is chosen by the
                        // parameter's exact runtime type; with none, the first method of that name
                        // is used and First throws if the module has none.
                        if (e.Param != null)
                        {
                            methode = typeModule.GetMethod(
                                    "InitialiserContexte",
                                    new Type[] { e.Param.GetType() }
                                );
                        }
                        else
                        {
                            methode = typeModule.GetMethods()
                                .First(mthd => mthd.Name.Equals("InitialiserContexte", StringComparison.Ordinal));
                        }
                        // When no overload fits the exact type the call is skipped, but the
                        // after-init hook still runs.
                        if (methode != null)
                        {
                            methode.Invoke(InternalModule, new object[] { e.Param });
                        }

                        ExecuterApresInitContexte(e.Param);
                    }

                }
            }
        }

        /// <summary>
        /// Methode à executer avant l'initialisation du contexte
        /// </summary>
        /// <param name="param">parametre du form</param>
        protected virtual void ExecuterAvantInitContexte(Object param)
        {
        }

        /// <summary>
        /// Methode à executer après l'initialisation du contexte
        /// </summary>
        /// <param name="param">parametre du form</param>
        protected virtual void ExecuterApresInitContexte(Object param)
        {
        }
    }
}
