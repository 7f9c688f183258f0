namespace GARNODOR.BusinessObject
{
    /// <summary>
    /// A user's role. The app reads it by name from the token's role claim; NotAssigned is what an
    /// unreadable claim gives.
    /// </summary>
    public enum RoleType
    {
        NotAssigned = 0,
        Admin = 1,
        InterventionPlanner = 2,
        Service = 3,
        StockManager = 4,
        Support = 5,
        Technician = 6
    }
}
