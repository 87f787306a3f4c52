// Stand-in for the licence reader library (SimReader). No licence can be read here, so it always
// refuses: not a dealer licence, not a timed licence, and no maintenance date (an empty string).
namespace SimReader
{
    public class SimReader
    {
        public bool IsDealer()
        {
            return false;
        }

        public bool IsTimed()
        {
            return false;
        }

        public string GetMaintenanceExpirationDate()
        {
            return "";
        }
    }
}
