/*
 * Modal property-grid viewer for result objects that uses the same ObjectEditorControlForm dialog
 * as ObjectEditor, retitled for results. Unlike ObjectEditor, it does not refuse read-only
 * properties. It clones the value, shows the clone and returns the dialog's value only on OK.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    public class ResultObjectEditor : UITypeEditor
    {
        public ResultObjectEditor()
            : base()
        {
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            if (value == null)
            {
                throw new ApplicationException("Cannot display a null value");
            }
            ICloneable cloneableValue = value as ICloneable;
            if (cloneableValue == null)
            {
                throw new ApplicationException("Value must be cloneable");
            }

            // The dialog shows this clone, so changes made in it reach the caller only through an
            // OK result.
            object newValue = cloneableValue.Clone();

            IWindowsFormsEditorService svc = (IWindowsFormsEditorService)
               provider.GetService(typeof(IWindowsFormsEditorService));


            ObjectEditorControlForm editorForm = null;
            if (context != null && context.PropertyDescriptor != null)
            {
                editorForm = new ObjectEditorControlForm(context.PropertyDescriptor.DisplayName, newValue);
            }
            else
            {
                editorForm = new ObjectEditorControlForm(newValue.GetType().Name, newValue);
            }

            // The heading is built from the runtime type name; for example, a value of type Sweep
            // gives the heading "Sweep Result".
            editorForm.Title = "Result Viewer";
            editorForm.HeadingLabel = newValue.GetType().Name + " Result";

            if (svc.ShowDialog(editorForm) == DialogResult.OK)
            {
                return editorForm.Value;
            }
            return value;
        }
	}
}
