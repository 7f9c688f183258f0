using System;
using System.Reflection;
using System.Resources;

namespace DaldeZo.Library.EnumTranslation
{
    public static class EnumExtension
    {
        /// <summary>
        /// Reads the text of an enum value from a resource class, under the key "{EnumType}_{Value}";
        /// the value's name is returned when the resource class has no such text.
        /// </summary>
        public static string GetDisplayName(this Enum value, Type resourceType)
        {
            var resourceManager = resourceType.GetProperty("ResourceManager", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null) as ResourceManager;
            return resourceManager?.GetString($"{value.GetType().Name}_{value}") ?? value.ToString();
        }
    }
}
