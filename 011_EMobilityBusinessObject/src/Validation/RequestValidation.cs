/*
 * Checks a request entity: its Uri is required and at most 500 characters. Validate clears once,
 * runs the Uri check with false and returns IsValid. Request creates one of these in its default
 * constructor.
 */
using EMobility.Entities;
using EMobility.BusinessObject.Resources;
using DaldeZo.Library.Validation;
using System;

namespace EMobility.BusinessObject.Validation
{
    public class RequestValidation : ValidationService<RequestEntity>
    {
        public override bool Validate(RequestEntity itemToValidate)
        {
            Clear();

            ValidateUri(itemToValidate.Uri, nameof(itemToValidate.Uri), false);

            return IsValid;
        }

        public void ValidateUri(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            // The 500 cap is tested only when the required test succeeds, so a missing Uri yields
            // a single message.
            if (ValidateStringRequired(itemToValidate, propertyName, RequestResource.Uri_Required))
                ValidateStringLength(itemToValidate, 500, propertyName, RequestResource.Uri_Length);
        }
    }
}
