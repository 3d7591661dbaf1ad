// Stand-in for the Infragistics control library: replaces Infragistics.Win.UIElement,
// ControlUIElementBase and the UIElement mouse events, built on System.Windows.Forms. An element
// stands for a part of a control under the mouse (a cell, a row, a header); it knows its parent
// element and the object it shows (its context).
using System;

namespace Infragistics.Win
{
    public abstract class UIElement
    {
        private readonly UIElement parent;
        private readonly object context;

        internal UIElement(UIElement parent, object context)
        {
            this.parent = parent;
            this.context = context;
        }

        /// <summary>
        /// This element or the nearest element above it that is of the given type; null if none.
        /// </summary>
        public UIElement GetAncestor(Type type)
        {
            for (UIElement element = this; element != null; element = element.parent)
            {
                if (type.IsInstanceOfType(element))
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>
        /// The object of the given type that this element or an element above it shows; null if
        /// none.
        /// </summary>
        public object GetContext(Type type)
        {
            for (UIElement element = this; element != null; element = element.parent)
            {
                if (element.context != null && type.IsInstanceOfType(element.context))
                {
                    return element.context;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// The element of a whole control.
    /// </summary>
    public abstract class ControlUIElementBase : UIElement
    {
        internal ControlUIElementBase(object context)
            : base(null, context)
        {
        }

        /// <summary>
        /// The element the mouse entered last; it stays set after the mouse leaves it.
        /// </summary>
        public UIElement LastElementEntered { get; internal set; }
    }

    public class UIElementEventArgs : EventArgs
    {
        internal UIElementEventArgs(UIElement element)
        {
            Element = element;
        }

        public UIElement Element { get; private set; }
    }

    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);
}
