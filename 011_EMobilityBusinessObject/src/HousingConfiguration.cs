/*
 * Holds a device configuration as plain auto-properties. These are filled either by one of two
 * partial constructors or by copying another instance through SetCarSharingConfiguration. The
 * four-argument constructor sets only the access point, badge reader, key box and end button
 * values. The thirteen-argument constructor sets the remaining settings, and each leaves the other
 * group at its defaults. The Display properties turn the enum settings into text, and although the
 * class derives from NotifyObject, none of its properties assign through Set.
 */
using DaldeZo.Library.Notify;
using System;
using System.Collections.Generic;

namespace EMobility.BusinessObject
{
    public class HousingConfiguration : NotifyObject
    {

        public HousingConfiguration()
        {

        }

        /// <summary>
        /// Leaves every setting outside these four at its default, such as ConfirmCardMode at its
        /// zero member and ListMasterBadge null.
        /// </summary>
        public HousingConfiguration(String accessPointName, HousingConfigurationBadgeReaderMode? badgeReaderMode, Boolean? keyBoxCard, HousingConfigurationEndButtonMode? endButtonMode)
        {
            AccessPointName = accessPointName;
            BadgeReaderMode = badgeReaderMode;
            KeyBoxCard = keyBoxCard;
            EndButtonMode = endButtonMode;
        }
      
        public HousingConfiguration(String phoneNumberHandFree, HousingConfigurationConfirmCardMode confirmCardMode, Boolean ecoMode, Int32 positionDelay, List<String> listMasterBadge,
            Boolean secondaryDriverAuthentication, Byte ecoModeStart, Byte ecoModestop, Int32 maintenanceDelay, Int32 batteryDelay, Boolean configurationOnBoardDeviceTrouble,
            HousingConfigurationUserWorkFlowMode userWorkFlowMode, Int16 biModeDelay)
        {
            PhoneNumberHandFree = phoneNumberHandFree;
            ConfirmCardMode = confirmCardMode;
            EcoMode = ecoMode;
            PositionDelay = positionDelay;
            // Stores the caller's list reference rather than a copy, so later changes to that list
            // show up in this configuration.
            ListMasterBadge = listMasterBadge;
            SecondaryDriverAuthentication = secondaryDriverAuthentication;
            EcoModeStart = ecoModeStart;
            EcoModeStop = ecoModestop;
            MaintenanceDelay = maintenanceDelay;
            BatteryDelay = batteryDelay;
            ConfigurationOnBoardDeviceTrouble = configurationOnBoardDeviceTrouble;
            UserWorkFlowMode = userWorkFlowMode;
            BiModeDelay = biModeDelay;
        }

        /// <summary>
        /// No constructor sets it and SetCarSharingConfiguration does not copy it, so it keeps its
        /// own value across a copy.
        /// </summary>
        public Wheeler.BusinessObject.HousingConfiguration WheelerConfiguration { get; set; }

        public String AccessPointName { get; set; }

        public HousingConfigurationBadgeReaderMode? BadgeReaderMode { get; set; }

        public String BadgeReaderModeDisplay
        {
            get
            {
                // A null mode gives an empty string; otherwise the result is the enum member's
                // name.
                return BadgeReaderMode == null ? String.Empty : BadgeReaderMode.Value.ToString();
            }
        }

        public Boolean? KeyBoxCard { get; set; }

        public HousingConfigurationEndButtonMode? EndButtonMode { get; set; }

        public String PhoneNumberHandFree { get; set; }

        public HousingConfigurationConfirmCardMode ConfirmCardMode { get; set; }


        public String ConfirmCardModeDisplay
        {
            get
            {
                return ConfirmCardMode.ToString();
            }
        }

        public Boolean EcoMode { get; set; }

        public Int32 PositionDelay { get; set; }

        public List<String> ListMasterBadge { get; set; }

        public Boolean SecondaryDriverAuthentication { get; set; }

        public Byte EcoModeStart { get; set; }
        public Byte EcoModeStop { get; set; }
        public Int32 MaintenanceDelay { get; set; }
        public Int32 BatteryDelay { get; set; }
        public Boolean ConfigurationOnBoardDeviceTrouble { get; set; }
        public HousingConfigurationUserWorkFlowMode UserWorkFlowMode { get; set; }
        public String UserWorkFlowModeDisplay
        {
            get
            {
                return UserWorkFlowMode.ToString();
            }
        }
        public Int16 BiModeDelay { get; set; }
        /// <summary>
        /// Copier la configruation venant d'auto partage
        /// </summary>
        /// <param name="housingConfiguration"></param>
        public void SetCarSharingConfiguration(HousingConfiguration housingConfiguration)
        { 
            // A null argument throws NullReferenceException on this first read. Every setting
            // except WheelerConfiguration is copied, and ListMasterBadge is assigned by reference,
            // so both configurations then share one list instance.
            AccessPointName = housingConfiguration.AccessPointName;
            BadgeReaderMode = housingConfiguration.BadgeReaderMode;
            KeyBoxCard = housingConfiguration.KeyBoxCard;
            EndButtonMode = housingConfiguration.EndButtonMode;
            PhoneNumberHandFree = housingConfiguration.PhoneNumberHandFree;
            ConfirmCardMode = housingConfiguration.ConfirmCardMode;
            EcoMode = housingConfiguration.EcoMode;
            PositionDelay = housingConfiguration.PositionDelay;
            ListMasterBadge = housingConfiguration.ListMasterBadge;
            SecondaryDriverAuthentication = housingConfiguration.SecondaryDriverAuthentication;
            EcoModeStart = housingConfiguration.EcoModeStart;
            EcoModeStop = housingConfiguration.EcoModeStop;
            MaintenanceDelay = housingConfiguration.MaintenanceDelay;
            BatteryDelay = housingConfiguration.BatteryDelay;
            ConfigurationOnBoardDeviceTrouble = housingConfiguration.ConfigurationOnBoardDeviceTrouble;
            UserWorkFlowMode = housingConfiguration.UserWorkFlowMode;
            BiModeDelay = housingConfiguration.BiModeDelay;
        }
    }
}
