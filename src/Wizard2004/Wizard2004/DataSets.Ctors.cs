namespace Wizard2004
{
    public partial class DataSets
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public DataSets(DataSets other)
        {
            FieldCopy.CopyAll(this, other, typeof(DataSets));
        }

        public partial class DataSet
        {
            /// <summary>
            /// A copy of the given one (its fields).
            /// </summary>
            public DataSet(DataSet other)
            {
                FieldCopy.CopyAll(this, other, typeof(DataSet));
            }
        }
    }
}
