/*
 * A one-row toolbar with a batch-command combo box and Open, Save and Save As buttons. Item 0 of
 * the combo stands for the user's own script, and OnLoad appends the batch commands after it.
 * Selecting an item toggles Open and Save and raises CurrentScriptChanged. Hosts then read
 * SelectedBatchCmd. Button clicks are passed on as events through ThreadTool.SafeInvoke.
 */
using System;
using System.ComponentModel;
using System.Linq;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.WP12_DEMO
{
	partial class FileBox : ExtUserControlBase
	{
		#region プロパティ
		
		/// <summary>
		/// 現在選択されているバッチコマンドにあたるスクリプトのテキストを取得します。
		/// </summary>
		[Browsable(false)]
		public string SelectedBatchCmd
		{
			get
			{
				// The user-script entry has no batch text, so null comes back; so does a selected
				// item that is not a BatchCmd.
				if (IsUserScript)
				{
					return null;
				}
				
				var bc = m_ComboBoxBatchCmds.SelectedItem as BatchCmd;
				return (bc != null ? bc.Text : null);
			}
		}
		
		/// <summary>
		/// 現在のスクリプトがユーザ作成スクリプトか否かを取得／設定します。
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsUserScript
		{
			// True at index 0 and also at -1 when nothing is selected.
			get { return (m_ComboBoxBatchCmds.SelectedIndex <= 0); }
			set
			{
				// Setting false does nothing; only true moves the selection, back to item 0.
				if (value)
				{
					m_ComboBoxBatchCmds.SelectedIndex = 0;
				}
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string UserScriptItemText
		{
			get { return m_ComboBoxBatchCmds.Items[0].ToString(); }
			set
			{
				// Replacing item 0 changes only the label of the user-script entry; batch commands
				// keep their positions.
				using (m_ComboBoxBatchCmds.UpdatingFlag())
				{
					m_ComboBoxBatchCmds.Items[0] = value;
				}
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool SaveButtonEnabled
		{
			get { return m_ButtonSave.Enabled; }
			set { m_ButtonSave.Enabled = value; }
		}

		#endregion

		#region イベントハンドラ

		public event EventHandler CurrentScriptChanged;
		public event EventHandler OpenClick;
		public event EventHandler SaveClick;
		public event EventHandler SaveAsClick;
		
		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FileBox() : base()
		{
			InitializeComponent();
			
			// Seeds the single empty user-script entry at index 0 and selects it, so IsUserScript
			// is true before any batch command exists.
			using (m_ComboBoxBatchCmds.UpdatingFlag())
			{
				m_ComboBoxBatchCmds.Items.Clear();
				m_ComboBoxBatchCmds.Items.Add("");
				m_ComboBoxBatchCmds.SelectedIndex = 0;
			}
		}
		#endregion

		#region オーバーライド

		/// <summary>
		/// フォームのロード時に呼び出されます。
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// BatchCmdsのアイテムを追加する
			m_ComboBoxBatchCmds.BeginUpdate();
			// At run time the combo is hidden when there are no batch commands, and otherwise
			// shown only when EngMode is set, while the commands are still appended.
			if (DesignMode)
			{
				m_ComboBoxBatchCmds.Visible = true;
			}
			else if (ProgramData.BatchCmds.NullOrEmpty())
			{
				m_ComboBoxBatchCmds.Visible = false;
			}
			else
			{
				// 開発モードでない場合はコンボボックスを非表示にする
				m_ComboBoxBatchCmds.Visible = UserConfigs.ExecParams.EngMode;
				
				m_ComboBoxBatchCmds.Items.AddRange(ProgramData.BatchCmds.ToArray());
			}
			m_ComboBoxBatchCmds.EndUpdate();
		}
		#endregion
		
		#region プライベートメソッド

		/// <summary>
		/// ComboBoxBatchCmdsを垂直方向に中央寄せします。
		/// </summary>
		private void verticallyCenterizeComboBoxBatchCmds()
		{
			int left = m_ComboBoxBatchCmds.Margin.Left;
			// The spare height is halved for the top margin and the bottom margin is zeroed: a 32
			// pixel panel and a 23 pixel combo leave 9 pixels, about half on top.
			int top = (m_TableLayoutPanelRoot.ClientSize.Height - m_ComboBoxBatchCmds.Height).DivRoundUp(2);
			int right = m_ComboBoxBatchCmds.Margin.Right;
			int bottom = 0;
			
			m_ComboBoxBatchCmds.Margin = new System.Windows.Forms.Padding(left, top, right, bottom);
		}
		#endregion
		
		#region GUIイベント
		
		private void TableLayoutPanelRoot_ClientSizeChanged(object sender, EventArgs e)
		{
			verticallyCenterizeComboBoxBatchCmds();
		}
		private void ComboBoxBatchCmds_SizeChanged(object sender, EventArgs e)
		{
			verticallyCenterizeComboBoxBatchCmds();
		}
		private void ComboBoxBatchCmds_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Open and Save work only on the user script; Save As stays enabled for batch
			// commands.
			m_ButtonOpen.Enabled = IsUserScript;
			m_ButtonSave.Enabled = IsUserScript;
			
			ThreadTool.SafeInvoke(CurrentScriptChanged, this);
		}
		private void ButtonOpen_Click(object sender, EventArgs e)
		{
			ThreadTool.SafeInvoke(OpenClick, this);
		}
		private void ButtonSave_Click(object sender, EventArgs e)
		{
			ThreadTool.SafeInvoke(SaveClick, this);
		}
		private void ButtonSaveAs_Click(object sender, EventArgs e)
		{
			ThreadTool.SafeInvoke(SaveAsClick, this);
		}
		#endregion
	}
}
