/*
 * Modal property-grid editor that edits a copy of a cloneable value in an ObjectEditorControlForm
 * dialog. If the dialog ends with anything but OK, the original is returned, so cancelling
 * discards the edits made to the clone.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    public class ObjectEditor : UITypeEditor
    {
        public ObjectEditor()
            : base()
        {
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            // Null, read-only and non-cloneable values all throw ApplicationException before any
            // dialog opens.
            if (value == null)
            {
                throw new ApplicationException("Cannot edit a null value");
            }
            if ((context != null) && (context.PropertyDescriptor != null) && (context.PropertyDescriptor.IsReadOnly))
            {
                throw new ApplicationException("Cannot edit a read-only value");
            }
            ICloneable cloneableValue = value as ICloneable;
            if (cloneableValue == null)
            {
                throw new ApplicationException("Value must be cloneable");
            }

            // The dialog works on this clone, so the original object stays untouched and the
            // caller gets the edited copy only on OK.
            object newValue = cloneableValue.Clone();

            IWindowsFormsEditorService svc = (IWindowsFormsEditorService)
               provider.GetService(typeof(IWindowsFormsEditorService));


            ObjectEditorControlForm editorForm = null;
            // The dialog caption comes from the property's display name when a property descriptor
            // is present, and from the value's type name otherwise.
            if (context != null && context.PropertyDescriptor != null)
            {
                editorForm = new ObjectEditorControlForm(context.PropertyDescriptor.DisplayName, newValue);
            }
            else
            {
                editorForm = new ObjectEditorControlForm(newValue.GetType().Name, newValue);
            }
            if (svc.ShowDialog(editorForm) == DialogResult.OK)
            {
                return editorForm.Value;
            }
            return value;
        }
	}
}
