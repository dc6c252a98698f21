namespace Sylenix.DentalDB
{
    /// <summary>
    /// The kind of a category mapping, numbered as the native
    /// <c>mellanor.categoryMappingType.eCategoryMappingType</c>.
    /// </summary>
    public enum CategoryMappingType
    {
    }
}
