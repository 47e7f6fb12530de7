/*
 * Removes every Click handler at once through reflection. The non-public static EventClick field
 * supplies the key, and the non-public Events list stores one combined delegate under that key,
 * which is removed whole. If ToolStripItem lacks these members, GetField or GetProperty returns
 * null and the call throws.
 */
namespace TelneVo.Library.GUI
{
    using System.Windows.Forms;

    public static class ToolStripExtension
    {
        public static void ClearClickEventHandlers(this ToolStripItem toolStripItem)
        {
            object key = typeof(ToolStripItem).GetField(name: "EventClick", bindingAttr: System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(obj: toolStripItem);
            System.ComponentModel.EventHandlerList eventHandlerList = (System.ComponentModel.EventHandlerList)toolStripItem.GetType().GetProperty(name: "Events", bindingAttr: System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(obj: toolStripItem, index: null);
            eventHandlerList.RemoveHandler(key, eventHandlerList[key]);
        }
    }
}
