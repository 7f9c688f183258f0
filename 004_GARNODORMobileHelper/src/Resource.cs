/*
 * Holds string constants whose values come from nameof of their own identifiers, so each key's
 * text always equals its name and renaming a constant also renames the key. Keys are grouped by
 * prefix, history labels first and then titles, each group in alphabetical order.
 */
namespace GARNODOR.Mobile.Helper
{
    /// <summary>
    /// Resource keys of the validation steps' titles and history labels: each value is its own
    /// name, which the views look up in the app's resources.
    /// </summary>
    public static class Resource
    {
        /// <summary>
        /// nameof yields the bare identifier, so this value is exactly
        /// InterventionValidation_History_AccessToVehicle_HasBadgeReader, without the Resource
        /// class prefix.
        /// </summary>
        public const string InterventionValidation_History_AccessToVehicle_HasBadgeReader = nameof(InterventionValidation_History_AccessToVehicle_HasBadgeReader);
        /// <summary>
        /// As const fields, these values are copied into each assembly that reads them, so a
        /// changed key takes effect there only after that assembly is rebuilt.
        /// </summary>
        public const string InterventionValidation_History_LastCommunicationDate_Step1 = nameof(InterventionValidation_History_LastCommunicationDate_Step1);
        public const string InterventionValidation_History_MinimalODEVersion_Step1 = nameof(InterventionValidation_History_MinimalODEVersion_Step1);
        /// <summary>
        /// The VehiclePreparation history keys start here and end at StopStartedBooking; their
        /// order is alphabetical, not an order of steps.
        /// </summary>
        public const string InterventionValidation_History_VehiclePreparation_CheckStep = nameof(InterventionValidation_History_VehiclePreparation_CheckStep);
        public const string InterventionValidation_History_VehiclePreparation_CreateBooking = nameof(InterventionValidation_History_VehiclePreparation_CreateBooking);
        public const string InterventionValidation_History_VehiclePreparation_DeleteBooking = nameof(InterventionValidation_History_VehiclePreparation_DeleteBooking);
        public const string InterventionValidation_History_VehiclePreparation_Immobilizer = nameof(InterventionValidation_History_VehiclePreparation_Immobilizer);
        public const string InterventionValidation_History_VehiclePreparation_LockDoor = nameof(InterventionValidation_History_VehiclePreparation_LockDoor);
        public const string InterventionValidation_History_VehiclePreparation_Prerequisites = nameof(InterventionValidation_History_VehiclePreparation_Prerequisites);
        public const string InterventionValidation_History_VehiclePreparation_ResetData = nameof(InterventionValidation_History_VehiclePreparation_ResetData);
        public const string InterventionValidation_History_VehiclePreparation_SendConfiguration = nameof(InterventionValidation_History_VehiclePreparation_SendConfiguration);
        public const string InterventionValidation_History_VehiclePreparation_StartBooking = nameof(InterventionValidation_History_VehiclePreparation_StartBooking);
        /// <summary>
        /// StartingBooking and StartBooking above are distinct keys and need separate resource
        /// entries.
        /// </summary>
        public const string InterventionValidation_History_VehiclePreparation_StartingBooking = nameof(InterventionValidation_History_VehiclePreparation_StartingBooking);
        public const string InterventionValidation_History_VehiclePreparation_StopStartedBooking = nameof(InterventionValidation_History_VehiclePreparation_StopStartedBooking);
        /// <summary>
        /// Only two title keys exist here, both under the InterventionValidation_Title prefix.
        /// </summary>
        public const string InterventionValidation_Title_StartBooking = nameof(InterventionValidation_Title_StartBooking);
        public const string InterventionValidation_Title_VehiclePreparation = nameof(InterventionValidation_Title_VehiclePreparation);
    }
}
