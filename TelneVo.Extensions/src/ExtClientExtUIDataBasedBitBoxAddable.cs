// A panel laid out from its ext UI data as tabs of bit boxes (PlainUI, the UIC panels). Every key
// of the data that names a box kind is one box: the key is the kind, optionally followed by "_n"
// so that a kind can repeat (STATUS, STATUS_1, ...). The kinds are CONTROL, CONTROLREG, STATUS,
// STATUSREG, INTERRUPT, VERSION and EMPTY. The box's PROP item places it (TAB, CELL; see
// UIBoxLayout.AddUIBox) and names it; its other items are the box's own rows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Setup;
using MaximStyle;

namespace TelneVo.Extensions
{
    public class ExtClientExtUIDataBasedBitBoxAddable : ExtClientExtUIDataBased
    {
        #region Private Fields

        private static readonly Dictionary<string, Func<UIBoxProperty, IEnumerable<ExtUIDataItem>, BitBox>> s_BitBoxCreators =
            new Dictionary<string, Func<UIBoxProperty, IEnumerable<ExtUIDataItem>, BitBox>>(StringComparer.InvariantCultureIgnoreCase)
            {
                { "CONTROL", (_property, _items) => new ControlBitBox(_property, _items) },
                { "CONTROLREG", (_property, _items) => new ControlRegBox(_property, _items) },
                { "STATUS", (_property, _items) => new StatusBitBox(_property, _items) },
                { "STATUSREG", (_property, _items) => new StatusRegBox(_property, _items) },
                { "INTERRUPT", (_property, _items) => new InterruptBitBox(_property, _items) },
                { "VERSION", (_property, _items) => new VersionBitBox(_property, _items) },
                { "EMPTY", (_property, _items) => new EmptyBitBox(_property, _items) },
            };

        private UIBoxLayout<BitBoxLayoutTab, BitBoxLayoutRow, BitBox> m_BitBoxLayout = new UIBoxLayout<BitBoxLayoutTab, BitBoxLayoutRow, BitBox>();
        private TelneVo.Library.GUI.TabControl m_TabControl;

        #endregion

        #region Protected Properties

        protected override MaximTabControl TabControlOfSubPages { get { return m_TabControl; } }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Creates the boxes the ext UI data names and places the visible ones in the layout. A box
        /// that fails to build is logged to the data load log and left out.
        /// </summary>
        protected void LayoutBitBoxes()
        {
            foreach (KeyValuePair<string, ExtUIDataItem[]> pair in ExtUIData.Items)
            {
                Func<UIBoxProperty, IEnumerable<ExtUIDataItem>, BitBox> creator;
                Match kind = Regex.Match(pair.Key, @"^(\w+?)(_\d+)?$");
                if (!kind.Success || !s_BitBoxCreators.TryGetValue(kind.Groups[1].Value, out creator))
                    continue;

                try
                {
                    UIBoxProperty property = new UIBoxProperty(pair.Value.Named(UIBoxProperty.Key).SingleOrDefault());
                    // Invisible boxes take no place in the layout.
                    if (property.Invisible)
                        continue;
                    m_BitBoxLayout.AddUIBox(property, creator(property, pair.Value));
                }
                catch (Exception ex)
                {
                    AppData.DataLoadLog.ErrorLine(ex, "Bit box \"{0}\" of \"{1}\" could not be created.", pair.Key, ID);
                }
            }
        }

        /// <summary>
        /// Fills parent with a tab control: one tab per visible layout tab, each a page of its
        /// boxes under the tab's header, then the extra tab pages. The tabs are the panel's
        /// sub-pages.
        /// </summary>
        protected void CreateBitBoxTabPages(Control parent, TabPage[] extraTabPages)
        {
            m_TabControl = new TelneVo.Library.GUI.TabControl();
            m_TabControl.SuspendLayout();
            m_TabControl.Dock = DockStyle.Fill;
            m_TabControl.Name = "m_TabControl";

            foreach (BitBoxLayoutTab layoutTab in m_BitBoxLayout.Tabs.Where(_tab => !_tab.Secret))
            {
                TabPage tabPage = new TabPage(layoutTab.Name);
                tabPage.SuspendLayout();
                BitBoxPage bitBoxPage = new BitBoxPage(layoutTab);
                bitBoxPage.Dock = DockStyle.Fill;
                tabPage.Controls.Add(bitBoxPage);
                m_TabControl.TabPages.Add(tabPage);
                tabPage.ResumeLayout(false);
            }
            m_TabControl.TabPages.AddRange(extraTabPages);
            AddSelectedSubPageChangedListener(m_TabControl);

            parent.Controls.Add(m_TabControl);
            m_TabControl.ResumeLayout(false);
            m_TabControl.PerformLayout();
        }

        #endregion
    }
}
