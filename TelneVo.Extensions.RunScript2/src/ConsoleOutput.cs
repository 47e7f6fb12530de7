/*
 * A user control that copies the stdout and stderr entries of an attached StdIOBuffer into a
 * read-only multiline text box. SetStdIOBuffer detaches from any earlier buffer, refills the box
 * from the new buffer's Out and Err elements, and only then subscribes to its cleared and added
 * events. The event handlers do not touch the text box directly; they queue a full rebuild or an
 * append through BestInvokeAsync. The Clear button only raises ClearClick, and the text is emptied
 * only when the buffer reports that it was cleared.
 */
using System;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;


#pragma warning disable SA1401 // Fields must be private
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable SA1600 // Elements must be documented


namespace TelneVo.Extensions.RunScript2 {
    internal class ConsoleOutput : ExtUserControlBase {
        private StdIOBuffer? m_StdIOBuffer;
        private System.ComponentModel.IContainer? components;
        private System.Windows.Forms.TextBox m_TextBox = null!;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot = null!;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelTop = null!;
        private System.Windows.Forms.Label m_Label = null!;
        private TelneVo.Library.GUI.CheckBox m_CheckBoxAutoScroll = null!;
        private MaximStyle.MaximButton m_ButtonClear = null!;
        private TelneVo.Library.GUI.SydaTra m_ToolTip = null!;


#pragma warning disable SA1201 // Elements must appear in the correct order
        public event EventHandler? ClearClick;
#pragma warning restore SA1201 // Elements must appear in the correct order


        public ConsoleOutput() {
            InitializeComponent();
        }

        /// <summary>
        /// Passing null unsubscribes and leaves the current text as it was. Passing the same buffer
        /// again unsubscribes first, so its handlers are never attached twice.
        /// </summary>
        public void SetStdIOBuffer(StdIOBuffer? stdIOBuffer) {
            if(m_StdIOBuffer is not null) {
                m_StdIOBuffer.BufferCleared -= StdIOBuffer_BufferCleared;
                m_StdIOBuffer.BufferAdded -= StdIOBuffer_BufferAdded;
            }

            m_StdIOBuffer = stdIOBuffer;

            if(m_StdIOBuffer is not null) {
                // MUST be done before setting event handler!
                resetTextBox();

                m_StdIOBuffer.BufferCleared += StdIOBuffer_BufferCleared;
                m_StdIOBuffer.BufferAdded += StdIOBuffer_BufferAdded;
            }
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            m_TextBox.SetPrivateMonospaceFont(1f);
        }

        protected override void OnVisibleChanged(EventArgs e) {
            base.OnVisibleChanged(e);

            // need to be a little deferred to properly handle short-cut
            Delay.DelayedCall(0, () => {
                this.BestInvokeAsync(autoScrollTextBox);
            });
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This assumes a buffer is attached. Both callers meet this: SetStdIOBuffer checks for
        /// null first, and the cleared handler is only subscribed on a non-null buffer.
        /// </summary>
        private void resetTextBox() {
            this.m_TextBox.Clear();
            appendTextBox(m_StdIOBuffer!.SelectElements(StdIOBufferType.OutAndErr));
        }

        /// <summary>
        /// Entries are appended exactly as stored, with no separator added, so each string must
        /// already carry its own line breaks.
        /// </summary>
        private void appendTextBox(string[] text) {
            text.ForEach(this.m_TextBox.AppendText);
            autoScrollTextBox();
        }

        private void autoScrollTextBox() {
            if(this.m_CheckBoxAutoScroll.Checked) {
                this.m_TextBox.ScrollToBottom();
            }
        }

        private void StdIOBuffer_BufferAdded(object? sender, StdIOBufferAddedEventArgs e) {
            // HasFlag also passes a combined type such as Out together with another flag.
            // Additions carrying neither Out nor Err are ignored.
            if(e.BufferType.HasFlag(StdIOBufferType.Out) || e.BufferType.HasFlag(StdIOBufferType.Err)) {
                m_TextBox.BestInvokeAsync(appendTextBox, e.BufferData);
            }
        }

        private void StdIOBuffer_BufferCleared(object? sender, StdIOBufferEventArgs e) {
            m_TextBox.BestInvokeAsync(resetTextBox);
        }

        private void CheckBoxAutoScroll_CheckedChanged(object? sender, EventArgs e) {
            autoScrollTextBox();
        }

        private void ButtonClear_Click(object? sender, EventArgs e) {
            ClearClick.SafeInvoke(this);
        }

        /// <summary>
        /// The root has two rows, the top strip and then the text box filling the rest. In the
        /// strip, the empty 100% column pushes the checkbox and the 81 px Clear column to the
        /// right. Auto Scroll starts checked.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.m_TextBox = new System.Windows.Forms.TextBox();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TableLayoutPanelTop = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_Label = new System.Windows.Forms.Label();
            this.m_CheckBoxAutoScroll = new TelneVo.Library.GUI.CheckBox();
            this.m_ButtonClear = new MaximStyle.MaximButton();
            this.m_ToolTip = new TelneVo.Library.GUI.SydaTra(this.components);
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TableLayoutPanelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TextBox
            // 
            this.m_TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBox.Location = new System.Drawing.Point(3, 34);
            this.m_TextBox.Multiline = true;
            this.m_TextBox.Name = "m_TextBox";
            this.m_TextBox.ReadOnly = true;
            this.m_TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_TextBox.Size = new System.Drawing.Size(634, 443);
            this.m_TextBox.TabIndex = 0;
            this.m_TextBox.TabStop = false;
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TextBox, 0, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelTop, 0, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(640, 480);
            this.m_TableLayoutPanelRoot.TabIndex = 1;
            // 
            // m_TableLayoutPanelTop
            // 
            this.m_TableLayoutPanelTop.AutoSize = true;
            this.m_TableLayoutPanelTop.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelTop.ColumnCount = 4;
            this.m_TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.m_TableLayoutPanelTop.Controls.Add(this.m_Label, 0, 0);
            this.m_TableLayoutPanelTop.Controls.Add(this.m_CheckBoxAutoScroll, 2, 0);
            this.m_TableLayoutPanelTop.Controls.Add(this.m_ButtonClear, 3, 0);
            this.m_TableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelTop.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelTop.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelTop.Name = "m_TableLayoutPanelTop";
            this.m_TableLayoutPanelTop.RowCount = 1;
            this.m_TableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelTop.Size = new System.Drawing.Size(640, 31);
            this.m_TableLayoutPanelTop.TabIndex = 1;
            // 
            // m_Label
            // 
            this.m_Label.AutoSize = true;
            this.m_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Label.Location = new System.Drawing.Point(3, 0);
            this.m_Label.Name = "m_Label";
            this.m_Label.Size = new System.Drawing.Size(123, 31);
            this.m_Label.TabIndex = 0;
            this.m_Label.Text = "Output (stdout/stderr)";
            this.m_Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_CheckBoxAutoScroll
            // 
            this.m_CheckBoxAutoScroll.AutoSize = true;
            this.m_CheckBoxAutoScroll.Checked = true;
            this.m_CheckBoxAutoScroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_CheckBoxAutoScroll.Location = new System.Drawing.Point(472, 6);
            this.m_CheckBoxAutoScroll.Margin = new System.Windows.Forms.Padding(3);
            this.m_CheckBoxAutoScroll.Name = "m_CheckBoxAutoScroll";
            this.m_CheckBoxAutoScroll.Size = new System.Drawing.Size(84, 21);
            this.m_CheckBoxAutoScroll.TabIndex = 1;
            this.m_CheckBoxAutoScroll.Text = "Auto Scroll";
            this.m_ToolTip.SetToolTip(this.m_CheckBoxAutoScroll, "Check to automatically scroll to the bottom-most entry");
            this.m_CheckBoxAutoScroll.UseVisualStyleBackColor = true;
            this.m_CheckBoxAutoScroll.CheckedChanged += new System.EventHandler(this.CheckBoxAutoScroll_CheckedChanged);
            // 
            // m_ButtonClear
            // 
            this.m_ButtonClear.AutoSize = true;
            this.m_ButtonClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonClear.Location = new System.Drawing.Point(562, 3);
            this.m_ButtonClear.Name = "m_ButtonClear";
            this.m_ButtonClear.Size = new System.Drawing.Size(75, 25);
            this.m_ButtonClear.TabIndex = 2;
            this.m_ButtonClear.Text = "Clear";
            this.m_ToolTip.SetToolTip(this.m_ButtonClear, "Clear output buffers (stdout and stderr)");
            this.m_ButtonClear.UseVisualStyleBackColor = true;
            this.m_ButtonClear.Click += new System.EventHandler(this.ButtonClear_Click);
            // 
            // ConsoleOutput
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "ConsoleOutput";
            this.Size = new System.Drawing.Size(640, 480);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TableLayoutPanelTop.ResumeLayout(false);
            this.m_TableLayoutPanelTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
