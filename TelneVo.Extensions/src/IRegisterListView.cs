using System.Collections.Generic;
using System.Linq;

using TelneVo.Library;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;


namespace TelneVo.Extensions
{
    public interface IRegisterListView : IUpdateTap
    {
        /// <summary>
        /// View data source.
        /// </summary>
        /// 
        IEnumerable<Register> SourceRegisters { get; }

        /// <summary>
        /// SlaveFilter is filtering slaves
        /// that are in view from the data source
        /// by naming svae as slave name.
        /// </summary>
        /// 
        Slave SlaveFilter { get; }

        /// <summary>
        /// LocationFilter is filtering registers
        /// that are in view from the data source
        /// by containing its location string.
        /// </summary>
        /// 
        string LocationFilter { get; }

        string ShowingGroup { get; set; }

        // ------------------------------------------------------------------

        /// <summary>
        /// Start editing the source.
        /// It temporarily suspends materializing view
        /// to optimize performance.
        /// </summary>
        /// 
        void BeginDataSourceEdit();

        /// <summary>
        /// Resume editing and materializing view again
        /// with the changes.
        /// listener will be notified about register
        /// in filter.
        /// </summary>
        /// 
        void EndDataSourceEdit();

        // ------------------------------------------------------------------

        void AddSource(IEnumerable<Register> registers);

        /// <summary>
        /// Batch AddSource, RemoveSource and ReplaceSource between BeginDataSourceEdit and
        /// EndDataSourceEdit so the view is materialized only once.
        /// </summary>
        void RemoveSource(IEnumerable<Register> registers);

        void ReplaceSource(IEnumerable<Register> registers);

        /// <summary>
        /// SlaveFilter and LocationFilter have no setters here, so both filters are changed
        /// together through this call.
        /// </summary>
        void FilterList(Slave slave, string location);

        void SortList();
    }
}
