/*
 * Shows a grade as stars: the first value entries of Stars are lit, the rest dimmed.
 */
using UnityEngine;

namespace LevelFinished
{
    public class LevelGrade : MonoBehaviour
    {
        public Star[] Stars;

        public void Set(int value)
        {
            for (int i = 0; i < Stars.Length; i++)
            {
                Stars[i].Set(i < value);
            }
        }
    }
}
