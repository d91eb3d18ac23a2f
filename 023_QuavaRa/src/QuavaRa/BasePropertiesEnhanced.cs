using System.Collections.Generic;

namespace QuavaRa
{
    /// <summary>
    /// Adds the list of layers the element's XML tag belongs to; it is left null until it is
    /// assigned.
    /// </summary>
    public abstract class BasePropertiesEnhanced : BaseProperties
    {
        //Class containing the properties of the layers where the XML Tag is in

        #region Enhancedfields
        public List<Layer> layers;

        #endregion
    }
}
