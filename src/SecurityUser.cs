/*
 * Holds an application user's login name, password, language, names and email, with nullable
 * active and admin flags.
 */
namespace DAL.License
{
    using System;
    
    public class SecurityUser
    {
        public int SecurityUserCode { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Null is distinct from false here, so checks must handle all three states.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> IsAdmin { get; set; }
        public string Lang { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string Email { get; set; }
    }
}
