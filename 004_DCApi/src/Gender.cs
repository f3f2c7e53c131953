/*
 * Customer gender values, which XmlSerializer writes as their member names.
 */
namespace DCApi
{
    public enum Gender
    {
        Male,
        Female
    }
}
