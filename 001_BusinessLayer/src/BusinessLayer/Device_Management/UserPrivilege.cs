namespace BusinessLayer.Device_Management
{
    #region User Privilege
    /// <summary>
    /// Privilege to set user's right
    /// </summary>
    public enum UserPrivilege
    {
        /// <summary>
        /// General User, user cannot enrol or modify
        /// </summary>
        ROLE_GENERAL_USER = 1,
        /// <summary>
        /// enrolling user with this privilege can only enroll ordinary and supervisor level users
        /// </summary>
        ROLE_ENROLL_USER = 2,
        /// <summary>
        /// viewing user information
        /// </summary>
        ROLE_VIEW_USER =4,
        /// <summary>
        /// enrolling user with this privilege can enroll all levels of users including enroll level user
        /// </summary>
        ROLE_SUPER_USER = 8,
        /// <summary>
        /// Customer registration and verification
        /// </summary>
        ROLE_CUSTOMER =16
    }
    #endregion
}
