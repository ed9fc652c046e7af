namespace SharpForms
{
    /// <summary>
    /// Values are explicit so casts to and from int stay stable; AutoClosed is negative to set the
    /// timeout case apart from any user action.
    /// </summary>
    public enum LaunchFormResult
    {
        /// <summary>
        /// The form closed after the minimum AutoCloseTimeout.
        /// </summary>
        AutoClosed = -1,

        /// <summary>
        /// The form closed because the user closed it.
        /// </summary>
        UserClosed = 0,

        /// <summary>
        /// The form closed because the user selected "Allow"
        /// </summary>
        Allow = 1,

        /// <summary>
        /// The form closed because the user selected "Deny"
        /// </summary>
        Deny = 2
    }

}
