// Stand-in for the Unity engine: the shared random number source, seedable with InitState.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random s_random = new System.Random();

        public static void InitState(int seed) => s_random = new System.Random(seed);

        // A float in [0, 1], both ends included.
        public static float value => (float)(s_random.Next(0, 16777217) / 16777216.0);

        // Floats: min and max both included.
        public static float Range(float min, float max) => min + (max - min) * value;

        // Ints: min included, max excluded; with max <= min the answer is min.
        public static int Range(int min, int max) => max <= min ? min : s_random.Next(min, max);

        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 v;
                do
                {
                    v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                }
                while (v.sqrMagnitude > 1f);
                return v;
            }
        }

        public static Vector3 onUnitSphere
        {
            get
            {
                Vector3 v;
                do
                {
                    v = insideUnitSphere;
                }
                while (v.sqrMagnitude < 1e-6f);
                return v.normalized;
            }
        }
    }
}
