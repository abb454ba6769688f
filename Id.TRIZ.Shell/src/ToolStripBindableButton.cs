/*
 * Lets a tool strip button act as a binding target by supplying its own bindings collection and
 * binding context, each created on first read and then kept.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// A tool strip button whose properties can be data-bound (the format bar binds Checked to
    /// the editor's input format).
    /// </summary>
    public class ToolStripBindableButton : ToolStripButton, IBindableComponent
    {
        #region Fields

        private ControlBindingsCollection dataBindings;
        private BindingContext bindingContext;

        #endregion

        #region Properties

        /// <summary>
        /// The designer serializes the bindings inside the collection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ControlBindingsCollection DataBindings
        {
            get
            {
                // Built once with this button as owner, then reused.
                if (dataBindings == null)
                {
                    dataBindings = new ControlBindingsCollection(this);
                }
                return dataBindings;
            }
        }

        [Browsable(false)]
        public BindingContext BindingContext
        {
            get
            {
                // Created only if none was assigned; assigning null makes the next read build a
                // new one.
                if (bindingContext == null)
                {
                    bindingContext = new BindingContext();
                }
                return bindingContext;
            }
            set { bindingContext = value; }
        }

        #endregion
    }
}
