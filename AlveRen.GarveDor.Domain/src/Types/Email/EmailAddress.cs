/*
 * Email address with an optional display name, settable by constructor or property.
 */
namespace AlveRen.GarveDor.Domain.Types.Email;

public class EmailAddress
{
    public EmailAddress()
    {
    }

    public EmailAddress(string email)
    {
        Email = email;
    }

    public EmailAddress(string email, string displayName)
    {
        Email = email;
        DisplayName = displayName;
    }

    public string Email { get; set; }
    public string DisplayName { get; set; }
}
