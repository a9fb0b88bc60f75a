using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Windows;
using System.Windows.Input;

namespace Lanlavik.Windows.Input
{
	/// <summary>
	/// Gestionnaire du comportement standard de l'élément <see cref="CommandManager.CanExecuteEvent"/>.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static class RoutedCommandCanExecuteManager
	{
		/// <summary>
		/// Evénement déclenché pour l'initialisation de la visualisation du type (par défaut à <see cref="Window"/>) couvert par le gestionnaire.
		/// </summary>
		/// <remarks>Il peut être géré par un routage d'événement interceptable qui s'exécute avant l'exécution du comportement par défaut au sein de l'application.</remarks>
		public static EventHandler InitializeVisualType;

		/// <summary>
		/// Set by any registration so enabling inhibition does not add the default Window handler
		/// on top of a custom one.
		/// </summary>
		private static bool _atLeastOneRegisterTypeExists;

		/// <summary>
		/// Initialisation du comportement par défaut, visualisation du type <see cref="Window"/>.
		/// </summary>
		public static void InitializeVisualTypeDefault()
		{
			RegisterRootElementType(typeof(Window));
		}

		/// <summary>
		/// Enregistrement d'un nouveau type pour l'interception des évènements <see cref="CommandManager.CanExecuteEvent"/>.
		/// </summary>
		/// <param name="type">Type de contrôle visualisé (vérification que le type soit dérivé de la classe <see cref="DependencyObject"/>.</param>
		public static void RegisterRootElementType(Type type)
		{
			_atLeastOneRegisterTypeExists = true;
			// The handler is registered with handledEventsToo set to true, so it runs even for
			// events already handled; class handlers cannot be removed.
			EventManager.RegisterClassHandler(type, CommandManager.PreviewCanExecuteEvent, new CanExecuteRoutedEventHandler(OnPreviewCanExecuteThunk), true);
		}

		internal static bool _isInRequerySuggested;

		/// <summary>
		/// Evénement optionnel déclenché lorsque l'état du contrôle est 'inhibé' 
		/// lors d'une collecte globale de l'état des listeners (traitement de <see href="./RoutedCommand.xaml.cs.html#CommandManager_RequerySuggested">CommandManager_RequerySuggested</see>). 
		/// </summary>
		/// <remarks>Appelé depuis la méthode <see href="./RoutedCommandCanExecuteManager.xaml.cs.html#OnPreviewCanExecuteThunk">OnPreviewCanExecuteThunk</see> 
		/// s'il est initialisé, ou depuis la méthode <see cref="CanExecuteRoutedInRequerySuggestedDefault"/> dans le cas contraire.</remarks>
		public static EventHandler<CanExecuteRoutedEventArgs> CanExecuteRoutedInRequerySuggested;

		private static void OnPreviewCanExecuteThunk(object sender, CanExecuteRoutedEventArgs e)
		{
			// Commands are affected only while inhibition is on and during a RequerySuggested
			// pass, so direct CanExecute queries keep their normal behaviour.
			if (IsInhibited)
			{
				if (_isInRequerySuggested)
				{
					if (CanExecuteRoutedInRequerySuggested != null) 
						CanExecuteRoutedInRequerySuggested(null, e);
					else
						CanExecuteRoutedInRequerySuggestedDefault(e);
				}
			}
		}

		/// <summary>
		/// Implémente le comportement par défaut de la propriété <see cref="CanExecuteRoutedEventArgs.CanExecute"/> au niveau du 
		/// gestionnaire. L'initialisation du comportement par défaut se fait par l'appel de la méthode 
		/// <see href="./RoutedCommandCanExecuteManager.xaml.cs.html#IsInhibited">IsInhibited</see>.Set(true). 
		/// </summary>
		/// <remarks>Appelé depuis la méthode <see href="./RoutedCommandCanExecuteManager.xaml.cs.html#OnPreviewCanExecuteThunk">OnPreviewCanExecuteThunk</see> 
		/// uniquement dans le cas où l'évènement <see href="./RoutedCommandCanExecuteManager.xaml.cs.html#CanExecuteRoutedInRequerySuggested">CanExecuteRoutedInRequerySuggested</see> 
		/// n'est pas géré.</remarks>
		/// <param name="e">Argument de l'événement.</param>
		public static void CanExecuteRoutedInRequerySuggestedDefault(CanExecuteRoutedEventArgs e)
		{
			if (e != null)
			{
				// Marking the event handled stops the normal CanExecute routing, so every command
				// reports enabled during the pass.
				e.CanExecute = true;
				e.Handled = true;
			}
		}

		private static bool _isInhibited;

		/// <summary>
		/// Indique ou définit l'inhibition du gestionnaire.
		/// </summary>
		public static bool IsInhibited 
		{ 
			get 
			{ 
				// Any pending ForceRoutedCommandStandardCanExecute call overrides inhibition.
				return _isInhibited && !IsRoutedCommandStandardCanExecuteForced;
			} 
			set 
			{
				// Turning inhibition off only clears the flag; the substituted listener list stays
				// in place.
				if (value != _isInhibited)
				{
					if (value)
					{
                    if (!_atLeastOneRegisterTypeExists)
						{
							// Aucun type de contrôle à intercepter initialisé par RegisterRootElementType
							// alors on fait la registration par défaut sur la fenêtre
							if (InitializeVisualType != null)
								InitializeVisualType(null, EventArgs.Empty);
							else
								InitializeVisualTypeDefault();
						}

						// Reflection reaches the RequerySuggested weak event manager's listener
						// list for the static source; it depends on WPF internal member names.
						Type t = typeof(CommandManager).GetNestedType("RequerySuggestedEventManager",BindingFlags.NonPublic);
						PropertyInfo managerTablePI	= typeof(WeakEventManager)					.GetProperty("Table",				BindingFlags.Instance|BindingFlags.NonPublic);
						PropertyInfo currentManagerPI =  t.								GetProperty("CurrentManager",		BindingFlags.Static	|BindingFlags.NonPublic);
						object currentManagerValue						= currentManagerPI.		GetValue(null, null);
						object managerTableValue						= managerTablePI.		GetValue(currentManagerValue);					// Retourne un Hashtable
						PropertyInfo managerTableItem					= managerTableValue.	GetType().GetProperty	("Item", BindingFlags.Instance|BindingFlags.NonPublic, null, typeof (object), new[]{typeof(WeakEventManager),typeof(object)}, null);		// HashTable[WeakEventManager][StaticSource]
						FieldInfo weakEventManagerStaticSource			= typeof(WeakEventManager)					.GetField("StaticSource",			BindingFlags.NonPublic|BindingFlags.Static);
						object weakEventManagerStaticSourceValue			= weakEventManagerStaticSource.			GetValue(null);
						object listenerList								= managerTableItem.	GetValue(managerTableValue, new[]{currentManagerValue, weakEventManagerStaticSourceValue});

						// The list exists only once something has subscribed to RequerySuggested,
						// so enabling before that fails.
						if (listenerList==null)
							throw new InvalidOperationException("Branchement trop précoce : listenerList n'est pas encore affecté (null)");

						// The check keeps a second enable from wrapping an already substituted
						// list.
						if (!WeakEventManagerInternal.CheckTypeListenerList(listenerList))
						{
							// substitution de ListenerList original par un objet d'interception
							object listenerListNew = WeakEventManagerInternal.NewListenerList(listenerList);
							managerTableItem.SetValue(managerTableValue, listenerListNew, new[]{currentManagerValue, weakEventManagerStaticSourceValue});
						}
					}

					_isInhibited = value;
				}
			} 
		}

        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "Code à partager.")]
        internal class WeakEventManagerInternal : WeakEventManager
		{
			/// <summary>
			/// Non pris en charge.
			/// </summary>
			/// <param name="source">Source de l'événement.</param>
			protected override void StartListening(object source) { throw new NotSupportedException(); }

			/// <summary>
			/// Non pris en charge.
			/// </summary>
			/// <param name="source">Source de l'événement.</param>
			protected override void StopListening(object source) { throw new NotSupportedException(); }

			internal static bool CheckTypeListenerList(object list)
			{
				return list is ListenerListWithStateOnDeliverEvent;
			}

			internal static object NewListenerList(object decoratedList)
			{
				// The cast fails if WPF stores a list type not derived from ListenerList.
				var returned = new ListenerListWithStateOnDeliverEvent((WeakEventManager.ListenerList)decoratedList);
				return returned;
			}

			[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
			[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "La méthode CopyTo n'est pas public pour les classes dérivées.")]
			protected class ListenerListWithStateOnDeliverEvent : ListenerList
			{
				public ListenerListWithStateOnDeliverEvent(ListenerList originalListenerList)
				{
					// The internal CopyTo is looked up once and reused to copy the original
					// listeners into this list.
					if (_miCopyTo == null)
						_miCopyTo = originalListenerList.GetType().GetMethod("CopyTo", BindingFlags.Instance | BindingFlags.NonPublic);
					_miCopyTo.Invoke(originalListenerList, new object[] { this });
				}

				public override ListenerList Clone()
				{
					// Cloning must keep the subclass, otherwise WPF's copy-on-write would drop the
					// interception.
					ListenerList returned = new ListenerListWithStateOnDeliverEvent(this);
					return returned;
				}

				private static MethodInfo _miCopyTo;

				public override bool DeliverEvent(object sender, EventArgs args, Type managerType)
				{
					// The flag marks delivery of RequerySuggested so OnPreviewCanExecuteThunk
					// knows the query comes from that pass; finally resets it even if a listener
					// throws.
					RoutedCommandCanExecuteManager._isInRequerySuggested = true;
					try
					{
						return base.DeliverEvent(sender, args, managerType);
					}
					finally
					{
						RoutedCommandCanExecuteManager._isInRequerySuggested = false;
					}
				}
			}
		}

		/// <summary>
		/// A counter, so nested force calls must each be balanced by an unforce call.
		/// </summary>
		internal static bool	IsRoutedCommandStandardCanExecuteForced { get { return _forceRoutedCommandStandardCanExecute>0; } }
		private static int		_forceRoutedCommandStandardCanExecute;

		internal static void	ForceRoutedCommandStandardCanExecute()
		{
			++_forceRoutedCommandStandardCanExecute;
		}

		internal static void	UnForceRoutedCommandStandardCanExecute()
		{
			--_forceRoutedCommandStandardCanExecute;
		}
	}
}
