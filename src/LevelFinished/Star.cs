/*
 * Colors this object's Image with OnColor when set true and OffColor when false.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LevelFinished
{
    public class Star : MonoBehaviour
    {
        public Color OnColor;
        public Color OffColor;

        public void Set(bool value)
        {
            GetComponent<Image>().color = value ? OnColor : OffColor;
        }
    }
}
