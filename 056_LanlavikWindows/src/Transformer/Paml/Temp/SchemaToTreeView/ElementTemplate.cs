/*
 * Builds a tree of snippet actions from an XSD document. ElementTemplate takes each named,
 * non-abstract element node, works out its parent name (the substitutionGroup, else the name of
 * the nearest enclosing element, else "Sans Parent") and uses SchemaHelper.AddTo to file an action
 * for it under a header action carrying that parent name in the transformer's ActionControl.
 * Running an action inserts a PAML snippet for that element into the focused ExtendedTextBox, at a
 * position worked out from the tags around the caret and indented to match, and then puts the
 * caret inside the snippet.
 */
using System.Xml;

using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using System.Collections;
using Lanlavik.Windows.Controls;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Windows.Transformer.Paml.Temp.SchemaToTreeView
{
    /// <summary>
    /// Extension helpers that place actions into the transformer's result tree.
    /// </summary>
    public static class SchemaHelper
    {
        /// <summary>
        /// Looks for an existing action whose header equals nodeBaseName anywhere in the tree; if
        /// none exists, a new header action is added at the top level. Because element actions use
        /// the element name as header, a later element whose parent is an already listed element is
        /// nested under that element's action.
        /// </summary>
        public static void AddTo(this SchemaToActionTransformer transformer, string nodeBaseName, Action action)
        {
            Action desiredParent = null;
            desiredParent = Find(transformer.Result.Items, nodeBaseName);

            if (desiredParent == null)
            {
                desiredParent = new Action()
                {
                    Header = nodeBaseName,
                };

                transformer.Result.Items.Add(desiredParent);
            }

            desiredParent.Items.Add(action);
        }

        /// <summary>
        /// Depth-first, pre-order search: an action is checked before its children and the first
        /// match found wins, so duplicate headers resolve to the earliest in that order. Every item
        /// in the lists is cast to Action.
        /// </summary>
        public static Action Find(IList rootActions, string nodeBaseName)
        {
            foreach(Action currentAction in  rootActions)
	        {
		        if (currentAction.Header.ToString() == nodeBaseName)
                {
                    return currentAction;
                }

                Action actionFound = Find(currentAction.Items, nodeBaseName);

                if (actionFound != null)
                {
                    return actionFound;
                }
	        }

            return null;
        }
    }
    public class ElementTemplate : ElementTemplateBase<SchemaToActionTransformer>
    {
        public Action GetActionForElement(string name)
        {
            Action action = new Action() { Header = name };

            // The command ignores its parameter and acts only when the focused component is an
            // ExtendedTextBox; otherwise it does nothing.
            action.Command = new DelegateCommand((o) =>
            {
                //gestion toEdit
                var txtBox = (BindingHelper.GetFocusComponent() as ExtendedTextBox);

                if (txtBox != null)
                {
                    int caretIndexOffset = 0;
                    string txtValue = txtBox.Text;
                    int Cindex = txtBox.CaretIndex;

                    int indexConssidered = 0;

                    int index = Cindex;
                    // Scans forward from the caret for the first '<' or '>'. A '>' found first
                    // means the caret sits inside a tag, so insertion goes just after that '>'. A
                    // '<' found first means the caret is between tags, so the code walks back to
                    // the previous '>' and inserts after it, or at 0 when it reaches the start. If
                    // neither character is found, the caret position is used. Example: in
                    // "<a>\n<b/>" with the caret at 3, the scan meets '<' at 4 and walks back to
                    // '>' at 2, giving index 3, right after "<a>".
                    for (int i = Cindex; i < txtValue.Length; i++)
                    {
                        if (txtValue[i] == '<')
                        {
                            for (int i2 = i; i2 >= 0; i2--)
                            {
                                if (i2 == 0)
                                {
                                    index = 0;
                                }
                                else if (txtValue[i2] == '>')
                                {
                                    if (i2 < txtValue.Length)
                                    {
                                        index = i2 + 1;
                                    }
                                    else
                                    {
                                        index = i2;
                                    }

                                    break;
                                }
                            }

                            break;
                        }
                        else if (txtValue[i] == '>')
                        {
                            if (i < txtValue.Length)
                            {
                                index = i + 1;
                            }
                            else
                            {
                                index = i;
                            }
                            break;
                        }
                    }

                    indexConssidered = index;
                    bool indexConssideredChanged = false;
                    // Walks back from the insertion point to the nearest '<' to find the tag the
                    // caret follows. The loop stops before position 0, so a tag that starts the
                    // text is never found and no indentation is applied.
                    for (int i = index; i > 0; i--)
                    {
                        if (txtValue.Length > i && txtValue[i] == '<')
                        {
                            indexConssidered = i;
                            indexConssideredChanged = true;
                            break;
                        }
                    }

                    if (indexConssideredChanged)
                    {
                        //<toto titi="sqsq/>

                        //<toto titi="sqsq> </toto>
                        //on ne decale que si aucune fermeture
                        bool closingTag = false;

                        // closingTag becomes true when that tag is "</…" or when the nearest '>'
                        // before the insertion point is preceded by '/'. In those cases the
                        // snippet becomes a sibling at the same indent; otherwise it is treated as
                        // a child and indented two more spaces.
                        if (indexConssidered + 1 < txtValue.Length)
                        {
                            if (txtValue[indexConssidered + 1] == '/')
                            {
                                closingTag = true;
                            }
                            else
                            {
                                for (int i = index; i > 0; i--)
                                {
                                    if (txtValue.Length > i && txtValue[i] == '>')
                                    {
                                        if (txtValue[i - 1] == '/')
                                        {
                                            closingTag = true;
                                        }
                                        break;
                                    }
                                }
                            }
                        }

                        int indexRetourLigne = 0;
                        // Counts the characters between the tag's '<' and the preceding newline or
                        // '>', which gives the tag's column. Example: in "<a>\n  <b>" with the
                        // caret at the end (9), the tag found is '<' at 6, it is not closed, the
                        // count is 2, and two more are added, so caretIndexOffset is 4.
                        for (int i = indexConssidered - 1; i > 0; i--)
                        {
                            if (txtValue[i] == '\n' || txtValue[i] == '>')
                            {
                                break;
                            }
                            indexRetourLigne++;
                        }

                        if (!closingTag)
                        {
                            indexRetourLigne = indexRetourLigne + 2;
                        }

                        caretIndexOffset = indexRetourLigne;

                    }

                    // Cindex is reused as the out value: the length of the snippet's opening part,
                    // which is where the caret should land inside the snippet.
                    string paml = GetPamlString(name, caretIndexOffset, out Cindex);

                    // When the snippet is not inserted at the very start, it is put on a new line,
                    // and the caret target moves by that one character.
                    if (index != 0)
                    {
                        paml = "\n" + paml;
                        Cindex++;
                    }

                    txtBox.Text = txtBox.Text.Insert(index, paml);

                    // Places the caret after the opening part, for example between "<Input " and
                    // "/>", ready for attributes or content.
                    txtBox.CaretIndex = index + Cindex;
                }

            });

            return action;
        }
        
        /// <summary>
        /// Gets the paml string.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="caretIndexOffset">The caret index offset.</param>
        /// <returns></returns>
        public string GetPamlString(string name, int offset, out int caretIndexOffset)
        {
            string stringToInsert = "";
            string stringBeginning = "";
            string stringEnd = "";
            // Each case splits its snippet around the caret. The opening part is indented at its
            // start and after every newline; the closing part continues the same line, so it is
            // indented only after its own newlines. Example: "Input" with offset 2 gives "  <Input
            // " (9 characters) plus "/>", and the caret offset is 9.
            switch (name)
            {
                #region paml
                case "Input":
                    stringBeginning = AlterWithOffset("<Input ", offset, true);
                    stringEnd = AlterWithOffset("/>", offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                case "Button":
                    stringBeginning = AlterWithOffset("<Button ", offset, true);
                    stringEnd = AlterWithOffset("/>", offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                case "Navigator":
                    stringBeginning = AlterWithOffset("<Navigator ", offset, true);
                    stringEnd = AlterWithOffset("/>", offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                case "DataGrid":
                    stringBeginning = AlterWithOffset("<DataGrid>\n"
                    + "  <DataGrid.Columns>\n"
                    + "    <InputColumn " , offset, true);
                    stringEnd = AlterWithOffset ("/>\n"
                    +"  </DataGrid.Columns>\n"
                    +"</DataGrid>" , offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                case "TablePanel":
                    stringBeginning = AlterWithOffset("<TablePanel>\n"
                    +"  <TablePanel.TableColumnDefinitions>\n"
                    +"    <TableColumnDefinition Width=\"" , offset, true);
                    stringEnd = AlterWithOffset("\"/>\n"
                    +"  </TablePanel.TableColumnDefinitions>\n"
                    +"  <TablePanel.TableRows>\n"
                    +"    <TableRow>\n"
                    +"    </TableRow>\n"
                    +"  </TablePanel.TableRows>\n"
                    +"</TablePanel>", offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                case "TabControl":
                    stringBeginning = AlterWithOffset("<TabControl>\n"
                    +"  <TabControl.Items>\n"
                    +"    <TabItem>", offset, true);
                    stringEnd = AlterWithOffset("\n"
                    +"    </TabItem>\n"
                    +"  </TabControl.Items>\n"
                    +"</TabControl>", offset, false);
                    
                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                //schema
                case "Paml":
                    stringBeginning = AlterWithOffset("<Paml>\n"
                    +"  <Values>\n"
                    +"  </Values>\n"
                    +"  <InputSettings>\n"
                    +"  </InputSettings>\n"
                    +"  <Form>", offset, true);
                    stringEnd = AlterWithOffset("\n"
                    +"  </Form>\n"
                    +"</Paml>" , offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                //inputSettings
                case "TextInputSetting":
                    stringBeginning = AlterWithOffset("<TextInputSetting ", offset, true);
                    stringEnd = AlterWithOffset("/>", offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                case "RichTextInputSetting":
                    stringBeginning = AlterWithOffset("<RichTextInputSetting ", offset, true);
                    stringEnd = AlterWithOffset("/>", offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                case "DecimalInputSetting":
                    stringBeginning = AlterWithOffset("<DecimalInputSetting ", offset, true);
                    stringEnd = AlterWithOffset("/>", offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                case "DoubleInputSetting":
                    stringBeginning = AlterWithOffset("<DoubleInputSetting ", offset, true);
                    stringEnd = AlterWithOffset("/>", offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                case "IntInputSetting":
                    stringBeginning = AlterWithOffset("<IntInputSetting ", offset, true);
                    stringEnd = AlterWithOffset("/>", offset, false );

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                case "CurrencyInputSetting":
                    stringBeginning = AlterWithOffset("<CurrencyInputSetting ", offset, true);
                    stringEnd = AlterWithOffset("/>", offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                case "DateInputSetting":
                    stringBeginning = AlterWithOffset("<DateInputSetting ", offset, true);
                    stringEnd = AlterWithOffset("/>", offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                case "ListSingleInputSetting":
                    stringBeginning = AlterWithOffset("<ListSingleInputSetting ", offset, true);
                    stringEnd = AlterWithOffset("/>", offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                case "ListMultiInputSetting":
                    stringBeginning = AlterWithOffset("<ListMultiInputSetting ", offset, true);
                    stringEnd = AlterWithOffset("/>", offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                case "BoolInputSetting":
                    stringBeginning = AlterWithOffset("<BoolInputSetting ", offset, true);
                    stringEnd = AlterWithOffset("/>", offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                case "RadioInputSetting":
                    stringBeginning = AlterWithOffset("<RadioInputSetting ", offset, true);
                    stringEnd = AlterWithOffset("/>", offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                case "SearchControl":
                    stringBeginning = AlterWithOffset("<SearchControl ", offset, true);
                    stringEnd = AlterWithOffset("/>", offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                case "Value":
                    stringBeginning = AlterWithOffset("<Value ", offset, true);
                    stringEnd = AlterWithOffset("/>", offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;
                #endregion
                // Any other name gets an empty element with its opening and closing tags on
                // separate lines; for example "Form" with offset 0 gives "<Form>\n</Form>" with
                // the caret at 6, right after the opening tag.
                default:
                    stringBeginning = AlterWithOffset("<" + name + ">", offset, true);
                    stringEnd = AlterWithOffset("\n</" + name + ">", offset, false);

                    stringToInsert = stringBeginning + stringEnd;
                    caretIndexOffset = stringBeginning.Length;
                    break;

            }

            return stringToInsert;
        }

        /// <summary>
        /// Alters the offset.
        /// </summary>
        /// <param name="stringToWrite">The string to write.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="startOffset">if set to <c>true</c> [start offset].</param>
        /// <returns></returns>
        private string AlterWithOffset(string stringToWrite, int offset, bool startOffset)
        {
            // An offset of 0 leaves the text unchanged; a negative offset produces no spaces and
            // has the same effect.
            if (offset == 0)
            {
                return stringToWrite;
            }

            string stringOffset = "";

            for (int i = 0; i < offset; i++)
            {
                stringOffset += " ";
            }

            // startOffset indents the first line as well; the closing part is appended to text
            // already on the line, so only the lines after its newlines are indented.
            if (startOffset)
            {
                return stringOffset + stringToWrite.Replace("\n", "\n"+stringOffset);
            }
            else
            {
                return stringToWrite.Replace("\n", "\n" + stringOffset);
            }
        }


        public override bool Transform(XmlNode node)
        {
            // Substring match, so any prefix such as "xs:element" is accepted.
            if (!node.Name.Contains("element"))
                return false;

            // Abstract elements cannot appear in instance documents, so no insert action is made
            // for them.
            if (node.Attributes["abstract"] != null && node.Attributes["abstract"].Value == "true")
            {
                return false;
            }

            // Element references carry "ref" instead of "name" and are skipped.
            if (node.Attributes["name"] == null)
                return false;

            string parent = "";

            // The substitutionGroup value is used exactly as written, including any namespace
            // prefix, as the header to file under.
            if (node.Attributes["substitutionGroup"] != null)
            {
                parent = node.Attributes["substitutionGroup"].Value;
            }

            if (string.IsNullOrEmpty(parent))
            {
                XmlNode nodeDef = null;

                XmlNode nodeCurrent = node;
                // Climbs ancestors until one whose name contains "element"; top-level elements,
                // which have no such ancestor, are grouped under "Sans Parent".
                while (nodeDef == null && nodeCurrent.ParentNode != null)
                {
                    if (nodeCurrent.ParentNode.Name.Contains("element"))
                    {
                        nodeDef = nodeCurrent.ParentNode;
                    }
                    else
                    {
                        nodeCurrent = nodeCurrent.ParentNode;
                    }
                }

                if (nodeDef != null && nodeDef.Attributes["name"] != null)
                    parent = nodeDef.Attributes["name"].Value;
                else
                    parent = "Sans Parent";
            }

            Transformer.AddTo(parent, GetActionForElement(node.Attributes["name"].Value));
            return true;
        }
    }
}
