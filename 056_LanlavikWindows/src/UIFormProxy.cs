using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Controls;
using Lanlavik.Windows.Host;

namespace Lanlavik.Windows
{
	/// <summary>
	///    Proxy vers un formulaire désigné par le nom de son assembly et de son type.
	///    <para>Le formulaire est créé à la première demande, puis conservé tant qu'il n'est pas fermé,
	///    de sorte que les appels successifs (<see cref="Show()" />, <see cref="InvokeFunction" />...)
	///    s'adressent à la même instance.</para>
	/// </summary>
	public class UIFormProxy
	{
		private readonly string _assemblyName;

		private readonly string _typeName;

		private Type _formType;

		private UserControl _form;

		/// <summary>
		///    Initialise un proxy pour le formulaire <paramref name="typeName" /> de l'assembly
		///    <paramref name="assemblyName" />.
		/// </summary>
		/// <param name="assemblyName">Nom de l'assembly qui contenait le formulaire.</param>
		/// <param name="typeName">Nom complet du type du formulaire.</param>
		public UIFormProxy(string assemblyName, string typeName)
		{
			if (string.IsNullOrEmpty(typeName))
			{
				throw new ArgumentNullException("typeName");
			}

			_assemblyName = assemblyName;
			_typeName = typeName;
		}

		/// <summary>
		///    Nom de l'assembly du formulaire.
		/// </summary>
		public string AssemblyName
		{
			get { return _assemblyName; }
		}

		/// <summary>
		///    Nom complet du type du formulaire.
		/// </summary>
		public string TypeName
		{
			get { return _typeName; }
		}

		/// <summary>
		///    Indique si une instance du formulaire est ouverte (créée et non fermée).
		/// </summary>
		public bool HasInstance()
		{
			return _form != null;
		}

		/// <summary>
		///    Retourne l'instance ouverte du formulaire, ou <see langword="null" /> si aucune ne l'est.
		/// </summary>
		public UserControl GetInstance()
		{
			return _form;
		}

		/// <summary>
		///    Affiche le formulaire de manière non modale.
		/// </summary>
		public void Show()
		{
			InvokeFunction("Show");
		}

		/// <summary>
		///    Affiche le formulaire de manière non modale avec un paramètre d'initialisation.
		/// </summary>
		/// <param name="param">Paramètre d'initialisation.</param>
		public void Show(object param)
		{
			InvokeFunction("Show", new object[] { param });
		}

		/// <summary>
		///    Affiche le formulaire de manière modale.
		/// </summary>
		public DialogResult ShowDialog()
		{
			return ShowDialog(new object[0]);
		}

		/// <summary>
		///    Affiche le formulaire de manière modale avec un paramètre d'initialisation.
		/// </summary>
		/// <param name="param">Paramètre d'initialisation.</param>
		public DialogResult ShowDialog(object param)
		{
			return ShowDialog(new object[] { param });
		}

		/// <summary>
		///    Affiche le formulaire de manière modale avec les boutons spécifiés.
		/// </summary>
		/// <param name="buttons">Boutons de la fenêtre de dialogue.</param>
		public DialogResult ShowDialog(DialogHostButton buttons)
		{
			return ShowDialog(new object[] { buttons });
		}

		/// <summary>
		///    Affiche le formulaire de manière modale avec un paramètre d'initialisation et les boutons spécifiés.
		/// </summary>
		/// <param name="param">Paramètre d'initialisation.</param>
		/// <param name="buttons">Boutons de la fenêtre de dialogue.</param>
		public DialogResult ShowDialog(object param, DialogHostButton buttons)
		{
			return ShowDialog(new object[] { param, buttons });
		}

		/// <summary>
		///    Affiche le formulaire de manière modale avec un paramètre d'initialisation, en autorisant ou non
		///    la validation forcée du formulaire actif.
		/// </summary>
		/// <param name="canForceValidationActiveForm">Indique si la validation du formulaire actif peut être forcée.</param>
		/// <param name="param">Paramètre d'initialisation.</param>
		public DialogResult ShowDialog(bool canForceValidationActiveForm, object param)
		{
			return ShowDialog(new object[] { canForceValidationActiveForm, param });
		}

		private DialogResult ShowDialog(object[] args)
		{
			UserControl form = GetForm();
			try
			{
				return (DialogResult)InvokeFunction("ShowDialog", args);
			}
			finally
			{
				// Une fenêtre modale est fermée au retour : l'instance suivante sera neuve.
				ReleaseForm(form);
			}
		}

		/// <summary>
		///    Appelle la méthode publique <paramref name="functionName" /> du formulaire avec les arguments
		///    spécifiés et retourne son résultat. Les paramètres <c>out</c> et <c>ref</c> sont recopiés dans
		///    <paramref name="args" />.
		/// </summary>
		/// <param name="functionName">Nom de la méthode du formulaire.</param>
		/// <param name="args">Arguments, dans l'ordre de la méthode.</param>
		/// <returns>La valeur retournée par la méthode, ou <see langword="null" /> pour une méthode void.</returns>
		public object InvokeFunction(string functionName, params object[] args)
		{
			if (args == null)
			{
				args = new object[] { null };
			}

			MethodInfo method = FindMethod(FormType, functionName, args);
			// Un point d'entrée statique crée lui-même son formulaire.
			UserControl form = method.IsStatic ? null : GetForm();
			try
			{
				return method.Invoke(form, args);
			}
			catch (TargetInvocationException ex)
			{
				if (ex.InnerException != null)
				{
					ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
				}

				throw;
			}
		}

		/// <summary>
		///    Type du formulaire, résolu une fois.
		/// </summary>
		protected Type FormType
		{
			get
			{
				if (_formType == null)
				{
					_formType = ResolveType();
				}

				return _formType;
			}
		}

		/// <summary>
		///    Retourne l'instance ouverte du formulaire, ou en crée une.
		/// </summary>
		protected UserControl GetForm()
		{
			if (_form == null)
			{
				UserControl form = Activator.CreateInstance(FormType) as UserControl;
				if (form == null)
				{
					throw new InvalidOperationException(string.Format("Le type '{0}' n'est pas un formulaire.", _typeName));
				}

				EventInfo closed = form.GetType().GetEvent("Closed");
				if (closed != null && closed.EventHandlerType == typeof(EventHandler))
				{
					closed.AddEventHandler(form, new EventHandler(Form_Closed));
				}

				_form = form;
			}

			return _form;
		}

		private void Form_Closed(object sender, EventArgs e)
		{
			ReleaseForm(sender as UserControl);
		}

		private void ReleaseForm(UserControl form)
		{
			if (form != null && ReferenceEquals(form, _form))
			{
				EventInfo closed = form.GetType().GetEvent("Closed");
				if (closed != null && closed.EventHandlerType == typeof(EventHandler))
				{
					closed.RemoveEventHandler(form, new EventHandler(Form_Closed));
				}

				_form = null;
			}
		}

		/// <summary>
		///    Les formulaires sont compilés dans la même assembly que le proxy ; l'assembly nommée
		///    n'est chargée que si le type n'y est pas.
		/// </summary>
		private Type ResolveType()
		{
			Type type = typeof(UIFormProxy).Assembly.GetType(_typeName, false);
			if (type == null && !string.IsNullOrEmpty(_assemblyName))
			{
				try
				{
					type = Assembly.Load(_assemblyName).GetType(_typeName, false);
				}
				catch (System.IO.IOException)
				{
					type = null;
				}
			}

			if (type == null)
			{
				throw new TypeLoadException(string.Format("Le formulaire '{0}' de l'assembly '{1}' est introuvable.", _typeName, _assemblyName));
			}

			return type;
		}

		/// <summary>
		///    Parmi les méthodes publiques de ce nom et de ce nombre de paramètres qui acceptent les arguments,
		///    retient celle dont les types de paramètres sont les plus proches des types des arguments.
		/// </summary>
		private static MethodInfo FindMethod(Type formType, string functionName, object[] args)
		{
			MethodInfo best = null;
			int bestScore = -1;
			foreach (MethodInfo candidate in formType.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public))
			{
				if (candidate.Name != functionName || candidate.IsGenericMethodDefinition)
				{
					continue;
				}

				ParameterInfo[] parameters = candidate.GetParameters();
				if (parameters.Length != args.Length)
				{
					continue;
				}

				int score = 0;
				for (int i = 0; i < parameters.Length && score >= 0; i++)
				{
					int argScore = Score(parameters[i].ParameterType, args[i]);
					score = argScore < 0 ? -1 : score + argScore;
				}

				if (score > bestScore)
				{
					best = candidate;
					bestScore = score;
				}
			}

			if (best == null)
			{
				throw new MissingMethodException(formType.FullName, functionName);
			}

			return best;
		}

		/// <summary>
		///    -1 : l'argument ne convient pas ; 1 : paramètre object ou argument null ; 2 : type compatible ; 3 : même type.
		/// </summary>
		private static int Score(Type parameterType, object arg)
		{
			if (parameterType.IsByRef)
			{
				parameterType = parameterType.GetElementType();
			}

			if (arg == null)
			{
				return !parameterType.IsValueType || Nullable.GetUnderlyingType(parameterType) != null ? 1 : -1;
			}

			Type argType = arg.GetType();
			if (parameterType == argType || Nullable.GetUnderlyingType(parameterType) == argType)
			{
				return 3;
			}

			if (!parameterType.IsInstanceOfType(arg))
			{
				return -1;
			}

			return parameterType == typeof(object) ? 1 : 2;
		}
	}
}
