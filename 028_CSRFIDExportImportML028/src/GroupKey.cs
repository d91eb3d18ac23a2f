using System.Collections.Generic;

namespace CS_RFID_Export_Import_ML028
{
    /// <summary>
    /// Groups records by assembly number, block, house and assembly name.
    /// </summary>
    public class GroupKey
    {
        public string keyValue { get; protected set; }
        public string assemblyNr { get; protected set; }
        public string blockNr { get; protected set; }
        public string houseNr { get; protected set; }
        public string assemblyNm { get; protected set; }

        public GroupKey(string assemblyNumber, string blockNumber, string houseNumber, string assemblyName)
        {
            this.assemblyNr = assemblyNumber;
            this.blockNr = blockNumber;
            this.houseNr = houseNumber;
            this.assemblyNm = assemblyName;

            // The parts are joined with no separator, so "1"+"23" and "12"+"3" give the same key
            // value; the comparer also checks the parts, so they stay in separate groups.
            this.keyValue = this.assemblyNr + this.blockNr + this.houseNr + this.assemblyNm;
        }

        /// <summary>
        /// Hashing uses keyValue; equality also compares the parts, so two keys with equal
        /// concatenations but different parts stay distinct in a dictionary.
        /// </summary>
        public class EqualityComparer : IEqualityComparer<GroupKey>
        {
            public bool Equals(GroupKey key1, GroupKey key2)
            {
                return key1.keyValue == key2.keyValue && key1.assemblyNr == key2.assemblyNr
                    && key1.blockNr == key2.blockNr && key1.houseNr == key2.houseNr;
            }

            public int GetHashCode(GroupKey key1)
            {
                return key1.keyValue.GetHashCode();
            }
        }
    }
}
