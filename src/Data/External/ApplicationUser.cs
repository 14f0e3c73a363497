/*
 * Extends the ASP.NET Core Identity user record with first and last name strings.
 */
namespace NorriDor.Data.External;

using Microsoft.AspNetCore.Identity;

public class ApplicationUser : IdentityUser
{
  public string FirstName { get; set; }
  public string LastName { get; set; }
}
