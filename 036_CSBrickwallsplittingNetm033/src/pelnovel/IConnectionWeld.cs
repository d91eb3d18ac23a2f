/*
 * Contract for types that supply a list of weld structure data.
 */
using System.Collections.Generic;


namespace pelnovel
{
public interface  IConnectionWeld
{
	List<Connection.weldStructureData> GetWeldStructureList();
}

}
