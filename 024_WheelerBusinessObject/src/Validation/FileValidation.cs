using DaldeZo.Library.Validation;
using Wheeler.Entities;

namespace Wheeler.BusinessObject.Validation
{
    /// <summary>
    /// Validation service of Wheeler entity
    /// </summary>
    public class FileValidation : ValidationService<FileEntity>
    {
        /// <inheritdoc />
        public override bool Validate(FileEntity itemToValidate)
        {
            Clear();
            ValidateName(itemToValidate.Name, nameof(itemToValidate.Name), false);
            // Name and Content errors build up together because neither call clears the
            // dictionary.
            ValidateContent(itemToValidate.Content, nameof(itemToValidate.Content), false);
            return IsValid;
        }

        /// <summary>
        /// Validate Name
        /// </summary>
        /// <param name="itemToValidate">the Name to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateName(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            if (ValidateStringRequired(itemToValidate, propertyName, Resources.FileResource.Name_Required))
            {
                _ = ValidateStringLength(itemToValidate, 255, propertyName, Resources.FileResource.Name_Length);
            }
        }

        /// <summary>
        /// Validate Content
        /// </summary>
        /// <param name="itemToValidate">the Content to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateContent(byte[] itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // Only null counts as missing here; an empty array passes.
            if (itemToValidate == null)
            {
                AddError(propertyName, Resources.FileResource.Content_Required);
            }
        }
    }
}
