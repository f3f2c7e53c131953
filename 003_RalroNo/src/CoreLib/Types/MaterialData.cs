/*
 * A serializable value holding a material's key, name, display name and numeric index, all set
 * together by the four-argument constructor.
 */
namespace CoreLib.Types
{
    [System.Serializable]
    public struct MaterialData
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public double Index { get; set; }

        public MaterialData(string key, string name, string displayName, double index)
        {
            Key = key;
            Name = name;
            DisplayName = displayName;
            Index = index;
        }
    }
}
