/*
 * Holds a right and a left value of any type for one measured quantity, and lets XmlSerializer
 * leave out a side whose value is null.
 */
using System;

namespace DCApi
{
    [Serializable]
    public struct EyeData<T>
    {
        public T Right { get; set; }
        public T Left { get; set; }

        public EyeData(T right, T left)
        {
            this.Right = right;
            this.Left = left;
        }

        public bool ShouldSerializeRight()
        {
            return (Right != null);
        }

        public bool ShouldSerializeLeft()
        {
            return (Left != null);
        }
    }
}
