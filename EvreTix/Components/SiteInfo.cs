namespace EvreTix.Components
{
    public class SiteInfo
    {
        public string SiteName = "";
        public string LogoUrl = "";
    }
}
