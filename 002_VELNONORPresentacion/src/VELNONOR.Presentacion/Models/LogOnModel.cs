/*
 * Holds the login form fields. User name and password are required for validation, the password
 * carries the Password data type, and RememberMe is an optional flag.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Security;

namespace VELNONOR.Presentacion.Models
{
    public class LogOnModel
    {
        [Required]
        [Display(Name = "User name")]
        public string UserName { get; set; }

        [Required]
        [DataType(DataType.Password)]
        [Display(Name = "Password")]
        public string Password { get; set; }

        [Display(Name = "Remember me?")]
        public bool RememberMe { get; set; }
    }
}
