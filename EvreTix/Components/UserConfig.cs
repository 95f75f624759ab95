/*
 * User settings from the UserConfig section of Site.config, with defaults when absent.
 */
namespace EvreTix.Components
{
    public class UserConfig
    {
        public bool EnableUserReg = true;
        public bool AdminCheckReg = false;
        public int UserNameMax = 20;
    }
}
