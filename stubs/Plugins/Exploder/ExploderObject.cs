// Stand-in for the Exploder asset: ExploderObject breaks an object apart. The stand-in hides the object,
// reports IntroFinished at once and ExplosionFinished on the next frame; it makes no fragments.
using UnityEngine;

namespace Exploder
{
    public class ExploderObject : MonoBehaviour
    {
        public enum ExplosionState
        {
            IntroFinished,
            ExplosionFinished
        }

        public delegate void OnExplosion(float timeMS, ExplosionState state);

        OnExplosion m_Pending;
        float m_Started;

        public void ExplodeObject(GameObject obj)
        {
            ExplodeObject(obj, null);
        }

        public void ExplodeObject(GameObject obj, OnExplosion callback)
        {
            if (obj != null)
                obj.SetActive(false);
            m_Started = Time.time;
            if (callback != null)
                callback(0f, ExplosionState.IntroFinished);
            m_Pending = callback;
        }

        void Update()
        {
            if (m_Pending == null)
                return;
            OnExplosion callback = m_Pending;
            m_Pending = null;
            callback((Time.time - m_Started) * 1000f, ExplosionState.ExplosionFinished);
        }
    }
}
