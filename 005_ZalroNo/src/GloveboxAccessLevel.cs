namespace ZalroNo
{
    /// <summary>
    /// Access levels that EnvironmentSettingsForm compares with the logged-on user's privilege
    /// (1 operator, 2 high level user, 3 administrator). OLIS and SERVICE are the high level user
    /// and the administrator, the two levels that may see every environment setting; an operator
    /// sees only the pressure limits.
    /// </summary>
    public enum GloveboxAccessLevel
    {
        OLIS = 2,
        SERVICE = 3
    }
}
