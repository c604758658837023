// Stand-in for DataTableExtensions.AsDataView of System.Data.DataSetExtensions, which Mono does not
// implement (it throws PlatformNotSupportedException). Declared in namespace Bravafen, so the
// program's calls find it before the framework's.
using System.Data;

namespace Bravafen
{
    public static class DataTableRozszerzenia
    {
        /// <summary>
        /// A new view of the table (sortable and filterable on its own).
        /// </summary>
        public static DataView AsDataView(this DataTable tabela)
        {
            return new DataView(tabela);
        }
    }
}
