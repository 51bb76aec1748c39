// Stand-in for the Unity engine: a rigid body's state, held as set. No simulation moves it;
// a force changes its velocity as one fixed step of unit mass would.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public bool isKinematic;

        public void AddForce(Vector3 force)
        {
            if (!isKinematic)
                velocity += force * Time.fixedDeltaTime;
        }
    }
}
