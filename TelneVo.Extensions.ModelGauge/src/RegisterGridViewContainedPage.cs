/*
 * A base page that stacks an add-ons panel above a register grid in a horizontal split container
 * and fills the grid once HAL raises Ready. The constructor builds the controls, hooks HAL.Ready
 * and creates a Tap whose suspend and resume handlers bracket layout of the page, split container,
 * both panels and the add-ons panel. Subclasses override OnHALReady and call
 * SetupRegisterGridView, which holds that suspension while the grid's source is rebuilt, so the
 * page lays out once afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.ModelGauge
{
    internal partial class RegisterGridViewContainedPage : TelneVoUserControlBase
    {
        #region PUBLIC EVENT

        /// <summary>
        /// Handlers are added to and removed from the inner grid's HexColumnChanged directly, so
        /// this page keeps no handler list of its own.
        /// </summary>
        public event EventHandler<RegisterGridView.HexColumnChangedEventArgs> RegisterGridViewHexColumnChanged
        {
            add
            {
                m_RegisterGridView.HexColumnChanged += value;
            }

            remove
            {
                m_RegisterGridView.HexColumnChanged -= value;
            }
        }

        #endregion

        #region PROTECTED PROPERTY

        protected RegisterGridView RegisterGridView
        {
            get
            {
                return m_RegisterGridView;
            }
        }

        #endregion

        #region PUBLIC PROPERTY

        [ReadOnly(true)]
        public string RegisterGridViewGroup
        {
            get
            {
                return m_RegisterGridView.ShowingGroup;
            }

            protected set
            {
                m_RegisterGridView.ShowingGroup = value;
            }
        }

        /// <summary>
        /// True when the grid's SourceRegisters is null or has no items, for example before
        /// OnHALReady has run or when the chosen group had no bits.
        /// </summary>
        [ReadOnly(true)]
        public bool RegisterGridViewEmpty
        {
            get
            {
                return m_RegisterGridView.SourceRegisters.NullOrEmpty();
            }
        }

        /// <summary>
        /// Maps to the splitter distance, which in this horizontal split is the height of the top
        /// add-ons panel; SmartChargingPage's designer sets it to 114 to fit its chart.
        /// </summary>
        [DefaultValue(0)]
        public int AddOnsPanelHeight
        {
            get
            {
                return m_SplitContainer.SplitterDistance;
            }

            set
            {
                m_SplitContainer.SplitterDistance = value;
            }
        }

        #endregion

        #region HIDDEN PROPERTY

        /// <summary>
        /// Hides the inherited Margin from the property grid and from designer serialization; only
        /// this class can set it, and InitializeComponent sets it to zero.
        /// </summary>
        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public Padding Margin
        {
            get
            {
                return base.Margin;
            }

            private set
            {
                base.Margin = value;
            }
        }

        #endregion

        #region PROTECTED CONSTRUCTOR

        protected RegisterGridViewContainedPage()
        {
            InitializeComponent();

            this.ResetPropertyDefault(() => AddOnsPanelHeight);

            // The Tap gets this page as owner, because the static handlers below cast the sender's
            // Owner back to RegisterGridViewContainedPage.
            m_UpdateTap = new Tap(this, onUpdateTapSuspended, onUpdateTapResumed);

            // The handler is attached in the constructor, so the grid is filled only by a Ready
            // raised after the page exists.
            HAL.Ready += onHALReady;
        }

        #endregion

        #region PROTECTED METHOD

        /// <summary>
        /// Callers wrap a batch of control changes in a using block with this flag, as
        /// SetupRegisterGridView and SmartChargingPage do.
        /// </summary>
        protected DisposableFlag GetUpdateSuspensionOneTimeFlag()
        {
            return m_UpdateTap.GetOneTimeFlag(null);
        }

        /// <summary>
        /// Empty hook reached through onHALReady; subclasses override it to pick which bits the
        /// grid shows.
        /// </summary>
        virtual protected void OnHALReady(EventArgs e)
        {
        }
        #endregion

        #region PROTECTED METHOD

        /// <summary>
        /// ShowBits is true only when T is exactly Bit; any other T is cast to
        /// IEnumerable&lt;Register&gt;, so T must be Bit or Register. For an empty sequence,
        /// nothing is added and no sort runs, but ShowBits is still set and the edit still begins
        /// and ends.
        /// </summary>
        protected void SetupRegisterGridView<T>(IEnumerable<T> regOrBits) where T : IRegisterOrBit
        {
            using (GetUpdateSuspensionOneTimeFlag())
            {
                m_RegisterGridView.BeginDataSourceEdit();

                bool T_IS_BIT = typeof(T) == typeof(Bit);

                m_RegisterGridView.ShowBits = T_IS_BIT;

                if (regOrBits.NotEmpty())
                {
                    if (T_IS_BIT)
                    {
                        m_RegisterGridView.AddSource((IEnumerable<Bit>)regOrBits);
                    }
                    else
                    {
                        m_RegisterGridView.AddSource((IEnumerable<Register>)regOrBits);
                    }

                    m_RegisterGridView.SortList();
                }

                m_RegisterGridView.EndDataSourceEdit();
            }
        }

        #endregion

        #region PRIVATE METHOD

        /// <summary>
        /// Suspends from the page inward to the add-ons panel, so no level lays out while its
        /// children change.
        /// </summary>
        static void onUpdateTapSuspended(object sender, EventArgs e)
        {
            var instance = (RegisterGridViewContainedPage)((Tap)sender).Owner;

            instance.SuspendLayout();

            instance.m_SplitContainer.SuspendLayout();
            instance.m_SplitContainer.Panel1.SuspendLayout();
            instance.m_SplitContainer.Panel2.SuspendLayout();

            instance.m_PanelAddOns.SuspendLayout();
        }

        /// <summary>
        /// Resumes in reverse order, innermost first, calling PerformLayout after each
        /// ResumeLayout(false) so each parent lays out after its children are settled.
        /// </summary>
        static void onUpdateTapResumed(object sender, EventArgs e)
        {
            var instance = (RegisterGridViewContainedPage)((Tap)sender).Owner;

            instance.m_PanelAddOns.ResumeLayout(false);
            instance.m_PanelAddOns.PerformLayout();

            instance.m_SplitContainer.Panel2.ResumeLayout(false);
            instance.m_SplitContainer.Panel2.PerformLayout();
            instance.m_SplitContainer.Panel1.ResumeLayout(false);
            instance.m_SplitContainer.Panel1.PerformLayout();
            instance.m_SplitContainer.ResumeLayout(false);
            instance.m_SplitContainer.PerformLayout();

            instance.ResumeLayout(false);
            instance.PerformLayout();
        }

        /// <summary>
        /// Passes the HAL.Ready event args on to the virtual OnHALReady.
        /// </summary>
        void onHALReady(object sender, EventArgs e)
        {
            OnHALReady(e);
        }

        #endregion
    }
}
