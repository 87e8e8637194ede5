// Stand-in for the OPC UA client library's base types: the user identity handed to the endpoint
// and the attribute that marks a member to be set from the mapping (for example its node).
namespace OpcLabs.BaseLib.IdentityModel.User
{
    public class UserIdentity
    {
        public UserNameTokenInfo UserNameTokenInfo { get; set; }
    }

    /// <summary>The stand-in's server asks for no sign-in, so the token is not kept.</summary>
    public class UserNameTokenInfo
    {
        public UserNameTokenInfo(string userName, string password)
        {
        }
    }
}

namespace OpcLabs.BaseLib.LiveMapping
{
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class MetaMemberAttribute : System.Attribute
    {
        public MetaMemberAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
