/*
 * Declares a single-method contract that returns a list of Connection.weldStructureData values.
 */
using System.Collections.Generic;

namespace pelnovel
{
    public interface IConnectionWeld
    {
        List<Connection.weldStructureData> GetWeldStructureList();
    }
}
