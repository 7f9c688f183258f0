using System;
using System.Collections.Generic;

namespace DaldeZo.Library.Validation
{
    /// <summary>
    /// Base of every validator: collects the messages of the failed checks under the name of the
    /// property they concern. Messages are stored as given, already resolved by the caller.
    /// </summary>
    public abstract class ValidationService<T>
    {
        private readonly Dictionary<string, List<string>> errors = new Dictionary<string, List<string>>();

        /// <summary>
        /// The messages recorded since the last <see cref="Clear" />, by property name.
        /// </summary>
        public IReadOnlyDictionary<string, List<string>> Errors => errors;

        /// <summary>
        /// True when no error has been recorded.
        /// </summary>
        public bool IsValid => errors.Count == 0;

        public abstract bool Validate(T itemToValidate);

        public void Clear() => errors.Clear();

        /// <summary>
        /// Lets a single check start from an empty error set, or add to the current one.
        /// </summary>
        protected void ClearDictionary(bool clear)
        {
            if (clear)
            {
                Clear();
            }
        }

        protected void AddError(string propertyName, string message)
        {
            if (!errors.TryGetValue(propertyName, out List<string> messages))
            {
                messages = new List<string>();
                errors.Add(propertyName, messages);
            }

            messages.Add(message);
        }

        /// <summary>
        /// Records the error when the condition fails and returns the condition.
        /// </summary>
        private bool Check(bool condition, string propertyName, string message)
        {
            if (!condition)
            {
                AddError(propertyName, message);
            }

            return condition;
        }

        protected bool ValidateStringRequired(string itemToValidate, string propertyName, string message) => Check(!string.IsNullOrEmpty(itemToValidate), propertyName, message);

        // A missing string passes the length checks; ValidateStringRequired reports it.
        protected bool ValidateStringLength(string itemToValidate, int maxLength, string propertyName, string message) => Check(itemToValidate == null || itemToValidate.Length <= maxLength, propertyName, message);

        protected bool ValidateStringMinLength(string itemToValidate, int minLength, string propertyName, string message) => Check(itemToValidate == null || itemToValidate.Length >= minLength, propertyName, message);

        // Min and Max bounds are exclusive: the value must be strictly above Min and below Max.
        protected bool ValidateIntMin(int itemToValidate, int min, string propertyName, string message) => Check(itemToValidate > min, propertyName, message);

        protected bool ValidateShortMin(short itemToValidate, short min, string propertyName, string message) => Check(itemToValidate > min, propertyName, message);

        protected bool ValidateDecimalMin(decimal itemToValidate, decimal min, string propertyName, string message) => Check(itemToValidate > min, propertyName, message);

        protected bool ValidateShortMax(short itemToValidate, short max, string propertyName, string message) => Check(itemToValidate < max, propertyName, message);

        protected bool ValidateDecimalMax(decimal itemToValidate, decimal max, string propertyName, string message) => Check(itemToValidate < max, propertyName, message);

        protected bool ValidateByteMax(byte itemToValidate, byte max, string propertyName, string message) => Check(itemToValidate < max, propertyName, message);

        // Lower and Upper bounds, and ranges, include their bounds.
        protected bool ValidateIntLower(int itemToValidate, int lower, string propertyName, string message) => Check(itemToValidate >= lower, propertyName, message);

        protected bool ValidateShortLower(short itemToValidate, short lower, string propertyName, string message) => Check(itemToValidate >= lower, propertyName, message);

        protected bool ValidateByteLower(byte itemToValidate, byte lower, string propertyName, string message) => Check(itemToValidate >= lower, propertyName, message);

        protected bool ValidateDecimalLower(decimal itemToValidate, decimal lower, string propertyName, string message) => Check(itemToValidate >= lower, propertyName, message);

        protected bool ValidateByteUpper(byte itemToValidate, byte upper, string propertyName, string message) => Check(itemToValidate <= upper, propertyName, message);

        protected bool ValidateDecimalUpper(decimal itemToValidate, decimal upper, string propertyName, string message) => Check(itemToValidate <= upper, propertyName, message);

        protected bool ValidateIntRange(int itemToValidate, int lower, int upper, string propertyName, string message) => Check(itemToValidate >= lower && itemToValidate <= upper, propertyName, message);

        protected bool ValidateShortRange(short itemToValidate, short lower, short upper, string propertyName, string message) => Check(itemToValidate >= lower && itemToValidate <= upper, propertyName, message);

        protected bool ValidateByteRange(byte itemToValidate, byte lower, byte upper, string propertyName, string message) => Check(itemToValidate >= lower && itemToValidate <= upper, propertyName, message);

        protected bool ValidateDateRequired(DateTime? itemToValidate, string propertyName, string message) => Check(itemToValidate.HasValue && itemToValidate.Value != default, propertyName, message);

        protected bool ValidateDateUlterior(DateTime startDate, DateTime endDate, string propertyName, string message) => Check(endDate > startDate, propertyName, message);
    }
}
