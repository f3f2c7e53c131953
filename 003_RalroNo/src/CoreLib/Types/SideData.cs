/*
 * A generic right/left pair. The ShouldSerialize methods let serializers that follow that naming
 * pattern skip a null side; a non-nullable value type is never skipped.
 */
namespace CoreLib.Types
{
    [System.Serializable]
    public struct SideData<T>
    {
        public T Right { get; set; }
        public T Left { get; set; }

        public SideData(T right, T left)
        {
            Right = right;
            Left = left;
        }

        public bool ShouldSerializeRight() => Right != null;

        public bool ShouldSerializeLeft() => Left != null;
    }
}
