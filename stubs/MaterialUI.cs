// Stand-in for MaterialUI's EZAnim, not the library itself: it remembers the last animation
// asked for; nothing is drawn.
using UnityEngine;

namespace MaterialUI
{
    public class EZAnim : MonoBehaviour
    {
        public string Letzte_Animation;

        public void AnimateByName(string animName)
        {
            Letzte_Animation = animName;
        }
    }
}
