using System;

namespace DCApi
{
    /// <summary>
    /// The lens material as the programs write it: key, names and refractive index.
    /// </summary>
    [Serializable]
    public struct MaterialData
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public double Index { get; set; }
    }
}
