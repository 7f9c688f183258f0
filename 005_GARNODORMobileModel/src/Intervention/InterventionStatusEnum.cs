/*
 * Defines six intervention statuses numbered 0 to 5, each with a text key and a colour name, and
 * maps a stored byte back to the shared instance. FromValue rebuilds a dictionary of all six
 * statics on each call and returns the single key whose byte matches. Each byte from 0 to 5
 * resolves, and any other byte throws InvalidOperationException.
 */
using System.Collections.Generic;
using System.Linq;

namespace GARNODOR.Mobile.Model.Intervention
{
    public sealed class InterventionStatusEnum
    {
        #region Properties

        public string Text { get; }

        public string TextColor { get; }

        public byte Value { get; }

        #endregion

        #region Public Variables

        /// <summary>
        /// NotPlanned shares its colour name with NotDone, so the two statuses differ only in text
        /// and value.
        /// </summary>
        public static readonly InterventionStatusEnum NotPlanned = new InterventionStatusEnum(0, "Interventions_statusNotPlanned", "NotDoneInterventionColor");

        public static readonly InterventionStatusEnum Planned = new InterventionStatusEnum(1, "Interventions_statusPlanned", "PlannedInterventionColor");

        public static readonly InterventionStatusEnum InProgress = new InterventionStatusEnum(2, "Interventions_statusInProgress", "InProgressInterventionColor");

        public static readonly InterventionStatusEnum Done = new InterventionStatusEnum(3, "Interventions_statusDone", "DoneInterventionColor");

        public static readonly InterventionStatusEnum NotDone = new InterventionStatusEnum(4, "Interventions_statusNotDone", "NotDoneInterventionColor");

        /// <summary>
        /// Deleted carries string.Empty as its text and the main application colour instead of a
        /// status colour.
        /// </summary>
        public static readonly InterventionStatusEnum Deleted = new InterventionStatusEnum(5, string.Empty, "ApplicationMainColor");
        #endregion
        #region Constructors

        public InterventionStatusEnum(byte value, string text, string textColor)
        {
            Value = value;
            Text = text;
            TextColor = textColor;
        }

        #endregion
        #region Public Functions

        /// <summary>
        /// FromValue(5) returns Deleted.
        /// </summary>
        public static InterventionStatusEnum FromValue(byte value)
        {
            return GetValues().Single(i => i.Value == value).Key;
        }

        public static IDictionary<InterventionStatusEnum, byte> GetValues()
        {
            return new Dictionary<InterventionStatusEnum, byte>()
            {
                { NotPlanned, NotPlanned.Value },
                { Planned, Planned.Value },
                { InProgress, InProgress.Value },
                { Done, Done.Value },
                { NotDone, NotDone.Value },
                { Deleted, Deleted.Value }
            };
        }

        #endregion
    }
}
