// Reads a set of registers from the device on a worker while a progress box shows how far it
// got; Device > Synchronize uses one per slave.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Library;
using TelneVo.Library.GUI;

using Register = TelneVo.Data.ProgramData.Register;

namespace TelneVo
{
    public class ReadProgressBox
    {
        private ProgressBoxWorker m_ProgressBoxWorker;
        private Register[] m_Registers = new Register[0];

        public string Caption { get { return m_ProgressBoxWorker.Caption; } set { m_ProgressBoxWorker.Caption = value; } }
        public string Message { get { return m_ProgressBoxWorker.Message; } set { m_ProgressBoxWorker.Message = value; } }
        public bool Cancellable { get { return m_ProgressBoxWorker.Cancellable; } set { m_ProgressBoxWorker.Cancellable = value; } }

        /// <summary>
        /// Shown with each register while it is read.
        /// </summary>
        public string InProgressMessage { get; set; }

        /// <summary>
        /// Shown once every register has been read.
        /// </summary>
        public string CompletionMessage { get; set; }

        public ReadProgressBox(Form form)
        {
            m_ProgressBoxWorker = new ProgressBoxWorker(form);
            m_ProgressBoxWorker.DoWork += onDoWork;
        }

        /// <summary>
        /// Reads every readable register, in order, and returns when done or cancelled. The first
        /// failed read ends the work, and its exception is thrown here.
        /// </summary>
        public void Start(IEnumerable<Register> registers)
        {
            m_Registers = registers.Where(_register => _register.Readable).ToArray();
            m_ProgressBoxWorker.SetProgressBarBlockStyle(0, m_Registers.Length, 1);
            m_ProgressBoxWorker.RunWorkerSync();

            if (m_ProgressBoxWorker.Error != null)
            {
                throw m_ProgressBoxWorker.Error;
            }//if
        }

        private void onDoWork(object sender, EventArgs e)
        {
            for (int i = 0; i < m_Registers.Length; i++)
            {
                if (m_ProgressBoxWorker.CancellationPending) return;

                m_ProgressBoxWorker.UpdateProgress(i, "{0} {1} ...", InProgressMessage, m_Registers[i].FullName);
                m_Registers[i].ReadDev();
            }//for

            m_ProgressBoxWorker.CompleteProgress("{0}", CompletionMessage);
        }
    }
}
