/*
 * Stacks buttons in one column and passes the Reset, Execute, Variables and Modules clicks on as
 * public events through ThreadTool.SafeInvoke, with this control as sender, so the host does the
 * work. Only User Buffer is handled here.
 */
using System;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.WP12_DEMO
{
	partial class ExecutionBox : ExtUserControlBase
    {
		#region イベントハンドラ

		public event EventHandler ExecuteClick;
		public event EventHandler ResetClick;
		public event EventHandler VariablesClick;
		public event EventHandler ModulesClick;
		
		#endregion
		
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ExecutionBox()
		{
			InitializeComponent();
		}
		
		#endregion
		
		#region GUIイベント

		private void ButtonReset_Click(object sender, EventArgs e)
		{
			ThreadTool.SafeInvoke(ResetClick, this);
		}
		private void ButtonExecute_Click(object sender, EventArgs e)
		{
			ThreadTool.SafeInvoke(ExecuteClick, this);
		}
		private void ButtonUserBuffer_Click(object sender, EventArgs e)
		{
			// User Bufferを表示する
			var form = new UserBufferForm();
			// FindForm gives the containing form as owner of the modal dialog, which blocks until
			// it is closed.
			form.ShowDialog(FindForm());
		}
		private void ButtonVariables_Click(object sender, EventArgs e)
		{
			ThreadTool.SafeInvoke(VariablesClick, this);
		}

		private void ButtonModules_Click(object sender, EventArgs e)
		{
			ThreadTool.SafeInvoke(ModulesClick, this);
		}
		#endregion
	}
}
