// Minimal start (issue 4a) so that IConnectionWeld compiles; the Connection helper (issue 4b) extends this file.
namespace pelnovel
{
    public partial class Connection
    {
        public class weldStructureData
        {
        }
    }
}
