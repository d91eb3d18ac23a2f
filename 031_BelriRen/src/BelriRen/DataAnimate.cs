/*
 * Pairs a Tekla model object with its position in a table; the protected constructor leaves a
 * derived instance with no object and position -1, and only derived classes can set either
 * property.
 */
using Tekla.Structures.Model;

namespace BelriRen
{
    public class DataAnimate
    {
        private ModelObject _part;
        private int pozition_in_table;
        public ModelObject part
        {
            get { return _part; }
            protected set { _part = value; }
        }
        public int pozitionInTable
        {
            get { return pozition_in_table; }
            protected set { pozition_in_table = value; }
        }
        protected DataAnimate()
        {
            part = null;
            pozitionInTable = -1;
        }
        public DataAnimate(ModelObject _part, int _index)
        {
            part = _part;
            pozitionInTable = _index;
        }
    }
    
}
