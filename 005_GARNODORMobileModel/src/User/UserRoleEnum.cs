/*
 * Wraps six user roles, each pairing a RoleType value with a text key, and maps a RoleType back to
 * its shared instance. FromValue builds a fresh dictionary of the six statics on each call and
 * returns the single key whose RoleType equals the argument.
 */
using GARNODOR.BusinessObject;
using System.Collections.Generic;
using System.Linq;

namespace GARNODOR.Mobile.Model.User
{
    public sealed class UserRoleEnum
    {
        #region Properties

        public string Text { get; }

        public RoleType Value { get; }

        #endregion

        #region Public Variables

        public static readonly UserRoleEnum Admin = new UserRoleEnum(RoleType.Admin, "User_roleAdmin");

        public static readonly UserRoleEnum InterventionPlanner = new UserRoleEnum(RoleType.InterventionPlanner, "User_roleInterventionPlanner");

        public static readonly UserRoleEnum Service = new UserRoleEnum(RoleType.Service, "User_roleService");

        public static readonly UserRoleEnum StockManager = new UserRoleEnum(RoleType.StockManager, "User_roleStockManager");

        public static readonly UserRoleEnum Support = new UserRoleEnum(RoleType.Support, "User_roleSupport");

        public static readonly UserRoleEnum Technician = new UserRoleEnum(RoleType.Technician, "User_roleTechnician");
        #endregion
        #region Constructors

        public UserRoleEnum(RoleType value, string text)
        {
            Value = value;
            Text = text;
        }
        #endregion
        #region Public Functions

        /// <summary>
        /// Single throws InvalidOperationException when no wrapper matches, and also when two
        /// wrappers hold equal RoleType values, so each role's value must stay distinct.
        /// </summary>
        public static UserRoleEnum FromValue(RoleType value)
        {
            return GetValues().Single(i => i.Value == value).Key;
        }

        /// <summary>
        /// Entry order has no effect on the lookup; a new role needs both a static and an entry
        /// here to be found.
        /// </summary>
        public static IDictionary<UserRoleEnum, RoleType> GetValues()
        {
            return new Dictionary<UserRoleEnum, RoleType>()
            {
                { Support, Support.Value },
                { InterventionPlanner, InterventionPlanner.Value },
                { Service, Service.Value },
                { StockManager, StockManager.Value },
                { Technician, Technician.Value },
                { Admin, Admin.Value }
            };
        }

        #endregion
    }
}
