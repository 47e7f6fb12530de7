/*
 * Builds a borderless popup form that edits a single bit or every bit of one register, showing one
 * bit control per row above a strip of OK and Cancel buttons. The constructor saves the target's
 * mask and value first, so that Escape or Cancel can later write them back through CancelEdit.
 * While the form is open it listens to the register's ValueChanged event and refreshes every bit
 * control. The subscription is removed in Dispose. The form closes on OK, on Cancel, on Escape, or
 * when it loses activation. Only Cancel and Escape undo the edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Library;
using TelneVo.Library.GUI;
using MaximStyle;

namespace TelneVo.Extensions
{
    /// <summary>
    /// Popup editor whose bit rows sit in tableLayoutPanel, with the button strip always placed in
    /// the last row.
    /// </summary>
    public class RegisterGridViewEditForm : ExtFormBase
    {
        /// <summary>
        ///     BitControl:
        /// </summary>
        private BitControlIBitContained[] BitControls { get; set; }

        /// <summary>
        ///     ターゲットレジスタが書き込み上書き、強制値だった時に編集前の状態を記録しているメンバ
        /// </summary>
        private int TargetOriginalOvrMask { get; set; }

        /// <summary>
        ///     ターゲットレジスタにユーザがどのような値を書き込んでいたのかを記録しているメンバ
        /// </summary>
        private int TargetOriginalValue { get; set; }

        /// <summary>
        ///     ターゲットレジスタの値変更通知の購読を解除する処理。
        /// </summary>
        private Action UnhookRegister { get; set; }

        /// <summary>
        ///     編集対象となるレジスタ:
        ///     レジスタだけでなくビットを直接指定することも出来る。
        /// </summary>
        public IRegisterOrBit Target { get; private set; }

        /// <summary>
        ///     コンストラクタ!
        ///     デザイン上の整合性のためにprivateに。
        /// </summary>
        private RegisterGridViewEditForm()
        {
            // Shared by the public constructor, so tableLayoutPanel exists before any rows are
            // added to it.
            InitializeComponent();
        }

        /// <summary>
        ///     コンストラクタ。
        /// </summary>
        /// <param name="target"></param>
        public RegisterGridViewEditForm(IRegisterOrBit target) : this()
        {
            Target = target;

            // Captured before any control is built, so CancelEdit restores the state from when the
            // form opened, not a later one.
            TargetOriginalOvrMask = Target.OvrMask;
            TargetOriginalValue = Target.IntValue;

            SuspendLayout();
            tableLayoutPanel.SuspendLayout();

            // ビットの場合はそのまま処理。
            if (Target is Bit)
            {
                CreateBitControls((Bit) Target);
            }
            // レジスタの場合はビットを列挙して回す。
            else if (Target is Register)
            {
                // A target that is neither Bit nor Register gets no bit rows and no subscription,
                // so UnhookRegister stays null.
                CreateBitControls(((Register) Target).Bits);
            }

            var _tableLayout = new TelneVo.Library.GUI.TableLayoutPanel();
            _tableLayout.SuspendLayout();
            // The columns are a stretching spacer, OK (60 px), a 20 px gap and Cancel (60 px),
            // which pushes the buttons to the right edge.
            _tableLayout.ColumnCount = 4;
            _tableLayout.RowCount = 1;
            _tableLayout.Dock = DockStyle.Fill;
            _tableLayout.Margin = Padding.Empty;
            _tableLayout.TabIndex = 0;

            _tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            _tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60));
            _tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20));
            _tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60));
            _tableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            var _OKButton = new MaximButton
            {
                Margin = Padding.Empty,
                Dock = DockStyle.Fill,
                TabIndex = 0,
                Text = "OK",
                UseVisualStyleBackColor = true
            };
            _OKButton.Click += buttonOK_Click;
            _tableLayout.Controls.Add(_OKButton, 1, 0);

            // ターゲットレジスタが書き込み可能だった場合、キャンセルボタンを設置する。
            if (Target.Writeable)
            {
                var _CancelButton = new MaximButton
                {
                    Margin = Padding.Empty,
                    Dock = DockStyle.Fill,
                    TabIndex = 0,
                    Text = "Cancel",
                    UseVisualStyleBackColor = true
                };
                _CancelButton.Click += buttonCancel_Click;
                _tableLayout.Controls.Add(_CancelButton, 3, 0);
            }

            _tableLayout.ResumeLayout();

            // CreateBitControls has already raised RowCount once per bit, so the last index is the
            // row after the bits. For example, with one bit RowCount goes from 1 to 2, the bit
            // sits in row 0 and this strip goes in row 1 with a fixed 20 px height.
            tableLayoutPanel.RowStyles[tableLayoutPanel.RowCount - 1] = new RowStyle(SizeType.Absolute, 20);
            tableLayoutPanel.Controls.Add(_tableLayout, 0, tableLayoutPanel.RowCount - 1);
            tableLayoutPanel.ResumeLayout();

            ResumeLayout();
        }

        /// <summary>
        ///     ビットコントロールの生成メソッド。
        /// </summary>
        /// <param name="bit"></param>
        private void CreateBitControls(Bit bit)
        {
            CreateBitControls(new[] {bit});
        }
        /// <summary>
        ///     ビットコントロールの生成メソッド。
        /// </summary>
        /// <param name="bits"></param>
        private void CreateBitControls(IEnumerable<Bit> bits)
        {
            // Single requires every given bit to resolve to exactly one register, and it throws if
            // the bits yield none or several.
            var _register = bits.Registers().Single();
            _register.ValueChanged += OnRegisterBufferChanged;
            // Keeps the captured register so Dispose can detach this handler. Otherwise the
            // register's event would keep the disposed form reachable.
            UnhookRegister = () => _register.ValueChanged -= OnRegisterBufferChanged;
            BitControls = bits
                .Select(CreateBitControl)
                .ToArray();
            for (var _cnt = 0; _cnt < BitControls.Length; _cnt++)
            {
                BitControls[_cnt].Margin = new Padding(0);
                BitControls[_cnt].AutoSize = true;
                BitControls[_cnt].Dock = DockStyle.Fill;

                // Each bit adds one row, and the auto-size style is inserted at the front so the
                // fixed-height style stays behind the bit rows.
                tableLayoutPanel.RowCount++;
                tableLayoutPanel.RowStyles.Insert(0, new RowStyle(SizeType.AutoSize));
                tableLayoutPanel.Controls.Add(BitControls[_cnt], 0, _cnt);
            }
            // Runs after every control exists, so the index and name columns are aligned across
            // the whole set.
            BitControls.DistributeIndexColumns();
            BitControls.DistributeNameColumns();
        }
        /// <summary>
        ///     Bitを渡すと対応するBitControlを返す。
        /// </summary>
        /// <param name="bit"></param>
        /// <returns></returns>
        private BitControlIBitContained CreateBitControl(Bit bit)
        {
            var _bitControl = BitControlIBitContained.Create(bit, bit.ReadOnly());
            _bitControl.IndexVisible = true;
            _bitControl.Index = bit.GetBitIndexString();
            _bitControl.NameVisible = true;
            _bitControl.Name = bit.Name;
            // Called once here so the new control shows the bit's current value before any change
            // event arrives.
            _bitControl.NotifyBitValueChanged();
            return _bitControl;
        }

        /// <summary>
        ///     ターゲットレジスタの値が変更した時に呼び出されるメソッド。
        /// </summary>
        private void OnRegisterBufferChanged(object sender, EventArgs e)
        {
            ((IEnumerable<BitControlIBitContained>) BitControls)
                .ForEach(_bitControl => { _bitControl.NotifyBitValueChanged(); });
        }

        /// <summary>
        ///     フォーム表示中にどのような編集がされていてもキャンセルして表示開始時点にモドス。
        /// </summary>
        private void CancelEdit()
        {
            // The mask is restored before the value, and both writes are bracketed by Suspend and
            // Resume on the target's ValueChangedEventTap.
            Target.ValueChangedEventTap.Suspend();

            Target.OvrMask = TargetOriginalOvrMask;
            Target.IntValue = TargetOriginalValue;

            Target.ValueChangedEventTap.Resume();
        }

        /// <summary>
        ///     フォーム読み込み時に呼ばれるイベントハンドラ。
        /// </summary>
        private void RegisterGridViewEditForm_Load(object sender, EventArgs e)
        {
            // Registers this form for Escape with GlobalKeyHook. The matching RemoveHook runs in
            // FormClosing.
            GlobalKeyHook.AddHook(this, Keys.Escape);
            // Opens at MaximumSize, not at the designer's 480 by 240 client size.
            Size = MaximumSize;
        }

        /// <summary>
        ///     フォームが閉じる時に呼ばれるイベントハンドラ。
        /// </summary>
        private void RegisterGridViewEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            GlobalKeyHook.RemoveHook(this);
        }

        /// <summary>
        ///     ユーザ操作無効化時に呼ばれるイベントハンドラ。
        /// </summary>
        private void RegisterGridViewEditForm_Deactivate(object sender, EventArgs e)
        {
            // Losing activation, such as a click outside the popup, closes it and keeps whatever
            // was edited.
            base.Close();
        }

        /// <summary>
        ///     キー入力イベントハンドラ。
        /// </summary>
        private void RegisterGridViewEditForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is handled here, and it both cancels and closes. Marking the key handled
            // and suppressed stops it from reaching any other control.
            if (e.KeyCode != Keys.Escape) return;

            CancelEdit();
            base.Close();
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        /// <summary>
        ///     OKボタンのイベントハンドラ。
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        ///     キャンセルボタンのイベントハンドラ。
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            CancelEdit();
            base.Close();
        }

        #region --  Windows.Forms.IDE Generated Code  --

        protected override void Dispose(bool disposing)
        {
            // UnhookRegister is set only when bit rows were created, which explains the null
            // check.
            if (disposing && UnhookRegister != null) UnhookRegister();
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel;

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TelneVo.Library.GUI.TableLayoutPanel();
            this.SuspendLayout();
            //
            // tableLayoutPanel
            //
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Size = new System.Drawing.Size(478, 238);
            this.tableLayoutPanel.TabIndex = 0;
            //
            // RegisterGridViewEditForm
            //
            this.ClientSize = new System.Drawing.Size(480, 240);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RegisterGridViewEditForm";
            this.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.ShowInTaskbar = false;
            this.Text = "RegisterGridView";
            this.Deactivate += new System.EventHandler(this.RegisterGridViewEditForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RegisterGridViewEditForm_FormClosing);
            this.Load += new System.EventHandler(this.RegisterGridViewEditForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RegisterGridViewEditForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
