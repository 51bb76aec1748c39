// Stand-in for I2 Localization's Localize component: puts its term's text, in the current
// language, into the NGUI label beside it when it is enabled or told to localize.
using UnityEngine;

namespace I2.Loc
{
    public class Localize : MonoBehaviour
    {
        public string Term;

        private void OnEnable()
        {
            OnLocalize();
        }

        /// <summary>
        /// The text is looked up each time, so forcing changes nothing.
        /// </summary>
        public void OnLocalize(bool force = false)
        {
            if (string.IsNullOrEmpty(Term))
                return;
            UILabel label = GetComponent<UILabel>();
            if (label != null)
                label.text = ScriptLocalization.Get(Term);
        }
    }
}
