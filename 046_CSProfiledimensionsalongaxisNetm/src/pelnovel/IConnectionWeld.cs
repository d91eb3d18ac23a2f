/*
 * Exposes a list of Connection.weldStructureData entries through GetWeldStructureList.
 */
using System.Collections.Generic;

namespace pelnovel
{
	public interface IConnectionWeld
	{
		List<Connection.weldStructureData> GetWeldStructureList();
	}
}
