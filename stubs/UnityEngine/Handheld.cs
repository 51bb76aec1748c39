// Stand-in for the Unity engine: the handheld device's services. There is no screen to play a movie
// on, so a movie returns at once as though the player had cancelled it.
namespace UnityEngine
{
    public static class Handheld
    {
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode) => false;
    }
}
