// Stand-in for the game's server: a plain server on this machine that the client logs in to.
// It is filled in by the start issue; for now it only starts and stops.
namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return 0;
        }
    }
}
