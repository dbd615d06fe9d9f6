namespace Wizard2004
{
    public partial class ConnectionPoint
    {
        public ConnectionPoint()
        {
        }
    }
}
