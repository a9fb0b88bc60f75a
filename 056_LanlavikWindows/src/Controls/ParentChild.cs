/*
 * Linked node pointing to its parent, from which GetPath builds a queue of children ordered from
 * the root down to this node.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    internal class ParentChild
    {
        public ParentChild Parent { get; set; }
        public object Child { get; set; }

        public Queue<object> GetPath()
        {
            Queue<object> result;
            if (this.Parent == null)
            {
                result = new Queue<object>();
            }
            else
            {
                // Recursing first puts ancestors ahead: for root A with child B, B's path dequeues
                // A, then B.
                result = Parent.GetPath();
            }
            result.Enqueue(this.Child);
            return result;
        }
    }
}
