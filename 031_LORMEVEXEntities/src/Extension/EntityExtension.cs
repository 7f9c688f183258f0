namespace LORMEVEX.Entities.Extension
{
    /// <summary>
    /// Home of the entity extensions (LocationBase imports this namespace); none is needed yet.
    /// Enum display names come from DaldeZo.Library.EnumTranslation.
    /// </summary>
    public static class EntityExtension
    {
    }
}
