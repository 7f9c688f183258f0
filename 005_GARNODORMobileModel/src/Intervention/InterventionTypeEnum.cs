/*
 * Defines six intervention types, each with a byte value, a text key, a colour name and an image
 * name, and maps a stored byte back to the shared instance. The values are 0 and 2 to 6, with no
 * type at 1. FromValue builds a fresh dictionary of the six statics on each call and returns the
 * single key whose byte matches.
 */
using System.Collections.Generic;
using System.Linq;

namespace GARNODOR.Mobile.Model.Intervention
{
    public sealed class InterventionTypeEnum
    {
        #region Properties

        public string Image { get; }

        public string Text { get; }

        public string TextColor { get; }

        public byte Value { get; }

        #endregion

        #region Public Variables

        public static readonly InterventionTypeEnum Installation = new InterventionTypeEnum(0, "Interventions_typeInstallation", "InstallationInterventionColor", "install");

        /// <summary>
        /// Transfer takes 2, leaving 1 unused, so a stored 1 matches no type.
        /// </summary>
        public static readonly InterventionTypeEnum Transfer = new InterventionTypeEnum(2, "Interventions_typeTransfer", "TransferInterventionColor", "transfer");

        public static readonly InterventionTypeEnum KerlinkOde = new InterventionTypeEnum(3, "Interventions_typeKerlinkOde", "KerlinkOdeInterventionColor", "kerlinkOde");

        public static readonly InterventionTypeEnum Uninstall = new InterventionTypeEnum(4, "Interventions_typeUninstall", "UninstallInterventionColor", "uninstall");

        public static readonly InterventionTypeEnum Return = new InterventionTypeEnum(5, "Interventions_typeReturn", "ReturnInterventionColor", "returnIntervention");

        public static readonly InterventionTypeEnum TransferODE = new InterventionTypeEnum(6, "Interventions_typeTransferODE", "TransferODEInterventionColor", "transferODE");
        #endregion
        #region Constructors

        public InterventionTypeEnum(byte value, string text, string textColor, string image)
        {
            Value = value;
            Text = text;
            TextColor = textColor;
            Image = image;
        }

        #endregion
        #region Public Functions

        /// <summary>
        /// FromValue(6) returns TransferODE, while FromValue(1) or any byte above 6 makes Single
        /// throw InvalidOperationException.
        /// </summary>
        public static InterventionTypeEnum FromValue(byte value)
        {
            return GetValues().Single(i => i.Value == value).Key;
        }

        /// <summary>
        /// Entry order does not affect the lookup, which scans every pair. A new type needs both a
        /// static and an entry here, or FromValue cannot return it.
        /// </summary>
        public static IDictionary<InterventionTypeEnum, byte> GetValues()
        {
            return new Dictionary<InterventionTypeEnum, byte>()
            {
                { Installation, Installation.Value },
                { KerlinkOde, KerlinkOde.Value },
                { Transfer, Transfer.Value },
                { Uninstall, Uninstall.Value },
                { Return, Return.Value },
                { TransferODE, TransferODE.Value }
            };
        }

        #endregion
    }
}
