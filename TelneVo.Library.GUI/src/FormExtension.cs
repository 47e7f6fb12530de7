using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    /// <summary>
    /// Extension methods for forms.
    /// </summary>
    public static class FormExtension
    {
        /// <summary>
        /// The last form up the chain of owners; a form without an owner is its own top owner.
        /// </summary>
        public static Form TopOwner(this Form form)
        {
            while (form.Owner != null) form = form.Owner;
            return form;
        }
    }
}
