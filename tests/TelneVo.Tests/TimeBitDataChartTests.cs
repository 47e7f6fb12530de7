// Tests of the time chart (TimeBitDataChart) on the chart stand-in (stubs/Charting): it keeps
// a point per sample of its bound bits. Run under a display.
using System;
using System.Data;
using System.Linq;
using System.Threading;
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Extensions;
using Xunit;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Tests
{
    [Collection("CmodComm")]
    public class TimeBitDataChartTests : IDisposable
    {
        static CmodComm Cmod => CmodComm.Current;

        static DataTable Table(string name, string columns, params string[] rows)
        {
            var table = new DataTable(name);
            foreach (var column in columns.Split('|')) table.Columns.Add(column);
            foreach (var row in rows) table.Rows.Add(row.Split('|'));
            return table;
        }

        public void Dispose() { Cmod.ConnClose(); }

        [Fact]
        public void Chart_KeepsAPointPerSampleOfItsBits()
        {
            ProgramData data = ProgramData.Current;
            // One slave, CHG, at 8-bit address 0x90.
            data.Initialize(Table("HEADER", "KEY|VALUE", "SLAVE|NAME=CHG, ADDRESS=0x90"));
            data.Device.AddSlaves(data.Header.SlaveDescriptions.Select(Importing.CreateSlave));
            Slave slave = data.Device.Slave("CHG");
            Importing.ImportRegisters(slave, Table("REGS", "ADDRESS|NAME", "0x10|VBAT", "0x11|IBAT"));
            Importing.ImportRegisterDescriptions(slave, Table("BITS", "REGISTER|BITS|NAME|VALUES",
                "VBAT|7:0|VBAT|FORMULA=$x*0.02, UNIT=V", "IBAT|7:0|IBAT|"));
            Bit vbat = ParseBitExpression("CHG.VBAT.VBAT", null), ibat = ParseBitExpression("CHG.IBAT.IBAT", null);

            // 600 points per minute is one point per 100 ms. The 120 ms sleep below keeps samples
            // further apart than that.
            using (var chart = new TimeBitDataChart { PointsPerMinute = 600 })
            {
                chart.BindSeriesBit("Left", vbat);
                chart.BindSeriesBit(TimeBitDataChart.SeriesName.Right, "Current", ibat);
                chart.SyncUpBindedBits();
                // Before any connection, the first sync already gives one point per bound bit: 2.
                Assert.Equal(2u, chart.PointsCollected);

                Cmod.FTDIScan(CMOD.FTDIMPSSE);
                Cmod.ConnOpen(CMOD.FTDIMPSSE, 0);
                for (int i = 0; i < 3; i++)
                {
                    // Writes from register 0x10 on: VBAT = 180 + i at 0x10 and IBAT = i at 0x11.
                    Cmod.I2CWriteBytes(0x90, new byte[] { 0x10, (byte)(180 + i), (byte)i });
                    vbat.ReadDev();
                    ibat.ReadDev();
                    chart.SyncUpBindedBits();
                    Thread.Sleep(120);
                }
                Assert.Equal(6u, chart.PointsCollected);
            }
        }
    }
}
