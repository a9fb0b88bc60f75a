/*
 * Removes key gestures that WPF registers at class level for a control type by reading private
 * fields of CommandManager, InputBindingCollection and CommandBindingCollection through
 * reflection. InputBindings and CommandBindings fetch CommandManager's static per-type
 * dictionaries once and cache them, so later calls work on the same live objects.
 * InitializeDefaultKeyGesture edits those live lists in place: first the type's class input
 * bindings, then the input gestures of the commands in the type's class command bindings.
 * DefaultKeyGesture walks every type's class input bindings and formats one text line per key
 * gesture.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Input;

namespace Lanlavik.Data
{
    internal static class KeyGestureHelper
    {
        private static HybridDictionary _inputBindings;
        private static HybridDictionary _commandBindings;

        /// <summary>
        /// Generic statement to return value of type HybridDictionary of CommandManager._classInputBindings static field. Permit to protect .Net Framework 4 issue.
        /// </summary>
        internal static HybridDictionary InputBindings
        {
            get
            {
                if (_inputBindings == null)
                {
                    // GetValue(null) reads a static field, and the cached reference is the
                    // framework's own dictionary keyed by control Type, so edits made through it
                    // change the registered class bindings directly.
                    _inputBindings = typeof(CommandManager).GetField("_classInputBindings", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null) as HybridDictionary;
                }
                return _inputBindings;
            }
        }

        /// <summary>
        /// Generic statement to return value of type HybridDictionary of CommandManager._classCommandBindings static field. Permit to protect .Net Framework 4 issue.
        /// </summary>
        internal static HybridDictionary CommandBindings
        {
            get
            {
                if (_commandBindings == null)
                {
                    _commandBindings = typeof(CommandManager).GetField("_classCommandBindings", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null) as HybridDictionary;
                }
                return _commandBindings;
            }
        }

        internal static void InitializeDefaultKeyGesture(System.Type typeControl, params KeyGesture[] keyGestures)
        {
            // The private list behind the type's InputBindingCollection is edited directly,
            // bypassing the collection's public members.
            List<InputBinding> inputBindings = typeof(InputBindingCollection).GetField("_innerBindingList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(InputBindings[typeControl]) as List<InputBinding>;
            List<int> indexesKeyGestureToDelete = new List<int>();
            int nbKeyGesture = keyGestures.Count();
            int indexInputBinding = 0;
            int nbKeyGestureDelete = 0;
            // The scan ends once the number of matches reaches the number of gestures passed, so
            // at most that many bindings are marked; e.g. two gestures mark at most two bindings.
            while (indexInputBinding < inputBindings.Count && nbKeyGestureDelete < nbKeyGesture)
            {
                KeyGesture inputKeyGesture = inputBindings[indexInputBinding].Gesture as KeyGesture;
                if (inputKeyGesture != null)
                {
                    foreach (KeyGesture keyGesture in keyGestures)
                    {
                        // A gesture matches on Key and Modifiers only; DisplayString is not
                        // compared.
                        if (inputKeyGesture.Modifiers == keyGesture.Modifiers && inputKeyGesture.Key == keyGesture.Key)
                        {
                            indexesKeyGestureToDelete.Add(indexInputBinding);
                            nbKeyGestureDelete++;
                            break;
                        }
                    }
                }
                
                indexInputBinding++;
            }

            // Removing from the highest index down keeps the lower indexes valid; e.g. marked
            // indexes 2 and 5 are removed as 5, then 2, whereas removing 2 first would shift the
            // target at 5 to 4.
            indexesKeyGestureToDelete.Sort();
            indexesKeyGestureToDelete.Reverse();
            foreach (int indexKeyGestureToDelete in indexesKeyGestureToDelete)
            {
                inputBindings.RemoveAt(indexKeyGestureToDelete);
            }
            
            
            DictionaryEntry[] elements = new DictionaryEntry[CommandBindings.Count];
            CommandBindings.CopyTo(elements, 0);
            foreach (var element in elements)
            {
                // Only the entry whose key is exactly typeControl is processed, not entries for
                // its base types, and the loop stops after that entry.
                if ((Type)element.Key == typeControl)
                {
                    List<CommandBinding> commandBindings = typeof(CommandBindingCollection).GetField("_innerCBList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(element.Value) as List<CommandBinding>;
                    foreach (var currentCommandBinding in commandBindings)
                    {
                        RoutedCommand command = currentCommandBinding.Command as RoutedCommand;
                        // InputGestures is the command object's own collection, so a removal here
                        // takes the gesture off that command wherever it is bound, not only for
                        // typeControl.
                        InputGestureCollection inputGestureCollection = command.InputGestures;
                        // Walking backwards lets RemoveAt run without skipping the element that
                        // would slide into the removed slot.
                        for (int currentGestureIndex = inputGestureCollection.Count - 1; currentGestureIndex >= 0; currentGestureIndex--)
                        {
                            KeyGesture currentGesture = inputGestureCollection[currentGestureIndex] as KeyGesture;
                            if (currentGesture == null)
                            {
                                continue;
                            }
                            
                            foreach (KeyGesture keyGesture in keyGestures)
                            {
                                if (currentGesture.Modifiers == keyGesture.Modifiers && currentGesture.Key == keyGesture.Key)
                                {
                                    inputGestureCollection.RemoveAt(currentGestureIndex);
                                    break;
                                }
                            }
                        }
                    }
                    break;
                }

            }
        }

        internal static void DefaultKeyGesture()
        {
            DictionaryEntry[] elements = new DictionaryEntry[InputBindings.Count];
            InputBindings.CopyTo(elements, 0);
            StringBuilder st = new StringBuilder();
            foreach (var element in elements)
            {
                List<InputBinding> inputBindings = typeof(InputBindingCollection).GetField("_innerBindingList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(element.Value) as List<InputBinding>;
                foreach (var inputBinding in inputBindings)
                {
                    KeyGesture keyGesture = inputBinding.Gesture as KeyGesture;
                    if (keyGesture != null)
                    {                        
                        // Each line holds the type name, modifiers, key, display string and
                        // command name, separated by tabs.
                        st.AppendLine((element.Key as Type).Name + "\t" + keyGesture.Modifiers.ToString() + "\t" + keyGesture.Key.ToString() + "\t" + keyGesture.DisplayString + "\t" + (inputBinding.Command as RoutedCommand).Name);

                    }
                }
            }
        }
    }
}
