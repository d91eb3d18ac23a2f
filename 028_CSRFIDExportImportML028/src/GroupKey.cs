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
            // and land in one group.
            this.keyValue = this.assemblyNr + this.blockNr + this.houseNr + this.assemblyNm;
        }

        /// <summary>
        /// Equality and hashing use only keyValue, so two keys with equal concatenations are one
        /// key in a dictionary.
        /// </summary>
        public class EqualityComparer : IEqualityComparer<GroupKey>
        {
            public bool Equals(GroupKey key1, GroupKey key2)
            {
                return key1.keyValue == key2.keyValue;
            }

            public int GetHashCode(GroupKey key1)
            {
                return key1.keyValue.GetHashCode();
            }
        }
    }
}
