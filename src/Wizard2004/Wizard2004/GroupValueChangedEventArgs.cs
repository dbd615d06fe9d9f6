namespace Wizard2004
{
    public partial class GroupValueChangedEventArgs
    {
        public GroupValueChangedEventArgs(int groupID, object value)
        {
            this.groupID = groupID;
            this.value = value;
        }
    }
}
