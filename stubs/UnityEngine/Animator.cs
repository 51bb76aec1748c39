// Stand-in for the Unity engine: an animator holds its controller, settings and the parameters set
// on it, and the state it was last told to play. No state machine runs and nothing moves.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private readonly Dictionary<int, object> m_Parameters = new Dictionary<int, object>();
        private readonly HashSet<int> m_Triggers = new HashSet<int>();

        public RuntimeAnimatorController runtimeAnimatorController;
        public Avatar avatar;
        public AnimatorCullingMode cullingMode;
        public bool fireEvents = true;

        // The state last played, by its hash.
        internal int m_StateHash;

        // Unity's parameter ids: the CRC-32 of the name.
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name ?? ""))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return (int)~crc;
        }

        public void SetTrigger(string name) => SetTrigger(StringToHash(name));
        public void SetTrigger(int id) => m_Triggers.Add(id);
        public void ResetTrigger(string name) => ResetTrigger(StringToHash(name));
        public void ResetTrigger(int id) => m_Triggers.Remove(id);

        public void SetBool(string name, bool value) => m_Parameters[StringToHash(name)] = value;
        public void SetBool(int id, bool value) => m_Parameters[id] = value;
        public void SetFloat(string name, float value) => m_Parameters[StringToHash(name)] = value;
        public void SetFloat(int id, float value) => m_Parameters[id] = value;
        public void SetInteger(string name, int value) => m_Parameters[StringToHash(name)] = value;
        public void SetInteger(int id, int value) => m_Parameters[id] = value;

        public void Play(string stateName) => Play(StringToHash(stateName));
        public void Play(int stateNameHash) => m_StateHash = stateNameHash;
    }
}
