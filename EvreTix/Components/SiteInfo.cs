/*
 * Site name, logo and address from the SiteInfo section of Site.config.
 */
namespace EvreTix.Components
{
    public class SiteInfo
    {
        public string SiteName = "";
        public string LogoUrl = "";
        /// <summary>网站地址，以 "/" 结尾</summary>
        public string SiteUrl = "";
    }
}
