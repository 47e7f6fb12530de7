// The ModelGauge panel's INI file: a custom model. Each item names a register of the fuel-gauge
// slave (HAL.ModelGaugeSlave; its name, its address, or SLAVE.REGISTER) and the value to write
// to it, for example "DesignCap = 0x0BB8". Loading writes the items in file order while the model
// tables are unlocked (ModelData), then reads the readable ones back to verify them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Extensions.ModelGauge;
using TelneVo.Library.GUI;

namespace TelneVo.Library
{
    public partial class IniFile
    {
        #region Events

        /// <summary>
        /// Raised for each register written to the device, on the loading worker's thread.
        /// </summary>
        public event EventHandler<RegisterEventArgs> IniRegisterWritten;

        #endregion

        #region Methods

        /// <summary>
        /// Checks the file without the device: each key names a writeable register of the slave
        /// and each value fits that register. Throws FormatException, naming the line, otherwise.
        /// </summary>
        public void VerifyFile()
        {
            resolveModel();
        }

        /// <summary>
        /// Writes the model to the device (not when <paramref name="verifyOnly"/>), then reads each
        /// readable register back; throws InvalidDataException at the first register that differs
        /// from the model. A progress box over <paramref name="owner"/> shows the work and can
        /// cancel it, which throws OperationCanceledException. A completed load raises
        /// HAL.ModelDataLoaded.
        /// </summary>
        public void WriteAndVerify(Form owner, bool verifyOnly)
        {
            KeyValuePair<Register, int>[] model = resolveModel();
            string caption = (verifyOnly ? "Verify" : "Load") + " Model";
            bool completed = false;

            ProgressBoxWorker worker = new ProgressBoxWorker(owner);
            worker.Caption = caption;
            worker.Message = Path.GetFileName(FilePath);
            worker.SetProgressBarBlockStyle(0, (verifyOnly ? 0 : model.Length) + model.Count(_item => _item.Key.Readable), 1);
            worker.DoWork += (_sender, _e) => completed = writeAndVerifyModel(worker, model, verifyOnly);
            worker.RunWorkerSync();

            if (worker.Error != null)
            {
                throw worker.Error;
            }
            if (!completed)
            {
                throw Exceptions.New<OperationCanceledException>("{0} is cancelled.", caption);
            }

            if (!verifyOnly)
            {
                HAL.NotifyModelDataLoaded();
            }
        }

        /// <summary>
        /// The registers the items name, with their values, in file order.
        /// </summary>
        private KeyValuePair<Register, int>[] resolveModel()
        {
            Slave slave = HAL.ModelGaugeSlave;
            if (slave == null)
                throw Exceptions.New<InvalidOperationException>("No fuel-gauge slave is loaded.");

            string fileName = Path.GetFileName(FilePath);
            return m_Items.Select(_item =>
            {
                Register register = TryParseRegisterExpression(_item.Key, slave);
                uint value;
                if (register == null)
                    throw Exceptions.New<FormatException>("{0}, line {1}: {2} is not a register of {3}.", fileName, _item.LineNumber, _item.Key, slave.ID);
                if (!register.Writeable)
                    throw Exceptions.New<FormatException>("{0}, line {1}: {2} is not writeable.", fileName, _item.LineNumber, register.FullID);
                if (!_item.Value.TryConvertUnsigned(out value) || register.BitMask((int)value) != value)
                    throw Exceptions.New<FormatException>("{0}, line {1}: \"{2}\" is not a value of {3}.", fileName, _item.LineNumber, _item.Value, register.FullID);
                return new KeyValuePair<Register, int>(register, (int)value);
            }).ToArray();
        }

        /// <summary>
        /// Runs on the worker's thread; returns false when cancelled.
        /// </summary>
        private bool writeAndVerifyModel(ProgressBoxWorker worker, KeyValuePair<Register, int>[] model, bool verifyOnly)
        {
            int progress = 0;
            using (ModelData.GetUnlockOneTimeFlag())
            {
                if (!verifyOnly)
                {
                    foreach (var item in model)
                    {
                        if (worker.CancellationPending) return false;
                        worker.UpdateProgress(progress++, "Writing {0} ...", item.Key.FullName);
                        item.Key.WriteDev(item.Value);
                        IniRegisterWritten.SafeInvoke(this, new RegisterEventArgs(item.Key));
                    }
                }

                foreach (var item in model.Where(_item => _item.Key.Readable))
                {
                    if (worker.CancellationPending) return false;
                    worker.UpdateProgress(progress++, "Verifying {0} ...", item.Key.FullName);
                    // A value the user set in a grid would be kept over the device's one.
                    item.Key.IsValueOvr = false;
                    item.Key.ReadDev();
                    if (item.Key.IntValue != item.Value)
                        throw Exceptions.New<InvalidDataException>("{0} reads {1}, but the model has {2}.",
                            item.Key.FullID, item.Key.GetBitValueHexString(), item.Key.GetBitValueHexString(item.Value));
                }
            }
            worker.CompleteProgress("{0} is done.", Path.GetFileName(FilePath));
            return true;
        }

        #endregion
    }
}
