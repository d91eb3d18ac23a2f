using System.Collections.Generic;

namespace pelnovel
{
    public interface IConnectionWeld
    {
        /// <summary>
        /// Returns the weld records that belong to this connection.
        /// </summary>
        List<Connection.weldStructureData> GetWeldStructureList();
    }
}
